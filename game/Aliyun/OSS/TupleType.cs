/*
 * Marks a tuple as two- or three-element; Unknown is the zero default.
 */
namespace Aliyun.OSS
{
    internal enum TupleType
    {
        Unknown,
        Two,
        Three
    }
}
