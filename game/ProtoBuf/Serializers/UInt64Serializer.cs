/*
 * Reads and writes ulong values for protobuf-net. Read returns a fresh value and ignores the old
 * one, as the flags declare. Write unboxes to ulong, so a boxed value of any other type throws.
 */
using ProtoBuf.Meta;
using System;

namespace ProtoBuf.Serializers
{
    sealed class UInt64Serializer : IProtoSerializer
    {
        public UInt64Serializer(TypeModel model) { }
        public Type ExpectedType => expectedType;
        bool IProtoSerializer.RequiresOldValue => false;
        bool IProtoSerializer.ReturnsValue => true;
        public object Read(object value, ProtoReader source)
            => source.ReadUInt64();
        public void Write(object value, ProtoWriter dest)
            => ProtoWriter.WriteUInt64((ulong)value, dest);

        static readonly Type expectedType = typeof(ulong);
    }

}
