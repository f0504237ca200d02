/*
 * Registers the game's modules with the shared ModuleMgr in a fixed order: network, preload,
 * shaders, timer, tasks, camera effects, story and weather. Some are singletons passed by their
 * Instance and the rest are built here. Constructing EffectCameraMod here also makes it the
 * instance its GetInstance returns.
 */
using Utils;
using UnityEngine;
using MUEngine;
using PelvaVio.LuaLib;
using PelvaVio.UI;
using PelvaVio.Story;
using PelvaVio.DB;

namespace PelvaVio
{
    static class ModuleFactory
    {
        /// <summary>
        /// Creates the modules.
        /// 创建MU的Modules，完成MU游戏所需的所有模块的创建和加载
        /// </summary>
        public static void CreateModules()
        {
            //网络
            ModuleMgr manager = ModuleMgr.Instance;
            manager.AddModule(NetMod.Instance);

            //预加载
            manager.AddModule(new PreLoadMod());

            //Shader
            manager.AddModule(new ShaderMod());

            //计时器
            manager.AddModule(TimerMod.Instance);

            //任务系统
            manager.AddModule(new TaskMod());

            //相机滤镜
            manager.AddModule(new EffectCameraMod());

            //故事系统
            manager.AddModule(StoryClientProxy.Instance);

            //天气系统
            manager.AddModule(new WeatherMod());

        }

    }
}
