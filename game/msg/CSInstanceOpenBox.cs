/*
 * A message with two optional integers, chapterId and boxType, which protobuf-net serializes as
 * fields 1 and 2. Each value is stored in a nullable backing field, where null means absent. The
 * Specified flags, ShouldSerialize methods and Reset methods all read or clear that null state.
 * The getters return 0 while a value is absent. UpdateCSInstanceOpenBox merges another instance
 * into this one, overwriting only the fields the source has set.
 */
using connectio;
using ProtoBuf;

namespace msg
{
	[System.Serializable, ProtoBuf.ProtoContract(Name = @"CSInstanceOpenBox")]
	public class CSInstanceOpenBox : Utils.msg_base
	{
		
		private int? _chapterId;
		private int? _boxType;
		public CSInstanceOpenBox()
		{
		}
		
		/// <summary>
		/// Copies only the fields that target has set. A field missing from target keeps this
		/// instance's current value instead of being cleared.
		/// </summary>
		public void UpdateCSInstanceOpenBox( CSInstanceOpenBox target )
		{
			if(target.chapterIdSpecified)
			{
				_chapterId = target.chapterId;
			}
			if(target.boxTypeSpecified)
			{
				_boxType = target.boxType;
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
				    // Setting the flag to true on an absent field stores the getter's fallback, so
				    // chapterId becomes 0 and is then serialized. Setting it to false stores null.
				    // Setting the flag to its current state changes nothing.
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
		public override int _msgid()
		{
			return MsgDef.CSInstanceOpenBox;
		}
	}
}
