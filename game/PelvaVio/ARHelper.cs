/*
 * Draws two-point helper lines identified by an integer index, using static state shared by every
 * caller. DrawLine reuses the line already mapped to the index, otherwise pops a hidden line from
 * the pool, and otherwise creates a new GameObject with a LineRenderer. HideLine deactivates a
 * line and pushes it onto the pool. ClearLines destroys both active and pooled lines.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace PelvaVio
{
    public class ARHelper
    {
        //辅助线在这里放着
        private static Dictionary<int, LineRenderer> lineDic = new Dictionary<int, LineRenderer>();
        /// <summary>
        /// Holds deactivated lines from HideLine so that DrawLine can reuse them instead of
        /// creating new GameObjects.
        /// </summary>
        private static Stack<LineRenderer> lineObjPool = new Stack<LineRenderer>();

        public static void DrawLine(int lineIndex, Vector3 startPos, Vector3 endPos, Color color, float width)
        {
            LineRenderer firstLine = null;
            if (lineDic.ContainsKey(lineIndex))
            {
                firstLine = lineDic[lineIndex];
            }

            // Unity's == null is also true for a destroyed object, so a mapped line whose
            // GameObject was destroyed is replaced here.
            if (firstLine == null)   //从对象池里取
            {
                if (lineObjPool.Count > 0)
                {
                    firstLine = lineObjPool.Pop();
                    firstLine.gameObject.SetActive(true);
                    lineDic[lineIndex] = firstLine;
                }
            }
            if (firstLine == null)
            {
                GameObject firstlineobj = new GameObject();
                firstLine = firstlineobj.AddComponent<LineRenderer>();
                lineDic[lineIndex] = firstLine;
            }
            if (firstLine == null)
                return;
            // Every call overwrites width, color and both endpoints, so calling again with the
            // same index moves and restyles the existing line.
            firstLine.startWidth = firstLine.endWidth = width;
            firstLine.startColor = firstLine.endColor = color;
            firstLine.positionCount = 2;
            firstLine.SetPosition(0, startPos);
            firstLine.SetPosition(1, endPos);
        }

        public static void HideLine(int lineIndex)
        {
            if (!lineDic.ContainsKey(lineIndex))
                return;

            LineRenderer line = lineDic[lineIndex];
            line.gameObject.SetActive(false);
            lineObjPool.Push(line);
            lineDic.Remove(lineIndex);
        }

        /// <summary>
        /// 清除辅助线
        /// </summary>
        public static void ClearLines()
        {
            foreach (LineRenderer line in lineDic.Values)
            {
                // Destroy takes effect at the end of the frame, but both collections are emptied
                // immediately.
                GameObject.Destroy(line.gameObject);
            }
            lineDic.Clear();

            foreach (LineRenderer line in lineObjPool)
            {
                GameObject.Destroy(line.gameObject);
            }
            lineObjPool.Clear();
        }

    }
}
