using System;
using ProtoBuf;

namespace Utils
{
    /// <summary>
    /// Base of every network message and data record in namespace msg. A message overrides _msgid()
    /// with its id from MsgDef; data records (D*) keep this default of 0. Fields a class does not
    /// declare are not dropped on decode: protobuf-net keeps them in the extension object, writes
    /// them back on encode, and Extensible.GetValue reads them by tag.
    /// </summary>
    [Serializable]
    public abstract class msg_base : IExtensible
    {
        [NonSerialized]
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        public virtual int _msgid()
        {
            return 0;
        }
    }
}
