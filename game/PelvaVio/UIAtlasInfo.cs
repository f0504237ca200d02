/*
 * Static lookup tables with string keys: one maps to another string and one to an AlphaChannel
 * choice among R, G, B and their gray variants. Both start empty.
 */
namespace PelvaVio
{
    static class UIAtlasInfo
    {
        public enum AlphaChannel
        {
            Channel_R = 0,
            Channel_G = 1,
            Channel_B = 2,
            Channel_R_Gray = 3,
            Channel_G_Gray = 4,
            Channel_B_Gray = 5
        }

        public static System.Collections.Generic.Dictionary<string, string> textureMap = new System.Collections.Generic.Dictionary<string, string>();
        public static System.Collections.Generic.Dictionary<string, AlphaChannel> textureChannelMap = new System.Collections.Generic.Dictionary<string, AlphaChannel>();

        public static void OnInit()
        {
        }
    }
}
