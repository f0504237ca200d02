/*
 * A protobuf message with four required fields: casterId, targetId, a nested DVector2 pos and
 * effectSn. The scalars are plain fields with no presence flags, so they are always written. pos
 * is a reference that starts null. UpdateSCFightEmbrace merges another instance into this one.
 */
namespace msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCFightEmbrace")]
  public class SCFightEmbrace : global::Utils.msg_base
  {
    private long _casterId = default(long);
    private long _targetId = default(long);
    private DVector2 _pos = null;
    private int _effectSn = default(int);
    public SCFightEmbrace() {}
    /// <summary>
    /// The scalars are overwritten unconditionally. pos is merged into this instance's own
    /// DVector2, created on first need, through UpdateDVector2 instead of sharing target's object.
    /// A null target.pos leaves the current pos untouched.
    /// </summary>
    public void UpdateSCFightEmbrace(SCFightEmbrace target) {
      this._casterId = target.casterId;
      this._targetId = target.targetId;
      if(target.pos != null) {
        if(this._pos == null)
          this._pos = new msg.DVector2();
        this._pos.UpdateDVector2(target.pos);
      }
      this._effectSn = target.effectSn;
    }
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"casterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long casterId
    {
      get { return _casterId; }
      set { _casterId = value; }
    }
    public long getCasterId() {
      return this._casterId;
    }
    public void setCasterId(long value) {
      this._casterId = value;
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"targetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long targetId
    {
      get { return _targetId; }
      set { _targetId = value; }
    }
    public long getTargetId() {
      return this._targetId;
    }
    public void setTargetId(long value) {
      this._targetId = value;
    }
    /// <summary>
    /// Tag 3 is encoded as a nested message (DataFormat.Default); the setter and setPos store the
    /// reference they are given, not a copy.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public DVector2 pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    public DVector2 getPos() {
      return this._pos;
    }
    public void setPos(DVector2 value) {
      this._pos = value;
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"effectSn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int effectSn
    {
      get { return _effectSn; }
      set { _effectSn = value; }
    }
    public int getEffectSn() {
      return this._effectSn;
    }
    public void setEffectSn(int value) {
      this._effectSn = value;
    }
    public override int _msgid()
    {
      return MsgDef.SCFightEmbrace;
    }
  }
}
