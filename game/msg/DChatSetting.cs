/*
 * Holds twelve optional on/off chat preferences in a protobuf-net message: channel visibility,
 * Wi-Fi-only playback, stranger blocking and per-channel sound blocking. Every flag is a nullable
 * bool where null means unset. The public property reads back false for unset, the Specified
 * property exposes and toggles presence, and the ShouldSerialize methods let the serializer skip
 * unset flags. UpdateDChatSetting applies a partial update onto an existing instance.
 */
using System;
using ProtoBuf;
using Utils;


namespace msg
{
	//聊天设置
	[Serializable, ProtoContract(Name = "DChatSetting")]
    public class DChatSetting : Utils.msg_base
	{
		public DChatSetting () {}
	
		/// <summary>
		/// Each flag has three states: null is unset and is not written, while an explicit false is
		/// written even though the property reads the same false as unset.
		/// </summary>
		private bool? _isShowWorld;
		private bool? _isShowUnion;
		private bool? _isShowTeam;
		private bool? _isShowNearby;
		private bool? _isShowSystem;
		private bool? _isPlayOnWifiOnly;
		private bool? _isBlockStranger;
		private bool? _isBlockWorldSound;
		private bool? _isBlockUnionSound;
		private bool? _isBlockTeamSound;
		private bool? _isBlockNearbySound;
		private bool? _isBlockPrivateSound;
		/// <summary>
		/// Partial update: each flag is copied only when target marks it Specified. A target
		/// carrying just isBlockStranger = true changes that one flag and leaves the other eleven
		/// as they were. No flag depends on another, so the order of the copies does not matter.
		/// Clearing a flag back to unset needs the Specified setter, since this method only copies
		/// present values. A null target throws NullReferenceException.
		/// </summary>
		public void UpdateDChatSetting(DChatSetting target)
		{
			if(target.isShowWorldSpecified)
			{
				this._isShowWorld = target.isShowWorld;
			}
			if(target.isShowUnionSpecified)
			{
				this._isShowUnion = target.isShowUnion;
			}
			if(target.isShowTeamSpecified)
			{
				this._isShowTeam = target.isShowTeam;
			}
			if(target.isShowNearbySpecified)
			{
				this._isShowNearby = target.isShowNearby;
			}
			if(target.isShowSystemSpecified)
			{
				this._isShowSystem = target.isShowSystem;
			}
			if(target.isPlayOnWifiOnlySpecified)
			{
				this._isPlayOnWifiOnly = target.isPlayOnWifiOnly;
			}
			if(target.isBlockStrangerSpecified)
			{
				this._isBlockStranger = target.isBlockStranger;
			}
			if(target.isBlockWorldSoundSpecified)
			{
				this._isBlockWorldSound = target.isBlockWorldSound;
			}
			if(target.isBlockUnionSoundSpecified)
			{
				this._isBlockUnionSound = target.isBlockUnionSound;
			}
			if(target.isBlockTeamSoundSpecified)
			{
				this._isBlockTeamSound = target.isBlockTeamSound;
			}
			if(target.isBlockNearbySoundSpecified)
			{
				this._isBlockNearbySound = target.isBlockNearbySound;
			}
			if(target.isBlockPrivateSoundSpecified)
			{
				this._isBlockPrivateSound = target.isBlockPrivateSound;
			}
		}
	
