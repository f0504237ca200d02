/*
 * Lays out a large 2D map as a grid of equal pieces and moves an orthographic camera over it.
 * InintMap stores the map data and calls ResetMap. ResetMap derives world sizes from the data's
 * sizes divided by 100, builds one Map2DUnit per cell keyed by row-major index, and attaches the
 * data's objects to their cells. It then either refreshes every piece at once or leaves that work
 * to SetPos. SetPos clamps the camera so its view stays inside the map and, unless all pieces are
 * shown, refreshes only the cells under the view. Buttons created here are kept by their bound
 * data for GetUIButtonByData.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PelvaVio
{
    /// <summary>
    /// One grid cell: its center in map space, its texture name, and the map objects and UI objects
    /// that belong to it.
    /// </summary>
    public class Map2DUnit
    {
        public float fX;
        public float fY;
        public string strTextureName;
        public List<SMap2DObject> listObj = new List<SMap2DObject>();
        public List<SMap2DUIObject> listUIObj = new List<SMap2DUIObject>();
    }

    public class Map2D
    {
        /// <summary>
        /// 切片地图数据
        /// </summary>
        public Map2DData MapData
        {
            get { return mapData; }
        }

        //摄像机视角宽
        private float fSizeHalfX;
        //摄像机视角高
        private float fSizeHalfY;
        //切片地图宽度
        private float fUnitSizeX;
        //切片地图高度
        private float fUnitSizeY;
        //切片地图数目-宽度
        private int nUnitNumX;
        //切片地图数目-高度
        private int nUnitNumY;
        //摄像机位置范围-最小宽
        private float fCameraPosMinX;
        //摄像机位置范围-最大宽
        private float fCameraPosMaxX;
        //摄像机位置范围-最小高
        private float fCameraPosMinY;
        //摄像机位置范围-最大高
        private float fCameraPosMaxY;
        //摄像机可见高
        private float fCameraHeight;
        //摄像机可见宽
        private float fCameraWidth;

        private Map2DData mapData;
        private Material drawMaterial;
        /// <summary>
        /// Cells keyed by row-major index h * nUnitNumX + w. ResetMap replaces the whole dictionary
        /// on every call.
        /// </summary>
        private Dictionary<int, Map2DUnit> dicMapUnits = new Dictionary<int, Map2DUnit>();
        /// <summary>
        /// Buttons that ResetMap creates directly when ShowAllUIButton is set, keyed by their
        /// BindData value.
        /// </summary>
        private Dictionary<int, Map2DUIButton> dicMapUIButton = new Dictionary<int, Map2DUIButton>();

        /// <summary>
        /// Must be called before SetPos or OnDrawSlicingLine, because both use the sizes that
        /// ResetMap computes.
        /// </summary>
        public void InintMap(Map2DData data)
        {
            mapData = data;
            ResetMap(true);
        }

        /// <summary>
        /// Destroys the created buttons and drops the cells; mapData is kept.
        /// </summary>
        public void Dispose()
        {
            ReleaseUIObject();
            dicMapUnits.Clear();
        }

        public void ReleaseUIObject()
        {
            foreach (var kv in dicMapUIButton)
            {
                kv.Value.Destroy();
            }
            dicMapUIButton.Clear();
        }

        /// <summary>
        /// When bReloadObject is false, each new cell inherits the object lists of the old cell at
        /// the same index, so a recalculation keeps attached objects without rereading mapData.
        /// When it is true, the buttons are destroyed and the lists are rebuilt from mapData.
        /// </summary>
        public void ResetMap(bool bReloadObject)
        {
            if(bReloadObject)
            {
                ReleaseUIObject();
            }
            var cameraSize = Map2DManager.Inst.MainCamera2D.orthographicSize;
            //摄像机显示窗口的分辨率
            float fRatio = (float)Screen.width / Screen.height;
            //计算实际坐标
            fCameraHeight = cameraSize * 2;
            // The visible height is twice the orthographic size. For example, size 5 on a
            // 1920x1080 screen gives a height of 10 and a width of about 17.78.
            fCameraWidth = fCameraHeight * fRatio;
            // Integer division drops partial pieces: a width of 2050 with 512-wide pieces gives 4
            // pieces, and the remaining 2 are ignored. A unit size of zero throws
            // DivideByZeroException.
            int nUnitNumX = mapData.nWidth / mapData.nUnitWidth;
            int nUnitNumY = mapData.nHeight / mapData.nUnitHeight;
            int nRealWidth = nUnitNumX * mapData.nUnitWidth;
            int nRealHeight = nUnitNumY * mapData.nUnitHeight;
            // Half of the used size divided by 100. A used width of 2048 gives 10.24, so the map
            // spans -10.24 to 10.24 around the origin.
            fSizeHalfX = nRealWidth / 200f;
            fSizeHalfY = nRealHeight / 200f;
            // Piece size in world units: 2048 / 4 = 512, and 512 / 100f = 5.12.
            fUnitSizeX = nRealWidth / nUnitNumX / 100f;
            fUnitSizeY = nRealHeight / nUnitNumY / 100f;
            this.nUnitNumX = nUnitNumX;
            this.nUnitNumY = nUnitNumY;
            // These limits keep the view's edges on the map's edges. With a half width of 10.24
            // and a view width of 17.78, the x range is about -1.35 to 1.35. If the view is larger
            // than the map, the minimum exceeds the maximum and SetPos always ends at the maximum.
            fCameraPosMinX = -fSizeHalfX + fCameraWidth / 2;
            fCameraPosMaxX = fSizeHalfX - fCameraWidth / 2;
            fCameraPosMinY = -fSizeHalfY + fCameraHeight / 2;
            fCameraPosMaxY = fSizeHalfY - fCameraHeight / 2;
            //刷新地图显示块
            float fBaseX = -fSizeHalfX + fUnitSizeX / 2;
            float fBaseY = -fSizeHalfY + fUnitSizeY / 2;
            // The previous cells are kept so their lists can be carried over below.
            Dictionary<int, Map2DUnit> dicOldUnits = dicMapUnits;
            dicMapUnits = new Dictionary<int, Map2DUnit>();
            for (int h = 0; h < nUnitNumY; h++)
            {
                for (int w = 0; w < nUnitNumX; w++)
                {
                    Map2DUnit mapUnit = new Map2DUnit();
                    mapUnit.fX = fBaseX + w * fUnitSizeX;
                    mapUnit.fY = fBaseY + h * fUnitSizeY;
                    // The row-major index also forms the texture suffix. With strName "m" and 4
                    // columns, cell w=1, h=2 is index 9 and uses "m9.png".
                    int nRawIndex = h * nUnitNumX + w;
                    mapUnit.strTextureName = mapData.strName + nRawIndex.ToString() + ".png";
                    Map2DUnit oldUnit;
                    if (!bReloadObject && dicOldUnits.TryGetValue(nRawIndex, out oldUnit))
                    {
                        mapUnit.listObj = oldUnit.listObj;
                        mapUnit.listUIObj = oldUnit.listUIObj;
                    }
                    if (!dicMapUnits.ContainsKey(nRawIndex))
                    {
                        dicMapUnits.Add(nRawIndex, mapUnit);
                    }
                   
                }
            }


            // Objects whose nMapPieceIndex matches no cell in the grid are dropped.
            if (bReloadObject)
            {
                for (int i = 0; i < mapData.listObj.Count; i++)
                {
                    SMap2DObject obj = mapData.listObj[i];
                    int nIndex = obj.nMapPieceIndex;
                    Map2DUnit unit;
                    if (dicMapUnits.TryGetValue(nIndex, out unit))
                    {
                        unit.listObj.Add(obj);
                    }
                }

                for (int i = 0; i < mapData.listUIObj.Count; i++)
                {
                    SMap2DUIObject obj = mapData.listUIObj[i];
                    int nIndex = obj.nMapPieceIndex;
                    Map2DUnit unit;
                    if (dicMapUnits.TryGetValue(nIndex, out unit))
                    {
                        bool bAddToUnitShow = true;
                        switch (obj.eType)
                        {
                            // With ShowAllUIButton set, a button is created immediately and kept
                            // in dicMapUIButton instead of going into the cell's list. Other UI
                            // types, and buttons when the flag is off, go into listUIObj.
                            case MAP2D_UI_TYPE.Button:
                                {
                                    if (Map2DManager.Inst.ShowAllUIButton)
                                    {
                                        bAddToUnitShow = false;
                                        Map2DUIBase ins = Map2DManager.Inst.CreateUIObject(obj, null);
                                        Map2DUIButton uiBtn = ins as Map2DUIButton;
                                        if (uiBtn != null)
                                        {
                                            // A later button with the same BindData replaces the
                                            // earlier one, and a created object that is not a
                                            // Map2DUIButton is not kept.
                                            dicMapUIButton[uiBtn.BindData] = uiBtn;
                                        }
                                    }              
                                }
                                break;
                        }

                        if(bAddToUnitShow)
                        {
                            unit.listUIObj.Add(obj);
                        }                 
                    }
                }
            }

            // Allocates one piece per cell and refreshes piece i with cell i, so piece and cell
            // indices match. Otherwise pieces are assigned per view in SetPos.
            if (Map2DManager.Inst.ShowAllPiece)
            {
                Map2DManager.Inst.ReallocPieces(nUnitNumY * nUnitNumX);
                for (int h = 0; h < nUnitNumY; h++)
                {
                    for (int w = 0; w < nUnitNumX; w++)
                    {
                        Map2DUnit unit;
                        int nRawIndex = h * nUnitNumX + w;
                        dicMapUnits.TryGetValue(nRawIndex, out unit);
                        Map2DPiece piece = Map2DManager.Inst.GetPiece(nRawIndex);
                        piece.Refresh(unit);
                    }
                }
            }
        }

        /// <summary>
        /// Clamps x and y to the ranges computed in ResetMap before moving the camera; z is used as
        /// given.
        /// </summary>
        public void SetPos(Vector3 vCameraPos)
        {
            if (vCameraPos.x < fCameraPosMinX)
            {
                vCameraPos.x = fCameraPosMinX;
            }

            if (vCameraPos.x > fCameraPosMaxX)
            {
                vCameraPos.x = fCameraPosMaxX;
            }

            if (vCameraPos.y < fCameraPosMinY)
            {
                vCameraPos.y = fCameraPosMinY;
            }

            if (vCameraPos.y > fCameraPosMaxY)
            {
                vCameraPos.y = fCameraPosMaxY;
            }
            Map2DManager.Inst.MainCamera2D.transform.localPosition = vCameraPos;

            if(!Map2DManager.Inst.ShowAllPiece)
            {
                // Adding the half sizes converts the view edges from centered coordinates to
                // offsets from the map's bottom-left corner.
                float fShowBeginX = Map2DManager.Inst.MainCamera2D.transform.localPosition.x - fCameraWidth / 2 + fSizeHalfX;
                float fShowEndX = Map2DManager.Inst.MainCamera2D.transform.localPosition.x + fCameraWidth / 2 + fSizeHalfX;
                float fShowBeginY = Map2DManager.Inst.MainCamera2D.transform.localPosition.y - fCameraHeight / 2 + fSizeHalfY;
                float fShowEndY = Map2DManager.Inst.MainCamera2D.transform.localPosition.y + fCameraHeight / 2 + fSizeHalfY;
                // Only the begin offsets are clamped at 0.
                fShowBeginX = fShowBeginX < 0 ? 0 : fShowBeginX;
                fShowBeginY = fShowBeginY < 0 ? 0 : fShowBeginY;
                // The begin index is floored and the end index rounded up, giving a half-open
                // range. With a piece size of 5.12, offsets 1.0 to 11.0 give begin 0 and end 3,
                // because 11 / 5.12 is about 2.15.
                int nBeginUnitX = (int)(fShowBeginX / fUnitSizeX);
                int nEdnUnitX = fShowEndX / fUnitSizeX > (int)(fShowEndX / fUnitSizeX) ? (int)(fShowEndX / fUnitSizeX) + 1 : (int)(fShowEndX / fUnitSizeX);
                int nBeginUnitY = (int)(fShowBeginY / fUnitSizeY);
                int nEndUnitY = fShowEndY / fUnitSizeY > (int)(fShowEndY / fUnitSizeY) ? (int)(fShowEndY / fUnitSizeY) + 1 : (int)(fShowEndY / fUnitSizeY);
                // Reallocates for the whole rectangle, but nPieceIndex advances only for cells
                // that are found in dicMapUnits.
                Map2DManager.Inst.ReallocPieces((nEndUnitY - nBeginUnitY) * (nEdnUnitX - nBeginUnitX));
                int nPieceIndex = 0;

                //刷新地图显示块
                for (int h = nBeginUnitY; h < nEndUnitY; h++)
                {
                    for (int w = nBeginUnitX; w < nEdnUnitX; w++)
                    {
                        int nRawIndex = h * nUnitNumX + w;
                        Map2DUnit unit;
                        if (dicMapUnits.TryGetValue(nRawIndex, out unit))
                        {
                            Map2DPiece piece = Map2DManager.Inst.GetPiece(nPieceIndex);
                            nPieceIndex += 1;
                            piece.Refresh(unit);
                        }
                    }
                }
            }
            
        }

        /// <summary>
        /// Returns null when no button has that bound data.
        /// </summary>
        public Map2DUIButton GetUIButtonByData(int nData)
        {
            Map2DUIButton obj;
            dicMapUIButton.TryGetValue(nData, out obj);
            return obj;
        }

        /// <summary>
        /// Draws the grid lines in red as GL quads, each 2 * fLineWideHalf thick. It emits
        /// nUnitNumY + 1 horizontal and nUnitNumX + 1 vertical lines, so it must run where
        /// immediate-mode GL drawing is valid.
        /// </summary>
        public void OnDrawSlicingLine(float fLineWideHalf = 0.05f)
        {
            // The material is created once from Unity's built-in Hidden/Internal-Colored shader
            // and flagged so it is neither shown nor saved.
            if(drawMaterial == null)
            {
                drawMaterial = new Material(Shader.Find("Hidden/Internal-Colored"));
                drawMaterial.hideFlags = HideFlags.HideAndDontSave;
                drawMaterial.shader.hideFlags = HideFlags.HideAndDontSave;                
            }
            drawMaterial.SetPass(0);
            GL.Begin(GL.QUADS);
            GL.Color(Color.red);
            for (int h = 0; h < nUnitNumY + 1; h++)
            {
                GL.Vertex3(-fSizeHalfX, -fSizeHalfY - fLineWideHalf + h * fUnitSizeY, 0);
                GL.Vertex3(-fSizeHalfX, -fSizeHalfY + fLineWideHalf + h * fUnitSizeY, 0);
                GL.Vertex3(fSizeHalfX, -fSizeHalfY + fLineWideHalf + h * fUnitSizeY, 0);
                GL.Vertex3(fSizeHalfX, -fSizeHalfY - fLineWideHalf + h * fUnitSizeY, 0);
            }
            for (int w = 0; w < nUnitNumX + 1; w++)
            {
                GL.Vertex3(-fSizeHalfX - fLineWideHalf + w * fUnitSizeX, -fSizeHalfY, 0);
                GL.Vertex3(-fSizeHalfX + fLineWideHalf + w * fUnitSizeX, -fSizeHalfY, 0);
                GL.Vertex3(-fSizeHalfX + fLineWideHalf + w * fUnitSizeX, fSizeHalfY, 0);
                GL.Vertex3(-fSizeHalfX + -fLineWideHalf + w * fUnitSizeX, fSizeHalfY, 0);
            }
            GL.End();
        }  
    }
}
