using System.Collections.Generic;
using UnityEngine;

namespace PelvaVio
{
    //--------------------------地图数据------------------------
    public class Map2DData
    {
        //版本
        public int nVersion;
        //大地图宽度（像素）
        public int nWidth;
        //大地图高度（像素）
        public int nHeight;
        //单格宽度
        public int nUnitWidth;
        //单格高度
        public int nUnitHeight;
        //大地图名字
        public string strName;
        //地图特效信息
        public List<SMap2DObject> listObj = new List<SMap2DObject>();
        //地图UI信息
        public List<SMap2DUIObject> listUIObj = new List<SMap2DUIObject>();
    }
}
