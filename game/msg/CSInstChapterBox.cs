/*
 * Protobuf-net message with two optional int fields, chapterId (tag 1) and index (tag 2), each
 * kept in a nullable field so that absence differs from zero. The getters return 0 when a field is
 * unset, and the Specified flags show whether a value is present. The private ShouldSerialize and
 * Reset methods follow the protobuf-net naming pattern that lets the serializer skip or clear
 * unset fields. UpdateCSInstChapterBox copies only the fields present on another instance.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSInstChapterBox")]
	public class CSInstChapterBox : Utils.msg_base
	{
		public CSInstChapterBox(){}

		
		
		
		public void UpdateCSInstChapterBox(CSInstChapterBox target)
		{
			if(target.chapterIdSpecified)
				this._chapterId = target.chapterId;
			if(target.indexSpecified)
				this._index = target.index;
				
		}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chapterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int chapterId
		{
			// An unset field and an explicit 0 both read as 0 here; use chapterIdSpecified to tell
			// them apart.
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
				// Example: on a fresh instance, setting this to true stores 0 and marks the field
				// present. Setting it to false later clears it back to null.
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
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int index
		{
			get { return _index ?? default(int); }
			set { _index = value; }
		}
		public int getIndex()
		{
			return _index ?? default(int);
		}
		public void setIndex(int value)
		{
			_index = value;
		}
		
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool indexSpecified
		{
			get { return _index != null; }
			set
			{
				if (value == (_index == null))
					_index = value
					              ? this.index
					              : (int?) null;
			}
		}
		private bool ShouldSerializeindex()
		{
			return indexSpecified;
		}
		private void Resetindex()
		{
			indexSpecified = false;
		}

		private int? _chapterId;
		private int? _index;
		public override int _msgid()
		{
			return MsgDef.CSInstChapterBox;
		}
	}
	
}
