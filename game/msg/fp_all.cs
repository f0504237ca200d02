/*
 * Defines a protobuf-net request and reply pair. CSFightPVPTest carries a required 64-bit
 * targetid, and SCFightPVPTest carries an optional bool result held in a nullable field. Each type
 * reports its message id through _msgid. The Update methods merge another instance into this one,
 * and the reply copies result only when the source has it set.
 */
using System;
using Utils;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace msg
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSFightPVPTest")]
public class CSFightPVPTest : Utils.msg_base
  {

    public CSFightPVPTest() {}
    
    /// <summary>
    /// targetid is required and not nullable, so it is always copied, even when it is 0.
    /// </summary>
    public void UpdateCSFightPVPTest(CSFightPVPTest target)
    {
        // A null target throws here.
        _targetid = target.targetid;
    }
    private long _targetid;
    /// <summary>
    /// IsRequired makes protobuf-net write this field every time, 0 included.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"targetid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long targetid
    {
        get { return _targetid; }
        set { _targetid = value; }
    }
    public long getTargetid()
    {
        return _targetid;
    }
    public void setTargetid(long value)
    {
        _targetid = value;
    }
    /// <summary>
    /// Both ends must agree on this id, so keep it unchanged and distinct from the other MsgDef
    /// ids.
    /// </summary>
    public override int _msgid()
    {
        return MsgDef.CSFightPVPTest;
    }
  }

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCFightPVPTest")]
public class SCFightPVPTest : Utils.msg_base
  {

    public SCFightPVPTest() {}
    
    public void UpdateSCFightPVPTest(SCFightPVPTest target)
    {
        // An unset result in target leaves this one unchanged, so a merge can never clear it.
        if(target.resultSpecified)
        {
           _result = target.result;
        }
    }
    /// <summary>
    /// An absent result reads as false; only resultSpecified separates a false that was sent from
    /// no result.
    /// </summary>
    private bool? _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool result
    {
        get { return _result ?? default(bool); }
        set { _result = value; }
    }
    public bool getResult()
    {
        return _result ?? default(bool);
    }
    public void setResult(bool value)
    {
        _result = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool resultSpecified
    {
        get { return _result != null; }
        set
        {
            bool useValue = value;
            bool hasValue = _result != null;
            if (useValue != hasValue)
            {
                // Turning the flag on for an unset field stores false, the getter's default.
                // Turning it off clears the field so it is left off the wire.
                _result = useValue ? result : (bool?) null;
            }
        }
    }
    /// <summary>
    /// protobuf-net checks this before writing field 1, so an unset result is omitted rather than
    /// sent as false.
    /// </summary>
    private bool ShouldSerializeresult() { return resultSpecified; }
    private void Resetresult() { resultSpecified = false; }
    
    public override int _msgid()
    {
        return MsgDef.SCFightPVPTest;
    }
  }
}
