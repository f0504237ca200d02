/*
 * Wraps an int that only this assembly can create or read, so callers can only pass the token
 * back.
 */
using ProtoBuf.Meta;


namespace ProtoBuf
{
    public struct SubItemToken
    {
        internal readonly int value;
        internal SubItemToken(int value) { this.value = value; }
    }
}
