/*
 * A message with optional integers chapterId and boxType (fields 1 and 2) and a repeated list of
 * DProduce entries (field 3). The integers use nullable backing fields, and their null state
 * drives the Specified flags, ShouldSerialize methods and Reset methods. The getters return 0 when
 * a value is absent. The list is created once, is readonly and has no setter, so protobuf-net and
 * callers fill it in place. UpdateSCInstanceOpenBox overwrites the integers that target has set
 * and replaces the list when target's list is not empty.
 */
using System.Collections.Generic;
using connectio;
using ProtoBuf;

namespace msg
{
	[System.Serializable, ProtoBuf.ProtoContract(Name = @"SCInstanceOpenBox")]
	public class SCInstanceOpenBox : Utils.msg_base
	{
		
		private int? _chapterId;
		private int? _boxType;
		private readonly List<DProduce> _produces = new List<DProduce>();
		public SCInstanceOpenBox()
		{
		}
		
		public void UpdateSCInstanceOpenBox( SCInstanceOpenBox target )
		{
			if(target.chapterIdSpecified)
			{
				_chapterId = target.chapterId;
			}
			if(target.boxTypeSpecified)
			{
				_boxType = target.boxType;
			}
			// An empty list in target counts as no data and keeps the current entries. A non-empty
			// list first clears this one, so entries are replaced rather than appended; for
			// example, 3 current entries and 2 in target leave 2.
			if(target.produces.Count > 0)
			{
				_produces.Clear();
				for(int i = 0; i < target.produces.Count; i++)
				{
					_produces.Add(target.produces[i]);
				}
			}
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
		
		public void setChapterId( int value)
		{
		    _chapterId = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool chapterIdSpecified
		{
			get {
				return _chapterId != null;
			}
			set {
				bool shouldExist = value;
				bool exists = _chapterId != null;
				if (shouldExist != exists)
				{
				    // Turning the flag on while the value is absent stores 0, which is the
				    // getter's fallback.
				    _chapterId = shouldExist ? this.chapterId : (int?)null;
				}
			}
		}
		
		private bool ShouldSerializechapterId()
		{
			return this.chapterIdSpecified;
		}
		
		private void ResetchapterId()
		{
			chapterIdSpecified = false;
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"boxType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int boxType
		{
			get { return _boxType ?? default(int); }
			set { _boxType = value; }
		}
		public int getBoxType()
		{
		    return _boxType ?? default(int);
		}
		
		public void setBoxType( int value)
		{
		    _boxType = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool boxTypeSpecified
		{
			get {
				return _boxType != null;
			}
			set {
				bool shouldExist = value;
				bool exists = _boxType != null;
				if (shouldExist != exists)
				{
				    _boxType = shouldExist ? this.boxType : (int?)null;
				}
			}
		}
		
		private bool ShouldSerializeboxType()
		{
			return this.boxTypeSpecified;
		}
		
		private void ResetboxType()
		{
			boxTypeSpecified = false;
		}

		[global::ProtoBuf.ProtoMember(3, Name=@"produces", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<DProduce> produces
		{
			get { return _produces; }
		}
		public override int _msgid()
		{
			return MsgDef.SCInstanceOpenBox;
		}
	}
}
