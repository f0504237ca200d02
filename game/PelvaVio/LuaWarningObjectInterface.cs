/*
 * Static Lua entry points for warning markers. Each call forwards to the WarningObjManager
 * singleton, and an integer id ties the create, position and remove calls to the same marker.
 */
using UnityEngine;


namespace PelvaVio
{
    public class LuaWarningObjectInterface
    {
        public static void  CreateWarnSectorObject(int id, float fAngle, float fRadius, int nPoints)
        {
            WarningObjManager.Inst.CreateWarnSectorObject(id, fAngle, fRadius,  nPoints);
        }

        public static void CreateWarnCircleObject(int id, float fRadius)
        {
            WarningObjManager.Inst.CreateWarnCircleObject(id, fRadius);
        }

        public static void RemoveObject(int id)
        {
            WarningObjManager.Inst.RemoveObject(id);
        }

        public static void RemoveAllObject()
        {
            WarningObjManager.Inst.RemoveAllObject();
        }

        public static void SetPos(int id, float fX, float fY, float fZ)
        {
            // Packs the three floats into a Vector3 so Lua can pass plain numbers.
            WarningObjManager.Inst.SetPos(id, new Vector3(fX, fY, fZ));
        }

    }
}
