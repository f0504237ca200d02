/*
 * Debug helpers for a game object that find its entity in MURoot.Scene and draw the entity's Bound
 * as a wireframe box. EnableBound turns the bounds into 24 line endpoints and passes them to a
 * DebugLineListRenderer. That renderer builds a line mesh on the same object, adding a MeshFilter
 * and MeshRenderer. DisableBound removes those components through a task, and IsBoundShown checks
 * whether the line renderer component exists.
 */
using System.Collections.Generic;
using UnityEngine;
using MUEngine;

namespace PelvaVio
{
    public class AnimatorClientDebug : MonoBehaviour
    {
        public Animator GetAnimator()
        {
            return this.gameObject.GetComponent<Animator>();
        }

        public int GetEntityID()
        {
            var entity = MURoot.Scene.GetEntityByGameObject(this.gameObject);
            if (entity != null)
            {
                return entity.ID;
            }
            // 0 stands for no entity attached to this object.
            return 0;
        }

        public Entity GetEntity()
        {
            return MURoot.Scene.GetEntityByGameObject(this.gameObject);
        }

        public void EnableBound()
        {
            var entity = MURoot.Scene.GetEntityByGameObject(this.gameObject);
            if (entity == null) { return; }

            var bound = entity.Bound;
            var line = this.gameObject.GetComponent<DebugLineListRenderer>();
            if(line == null)
            {
                line = this.gameObject.AddComponent<DebugLineListRenderer>();
            }
            // Each call rebuilds the lines from the current bounds, replacing the previous box.
            line.SetLineList(CalcBoundVerts(bound));
        }

        /// <summary>
        /// Corners are the center plus or minus half the size on each axis. For example, size
        /// (2,4,6) at the origin puts corners at x ±1, y ±2, z ±3. The 12 edges times 2 endpoints
        /// give 24 points.
        /// </summary>
        Vector3[] CalcBoundVerts(Bounds bound)
        {
            float hw = bound.size.x * 0.5f;
            float hh = bound.size.y * 0.5f;
            float hd = bound.size.z * 0.5f;

            var btl_offset = new Vector3(-hw, -hh, -hd);
            var btr_offset = new Vector3(-hw, -hh, hd);
            var blb_offset = new Vector3(hw, -hh, -hd);
            var blf_offset = new Vector3(hw, -hh, hd);
            var ttl_offset = new Vector3(-hw, hh, -hd);
            var ttr_offset = new Vector3(-hw, hh, hd);
            var tlb_offset = new Vector3(hw, hh, -hd);
            var tlf_offset = new Vector3(hw, hh, hd);

            var btl = bound.center + btl_offset;
            var btr = bound.center + btr_offset;
            var blb = bound.center + blb_offset;
            var blf = bound.center + blf_offset;
            var ttl = bound.center + ttl_offset;
            var ttr = bound.center + ttr_offset;
            var tlb = bound.center + tlb_offset;
            var tlf = bound.center + tlf_offset;
            var line_list = new List<Vector3>();
            // Bottom face at y = -hh, as four consecutive endpoint pairs going round the
            // rectangle.
            line_list.AddRange(new[] {btl, btr, btr, blf, blf, blb, blb, btl });
            line_list.AddRange(new[] {ttl, ttr, ttr, tlf, tlf, tlb, tlb, ttl });
            // Vertical edges, each pairing a bottom corner with the top corner above it.
            line_list.AddRange(new[] {btl, ttl, btr, ttr, blf, tlf, blb, tlb });
            return line_list.ToArray();
        }

        public void DisableBound()
        {

            // Removes the MeshRenderer, MeshFilter and line renderer that BuildGeometry added. The
            // work is handed to TaskMod.Instance.CreateTask as a closure rather than done in this
            // call.
            TaskMod.Instance.CreateTask(() => {
                MeshRenderer mr = this.gameObject.GetComponent<MeshRenderer>();
                if (mr != null)
                {
                    MonoBehaviour.DestroyImmediate(mr);
                }
                MeshFilter mf = this.gameObject.GetComponent<MeshFilter>();
                if(mf != null)
                {
                    MonoBehaviour.DestroyImmediate(mf);
                }
                var line = this.gameObject.GetComponent<DebugLineListRenderer>();
                if(line != null)
                {
                    MonoBehaviour.DestroyImmediate(line);
                }
            });
        }

        public bool IsBoundShown()
        {
            var line = this.gameObject.GetComponent<DebugLineListRenderer>();
            return line != null;
        }
    }

    /// <summary>
    /// Draws an arbitrary list of line segments by turning point pairs into a mesh with line
    /// topology.
    /// </summary>
    public class DebugLineListRenderer : MonoBehaviour
    {
        Vector3[] mLineList;
        Color[] mClrList;

        Mesh mMesh;

        /// <summary>
        /// Without colors, the mesh colors are set to null.
        /// </summary>
        public void SetLineList(Vector3[] line_list, Color[] clr_list = null)
        {
            mLineList = line_list;
            mClrList = clr_list;
            BuildGeometry();
        }

        public void Clear()
        {
            // Zero-length arrays pass the checks in BuildGeometry, so the mesh is emptied rather
            // than left unchanged.
            mLineList = new Vector3[0];
            mClrList = new Color[0];
            BuildGeometry();
        }

        void BuildGeometry()
        {
            if (mLineList == null) { return; }
            // Each segment needs two endpoints, so an odd count is ignored and the old mesh stays
            // as it was.
            if(mLineList.Length %2 != 0) { return; }
            
            // Indices 0..n-1 in order make vertices 2k and 2k+1 form segment k.
            List<int> idx_list = new List<int>();
            int total_count = mLineList.Length;
            for (int i =0; i < total_count;++i)
            {
                idx_list.Add(i);
            }

            MeshFilter mf = this.GetComponent<MeshFilter>();
            if (mf == null)
            {
                mf = this.gameObject.AddComponent<MeshFilter>();
                // The MeshRenderer is added only together with a new MeshFilter.
                this.gameObject.AddComponent<MeshRenderer>();
            }
            // One mesh is created per component and reused on every rebuild.
            if(mMesh == null)
            {
                mMesh = new Mesh();
                mf.mesh = mMesh;
            }
            mMesh.Clear();
            mMesh.SetVertices(new System.Collections.Generic.List<Vector3>(mLineList));
            mMesh.SetIndices(idx_list.ToArray(), MeshTopology.Lines, 0);
            mMesh.colors = mClrList;
        }
    }
}
