/*
 * Holds one buff record for protobuf-net: three optional scalars, each kept as a nullable field
 * with a presence flag, plus a list of DBuffProp entries. UpdateDBuff merges another DBuff into
 * this one. It copies only the scalars the source marks present, and replaces the list only when
 * the source list has entries, so a partial record can patch a fuller one.
 */
namespace msg
{
	//Buff信息
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DBuff")]
	public class DBuff : global::Utils.msg_base
	{
		public DBuff() {}
		
		/// <summary>
		/// Throws NullReferenceException if target is null. Example: this has sn 5 and target has
		/// only timeLeft 30 set, so the result keeps sn 5 and takes timeLeft 30. An empty
		/// target.buffProp leaves the existing entries in place, so this merge cannot empty the
		/// list.
		/// </summary>
		public void UpdateDBuff(DBuff target)
		{
			if( target.snSpecified )
			{
				_sn = target.sn;
			}
			if( target.totalTimeSpecified )
			{
				_totalTime = target.totalTime;
			}
			if( target.timeLeftSpecified )
			{
				_timeLeft = target.timeLeft;
			}
			if( target.buffProp.Count > 0 )
			{
				_buffProp.Clear();
				for( int i=0; i<target.buffProp.Count; ++i )
				{
					_buffProp.Add( target.buffProp[i] );
				}
			}
		}
		/// <summary>
		/// Null means the field is absent; the sn getter then reads 0, so presence must be checked
		/// through snSpecified, not by comparing with 0.
		/// </summary>
		private int? _sn;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sn
		{
			get { return _sn ?? default(int); }
			set { _sn = value; }
		}
		
		public int getSn()
		{
			return _sn == null ? 0 : _sn.Value;
		}
		
		public void setSn( int value )
		{
			_sn = value;
		}
		

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool snSpecified
		{
			get { return _sn != null; }
			// Acts only when the flag would change. True on an absent field stores the getter's 0,
			// false drops the value to null, and true on a present field keeps its value.
			set
			{
				if (value == (_sn== null))
					_sn = value ? this.sn : (int?)null;
			}
		}
		/// <summary>
		/// Follows the ShouldSerialize naming pattern, so serializers that honour it skip sn while
		/// it is absent.
		/// </summary>
		private bool ShouldSerializesn()
		{
			return snSpecified;
		}
		private void Resetsn()
		{
			snSpecified = false;
		}
		
		private long? _totalTime;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"totalTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long totalTime
		{
			get { return _totalTime ?? default(long); }
			set { _totalTime = value; }
		}
		
		public long getTotalTime()
		{
			return _totalTime == null ? 0 : _totalTime.Value;
		}
		
		public void setTotalTime( long value )
		{
			_totalTime = value;
		}
		

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool totalTimeSpecified
		{
			get { return _totalTime != null; }
			set
			{
				if (value == (_totalTime== null))
					_totalTime = value ? this.totalTime : (long?)null;
			}
		}
		private bool ShouldSerializetotalTime()
		{
			return totalTimeSpecified;
		}
		private void ResettotalTime()
		{
			totalTimeSpecified = false;
		}
		
		private long? _timeLeft;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"timeLeft", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long timeLeft
		{
			get { return _timeLeft ?? default(long); }
			set { _timeLeft = value; }
		}
		
		public long getTimeLeft()
		{
			return _timeLeft == null ? 0 : _timeLeft.Value;
		}
		
		public void setTimeLeft( long value )
		{
			_timeLeft = value;
		}
		

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool timeLeftSpecified
		{
			get { return _timeLeft != null; }
			set
			{
				if (value == (_timeLeft== null))
					_timeLeft = value ? this.timeLeft : (long?)null;
			}
		}
		private bool ShouldSerializetimeLeft()
		{
			return timeLeftSpecified;
		}
		private void ResettimeLeft()
		{
			timeLeftSpecified = false;
		}
		
		/// <summary>
		/// Readonly and created with the object, so buffProp is never null; the merge and callers
		/// change its contents, never the reference.
		/// </summary>
		private readonly global::System.Collections.Generic.List<DBuffProp> _buffProp = new global::System.Collections.Generic.List<DBuffProp>();
		[global::ProtoBuf.ProtoMember(4, Name=@"buffProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DBuffProp> buffProp
		{
			get { return _buffProp; }
		}
	}
	
}
