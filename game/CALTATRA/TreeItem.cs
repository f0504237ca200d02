using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace CALTATRA {
    /// <summary>
    /// One node of a Tree, on the copy of its template. A click checks it (unchecking the others)
    /// and folds or unfolds its children.
    /// </summary>
    public class TreeItem : MonoBehaviour {

        public Tree tree;
        public TreeItem parentItem;
        public readonly List<TreeItem> children = new List<TreeItem>();
        public int templateId;
        public bool isExpand = true;

        private string mTitle;
        private bool mChecked;

        public string title {
            get { return mTitle; }
            set {
                mTitle = value;
                Text label = GetComponentInChildren<Text>(true);
                if (label != null) label.text = value;
            }
        }

        public bool isChecked {
            get { return mChecked; }
            set {
                mChecked = value;
                Toggle toggle = GetComponent<Toggle>();
                if (toggle != null) toggle.isOn = value;
            }
        }

        /// <summary>The depth below the roots (0 for a root).</summary>
        public int depth {
            get { int d = 0; for (TreeItem p = parentItem; p != null; p = p.parentItem) d++; return d; }
        }

        internal void OnClick(GameObject go) {
            if (tree == null) return;
            tree.ClearCheckState();
            isChecked = true;
            isExpand = !isExpand;
            tree.Refresh();
        }
    }
}