		/// <summary>
		/// Field 1. The getter folds unset into false, so check isShowWorldSpecified to tell an
		/// explicit false from no value.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = "isShowWorld", DataFormat = DataFormat.Default)]
		public bool isShowWorld
		{
			get { return this._isShowWorld ?? false; }
			set { this._isShowWorld = value; }
		}
		/// <summary>
		/// Same result as the isShowWorld getter, including false when unset.
		/// </summary>
		public bool getIsShowWorld()
		{
			return this._isShowWorld ?? false;
		}
		/// <summary>
		/// Assigning any value, false included, marks the flag as present.
		/// </summary>
		public void setIsShowWorld(bool value)
		{
			this._isShowWorld = value;
		}
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool isShowWorldSpecified
		{
			get { return this._isShowWorld != null; }
			set
			{
				// Trace: with _isShowWorld null, setting true stores false, the getter's fallback,
				// so the flag becomes present but off. Setting false on a stored value resets it
				// to null. A call matching the current state is ignored.
				if(value == (this._isShowWorld == null))
				{
					this._isShowWorld = value ? isShowWorld : (bool?)null;
				}
			}
		}
		/// <summary>
		/// Found by name by the serializer, so field 1 is written only while the backing value is
		/// non-null.
		/// </summary>
		private bool ShouldSerializeisShowWorld()
		{
			return isShowWorldSpecified;
		}
		private void ResetisShowWorld()
		{
			isShowWorldSpecified = false;
		}
		[ProtoMember(2, IsRequired = false, Name = "isShowUnion", DataFormat = DataFormat.Default)]
		public bool isShowUnion
		{
			get { return this._isShowUnion ?? false; }
			// Reading the property never changes presence, but writing back what was read does.
			// Reading an unset flag (false) and assigning it turns it into an explicit false.
			set { this._isShowUnion = value; }
		}
		public bool getIsShowUnion()
		{
			return this._isShowUnion ?? false;
		}
		public void setIsShowUnion(bool value)
		{
			this._isShowUnion = value;
		}
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool isShowUnionSpecified
		{
			get { return this._isShowUnion != null; }
			set
			{
				// Calling with true twice is harmless: the second call sees a non-null field and
				// skips the assignment, so a stored true is kept.
				if(value == (this._isShowUnion == null))
				{
					this._isShowUnion = value ? isShowUnion : (bool?)null;
				}
			}
		}
		private bool ShouldSerializeisShowUnion()
		{
			return isShowUnionSpecified;
		}
		/// <summary>
		/// Goes through the Specified setter rather than assigning null directly, so it is a no-op
		/// when the flag is already unset.
		/// </summary>
		private void ResetisShowUnion()
		{
			isShowUnionSpecified = false;
		}
		/// <summary>
		/// Field 3. Stored payloads identify each flag only by its tag number, so changing a number
		/// here maps stored values onto a different flag.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name = "isShowTeam", DataFormat = DataFormat.Default)]
		public bool isShowTeam
		{
			get { return this._isShowTeam ?? false; }
			set { this._isShowTeam = value; }
		}
		public bool getIsShowTeam()
		{
			return this._isShowTeam ?? false;
		}
		public void setIsShowTeam(bool value)
		{
			this._isShowTeam = value;
		}
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool isShowTeamSpecified
		{
			get { return this._isShowTeam != null; }
			set
			{
				if(value == (this._isShowTeam == null))
				{
					// A true request keeps whatever the getter returns, which for a null field is
					// false, never true.
					this._isShowTeam = value ? isShowTeam : (bool?)null;
				}
			}
		}
		private bool ShouldSerializeisShowTeam()
		{
			return isShowTeamSpecified;
		}
		private void ResetisShowTeam()
		{
			isShowTeamSpecified = false;
		}
		/// <summary>
		/// Field 4, same presence rules. Unset and explicit false both read as false.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name = "isShowNearby", DataFormat = DataFormat.Default)]
		public bool isShowNearby
		{
			get { return this._isShowNearby ?? false; }
			set { this._isShowNearby = value; }
		}
		public bool getIsShowNearby()
		{
			return this._isShowNearby ?? false;
		}
		public void setIsShowNearby(bool value)
		{
			this._isShowNearby = value;
		}
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool isShowNearbySpecified
		{
			get { return this._isShowNearby != null; }
			set
			{
				if(value == (this._isShowNearby == null))
				{
					this._isShowNearby = value ? isShowNearby : (bool?)null;
				}
			}
		}
		private bool ShouldSerializeisShowNearby()
		{
			return isShowNearbySpecified;
		}
		private void ResetisShowNearby()
		{
			isShowNearbySpecified = false;
		}
		/// <summary>
		/// Field 5. An instance built with the parameterless constructor starts with all twelve
		/// flags unset, so serializing it writes none of them.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name = "isShowSystem", DataFormat = DataFormat.Default)]
		public bool isShowSystem
		{
			get { return this._isShowSystem ?? false; }
			set { this._isShowSystem = value; }
		}
		public bool getIsShowSystem()
		{
			return this._isShowSystem ?? false;
		}
		public void setIsShowSystem(bool value)
		{
			this._isShowSystem = value;
		}
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool isShowSystemSpecified
		{
			get { return this._isShowSystem != null; }
			set
			{
				if(value == (this._isShowSystem == null))
				{
					this._isShowSystem = value ? isShowSystem : (bool?)null;
				}
			}
		}
		private bool ShouldSerializeisShowSystem()
		{
			return isShowSystemSpecified;
		}
		private void ResetisShowSystem()
		{
			isShowSystemSpecified = false;
		}
		/// <summary>
		/// Field 6. Like every flag here it defaults to false when unset, so code reading only the
		/// property cannot tell "not chosen" from "off".
		/// </summary>
		[ProtoMember(6, IsRequired = false, Name = "isPlayOnWifiOnly", DataFormat = DataFormat.Default)]
		public bool isPlayOnWifiOnly
		{
			get { return this._isPlayOnWifiOnly ?? false; }
			set { this._isPlayOnWifiOnly = value; }
		}
		public bool getIsPlayOnWifiOnly()
		{
			return this._isPlayOnWifiOnly ?? false;
		}
		public void setIsPlayOnWifiOnly(bool value)
		{
			this._isPlayOnWifiOnly = value;
		}
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool isPlayOnWifiOnlySpecified
		{
			get { return this._isPlayOnWifiOnly != null; }
			set
			{
				if(value == (this._isPlayOnWifiOnly == null))
				{
					this._isPlayOnWifiOnly = value ? isPlayOnWifiOnly : (bool?)null;
				}
			}
		}
		private bool ShouldSerializeisPlayOnWifiOnly()
		{
			return isPlayOnWifiOnlySpecified;
		}
		private void ResetisPlayOnWifiOnly()
		{
			isPlayOnWifiOnlySpecified = false;
		}
		/// <summary>
		/// Field 7. Setting it through setIsBlockStranger or the property marks only this flag
		/// present; the others keep their own state.
		/// </summary>
		[ProtoMember(7, IsRequired = false, Name = "isBlockStranger", DataFormat = DataFormat.Default)]
		public bool isBlockStranger
		{
			get { return this._isBlockStranger ?? false; }
			set { this._isBlockStranger = value; }
		}
		public bool getIsBlockStranger()
		{
			return this._isBlockStranger ?? false;
		}
		public void setIsBlockStranger(bool value)
		{
			this._isBlockStranger = value;
		}
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool isBlockStrangerSpecified
		{
			get { return this._isBlockStranger != null; }
			set
			{
				if(value == (this._isBlockStranger == null))
				{
					this._isBlockStranger = value ? isBlockStranger : (bool?)null;
				}
			}
		}
		private bool ShouldSerializeisBlockStranger()
		{
			return isBlockStrangerSpecified;
		}
		private void ResetisBlockStranger()
		{
			isBlockStrangerSpecified = false;
		}
		/// <summary>
		/// Fields 8 to 12 are the per-channel sound flags. Each keeps its own presence, so setting
		/// one says nothing about the others.
		/// </summary>
		[ProtoMember(8, IsRequired = false, Name = "isBlockWorldSound", DataFormat = DataFormat.Default)]
		public bool isBlockWorldSound
		{
			get { return this._isBlockWorldSound ?? false; }
			set { this._isBlockWorldSound = value; }
		}
		public bool getIsBlockWorldSound()
		{
			return this._isBlockWorldSound ?? false;
		}
		public void setIsBlockWorldSound(bool value)
		{
			this._isBlockWorldSound = value;
		}
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool isBlockWorldSoundSpecified
		{
			get { return this._isBlockWorldSound != null; }
			set
			{
				if(value == (this._isBlockWorldSound == null))
				{
					this._isBlockWorldSound = value ? isBlockWorldSound : (bool?)null;
				}
			}
		}
		private bool ShouldSerializeisBlockWorldSound()
		{
			return isBlockWorldSoundSpecified;
		}
		private void ResetisBlockWorldSound()
		{
			isBlockWorldSoundSpecified = false;
		}
		/// <summary>
		/// Field 9, merged by UpdateDChatSetting only when the source has it specified.
		/// </summary>
		[ProtoMember(9, IsRequired = false, Name = "isBlockUnionSound", DataFormat = DataFormat.Default)]
		public bool isBlockUnionSound
		{
			get { return this._isBlockUnionSound ?? false; }
			set { this._isBlockUnionSound = value; }
		}
		public bool getIsBlockUnionSound()
		{
			return this._isBlockUnionSound ?? false;
		}
		public void setIsBlockUnionSound(bool value)
		{
			this._isBlockUnionSound = value;
		}
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool isBlockUnionSoundSpecified
		{
			get { return this._isBlockUnionSound != null; }
			set
			{
				if(value == (this._isBlockUnionSound == null))
				{
					this._isBlockUnionSound = value ? isBlockUnionSound : (bool?)null;
				}
			}
		}
		private bool ShouldSerializeisBlockUnionSound()
		{
			return isBlockUnionSoundSpecified;
		}
		private void ResetisBlockUnionSound()
		{
			isBlockUnionSoundSpecified = false;
		}
		/// <summary>
		/// Field 10. A value of false still travels in a merge when it was set explicitly, so a
		/// merge can switch this flag off.
		/// </summary>
		[ProtoMember(10, IsRequired = false, Name = "isBlockTeamSound", DataFormat = DataFormat.Default)]
		public bool isBlockTeamSound
		{
			get { return this._isBlockTeamSound ?? false; }
			set { this._isBlockTeamSound = value; }
		}
		public bool getIsBlockTeamSound()
		{
			return this._isBlockTeamSound ?? false;
		}
		public void setIsBlockTeamSound(bool value)
		{
			this._isBlockTeamSound = value;
		}
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool isBlockTeamSoundSpecified
		{
			get { return this._isBlockTeamSound != null; }
			set
			{
				if(value == (this._isBlockTeamSound == null))
				{
					this._isBlockTeamSound = value ? isBlockTeamSound : (bool?)null;
				}
			}
		}
		private bool ShouldSerializeisBlockTeamSound()
		{
			return isBlockTeamSoundSpecified;
		}
		private void ResetisBlockTeamSound()
		{
			isBlockTeamSoundSpecified = false;
		}
		/// <summary>
		/// Field 11, same nullable pattern and false fallback.
		/// </summary>
		[ProtoMember(11, IsRequired = false, Name = "isBlockNearbySound", DataFormat = DataFormat.Default)]
		public bool isBlockNearbySound
		{
			get { return this._isBlockNearbySound ?? false; }
			set { this._isBlockNearbySound = value; }
		}
		public bool getIsBlockNearbySound()
		{
			return this._isBlockNearbySound ?? false;
		}
		public void setIsBlockNearbySound(bool value)
		{
			this._isBlockNearbySound = value;
		}
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool isBlockNearbySoundSpecified
		{
			get { return this._isBlockNearbySound != null; }
			set
			{
				if(value == (this._isBlockNearbySound == null))
				{
					this._isBlockNearbySound = value ? isBlockNearbySound : (bool?)null;
				}
			}
		}
		private bool ShouldSerializeisBlockNearbySound()
		{
			return isBlockNearbySoundSpecified;
		}
		private void ResetisBlockNearbySound()
		{
			isBlockNearbySoundSpecified = false;
		}
		/// <summary>
		/// Field 12, the highest tag in this contract.
		/// </summary>
		[ProtoMember(12, IsRequired = false, Name = "isBlockPrivateSound", DataFormat = DataFormat.Default)]
		public bool isBlockPrivateSound
		{
			get { return this._isBlockPrivateSound ?? false; }
			set { this._isBlockPrivateSound = value; }
		}
		public bool getIsBlockPrivateSound()
		{
			return this._isBlockPrivateSound ?? false;
		}
		public void setIsBlockPrivateSound(bool value)
		{
			this._isBlockPrivateSound = value;
		}
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool isBlockPrivateSoundSpecified
		{
			get { return this._isBlockPrivateSound != null; }
			set
			{
				if(value == (this._isBlockPrivateSound == null))
				{
					this._isBlockPrivateSound = value ? isBlockPrivateSound : (bool?)null;
				}
			}
		}
		/// <summary>
		/// Like the other eleven, it just forwards the Specified getter, so this flag is written
		/// only when non-null.
		/// </summary>
		private bool ShouldSerializeisBlockPrivateSound()
		{
			return isBlockPrivateSoundSpecified;
		}
		private void ResetisBlockPrivateSound()
		{
			// Returns field 12 to the unset state, after which isBlockPrivateSound reads false and
			// is skipped on serialization.
			isBlockPrivateSoundSpecified = false;
		}
	}
}
