/*
 * Defines one weather preset with target sky tint, ambient, sun, reflection, fog and role-light
 * values. The hidden now fields keep the last values that were applied. A blend reads the previous
 * state's now fields, eases them toward this state's targets and writes the results to
 * RenderSettings and global shader properties. Enter, exit and hold calls are passed on to every
 * WeatherComp in ComponentArray.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Weather {
[CreateAssetMenuAttribute(menuName = "天气系统/创建状态")]
public class State : ScriptableObject {

	// skyBox Color属性
	public Color skyBoxTintColor;
	// 隐藏参数
	[HideInInspector]
	public Color nowSkyBoxTintColor;
	// 全局主光源环境色
	public Color ambientColor;
	// 隐藏参数
	[HideInInspector]
	public Color nowAmbientColor;
	
	// 环境半反射强度
	[HideInInspector]
	public float nowReflectIntensity;
	// 环境反射强度
	public float reflectIntensity = 1;

	public Color fogColor;
	[HideInInspector]
	public Color nowFogColor;
	public float fogIntensity = 0.4f;
	// 隐藏参数
	[HideInInspector]
	public float nowFogIntensity;


	
	public Color sunColor;
	// 隐藏参数
	[HideInInspector]
	public Color nowSunColor;
	// 角色光照修正
	public float roleLightAdjust = 1;
	
	[HideInInspector]
	public float nowRoleLightAdjust;
	
	public string stateID;
	
	public List<WeatherComp> ComponentArray = new List<WeatherComp>();
	
	// stateMachine存储了从上一个状态到现在状态的信息和下一个状态的设置
	public void ChangeState(State preState, float normalizedDet)
	{
		// Curve remaps blend progress; the default is linear, so 0.5 stays 0.5.
		float _now = Curve.Evaluate (normalizedDet);

		// 改变天空盒色调_Tint
		nowSkyBoxTintColor = LerpColor (preState.nowSkyBoxTintColor, skyBoxTintColor, _now);
		RenderSettings.skybox.SetColor ("_Tint", nowSkyBoxTintColor);
		
		// 全局光线环境色改变
		nowAmbientColor = LerpColor (preState.nowAmbientColor, ambientColor, _now);
		Shader.SetGlobalColor ("_DiffuseEnd", nowAmbientColor);
		
		// 全局光线颜色改变
		nowSunColor = LerpColor (preState.nowSunColor, sunColor, _now);
		Shader.SetGlobalColor ("_SunEnd", nowSunColor);

		// 反射相机强度曲线
		RenderSettings.reflectionIntensity = nowReflectIntensity = Mathf.Lerp (preState.nowReflectIntensity, reflectIntensity, _now);

		// 雾的颜色和强度
		nowFogColor = LerpColor (preState.nowFogColor, fogColor, _now);
		nowFogIntensity = Mathf.Lerp (preState.nowFogIntensity, fogIntensity, _now);
		// Fog intensity is stored in the alpha channel of _FogColor.
		nowFogColor.a = nowFogIntensity;
		Shader.SetGlobalColor ("_FogColor", nowFogColor);
		
		// 主角接受光照的比例
		nowRoleLightAdjust = Mathf.Lerp (preState.nowRoleLightAdjust, roleLightAdjust, _now);
		Shader.SetGlobalFloat ("_roleLightAdjust", nowRoleLightAdjust);
	}

	public void KeepState()
	{
		// Passing itself at progress 1 reapplies its own values; with the default curve this lands
		// exactly on the targets.
		ChangeState (this, 1);
		
		foreach (var item in ComponentArray)
		{
			// 判断是否为空
			if (item != null) 
			{
				// Components are held at 0.5, the point where the fade-in range ends and the
				// fade-out range starts.
				item.OnDuration(0.5f);
			}
			else
			{
				Debug.LogError("item is null");
			}
		}
	}
	
	public AnimationCurve Curve = AnimationCurve.Linear(0, 0, 1, 1);
		
	// 退出的状态比例
	public void ExitState(float percent)
	{
		foreach (var item in ComponentArray)
		{
			if (item != null) {
				item.OnFadeOut(percent);
				
			}
			else
			{
				Debug.LogError("item is null");
			}
		}
	}
	// 进入的状态比例
	public void EnterState(float percent)
	{
		foreach (var item in ComponentArray)
		{
			if (item != null) {
				item.OnFadeIn(percent);
				
			}
			else
			{
				Debug.LogError("item is null");
			}
		}
	}

	public void OnEnterState(Machine machine)
	{
		foreach (var item in ComponentArray)
        {
			// Enter and exit skip null entries without logging, while the fade and hold methods
			// log an error.
			if (item == null) continue;
						
			item.OnEnter (machine);
		}
	}
	public void OnExitState()
	{
		foreach (var item in ComponentArray)
		{
			if (item == null) continue;
            
			item.OnExit ();
		}
    }

	// 线性插值函数
	Color LerpColor(Color a, Color b, float percent)
	{
        // Alpha is not blended and stays at black's alpha of 1.
        Color tmp = Color.black;
		tmp.r = Mathf.Lerp (a.r, b.r, percent);
		tmp.g = Mathf.Lerp (a.g, b.g, percent);
		tmp.b = Mathf.Lerp (a.b, b.b, percent);
		return tmp;
	}
}
}
