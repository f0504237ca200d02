/*
 * A message with one optional integer, mapSn, which protobuf-net writes as field 1. A nullable
 * backing field marks whether it is present. mapSnSpecified, ShouldSerializemapSn and ResetmapSn
 * all work through that null state, and the getters return 0 while it is absent.
 */
using connectio;
using ProtoBuf;

namespace msg
{
	[System.Serializable, ProtoBuf.ProtoContract(Name = @"CSRandomMapEnter")]
	public class CSRandomMapEnter : Utils.msg_base
	{
		
		private int? _mapSn;
		public CSRandomMapEnter()
		{
		}
		
		/// <summary>
		/// Copies from target only when target has mapSn set. Otherwise this instance's value stays
		/// as it was.
		/// </summary>
		public void UpdateCSRandomMapEnter( CSRandomMapEnter target )
		{
			if(target.mapSnSpecified)
			{
				_mapSn = target.mapSn;
			}
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mapSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int mapSn
		{
			get { return _mapSn ?? default(int); }
			set { _mapSn = value; }
		}
		public int getMapSn()
		{
		    return _mapSn ?? default(int);
		}
		
		public void setMapSn( int value)
		{
		    _mapSn = value;
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool mapSnSpecified
		{
			get {
				return _mapSn != null;
			}
			set {
				bool shouldExist = value;
				bool exists = _mapSn != null;
				if (shouldExist != exists)
				{
				    // Turning the flag on while the value is absent stores 0, which is the
				    // getter's fallback.
				    _mapSn = shouldExist ? this.mapSn : (int?)null;
				}
			}
		}
		
		private bool ShouldSerializemapSn()
		{
			return this.mapSnSpecified;
		}
		
		private void ResetmapSn()
		{
			mapSnSpecified = false;
		}
		public override int _msgid()
		{
			return MsgDef.CSRandomMapEnter;
		}
	}
}
