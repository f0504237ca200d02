/*
 * Reads and writes ushort values in the protobuf-net serializer chain. Read ignores the incoming
 * value and returns a new one, matching RequiresOldValue false and ReturnsValue true. Write
 * unboxes to ushort, so any other boxed type throws.
 */
using ProtoBuf.Meta;
using System;

namespace ProtoBuf.Serializers
{
    class UInt16Serializer : IProtoSerializer
    {
        public UInt16Serializer(TypeModel model) { }
        public virtual object Read(object value, ProtoReader source) { return source.ReadUInt16(); }
        public virtual void Write(object value, ProtoWriter dest) { ProtoWriter.WriteUInt16((ushort)value, dest); }
        static readonly System.Type expectedType = typeof(ushort);

        public virtual Type ExpectedType => expectedType;
        bool IProtoSerializer.RequiresOldValue => false;
        bool IProtoSerializer.ReturnsValue => true;
    }
}
