using System.Collections.Generic;
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// A light full-screen backdrop for story text: the stage base picture tinted white, as
    /// TextBlackBgWidget.
    /// </summary>
    public class TextWhiteBgWidget : TextBlackBgWidget
    {
        public static new List<string> PRELOAD_ASSET_LIST = new List<string> { "shangdiban.png" };

        protected override string CanvasName
        {
            get { return "TextWhiteBg"; }
        }

        protected override string AssetName
        {
            get { return PRELOAD_ASSET_LIST[0]; }
        }

        protected override Color BgColor
        {
            get { return Color.white; }
        }
    }
}
