/*
 * Base for map UI elements whose prefab is loaded asynchronously through the engine's resource
 * manager. Size, position, scale and parent can be set before or after the load: the setters store
 * the values and apply them at once only if the object already exists, and onResLoaded applies the
 * stored values when the object arrives. Map2DUIButton extends onResLoaded and calls the base
 * first, so the object is placed before it reads the children.
 */
using UnityEngine;
using CALTATRA;

namespace PelvaVio
{
    public abstract class Map2DUIBase
    {
        //UI的物体
        protected GameObject go;
        //父对象
        protected Transform parent;
        //矩形
        private RectTransform rectT;
        //资源名字
        protected string strResName;
        //宽度
        private float fWidth;
        //高度
        private float fHeight;
        //缩放值
        private Vector3 vScale;
        //位置
        private Vector3 vPos;
        //加载结束回调
        private System.Action<string, GameObject> onLoadedResAction;

        public abstract MAP2D_UI_TYPE GetUIType();

        public virtual void Init()
        {

        }

        /// <summary>
        /// A later call replaces both the name and the callback, so when the earlier load arrives,
        /// the name check in onResLoaded drops it.
        /// </summary>
        public void LoadRes(string strResName, System.Action<string, GameObject> onLoaded)
        {
            this.strResName = strResName;
            onLoadedResAction = onLoaded;
            MUEngine.MURoot.ResMgr.GetAsset(strResName, onResLoaded, MUEngine.LoadPriority.PRI_DEFAULT, MUEngine.ECacheType.KeepGlobal);
        }

        /// <summary>
        /// Releases by the latest requested name together with the loaded object, which is still
        /// null if the load has not arrived yet.
        /// </summary>
        public void Destroy()
        {
            MUEngine.MURoot.ResMgr.ReleaseAsset(this.strResName, go);
        }

        protected virtual void onResLoaded(string strName, Object obj)
        {
            if (strResName != strName)
            {
                return;
            }
            go = obj as GameObject;
            go.transform.SetParent(parent);
            rectT = go.GetComponent<RectTransform>();
            rectT.sizeDelta = new Vector2(fWidth, fHeight);
            go.transform.position = vPos;
            go.transform.localScale = vScale;

            if (null != onLoadedResAction)
            {
                onLoadedResAction(strName, go);
                // The callback is cleared after its first call, so it fires once for each LoadRes
                // whose load matches.
                onLoadedResAction = null;
            }
        }

        public void SetParent(Transform parent)
        {
            this.parent = parent;
            if (go != null)
            {
                go.transform.parent = parent;
            }
        }

        public void SetActive(bool bAvctive)
        {
            if (go != null)
            {
                go.SetActive(bAvctive);
            }
        }

        public float Width
        {
            get
            {
                return fWidth;
            }
        }

        public float Height
        {
            get
            {
                return fHeight;
            }
        }

        public void SetSize(float fW,float fH)
        {
            fWidth = fW;
            fHeight = fH;
            if (rectT != null)
            {
                rectT.sizeDelta = new Vector2(fWidth, fHeight);
            }
        }

        //底部中心位置
        public Vector3 vBottomCenterPos
        {
            get
            {
                // Keeps the stored x and z and takes y from the bottom-left world corner; before
                // the object has loaded, this is just Pos.
                Vector3 vPos = this.vPos;
                if (rectT != null)
                {
                    Vector3[] vCorners = new Vector3[4];
                    rectT.GetWorldCorners(vCorners); 
                    // 0左下 1左上 2右上 3右下
                    vPos.y = vCorners[0].y;
                }
                return vPos;
            }
        }

        public Vector3 Pos
        {
            get
            {
                return vPos;
            }

            set
            {
                vPos = value;
                if (go != null)
                {
                    go.transform.position  = vPos;
                }
            }
        }

        public Vector3 Scale
        {
            get
            {
                return vScale;
            }

            set
            {
                vScale = value;
                if (go != null)
                {
                    go.transform.localScale = vScale;
                }
            }
        }
    }
}
