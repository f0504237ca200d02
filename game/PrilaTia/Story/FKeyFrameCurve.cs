/*
 * Builds a piecewise curve from key nodes that each hold a frame and a value, and evaluates it at
 * any frame. The constructor keeps one node per frame, sorts them and makes one segment per
 * adjacent pair. With three or more keys each segment gets control points derived from the
 * neighbouring keys; with exactly two it gets a plain segment. GetValue holds the end values
 * outside the key range and otherwise asks the segment that contains the frame.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

namespace PrilaTia.Story
{
    public class FKeyFrameCurve
    {
        private List<FCurveSegment> curveSegments = new List<FCurveSegment>();
        /// <summary>
        /// Sorted, frame-unique key nodes. GetValue reads its count to handle the zero-key and
        /// one-key cases before it touches the segments.
        /// </summary>
        private List<FCurveNode> allCurveNodes = new List<FCurveNode>();

        public FrameRange KeyFrameRange { get; private set; }

        private FCurveSegment FirstCurveSegment
        {
            get
            {
                if (curveSegments.Count == 0)
                {
                    return null;
                }
                return curveSegments[0];
            }
        }

        private FCurveSegment LastCurveSegment
        {
            get
            {
                if (curveSegments.Count == 0)
                {
                    return null;
                }
                return curveSegments[curveSegments.Count - 1];
            }
        }

        public FKeyFrameCurve(List<FCurveNode> nodeList)
        {
            // A null or empty list leaves both lists empty and KeyFrameRange at its default, so
            // GetValue then returns 0.
            if (nodeList == null || nodeList.Count == 0)
            {
                return;
            }

            var uniqueKeyFramesDic = new Dictionary<int, FCurveNode>();

            for (int i = 0; i < nodeList.Count; ++i)
            {
                var node = nodeList[i];
                // When several nodes share a frame, the first one in list order is kept and the
                // later ones are dropped.
                if (!uniqueKeyFramesDic.ContainsKey(node.Frame))
                {
                    uniqueKeyFramesDic[node.Frame] = node;
                }
            }

            var uniqueKeyFrames = uniqueKeyFramesDic.Values.ToList();
            // The order comes from FCurveNode's own comparison.
            uniqueKeyFrames.Sort();

            ContructCurve(uniqueKeyFrames);
        }

        public float GetValue(float frame)
        {
            if (allCurveNodes.Count == 0)
            {
                return 0f;
            }
            else if (allCurveNodes.Count == 1)
            {
                return allCurveNodes[0].Value;
            }

            // Frames before the first key or after the last one hold the end values instead of
            // extrapolating.
            if (frame <= FirstCurveSegment.Start.Frame)
            {
                return FirstCurveSegment.Start.Value;
            }
            else if (frame >= LastCurveSegment.End.Frame)
            {
                return LastCurveSegment.End.Value;
            }

            for (int i = 0; i < curveSegments.Count; ++i)
            {
                if (curveSegments[i].Contains(frame))
                {
                    return curveSegments[i].GetValue(frame);
                }
            }

            // Reached only when no segment reports that it contains the frame.
            return 0f;
        }

        private void ContructCurve(List<FCurveNode> keyFrameNodes)
        {
            allCurveNodes = keyFrameNodes;
            KeyFrameRange = new FrameRange(keyFrameNodes[0].Frame, keyFrameNodes[keyFrameNodes.Count - 1].Frame);

            // A single key takes neither this branch nor the loop below, since Count - 1 is 0. No
            // segment is made, and GetValue serves that key from allCurveNodes.
            if (keyFrameNodes.Count == 2)
            {
                var segment = new FCurveSegment(keyFrameNodes[0], keyFrameNodes[1]);
                curveSegments.Add(segment);
                return;
            }

            var curveKeyNodes = new List<Vector2>();

            for (int i = 0; i < keyFrameNodes.Count; i++)
            {
                var item = keyFrameNodes[i];
                curveKeyNodes.Add(new Vector2(item.Frame, item.Value));
            }

            // Segment i runs from key i to key i + 1, using the leave handle of key i and the
            // arrive handle of key i + 1.
            for (int i = 0; i < curveKeyNodes.Count - 1; i++)
            {
                var leave = GetLeaveTangentNode(curveKeyNodes, i);
                var arrive = GetArriveTangentNode(curveKeyNodes, i + 1);

                var curveSegment = new FCurveSegment(
                                       keyFrameNodes[i],
                                       keyFrameNodes[i + 1],
                                       leave,
                                       arrive);
                curveSegments.Add(curveSegment);
            }
        }

        /// <summary>
        /// End keys, and keys whose value equals a neighbour's, get a handle on the key itself.
        /// Otherwise the handle points along the line from the previous key to the next one, at a
        /// third of the distance to the next key. For keys (0,0), (10,10), (20,0), the middle key's
        /// direction is (20,0) and the length is 14.14 × 0.333 ≈ 4.71, giving (14.71, 10).
        /// </summary>
        private Vector2 GetLeaveTangentNode(List<Vector2> curveKeyNodes, int index)
        {
            if (index <= 0 || index >= (curveKeyNodes.Count - 1))
            {
                return curveKeyNodes[index];
            }

            var node = curveKeyNodes[index];
            var prenode = curveKeyNodes[index - 1];
            var nextnode = curveKeyNodes[index + 1];

            if (node.y == prenode.y ||
                    node.y == nextnode.y)
            {
                return curveKeyNodes[index];
            }

            // The sum (nextnode - node) + (node - prenode) reduces to nextnode - prenode.
            var dir = nextnode - node + (node - prenode);
            var constrolDistance = Vector2.Distance(node, nextnode) * 0.333f;

            return node + dir.normalized * constrolDistance;
        }

        /// <summary>
        /// Mirrors GetLeaveTangentNode: the direction is reversed and the length is a third of the
        /// distance to the previous key. In the same example the middle key's arrive handle is
        /// (5.29, 10).
        /// </summary>
        private Vector2 GetArriveTangentNode(List<Vector2> curveKeyNodes, int index)
        {
            if (index <= 0 || index >= (curveKeyNodes.Count - 1))
            {
                return curveKeyNodes[index];
            }

            var node = curveKeyNodes[index];
            var prenode = curveKeyNodes[index - 1];
            var nextnode = curveKeyNodes[index + 1];

            if (node.y == prenode.y ||
                    node.y == nextnode.y)
            {
                return curveKeyNodes[index];
            }

            var dir = (node - nextnode) + (prenode - node);
            var constrolDistance = Vector2.Distance(node, prenode) * 0.333f;

            return node + dir.normalized * constrolDistance;
        }
    }
}
