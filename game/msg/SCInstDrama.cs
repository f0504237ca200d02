/*
 * Protobuf-net message with an optional int stars (tag 1), a repeated DInstDrama list draInfo (tag
 * 2) and a repeated int list chapterBox (tag 3). stars uses a nullable field with a Specified
 * flag. Both lists are readonly and exposed only through getters, so they are filled in place.
 * UpdateSCInstDrama overlays stars when it is present and replaces each list separately, and only
 * when the source list has entries.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace msg
{
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCInstDrama")]
	public class SCInstDrama : Utils.msg_base
	{
		public SCInstDrama(){}
		
		
		
		
		private readonly global::System.Collections.Generic.List<DInstDrama> _draInfo = new global::System.Collections.Generic.List<DInstDrama>();
		
		
		private readonly global::System.Collections.Generic.List<int> _chapterBox = new global::System.Collections.Generic.List<int>();
		
		
		
		public void UpdateSCInstDrama(SCInstDrama target)
		{
			if(target.starsSpecified)
				this._stars = target.stars;
			// The two lists are handled independently. For example, a target with 3 draInfo
			// entries and no chapterBox entries replaces draInfo and keeps the current chapterBox.
			if(target.draInfo.Count > 0)
			{
				this._draInfo.Clear();
				for(int i=0; i< target.draInfo.Count; i++)
					this._draInfo.Add(target.draInfo[i]);
			}
			if(target.chapterBox.Count > 0)
			{
				this._chapterBox.Clear();
				for(int i=0; i< target.chapterBox.Count; i++)
					this._chapterBox.Add(target.chapterBox[i]);
			}
				
		}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int stars
		{
			get { return _stars ?? default(int); }
			set { _stars = value; }
		}
		public int getStars()
		{
			return _stars ?? default(int);
		}
		public void setStars(int value)
		{
			_stars = value;
		}
		
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool starsSpecified
		{
			get { return _stars != null; }
			set
			{
				if (value == (_stars == null))
					_stars = value
					             ? this.stars
					             : (int?) null;
			}
		}
		private bool ShouldSerializestars()
		{
			return starsSpecified;
		}
		private void Resetstars()
		{
			starsSpecified = false;
		}
		
		[global::ProtoBuf.ProtoMember(2, Name=@"draInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DInstDrama> draInfo
		{
			get { return _draInfo; }
		}
	  
		/// <summary>
		/// The tag 3 ints use TwosComplement, so each value is a plain varint and negative values
		/// cost ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"chapterBox", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> chapterBox
		{
			get { return _chapterBox; }
		}

		private int? _stars;
		public override int _msgid()
		{
			return MsgDef.SCInstDrama;
		}
	}
	
}
