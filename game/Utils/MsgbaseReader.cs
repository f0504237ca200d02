using System;
using ProtoBuf;

namespace Utils
{
    /// <summary>
    /// What MsgParser returns for an id it has no class for. It declares no field, so the whole body
    /// stays in the extension object of msg_base, readable by tag through Extensible.GetValue.
    /// </summary>
    [Serializable, ProtoContract(Name = "MsgbaseReader")]
    public class MsgbaseReader : msg_base
    {
    }
}
