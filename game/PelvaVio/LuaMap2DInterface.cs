/*
 * Bridges the 2D map between Lua and C#. The Lua-callable methods forward directly to the
 * Map2DManager singleton. The Do/On methods go the other way and call Lua functions that were
 * looked up from a table. InitCS2Lua must run before any callback method, because it stores that
 * table and resolves the four functions by name; until then those fields are null. Every callback
 * goes through CallFunction, which passes the table as the first argument and the event value
 * after it.
 */
using System;
using UnityEngine;
using LuaInterface;

namespace PelvaVio
{
    public class LuaMap2DInterface  {

        /// <summary>
        /// Table supplied by InitCS2Lua. It is pushed ahead of every callback argument, so a Lua
        /// function defined with colon syntax receives it as self.
        /// </summary>
        static LuaTable map2Dcs2lua;

        static LuaFunction onSwitchSceneFunc;
        static LuaFunction onSendMessageFunc;
        static LuaFunction onClickMap2DBtnAdventureFunc;
        static LuaFunction onClickMap2DBtnFunc;

        /// <summary>
        /// Stores the table and fetches each function once by name. The field used by DoShowMessage
        /// is looked up under "OnShowMessage". Calling this again replaces all five references.
        /// </summary>
        public static void InitCS2Lua(LuaTable luaTable)
        {
            map2Dcs2lua = luaTable;
            onSwitchSceneFunc = map2Dcs2lua.GetLuaFunction("OnSwitchScene");
            onSendMessageFunc = map2Dcs2lua.GetLuaFunction("OnShowMessage");
            onClickMap2DBtnAdventureFunc = map2Dcs2lua.GetLuaFunction("OnClickMap2DBtnAdventureFunc");
            onClickMap2DBtnFunc = map2Dcs2lua.GetLuaFunction("OnClickMap2DBtnFunc");
        }

        //---Lua可调用的方法-----
        /// <summary>
        /// 初始化地图
        /// </summary>
        /// <param name="resName">使用的2d地图资源</param>
        public static void ShowMap2D(string resName,Action onLoaded)
        {
            Map2DManager.Inst.ShowMap(resName, onLoaded);
        }
        /// <summary>
        /// 是否拖拽作用场景
        /// </summary>
        public static void SetOperateSate(bool operateState)
        {
            Map2DManager.Inst.SetOperateSate(operateState);
        }
        /// <summary>
        /// 关闭地图
        /// </summary>
        public static void HideMap2D()
        {
            Map2DManager.Inst.SetShow(false);
        }

        /// <summary>
        /// 创建英雄Icon
        /// </summary>
        public static void CreateMap2DHero(LuaMUActorEntity actor,Vector3 vPos,float fAngle)
        {
            Map2DManager.Inst.CreateHero(actor,vPos,fAngle);
        }

        public static void RemoveHero()
        {
            Map2DManager.Inst.RemoveHero();
        }

        public static void SetMp2DPos(int nIndex)
        {
            Map2DManager.Inst.SetMp2DPos(nIndex);
        }

        public static void MoveToUIButton(int nIndex)
        {
            Map2DManager.Inst.MoveToUIButton(nIndex);
        }
        public static void SetMapUIBtnState(int nIndex, int nState, string strImg)
        {
            Map2DManager.Inst.SetMapUIBtnState(nIndex, nState, strImg);
        }

        public static void SetMapUIBtnAdventureStars(int nIndex, bool bShow, int nMaxNum, int nActiveNum)
        {
            Map2DManager.Inst.SetMapUIBtnAdventureStars(nIndex, bShow, nMaxNum, nActiveNum);
        }
        public static void PlayUIBtnOpenEffect(int nIndex, string strUIBtnImg, string strEffect)
        {
            Map2DManager.Inst.PlayUIBtnOpenEffect(nIndex, strUIBtnImg, strEffect);
        }
      
        public static void SetTeamState(bool bHasTeam, bool bTeamFollowing)
        {
            Map2DManager.Inst.SetTeamState(bHasTeam, bTeamFollowing);
        }
        

        //-----------CS调用Lua--------------

        public static void DoSwitchScene(int nIndex)
        {
            // Sends the scene index to the Lua OnSwitchScene function.
            CallFunction(onSwitchSceneFunc,nIndex);
        }

        public static void DoShowMessage(int nSn)
        {
            CallFunction(onSendMessageFunc,nSn);
        }

        public static void OnClickMap2DBtnAdventureFunc(int nSn)
        {
            CallFunction(onClickMap2DBtnAdventureFunc, nSn);
        }

        public static void OnClickMap2DBtnFunc(int nSn)
        {
            CallFunction(onClickMap2DBtnFunc, nSn);
        }
      
        /// <summary>
        /// Runs a protected Lua call. BeginPCall opens it, the table is pushed first and then each
        /// argument in order, PCall runs it and EndPCall closes it. For example, DoSwitchScene(3)
        /// makes the Lua function receive (table, 3).
        /// </summary>
        private static void CallFunction(LuaFunction func, params object[] args)
        {
            func.BeginPCall();
            func.Push(map2Dcs2lua);
            for (int i = 0; i < args.Length; i++)
            {
                func.Push(args[i]);
            }
            func.PCall();
            func.EndPCall();
        }
    }
}
