/*
 * Reads and writes uint values for protobuf-net. Read returns a fresh value and never uses the old
 * one, as the two flags declare. Write unboxes to uint, so a boxed value of another type throws.
 */
using ProtoBuf.Meta;
using System;

namespace ProtoBuf.Serializers
{
    sealed class UInt32Serializer : IProtoSerializer
    {
        public UInt32Serializer(TypeModel model) { }
        public Type ExpectedType => expectedType;
        bool IProtoSerializer.RequiresOldValue => false;
        bool IProtoSerializer.ReturnsValue => true;

        public object Read(object value, ProtoReader source)
            => source.ReadUInt32();
        public void Write(object value, ProtoWriter dest)
            => ProtoWriter.WriteUInt32((uint)value, dest);

        static readonly Type expectedType = typeof(uint);
    }
}
