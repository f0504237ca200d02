using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace PelvaVio
{
    /// <summary>
    /// Shows the text of its Text a few characters at a time: FirstShowCharCount at once, then
    /// ShowSpeed characters a second. Rich-text tags count as no characters and the open ones are
    /// closed at the end of the part shown.
    /// </summary>
    [RequireComponent(typeof(Text))]
    public class UITypeWriter : MonoBehaviour
    {
        public int FirstShowCharCount;
        public float ShowSpeed = 20f;

        Text mText;
        string mFull = string.Empty;
        float mShown;
        int mTotal;
        bool mFinished = true;

        public void BeginShowText(string str)
        {
            mText = GetComponent<Text>();
            mFull = str ?? string.Empty;
            mTotal = Show(int.MaxValue, false);
            mShown = Mathf.Max(0, FirstShowCharCount);
            mFinished = false;
            Refresh();
        }

        public bool IsShowTextFinished()
        {
            return mFinished;
        }

        public void FinishShowText()
        {
            mShown = mTotal;
            Refresh();
        }

        void Update()
        {
            if (mFinished)
                return;
            mShown += ShowSpeed * Time.deltaTime;
            Refresh();
        }

        void Refresh()
        {
            if (mShown >= mTotal)
            {
                mShown = mTotal;
                mFinished = true;
            }
            Show((int)mShown, true);
        }

        /// <summary>Puts the first count characters on the Text (when apply); returns how many characters the text has.</summary>
        int Show(int count, bool apply)
        {
            StringBuilder sb = new StringBuilder();
            List<string> open = new List<string>();
            int chars = 0;
            for (int i = 0; i < mFull.Length; i++)
            {
                int end = mFull[i] == '<' ? mFull.IndexOf('>', i) : -1;
                if (end > i)
                {
                    string tag = mFull.Substring(i, end - i + 1);
                    string name = tag.TrimStart('<', '/').Split('=', '>')[0];
                    if (chars < count)
                    {
                        sb.Append(tag);
                        if (!tag.StartsWith("</"))
                            open.Add(name);
                        else if (open.Count > 0 && open[open.Count - 1] == name)
                            open.RemoveAt(open.Count - 1);
                    }
                    i = end;
                    continue;
                }
                if (chars < count)
                    sb.Append(mFull[i]);
                chars++;
            }
            if (apply && mText != null)
            {
                for (int i = open.Count - 1; i >= 0; i--)
                    sb.Append("</").Append(open[i]).Append('>');
                mText.text = count >= chars ? mFull : sb.ToString();
            }
            return chars;
        }
    }
}
