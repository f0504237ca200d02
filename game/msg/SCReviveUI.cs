/*
 * Carries nine optional fields, five integers, three flags and one string, as a protobuf message.
 * Each sits in a nullable backing field whose null means unset; the matching Specified property
 * exposes that state, and the private ShouldSerialize and Reset methods tie it to serialization so
 * unset fields are left out. Getters hide the state, returning 0, false or an empty string when
 * unset. UpdateSCReviveUI overlays only the fields set on another instance, and _msgid reports the
 * type's MsgDef id.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace msg
{

		[Serializable, ProtoContract(Name=@"SCReviveUI")]
		public class SCReviveUI : Utils.msg_base 
	{
			/// <summary>
			/// null means the count was never set; a count set to 0 is kept as 0 and reported as
			/// specified.
			/// </summary>
			private int? _revivedCount;
			[ProtoMember(1, IsRequired = false, Name=@"revivedCount", DataFormat = DataFormat.TwosComplement)]
			public int revivedCount
			{
				// Returns 0 when unset, so a caller that must tell unset from 0 has to check
				// revivedCountSpecified.
				get { return _revivedCount ?? default(int); }
				set { _revivedCount = value; }
			}
			public int getRevivedCount() { return _revivedCount ?? default(int); }
			public void setRevivedCount(int value) { _revivedCount = value;}
			[XmlIgnore]
			[Browsable(false)]
			public bool revivedCountSpecified
			{
				get { return _revivedCount != null; }
				set
				{
					// Acts only on a state change. Example: with the field null, setting true
					// stores 0; with the field 5, setting false stores null, while setting true
					// keeps 5.
					if (value == (_revivedCount == null))
						_revivedCount = value ? this.revivedCount : (int?)null;
				}
			}
			/// <summary>
			/// Found only by naming convention, so the suffix must match the property name exactly;
			/// returning false leaves the field out of the output.
			/// </summary>
			private bool ShouldSerializerevivedCount() { return revivedCountSpecified; }
			private void ResetrevivedCount() { revivedCountSpecified = false; }
			private int? _reviveTotalNum;
			[ProtoMember(2, IsRequired = false, Name=@"reviveTotalNum", DataFormat = DataFormat.TwosComplement)]
			public int reviveTotalNum
			{
				// Unset and 0 read the same here; reviveTotalNumSpecified tells them apart.
				get { return _reviveTotalNum ?? default(int); }
				set { _reviveTotalNum = value; }
			}
			public int getReviveTotalNum() { return _reviveTotalNum ?? default(int); }
			public void setReviveTotalNum(int value) { _reviveTotalNum = value;}
			[XmlIgnore]
			[Browsable(false)]
			public bool reviveTotalNumSpecified
			{
				get { return _reviveTotalNum != null; }
				set
				{
					if (value == (_reviveTotalNum == null))
						_reviveTotalNum = value ? this.reviveTotalNum : (int?)null;
				}
			}
			private bool ShouldSerializereviveTotalNum() { return reviveTotalNumSpecified; }
			private void ResetreviveTotalNum() { reviveTotalNumSpecified = false; }
			/// <summary>
			/// Three-state flag: null for unset, then false or true; only the last two are
			/// serialized.
			/// </summary>
			private bool? _canAtPosNow;
			[ProtoMember(3, IsRequired = false, Name=@"canAtPosNow", DataFormat = DataFormat.Default)]
			public bool canAtPosNow
			{
				// An unset flag reads as false, so callers see the same result for a flag never
				// sent and one sent as false.
				get { return _canAtPosNow ?? default(bool); }
				set { _canAtPosNow = value; }
			}
			public bool getCanAtPosNow() { return _canAtPosNow ?? default(bool); }
			public void setCanAtPosNow(bool value) { _canAtPosNow = value;}
			[XmlIgnore]
			[Browsable(false)]
			public bool canAtPosNowSpecified
			{
				get { return _canAtPosNow != null; }
				set
				{
					// Setting canAtPosNowSpecified to true on an unset flag stores false, not
					// true.
					if (value == (_canAtPosNow == null))
						_canAtPosNow = value ? this.canAtPosNow : (bool?)null;
				}
			}
			private bool ShouldSerializecanAtPosNow() { return canAtPosNowSpecified; }
			private void ResetcanAtPosNow() { canAtPosNowSpecified = false; }
			private int? _reviveItemSn;
			[ProtoMember(4, IsRequired = false, Name=@"reviveItemSn", DataFormat = DataFormat.TwosComplement)]
			public int reviveItemSn
			{
				get { return _reviveItemSn ?? default(int); }
				set { _reviveItemSn = value; }
			}
			public int getReviveItemSn() { return _reviveItemSn ?? default(int); }
			public void setReviveItemSn(int value) { _reviveItemSn = value;}
			[XmlIgnore]
			[Browsable(false)]
			public bool reviveItemSnSpecified
			{
				get { return _reviveItemSn != null; }
				set
				{
					if (value == (_reviveItemSn == null))
						_reviveItemSn = value ? this.reviveItemSn : (int?)null;
				}
			}
			private bool ShouldSerializereviveItemSn() { return reviveItemSnSpecified; }
			private void ResetreviveItemSn() { reviveItemSnSpecified = false; }
			private int? _reviveItemNum;
			/// <summary>
			/// TwosComplement writes a plain varint, so a value from 0 to 127 takes one byte while
			/// any negative value takes ten.
			/// </summary>
			[ProtoMember(5, IsRequired = false, Name=@"reviveItemNum", DataFormat = DataFormat.TwosComplement)]
			public int reviveItemNum
			{
				get { return _reviveItemNum ?? default(int); }
				set { _reviveItemNum = value; }
			}
			public int getReviveItemNum() { return _reviveItemNum ?? default(int); }
			public void setReviveItemNum(int value) { _reviveItemNum = value;}
			[XmlIgnore]
			[Browsable(false)]
			public bool reviveItemNumSpecified
			{
				get { return _reviveItemNum != null; }
				set
				{
					if (value == (_reviveItemNum == null))
						_reviveItemNum = value ? this.reviveItemNum : (int?)null;
				}
			}
			private bool ShouldSerializereviveItemNum() { return reviveItemNumSpecified; }
			private void ResetreviveItemNum() { reviveItemNumSpecified = false; }
			private bool? _canAtRevivePoint;
			[ProtoMember(6, IsRequired = false, Name=@"canAtRevivePoint", DataFormat = DataFormat.Default)]
			public bool canAtRevivePoint
			{
				get { return _canAtRevivePoint ?? default(bool); }
				set { _canAtRevivePoint = value; }
			}
			public bool getCanAtRevivePoint() { return _canAtRevivePoint ?? default(bool); }
			public void setCanAtRevivePoint(bool value) { _canAtRevivePoint = value;}
			[XmlIgnore]
			[Browsable(false)]
			public bool canAtRevivePointSpecified
			{
				get { return _canAtRevivePoint != null; }
				set
				{
					if (value == (_canAtRevivePoint == null))
						_canAtRevivePoint = value ? this.canAtRevivePoint : (bool?)null;
				}
			}
			private bool ShouldSerializecanAtRevivePoint() { return canAtRevivePointSpecified; }
			private void ResetcanAtRevivePoint() { canAtRevivePointSpecified = false; }
			private int? _revivePointCD;
			[ProtoMember(7, IsRequired = false, Name=@"revivePointCD", DataFormat = DataFormat.TwosComplement)]
			public int revivePointCD
			{
				get { return _revivePointCD ?? default(int); }
				set { _revivePointCD = value; }
			}
			public int getRevivePointCD() { return _revivePointCD ?? default(int); }
			public void setRevivePointCD(int value) { _revivePointCD = value;}
			[XmlIgnore]
			[Browsable(false)]
			public bool revivePointCDSpecified
			{
				get { return _revivePointCD != null; }
				set
				{
					if (value == (_revivePointCD == null))
						_revivePointCD = value ? this.revivePointCD : (int?)null;
				}
			}
			private bool ShouldSerializerevivePointCD() { return revivePointCDSpecified; }
			private void ResetrevivePointCD() { revivePointCDSpecified = false; }
			private bool? _canAtHome;
			[ProtoMember(8, IsRequired = false, Name=@"canAtHome", DataFormat = DataFormat.Default)]
			public bool canAtHome
			{
				get { return _canAtHome ?? default(bool); }
				set { _canAtHome = value; }
			}
			public bool getCanAtHome() { return _canAtHome ?? default(bool); }
			public void setCanAtHome(bool value) { _canAtHome = value;}
			[XmlIgnore]
			[Browsable(false)]
			public bool canAtHomeSpecified
			{
				get { return _canAtHome != null; }
				set
				{
					if (value == (_canAtHome == null))
						_canAtHome = value ? this.canAtHome : (bool?)null;
				}
			}
			private bool ShouldSerializecanAtHome() { return canAtHomeSpecified; }
			private void ResetcanAtHome() { canAtHomeSpecified = false; }
			/// <summary>
			/// A null string is the unset state; an empty string set by a caller counts as
			/// specified and is serialized.
			/// </summary>
			private string _killerName;
			[ProtoMember(9, IsRequired = false, Name=@"killerName", DataFormat = DataFormat.Default)]
			public string killerName
			{
				// Unset reads as an empty string, never null, so a null check on this getter
				// cannot detect an unset name; use killerNameSpecified.
				get { return _killerName ?? ""; }
				set { _killerName = value; }
			}
			public string getKillerName() { return _killerName ?? "";}
			public void setKillerName(string value) { _killerName = value;}
			[XmlIgnore]
			[Browsable(false)]
			public bool killerNameSpecified
			{
				get { return _killerName != null; }
				set
				{
					// Setting true on an unset name stores an empty string; setting false drops
					// any name to null.
					if (value == (_killerName == null))
						_killerName = value ? this.killerName : (string)null;
				}
			}
			private bool ShouldSerializekillerName() { return killerNameSpecified; }
			private void ResetkillerName() { killerNameSpecified = false; }

			public SCReviveUI()
			{
			}

			/// <summary>
			/// Overlays field by field: each field set on target replaces the local value, and each
			/// unset one keeps what this instance had. Example: this has revivedCount 2 and
			/// canAtHome true, target has only canAtHome false set; the result is revivedCount 2
			/// and canAtHome false. target must not be null.
			/// </summary>
			public void UpdateSCReviveUI(SCReviveUI target)
			{
				if (target.revivedCountSpecified)
				{
					_revivedCount = target.revivedCount;
				}
				if (target.reviveTotalNumSpecified)
				{
					_reviveTotalNum = target.reviveTotalNum;
				}
				if (target.canAtPosNowSpecified)
				{
					_canAtPosNow = target.canAtPosNow;
				}
				if (target.reviveItemSnSpecified)
				{
					_reviveItemSn = target.reviveItemSn;
				}
				if (target.reviveItemNumSpecified)
				{
					_reviveItemNum = target.reviveItemNum;
				}
				if (target.canAtRevivePointSpecified)
				{
					_canAtRevivePoint = target.canAtRevivePoint;
				}
				if (target.revivePointCDSpecified)
				{
					_revivePointCD = target.revivePointCD;
				}
				if (target.canAtHomeSpecified)
				{
					_canAtHome = target.canAtHome;
				}
				// An empty name on target is specified and overwrites a local name, while a null
				// one leaves it in place.
				if (target.killerNameSpecified)
				{
					_killerName = target.killerName;
				}
			}

			/// <summary>
			/// Returns the MsgDef constant for this message type, overriding the base class member.
			/// </summary>
			public override int _msgid()
			{
				return MsgDef.SCReviveUI;
			}
	}
}
