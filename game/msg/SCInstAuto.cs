/*
 * Protobuf-net message with optional int fields freeNum (tag 1) and timeLimit (tag 2), plus a
 * repeated DProduce list at tag 3. The ints sit in nullable fields that the Specified flags and
 * ShouldSerialize methods track. The list is created once and exposed only through a getter, so
 * callers and the serializer fill it in place. UpdateSCInstAuto overlays the ints that are present
 * and takes over the source list's contents when that list is not empty.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace msg
{
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCInstAuto")]
	public class SCInstAuto : Utils.msg_base
	{
		public SCInstAuto(){}
		
		
		
		
		
		/// <summary>
		/// The list is readonly and never null, so the item property has no setter and the list can
		/// only change by being mutated.
		/// </summary>
		private readonly global::System.Collections.Generic.List<DProduce> _item = new global::System.Collections.Generic.List<DProduce>();
		
		
		
		public void UpdateSCInstAuto(SCInstAuto target)
		{
			if(target.freeNumSpecified)
				this._freeNum = target.freeNum;
			if(target.timeLimitSpecified)
				this._timeLimit = target.timeLimit;
			// An empty source list is treated as absent: the current items stay, so a merge cannot
			// clear them.
			if(target.item.Count > 0)
			{
				this._item.Clear();
				// Items are added in source order after the Clear above, so the result matches
				// target's list index for index.
				for(int i=0; i< target.item.Count; i++)
					this._item.Add(target.item[i]);
			}
				
		}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"freeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int freeNum
		{
			get { return _freeNum ?? default(int); }
			set { _freeNum = value; }
		}
		public int getFreeNum()
		{
			return _freeNum ?? default(int);
		}
		public void setFreeNum(int value)
		{
			_freeNum = value;
		}
		
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool freeNumSpecified
		{
			get { return _freeNum != null; }
			set
			{
				// Example: freeNumSpecified = true on a fresh instance stores 0 and makes freeNum
				// serialize as present.
				if (value == (_freeNum == null))
					_freeNum = value
					               ? this.freeNum
					               : (int?) null;
			}
		}
		private bool ShouldSerializefreeNum()
		{
			return freeNumSpecified;
		}
		private void ResetfreeNum()
		{
			freeNumSpecified = false;
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"timeLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int timeLimit
		{
			get { return _timeLimit ?? default(int); }
			set { _timeLimit = value; }
		}
		public int getTimeLimit()
		{
			return _timeLimit ?? default(int);
		}
		public void setTimeLimit(int value)
		{
			_timeLimit = value;
		}
		
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool timeLimitSpecified
		{
			get { return _timeLimit != null; }
			set
			{
				if (value == (_timeLimit == null))
					_timeLimit = value
					                ? this.timeLimit
					                : (int?) null;
			}
		}
		private bool ShouldSerializetimeLimit()
		{
			return timeLimitSpecified;
		}
		private void ResettimeLimit()
		{
			timeLimitSpecified = false;
		}
		
		[global::ProtoBuf.ProtoMember(3, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DProduce> item
		{
			get { return _item; }
		}


		private int? _freeNum;
		private int? _timeLimit;
		public override int _msgid()
		{
			return MsgDef.SCInstAuto;
		}
	}
	
}
