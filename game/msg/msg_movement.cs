/*
 * Declares the flight and jump messages, all deriving from msg_base. Types prefixed CS carry only
 * required DVector3 positions. Types whose names end in Result carry a required int result plus an
 * optional object id and optional positions or path data. Each type reports its id through _msgid
 * and offers an Update method that merges another instance into this one. In that merge, required
 * scalars are always overwritten and optional ones only when flagged present. Lists are replaced
 * only when non-empty, and nested DVector3 values are patched in place through UpdateDVector3.
 * Required scalars are plain fields with no presence flag.
 */
namespace msg
{
	
	//请求起飞结果
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCFlyUpResult")]
	public class SCFlyUpResult : global::Utils.msg_base
	{
		public SCFlyUpResult() {}
		
		/// <summary>
		/// result is copied unconditionally, even a 0, because it is a required plain int. paths
		/// and speeds are each replaced only when the source list is non-empty, independently of
		/// each other. Example: a source with 3 paths and no speeds replaces paths with those 3 and
		/// keeps the old speeds, so the two lists can end up with different lengths.
		/// </summary>
		public void UpdateSCFlyUpResult(SCFlyUpResult target)
		{
			_result = target.result;
			if( target.objIdSpecified )
			{
				_objId = target.objId;
			}
			if( target.paths.Count > 0 )
			{
				// Clearing before adding makes the local list match the source list; without it,
				// entries would pile up across merges.
				_paths.Clear();
				for( int i=0; i<target.paths.Count; ++i )
				{
					_paths.Add( target.paths[i] );
				}
			}
			if( target.speeds.Count > 0 )
			{
				_speeds.Clear();
				for( int i=0; i<target.speeds.Count; ++i )
				{
					_speeds.Add( target.speeds[i] );
				}
			}
			// Like objId, flySn is copied only when flagged, so a source that omits it never wipes
			// the local value.
			if( target.flySnSpecified )
			{
				_flySn = target.flySn;
			}
		}
		/// <summary>
		/// Required field with no presence flag, so its 0 default cannot be told apart from a sent
		/// 0.
		/// </summary>
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		
		public int getResult()
		{
			return _result;
		}
		
		public void setResult( int value )
		{
			_result = value;
		}
		
		private long? _objId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"objId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long objId
		{
			get { return _objId ?? default(long); }
			set { _objId = value; }
		}
		
		public long getObjId()
		{
			return _objId == null ? 0 : _objId.Value;
		}
		
		public void setObjId( long value )
		{
			_objId = value;
		}
		

		/// <summary>
		/// Hidden from XML serialization and property grids; reading it is the only way to tell an
		/// unset objId from 0.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool objIdSpecified
		{
			get { return _objId != null; }
			set
			{
				if (value == (_objId== null))
					_objId = value ? this.objId : (long?)null;
			}
		}
		private bool ShouldSerializeobjId()
		{
			return objIdSpecified;
		}
		private void ResetobjId()
		{
			objIdSpecified = false;
		}
		
