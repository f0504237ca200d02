/*
 * Sends Uri values through the wrapped string serializer. Write sends AbsoluteUri when the Uri is
 * absolute and OriginalString otherwise. Read turns an empty string into null and builds any other
 * string as a Uri that may be relative or absolute.
 */
using ProtoBuf.Meta;
using System;

namespace ProtoBuf.Serializers
{
    sealed class UriDecorator : ProtoDecoratorBase
    {
        public UriDecorator(TypeModel model, IProtoSerializer tail) : base(tail) { }

        public override Type ExpectedType => expectedType;
        public override bool RequiresOldValue => false;
        public override bool ReturnsValue => true;

        public override void Write(object value, ProtoWriter dest)
            => Tail.Write(((Uri)value).IsAbsoluteUri ? ((Uri)value).AbsoluteUri : ((Uri)value).OriginalString, dest);
        public override object Read(object value, ProtoReader source)
        {
            string s = (string) Tail.Read(null, source);
            return (s.Length == 0) ? null : new Uri(s, UriKind.RelativeOrAbsolute);
        }
        static readonly Type expectedType = typeof(Uri);
    }

}
