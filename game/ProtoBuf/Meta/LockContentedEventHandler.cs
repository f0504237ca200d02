/*
 * Delegate signatures for lock-contention and type-format events, each receiving sender plus args.
 */
namespace ProtoBuf.Meta
{
    public delegate void LockContentedEventHandler(object sender, LockContentedEventArgs args);
    public delegate void TypeFormatEventHandler(object sender, TypeFormatEventArgs args);
}