		/// <summary>
		/// Read-only reference created with the object, so paths is never null, and an empty list
		/// encodes no elements.
		/// </summary>
		private readonly global::System.Collections.Generic.List<DVector3> _paths = new global::System.Collections.Generic.List<DVector3>();
		[global::ProtoBuf.ProtoMember(3, Name=@"paths", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DVector3> paths
		{
			get { return _paths; }
		}
		

		/// <summary>
		/// FixedSize writes each float as a 32-bit fixed value rather than a varint. The member is
		/// not marked packed, so every element carries its own field tag.
		/// </summary>
		private readonly global::System.Collections.Generic.List<float> _speeds = new global::System.Collections.Generic.List<float>();
		[global::ProtoBuf.ProtoMember(4, Name=@"speeds", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public global::System.Collections.Generic.List<float> speeds
		{
			get { return _speeds; }
		}
		

		/// <summary>
		/// Nullable so an absent flySn stays distinct from 0; the flySn getter and getFlySn both
		/// return 0 when it is absent.
		/// </summary>
		private int? _flySn;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"flySn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int flySn
		{
			get { return _flySn ?? default(int); }
			set { _flySn = value; }
		}
		
		public int getFlySn()
		{
			return _flySn == null ? 0 : _flySn.Value;
		}
		
		public void setFlySn( int value )
		{
			_flySn = value;
		}
		

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool flySnSpecified
		{
			get { return _flySn != null; }
			// Turning the flag on for an absent flySn stores 0, and turning it off discards any
			// stored value; setting it to its current state does nothing.
			set
			{
				if (value == (_flySn== null))
					_flySn = value ? this.flySn : (int?)null;
			}
		}
		private bool ShouldSerializeflySn()
		{
			return flySnSpecified;
		}
		private void ResetflySn()
		{
			flySnSpecified = false;
		}

		public override int _msgid() {return MsgDef.SCFlyUpResult;}
	}
	

	//请求飞行结束
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSFlyEnd")]
	public class CSFlyEnd : global::Utils.msg_base
	{
		public CSFlyEnd() {}
		
		/// <summary>
		/// A null target.posEnd skips the merge entirely, so the local posEnd keeps its old value
		/// or stays null. When present, a missing local posEnd is first created with new DVector3()
		/// and then filled by UpdateDVector3.
		/// </summary>
		public void UpdateCSFlyEnd(CSFlyEnd target)
		{
			if( target.posEnd != null )
			{
				if( _posEnd == null )
				{
					 _posEnd = new DVector3();
				}
				_posEnd.UpdateDVector3( target.posEnd );
			}
		}
		/// <summary>
		/// Starts as null until a value is set, decoded or merged in, even though the member is
		/// marked required.
		/// </summary>
		private DVector3 _posEnd;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"posEnd", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public DVector3 posEnd
		{
			get { return _posEnd; }
			set { _posEnd = value; }
		}
		
		public DVector3 getPosEnd()
		{
			return _posEnd;
		}
		
		public void setPosEnd( DVector3 value )
		{
			_posEnd = value;
		}
		
		public override int _msgid() {return MsgDef.CSFlyEnd;}
	}
	

	//请求飞行结束结果
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCFlyEndResult")]
	public class SCFlyEndResult : global::Utils.msg_base
	{
		public SCFlyEndResult() {}
		
		/// <summary>
		/// Merges in three steps: result always, objId only when the source flags it present, and
		/// posEnd patched in place only when the source has one. Example: a source with result 2
		/// and no objId or posEnd changes only result, to 2.
		/// </summary>
		public void UpdateSCFlyEndResult(SCFlyEndResult target)
		{
			_result = target.result;
			if( target.objIdSpecified )
			{
				_objId = target.objId;
			}
			if( target.posEnd != null )
			{
				if( _posEnd == null )
				{
					 _posEnd = new DVector3();
				}
				_posEnd.UpdateDVector3( target.posEnd );
			}
		}
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		
		public int getResult()
		{
			return _result;
		}
		
		public void setResult( int value )
		{
			_result = value;
		}
		
		private long? _objId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"objId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long objId
		{
			get { return _objId ?? default(long); }
			set { _objId = value; }
		}
		
		public long getObjId()
		{
			return _objId == null ? 0 : _objId.Value;
		}
		
		public void setObjId( long value )
		{
			_objId = value;
		}
		

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool objIdSpecified
		{
			get { return _objId != null; }
			set
			{
				if (value == (_objId== null))
					_objId = value ? this.objId : (long?)null;
			}
		}
		private bool ShouldSerializeobjId()
		{
			return objIdSpecified;
		}
		private void ResetobjId()
		{
			objIdSpecified = false;
		}
		
		/// <summary>
		/// Optional here with DefaultValue(null), so a result may arrive without an end position
		/// and posEnd is then null.
		/// </summary>
		private DVector3 _posEnd;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"posEnd", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public DVector3 posEnd
		{
			get { return _posEnd; }
			set { _posEnd = value; }
		}
		
		public DVector3 getPosEnd()
		{
			return _posEnd;
		}
		
		public void setPosEnd( DVector3 value )
		{
			_posEnd = value;
		}
		
		public override int _msgid() {return MsgDef.SCFlyEndResult;}
	}
	

	//客戶端请求直接下降
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSFlyDownImmediate")]
	public class CSFlyDownImmediate : global::Utils.msg_base
	{
		public CSFlyDownImmediate() {}
		
		/// <summary>
		/// Same in-place merge as CSFlyEnd: only a non-null source posEnd changes this message.
		/// </summary>
		public void UpdateCSFlyDownImmediate(CSFlyDownImmediate target)
		{
			if( target.posEnd != null )
			{
				if( _posEnd == null )
				{
					 _posEnd = new DVector3();
				}
				_posEnd.UpdateDVector3( target.posEnd );
			}
		}
		private DVector3 _posEnd;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"posEnd", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public DVector3 posEnd
		{
			get { return _posEnd; }
			set { _posEnd = value; }
		}
		
		public DVector3 getPosEnd()
		{
			return _posEnd;
		}
		
		public void setPosEnd( DVector3 value )
		{
			_posEnd = value;
		}
		
		public override int _msgid() {return MsgDef.CSFlyDownImmediate;}
	}
	

	//客戶端请求直接下降结果
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCFlyDownImmediateResult")]
	public class SCFlyDownImmediateResult : global::Utils.msg_base
	{
		public SCFlyDownImmediateResult() {}
		
		/// <summary>
		/// Field numbers and merge order match SCFlyEndResult: result, then objId when flagged,
		/// then posEnd when non-null.
		/// </summary>
		public void UpdateSCFlyDownImmediateResult(SCFlyDownImmediateResult target)
		{
			_result = target.result;
			if( target.objIdSpecified )
			{
				_objId = target.objId;
			}
			if( target.posEnd != null )
			{
				if( _posEnd == null )
				{
					 _posEnd = new DVector3();
				}
				_posEnd.UpdateDVector3( target.posEnd );
			}
		}
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		
		public int getResult()
		{
			return _result;
		}
		
		public void setResult( int value )
		{
			_result = value;
		}
		
		private long? _objId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"objId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long objId
		{
			get { return _objId ?? default(long); }
			set { _objId = value; }
		}
		
		public long getObjId()
		{
			return _objId == null ? 0 : _objId.Value;
		}
		
		public void setObjId( long value )
		{
			_objId = value;
		}
		

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool objIdSpecified
		{
			get { return _objId != null; }
			set
			{
				if (value == (_objId== null))
					_objId = value ? this.objId : (long?)null;
			}
		}
		private bool ShouldSerializeobjId()
		{
			return objIdSpecified;
		}
		private void ResetobjId()
		{
			objIdSpecified = false;
		}
		
		private DVector3 _posEnd;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"posEnd", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public DVector3 posEnd
		{
			get { return _posEnd; }
			set { _posEnd = value; }
		}
		
		public DVector3 getPosEnd()
		{
			return _posEnd;
		}
		
		public void setPosEnd( DVector3 value )
		{
			_posEnd = value;
		}
		
		public override int _msgid() {return MsgDef.SCFlyDownImmediateResult;}
	}
	

	//飛行時間改變
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCFlyTimeChange")]
	public class SCFlyTimeChange : global::Utils.msg_base
	{
		public SCFlyTimeChange() {}
		
		/// <summary>
		/// The single required int is copied as is, so after the merge times equals target.times; a
		/// null target throws.
		/// </summary>
		public void UpdateSCFlyTimeChange(SCFlyTimeChange target)
		{
			_times = target.times;
		}
		private int _times;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int times
		{
			get { return _times; }
			set { _times = value; }
		}
		
		public int getTimes()
		{
			return _times;
		}
		
		public void setTimes( int value )
		{
			_times = value;
		}
		
		public override int _msgid() {return MsgDef.SCFlyTimeChange;}
	}
	

	//客戶端請求飛行被打斷
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCFlyInterrupt")]
	public class SCFlyInterrupt : global::Utils.msg_base
	{
		public SCFlyInterrupt() {}
		
		/// <summary>
		/// Unlike the result types, objId here is a required plain long, so it is always copied,
		/// including a 0; posEnd still merges only when the source has one.
		/// </summary>
		public void UpdateSCFlyInterrupt(SCFlyInterrupt target)
		{
			_objId = target.objId;
			if( target.posEnd != null )
			{
				if( _posEnd == null )
				{
					 _posEnd = new DVector3();
				}
				_posEnd.UpdateDVector3( target.posEnd );
			}
		}
		/// <summary>
		/// Plain long with no nullable backing or Specified flag, so getObjId cannot report absence
		/// and returns the stored value directly.
		/// </summary>
		private long _objId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"objId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long objId
		{
			get { return _objId; }
			set { _objId = value; }
		}
		
		public long getObjId()
		{
			return _objId;
		}
		
		public void setObjId( long value )
		{
			_objId = value;
		}
		
		/// <summary>
		/// Required, yet the merge leaves it unchanged when the source has none, so a merged
		/// message can keep an older end position.
		/// </summary>
		private DVector3 _posEnd;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"posEnd", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public DVector3 posEnd
		{
			get { return _posEnd; }
			set { _posEnd = value; }
		}
		
		public DVector3 getPosEnd()
		{
			return _posEnd;
		}
		
		public void setPosEnd( DVector3 value )
		{
			_posEnd = value;
		}
		
		public override int _msgid() {return MsgDef.SCFlyInterrupt;}
	}
	

	//请求跳跃
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSJumpBegin")]
	public class CSJumpBegin : global::Utils.msg_base
	{
		public CSJumpBegin() {}
		
		/// <summary>
		/// posBegin and posEnd merge independently; a source carrying only posEnd updates that one
		/// and leaves posBegin as it was.
		/// </summary>
		public void UpdateCSJumpBegin(CSJumpBegin target)
		{
			if( target.posBegin != null )
			{
				if( _posBegin == null )
				{
					 _posBegin = new DVector3();
				}
				_posBegin.UpdateDVector3( target.posBegin );
			}
			if( target.posEnd != null )
			{
				if( _posEnd == null )
				{
					 _posEnd = new DVector3();
				}
				_posEnd.UpdateDVector3( target.posEnd );
			}
		}
		private DVector3 _posBegin;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"posBegin", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public DVector3 posBegin
		{
			get { return _posBegin; }
			set { _posBegin = value; }
		}
		
		public DVector3 getPosBegin()
		{
			return _posBegin;
		}
		
		public void setPosBegin( DVector3 value )
		{
			_posBegin = value;
		}
		
		private DVector3 _posEnd;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"posEnd", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public DVector3 posEnd
		{
			get { return _posEnd; }
			set { _posEnd = value; }
		}
		
		public DVector3 getPosEnd()
		{
			return _posEnd;
		}
		
		public void setPosEnd( DVector3 value )
		{
			_posEnd = value;
		}
		
		public override int _msgid() {return MsgDef.CSJumpBegin;}
	}
	

	//请求跳跃结果
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCJumpBeginResult")]
	public class SCJumpBeginResult : global::Utils.msg_base
	{
		public SCJumpBeginResult() {}
		
		/// <summary>
		/// Merge order: result always, objId when flagged, then posBegin and posEnd, each patched
		/// in place only if the source has it. Either local position is created when it is first
		/// needed.
		/// </summary>
		public void UpdateSCJumpBeginResult(SCJumpBeginResult target)
		{
			_result = target.result;
			if( target.objIdSpecified )
			{
				_objId = target.objId;
			}
			if( target.posBegin != null )
			{
				if( _posBegin == null )
				{
					 _posBegin = new DVector3();
				}
				_posBegin.UpdateDVector3( target.posBegin );
			}
			if( target.posEnd != null )
			{
				if( _posEnd == null )
				{
					 _posEnd = new DVector3();
				}
				_posEnd.UpdateDVector3( target.posEnd );
			}
		}
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		
		public int getResult()
		{
			return _result;
		}
		
		public void setResult( int value )
		{
			_result = value;
		}
		
		/// <summary>
		/// Optional in this result, so objIdSpecified being false means no id was sent, not that
		/// the id is 0.
		/// </summary>
		private long? _objId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"objId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long objId
		{
			get { return _objId ?? default(long); }
			set { _objId = value; }
		}
		
		public long getObjId()
		{
			return _objId == null ? 0 : _objId.Value;
		}
		
		public void setObjId( long value )
		{
			_objId = value;
		}
		

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool objIdSpecified
		{
			get { return _objId != null; }
			set
			{
				if (value == (_objId== null))
					_objId = value ? this.objId : (long?)null;
			}
		}
		private bool ShouldSerializeobjId()
		{
			return objIdSpecified;
		}
		private void ResetobjId()
		{
			objIdSpecified = false;
		}
		
		/// <summary>
		/// Field numbers 3 and 4 here differ from the 1 and 2 used by CSJumpBegin, so the two types
		/// are not interchangeable on the wire.
		/// </summary>
		private DVector3 _posBegin;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"posBegin", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public DVector3 posBegin
		{
			get { return _posBegin; }
			set { _posBegin = value; }
		}
		
		public DVector3 getPosBegin()
		{
			return _posBegin;
		}
		
		public void setPosBegin( DVector3 value )
		{
			_posBegin = value;
		}
		
		private DVector3 _posEnd;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"posEnd", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public DVector3 posEnd
		{
			get { return _posEnd; }
			set { _posEnd = value; }
		}
		
		public DVector3 getPosEnd()
		{
			return _posEnd;
		}
		
		public void setPosEnd( DVector3 value )
		{
			_posEnd = value;
		}
		
		public override int _msgid() {return MsgDef.SCJumpBeginResult;}
	}
	

	//请求跳跃结束
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSJumpEnd")]
	public class CSJumpEnd : global::Utils.msg_base
	{
		public CSJumpEnd() {}
		
		/// <summary>
		/// Same single-position merge as CSFlyEnd: a null target throws, and a null target.posEnd
		/// changes nothing.
		/// </summary>
		public void UpdateCSJumpEnd(CSJumpEnd target)
		{
			if( target.posEnd != null )
			{
				if( _posEnd == null )
				{
					 _posEnd = new DVector3();
				}
				_posEnd.UpdateDVector3( target.posEnd );
			}
		}
		private DVector3 _posEnd;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"posEnd", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public DVector3 posEnd
		{
			get { return _posEnd; }
			set { _posEnd = value; }
		}
		
		public DVector3 getPosEnd()
		{
			return _posEnd;
		}
		
		public void setPosEnd( DVector3 value )
		{
			_posEnd = value;
		}
		
		public override int _msgid() {return MsgDef.CSJumpEnd;}
	}
	

	//请求跳跃结束结果
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCJumpEndResult")]
	public class SCJumpEndResult : global::Utils.msg_base
	{
		public SCJumpEndResult() {}
		
		/// <summary>
		/// Same layout and merge as SCFlyEndResult: result always taken, objId copied when present,
		/// and posEnd patched in place, created first if this message has none.
		/// </summary>
		public void UpdateSCJumpEndResult(SCJumpEndResult target)
		{
			_result = target.result;
			if( target.objIdSpecified )
			{
				_objId = target.objId;
			}
			if( target.posEnd != null )
			{
				if( _posEnd == null )
				{
					 _posEnd = new DVector3();
				}
				_posEnd.UpdateDVector3( target.posEnd );
			}
		}
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		
		public int getResult()
		{
			return _result;
		}
		
		public void setResult( int value )
		{
			_result = value;
		}
		
		private long? _objId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"objId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long objId
		{
			get { return _objId ?? default(long); }
			set { _objId = value; }
		}
		
		public long getObjId()
		{
			return _objId == null ? 0 : _objId.Value;
		}
		
		public void setObjId( long value )
		{
			_objId = value;
		}
		

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool objIdSpecified
		{
			get { return _objId != null; }
			set
			{
				if (value == (_objId== null))
					_objId = value ? this.objId : (long?)null;
			}
		}
		private bool ShouldSerializeobjId()
		{
			return objIdSpecified;
		}
		private void ResetobjId()
		{
			objIdSpecified = false;
		}
		
		/// <summary>
		/// Null whenever the field is not sent, since it is optional with DefaultValue(null).
		/// </summary>
		private DVector3 _posEnd;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"posEnd", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public DVector3 posEnd
		{
			get { return _posEnd; }
			set { _posEnd = value; }
		}
		
		public DVector3 getPosEnd()
		{
			return _posEnd;
		}
		
		public void setPosEnd( DVector3 value )
		{
			_posEnd = value;
		}
		
		/// <summary>
		/// Overrides msg_base with the MsgDef constant named after this type; each class in this
		/// file returns its own such constant.
		/// </summary>
		public override int _msgid() {return MsgDef.SCJumpEndResult;}
	}
	
}
