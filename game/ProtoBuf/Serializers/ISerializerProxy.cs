/*
 * Lets a type hand out an IProtoSerializer through one read-only property.
 */
using ProtoBuf.Meta;

namespace ProtoBuf.Serializers
{
    internal interface ISerializerProxy
    {
        IProtoSerializer Serializer { get; }
    }
}
