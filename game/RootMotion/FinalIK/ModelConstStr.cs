/*
 * Holds four string constants naming skeleton parts: Bip, Spine, Neck and Head.
 */
namespace RootMotion.FinalIK
{
    public static class ModelConstStr
    {
        public const string BIP = "Bip";
        public const string SPINE = "Spine";
        public const string Neck = "Neck";
        public const string Head = "Head";
    }
}
