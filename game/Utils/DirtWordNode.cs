/*
 * A character trie node: each node maps a next character to its child, and every child stores the
 * full prefix string leading down to it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Utils
{
    internal class DirtWordNode
    {
        Dictionary<char, DirtWordNode> children = new Dictionary<char, DirtWordNode>();
        string word = string.Empty;

        public DirtWordNode()
        {

        }

        public char Character { get; set; }

        public bool CanTerminate { get; set; }

        public int Index { get; set; }

        public string Word
        {
            get { return word; }
            set { word = value; }
        }

        /// <summary>
        /// True only for a leaf with no children; it is separate from CanTerminate, which is fixed
        /// when the child is created.
        /// </summary>
        public bool Terminated { get { return children.Count == 0; } }

        /// <summary>
        /// Returns null when no child exists for c, so a walk down the trie can stop on null
        /// instead of catching an exception.
        /// </summary>
        public DirtWordNode this[char c]
        {
            get
            {
                DirtWordNode result;
                if (children.TryGetValue(c, out result))
                {
                    return result;
                }
                return null;
            }
        }

        /// <summary>
        /// Returns the existing child for a repeated character unchanged, so its CanTerminate keeps
        /// the first value given; a new child's Word is this node's Word plus c, e.g. "ab" plus 'c'
        /// gives "abc".
        /// </summary>
        public DirtWordNode AppendChild(char c, bool canTerminate)
        {
            if (!children.ContainsKey(c))
            {
                DirtWordNode node = new DirtWordNode();
                node.Character = c;
                node.Word = word + c;
                node.CanTerminate = canTerminate;
                children.Add(c, node);
                return node;
            }
            else
                return children[c];
        }
    }
}
