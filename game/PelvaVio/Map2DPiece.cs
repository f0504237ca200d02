/*
 * Draws one tile of the 2D map as a textured quad on its own GameObject and owns the effect
 * objects and UI elements placed on that tile. Refresh is the usual entry point: it asks
 * Map2DManager for the tile's texture, which comes back through SetTexture2D, and moves the quad
 * to the tile position. CreateObject and ReleaseObject rebuild the tile's extras through the same
 * manager. HideTo starts a one-second fade, and Update must be called every frame to advance it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PelvaVio
{
    //--------------------------地图图片块-----------------------
    public class Map2DPiece
    {
        private GameObject obj;
        private Mesh mesh;
        /// <summary>
        /// The starting quad is a unit square with corners bottom-left, top-left, top-right,
        /// bottom-right. newTriangles 0,2,1 and 0,3,2 split it along its diagonal, and newUV maps
        /// the whole texture onto it.
        /// </summary>
        private Vector3[] newVertices = {
            new Vector3(0, 0, 0),
            new Vector3(0, 1, 0),
            new Vector3(1, 1, 0),
            new Vector3(1, 0, 0),
        };

        private Vector2[] newUV = {
            new Vector2(0, 0),
            new Vector2(0, 1),
            new Vector2(1, 1),
            new Vector2(1, 0),
        };

        private int[] newTriangles = { 0, 2, 1, 0, 3, 2 };
        private MeshRenderer meshRender;
        //地图特效列表
        private List<GameObject> listObject = new List<GameObject>();
        //地图UI列表
        private List<Map2DUIBase> listUIObject = new List<Map2DUIBase>();

        //是否正在淡化
        private bool bAlphaTo = false;
        //淡化时间
        private float fAlphaToTime = 0f;

        public Map2DPiece(GameObject parent)
        {
            create(parent);
        }

        public GameObject Obj
        {
            get { return this.obj; }
        }

        private void create(GameObject parent)
        {
            this.obj = new GameObject();
            if (parent != null)
            {
                obj.transform.parent = parent.transform;
            }
            MeshFilter meshFilter = obj.AddComponent<MeshFilter>();
            meshRender = obj.AddComponent<MeshRenderer>();
            this.meshRender.material = new Material(Shader.Find("2DMap/sampleShader"));

            this.mesh = new Mesh();
            meshFilter.mesh = this.mesh;
            this.mesh.vertices = newVertices;
            this.mesh.uv = newUV;
            this.mesh.triangles = newTriangles;
            this.obj.layer = 18;
        }

        public void SetPiexlSize(int x, int y)
        {
            // Half sizes are used so the quad is centred on its origin at one unit per 100 pixels:
            // 400 by 300 pixels gives corners at ±2 and ±1.5, a 4 by 3 quad. Bounds are recomputed
            // because only the vertices change.
            float fWidth = x / 200f;
            float fHeight = y / 200f;
            Vector3[] _newVertices = {
            new Vector3(-fWidth, -fHeight, 0),
            new Vector3(-fWidth, fHeight, 0),
            new Vector3(fWidth, fHeight, 0),
            new Vector3(fWidth, -fHeight, 0),
            };
            this.mesh.vertices = _newVertices;
            this.mesh.RecalculateBounds();
        }

        //纹理名字
        private string strResName;
        //纹理贴图是否加载
        private bool bSetTexture = false;

        public void SetTexture(string strName)
        {
            // Until a texture name has been recorded, the transparent placeholder is shown, so an
            // empty tile or one still loading draws nothing visible.
            if (string.IsNullOrEmpty(this.strResName))
            {
                Texture2D tx = Resources.Load("Gui/Share/TouMing", typeof(Texture2D)) as Texture2D;
                this.meshRender.material.SetTexture("_MainTex", tx);
            }
            if (string.IsNullOrEmpty(strName)) return;
            this.bSetTexture = false;
            strResName = strName;
            Map2DManager.Inst.GetImageAssert(strName, this);
        }

        /// <summary>
        /// A loaded texture is applied only when its name matches the latest requested one, so a
        /// texture that arrives after the tile was given another name, or was released, is ignored.
        /// </summary>
        public void SetTexture2D(string name, Texture2D tx)
        {
            if (strResName == name)
            {
                bSetTexture = true;
                this.meshRender.material.SetTexture("_MainTex", tx);
            }
        }

        //刷新地图块
        public void Refresh(Map2DUnit unit)
        {
            // When the same texture has already finished loading, the whole refresh is skipped,
            // including position and name.
            if (this.strResName == unit.strTextureName && bSetTexture == true)
            {
                return;
            }
            this.SetTexture(unit.strTextureName);
            this.Obj.transform.localPosition = new Vector3(unit.fX, unit.fY, 10);
            //名字设置为加载的地图名字
            this.Obj.name = unit.strTextureName;
        }

        public void Dispose()
        {
            this.Release();
            if (this.Obj != null)
            {
                UnityEngine.Object.DestroyImmediate(this.Obj);
            }
        }

        /// <summary>
        /// Clearing the name makes SetTexture2D ignore any load still in flight and makes the next
        /// SetTexture show the placeholder again.
        /// </summary>
        public void Release()
        {
            this.strResName = string.Empty;
            this.bSetTexture = false;
        }

        public void ReleaseObject()
        {
            foreach (var obj in listObject)
            {
                UnityEngine.Object.DestroyImmediate(obj);
            }
            listObject.Clear();
            foreach (var uiObj in listUIObject)
            {
                uiObj.Destroy();
            }
            listUIObject.Clear();
        }

        public void CreateObject(Map2DUnit unit)
        {
            // Previous extras are destroyed first, so calling this again for the same or another
            // unit replaces them instead of adding more.
            ReleaseObject();
            for (int i = 0; i < unit.listObj.Count; i++ )
            {
                SMap2DObject tmpObj = unit.listObj[i];
                GameObject resu = Map2DManager.Inst.CreateObject(tmpObj);
                listObject.Add(resu);
            }
            for (int i = 0; i < unit.listUIObj.Count; i++)
            {
                SMap2DUIObject tmpObj = unit.listUIObj[i];
                Map2DUIBase uiObj = Map2DManager.Inst.CreateUIObject(tmpObj, null);
                if (uiObj != null)
                {
                    listUIObject.Add(uiObj);
                }
            }
        }

        public void HideTo()
        {
            this.bAlphaTo = true;
            this.fAlphaToTime = 0;
        }

        public void Update()
        {
            if (bAlphaTo)
            {
                // An inactive tile keeps its fade paused, because the timer only advances past
                // this check.
                if (!this.Obj.activeSelf) return;
                // Alpha falls linearly from 1 to 0 over one second. The first frame after HideTo
                // draws at 1, at 0.25 s it is 0.75, and once a second has passed it is set to 0
                // and the fade ends.
                float fNewTime = 1f - this.fAlphaToTime / 1f;
                float fNewAlpha = 0f;
                if (fNewTime > 0.0f)
                {
                    fNewAlpha = fNewTime;
                }
                else
                {
                    fNewAlpha = 0f;
                    bAlphaTo = false;
                }
                this.meshRender.material.SetFloat("_Alpha", fNewAlpha);
                fAlphaToTime += Time.deltaTime;
            }
        }  
    }
}
