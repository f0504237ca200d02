/*
 * Protobuf-net message with a single optional int field, chapterId at tag 1, stored as a nullable
 * so it is written only when set. UpdateCSInstDrama copies the field from another instance only
 * when that instance has it set, and _msgid returns the MsgDef id.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSInstDrama")]
	public class CSInstDrama : Utils.msg_base
	{
		public CSInstDrama(){}
		
		
		
		public void UpdateCSInstDrama(CSInstDrama target)
		{
			if(target.chapterIdSpecified)
				this._chapterId = target.chapterId;
				
		}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chapterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int chapterId
		{
			get { return _chapterId ?? default(int); }
			set { _chapterId = value; }
		}
		public int getChapterId()
		{
			return _chapterId ?? default(int);
		}
		public void setChapterId(int value)
		{
			_chapterId = value;
		}
		
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool chapterIdSpecified
		{
			get { return _chapterId != null; }
			set
			{
				// Assigning the same presence state again does nothing, so marking an already set
				// value as specified keeps that value.
				if (value == (_chapterId == null))
					_chapterId = value
					                 ? this.chapterId
					                 : (int?) null;
			}
		}
		private bool ShouldSerializechapterId()
		{
			return chapterIdSpecified;
		}
		private void ResetchapterId()
		{
			chapterIdSpecified = false;
		}

		private int? _chapterId;
		
		public override int _msgid()
		{
			return MsgDef.CSInstDrama;
		}
	}
	
}
