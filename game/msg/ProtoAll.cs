/*
 * Defines protobuf-net message contracts for account reconnect and model change. Each derives from
 * Utils.msg_base and reports its id through _msgid from MsgDef. Required fields are plain backing
 * fields, while the optional resultCode is a nullable int whose Specified property and
 * ShouldSerialize/Reset methods let serialization skip it when unset. The Update methods copy
 * fields from another instance into this one.
 */
using System;
using ProtoBuf;

namespace msg
{
  // login /////////////////////////////////////////

  [Serializable, ProtoContract(Name = @"CSAccountReconnect")]
  public class CSAccountReconnect : Utils.msg_base
  {
    /// <summary>
    /// Copies both required fields unconditionally, so a null name on target overwrites this
    /// instance's name.
    /// </summary>
    public void UpdateCSAccountReconnect(CSAccountReconnect target)
    {
      _name = target.name;
      _sessionKey = target.sessionKey;
    }

    private string _name;
    [ProtoMember(1, IsRequired = true, Name = @"name", DataFormat = DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    public string getName()
    {
      return _name;
    }
    public void setName(string value)
    {
      _name = value;
    }

    private long _sessionKey;
    /// <summary>
    /// TwosComplement encodes the long as a plain varint, so a negative session key takes ten bytes
    /// on the wire.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name = @"sessionKey", DataFormat = DataFormat.TwosComplement)]
    public long sessionKey
    {
      get { return _sessionKey; }
      set { _sessionKey = value; }
    }
    public long getSessionKey()
    {
      return _sessionKey;
    }
    public void setSessionKey(long value)
    {
      _sessionKey = value;
    }
    public override int _msgid() { return MsgDef.CSAccountReconnect; }

  }

  [Serializable, ProtoContract(Name = @"SCAccountReconnectResult")]
  public class SCAccountReconnectResult : Utils.msg_base
  {
    public void UpdateSCAccountReconnectResult(SCAccountReconnectResult target)
    {
      // Copies only when target holds a value, so an unset result code on target leaves this one
      // unchanged.
      if (target.resultCodeSpecified)
      {
        _resultCode = target.resultCode;
      }
    }

    private int? _resultCode;
    [ProtoMember(1, IsRequired = false, Name = @"resultCode", DataFormat = DataFormat.TwosComplement)]
    public int resultCode
    {
      // An unset field reads as 0, so use resultCodeSpecified to tell a real 0 from absence.
      get { return _resultCode ?? default(int); }
      set { _resultCode = value; }
    }
    public int getResultCode()
    {
      return _resultCode ?? default(int);
    }
    public void setResultCode(int value)
    {
      _resultCode = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool resultCodeSpecified
    {
      get { return _resultCode != null; }
      set
      {
        bool shouldExist = value;
        bool exists = (_resultCode != null);
        // Setting true on an unset field stores 0, and setting false clears it. Nothing changes
        // when the field is already in the requested state.
        if (shouldExist != exists) _resultCode = shouldExist ? resultCode : (int?)null;
      }
    }
    /// <summary>
    /// protobuf-net finds these by the ShouldSerialize/Reset naming pattern, so renaming the
    /// property breaks the link.
    /// </summary>
    private bool ShouldSerializeresultCode() { return resultCodeSpecified; }
    private void ResetresultCode() { resultCodeSpecified = false; }
    public override int _msgid() { return MsgDef.SCAccountReconnectResult; }

  }

  [Serializable, ProtoContract(Name = @"CSChangeModel")]
  public class CSChangeModel : Utils.msg_base
  {
    /// <summary>
    /// Copies model unconditionally, including null.
    /// </summary>
    public void UpdateCSChangeModel(CSChangeModel target)
    {
      _model = target.model;
    }

    private string _model;
    [ProtoMember(1, IsRequired = true, Name = @"model", DataFormat = DataFormat.Default)]
    public string model
    {
      get { return _model; }
      set { _model = value; }
    }
    public string getModel()
    {
      return _model;
    }
    public void setModel(string value)
    {
      _model = value;
    }
    public override int _msgid() { return MsgDef.CSChangeModel; }

  }
}
