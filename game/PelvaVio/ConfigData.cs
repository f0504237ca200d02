/*
 * Stores the label animation effect configs that Lua sends to C#. ConfigLua2CS.AndLabelAnimConfig
 * wraps each data record in a LabelAnimEffectConfig and files it in the lazily created
 * ConfigDataManager singleton, keyed by its type; GetLableAnimConfig reads it back later.
 */
using UnityEngine;
using System.Collections.Generic;
using PelvaVio;

namespace PelvaVio
{
    //配置表管理类
    public class ConfigDataManager
    {
        private static ConfigDataManager inst = null;
        public static ConfigDataManager Inst
        {
            get
            {
                if (inst == null)
                {
                    inst = new ConfigDataManager();
                }
                return inst;
            }
        }
        public void AndLabelAnimConfig(int nType, LabelAnimEffectConfig config)
        {
            // Uses indexer assignment, so a second config for the same type replaces the first.
            dicLabelAnimConfig[(ELabelAnimType)nType] = config;
        }
        //查询类型为eType的配置
        public LabelAnimEffectConfig GetLableAnimConfig(ELabelAnimType eType)
        {
            LabelAnimEffectConfig retValue = null;
            // Returns null when no config of that type has been added.
            dicLabelAnimConfig.TryGetValue(eType, out retValue);
            return retValue;
        }
        private Dictionary<ELabelAnimType, LabelAnimEffectConfig> dicLabelAnimConfig = new Dictionary<ELabelAnimType, LabelAnimEffectConfig>();
    }

    //lua 通过此类调用到cs
    public static class ConfigLua2CS
    {
        //设置标签 动画效果 配置
        public static void AndLabelAnimConfig(LabelAnimEffectConfigData data)
        {
            LabelAnimEffectConfig config = new LabelAnimEffectConfig(data);
            ConfigDataManager.Inst.AndLabelAnimConfig(data.nType, config);
        }
    }
}
