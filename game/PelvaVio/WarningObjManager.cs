/*
 * Keeps warning GameObjects keyed by integer id inside a singleton that is created on first use.
 * The create methods build objects through WarnObjFactory and skip an id that is already present,
 * so a duplicate id keeps its first object. SetPos and RemoveObject ignore unknown ids. Dispose
 * destroys every tracked object and empties the map.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PelvaVio
{
    public class WarningObjManager
    {
        private static WarningObjManager _inst = null;
        private Dictionary<int, GameObject> objectDic = new Dictionary<int, GameObject>();

        public WarningObjManager()
        {
        }

        public static WarningObjManager Inst
        {
            get
            {
                if(_inst == null)
                    _inst = new WarningObjManager();

                return _inst;
            }
        }

        #region 功能函数
        //退出时，所有的预警物体一定会被释放
        public void Dispose()
        {
            RemoveAllObject();
        }

        public void CreateWarnSectorObject(int id,float fAngle,float fRadius,int nPoints)
        {
            if (!objectDic.ContainsKey(id))
            {
                objectDic[id] = WarnObjFactory.CreateSectorObject(fAngle, fRadius, nPoints);
            }
        }

        public void CreateWarnCircleObject(int id, float fRadius)
        {
            if (!objectDic.ContainsKey(id))
            {
                // The circle is built as a centered square whose side is the diameter; for
                // example, radius 3 gives side 6.
                objectDic[id] = WarnObjFactory.CreateCenterSquareObject(fRadius * 2);
            }
        }
        
        //删除指定id的物体
        public void RemoveObject(int id)
        {
            if (objectDic.ContainsKey(id))
            {
                GameObject.Destroy(objectDic[id]);
                // The key is dropped after Destroy, so the same id can be created again later.
                objectDic.Remove(id);
            }
        }

        public void RemoveAllObject()
        {
            foreach (KeyValuePair<int, GameObject> each in objectDic)
            {
                GameObject.Destroy(each.Value);
            }

            // The map is cleared only after the loop, because changing a Dictionary while it is
            // being enumerated throws.
            objectDic.Clear();
        }

        public void SetPos(int id,Vector3 vPos)
        {
            if (objectDic.ContainsKey(id))
            {
                objectDic[id].transform.position = vPos;
            }
        }
        #endregion
    }
}
