/*
 * Plain data holders: a named index range with a colour and a list of rectangles, plus
 * serializable records of emoji and image-font parameters.
 */
using System.Collections.Generic;
using UnityEngine;

namespace CALTATRA {
    public class HrefInfo {
        
        public int startIndex;
        public int endIndex;
        public string name;
        public Color32 color;

        /// <summary>
        /// readonly fixes the list instance, so callers add to or clear it rather than replacing
        /// it.
        /// </summary>
        public readonly List<Rect> boxes = new List<Rect>();
    }

    /// <summary>
    /// Serializable so that Unity can store these records in serialized fields and assets.
    /// </summary>
    [System.Serializable]
    public class EmojiInfo {

        public string name;
        public int key;
        public int frameCount;
        public float ulen;
        public float vlen;
        public float startu;
        public float startv;
        public float ratio;
    }
    [System.Serializable]
    public class ImageFontItem
    {
        public EmojiInfo[] _emojiinfo;

        //Image Font Param
        public float _umax;

        //Image Font New Param
        public float _realulen;
        public float _realvlen;
        public float _ulimit;



    }
}
