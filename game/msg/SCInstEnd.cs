/*
 * Protobuf-net message with optional int fields freeNum (tag 1) and timeLimit (tag 2) and a
 * repeated DProduce list (tag 3), laid out like SCInstAuto. The ints are nullable, so the
 * Specified flags and ShouldSerialize methods can leave unset ones off the wire. The list is a
 * readonly instance that is filled in place. UpdateSCInstEnd copies the ints that are present and
 * replaces the list only when the source has items, and _msgid returns the MsgDef id.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace msg
{
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCInstEnd")]
	public class SCInstEnd : Utils.msg_base
	{
		public SCInstEnd(){}
		
		
		
		
		
		private readonly global::System.Collections.Generic.List<DProduce> _item = new global::System.Collections.Generic.List<DProduce>();
		
		
		
		public void UpdateSCInstEnd(SCInstEnd target)
		{
			// Each field is checked on its own, so a target that carries only timeLimit leaves
			// freeNum and the item list as they are.
			if(target.freeNumSpecified)
				this._freeNum = target.freeNum;
			if(target.timeLimitSpecified)
				this._timeLimit = target.timeLimit;
			// A non-empty source list replaces this one wholesale, while an empty one leaves the
			// existing items in place, so clearing has to go through item.Clear().
			if(target.item.Count > 0)
			{
				this._item.Clear();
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
				// Setting the flag to false drops freeNum back to null; setting it to true when
				// unset stores 0.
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
			return MsgDef.SCInstEnd;
		}
	}
	
}
