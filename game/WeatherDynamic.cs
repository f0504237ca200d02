/*
 * Gives the game one component that forwards weather calls to a Machine asset and can be reached
 * through the static SWeather field. It also gives itself to a LightFaceEffect on the main camera
 * and starts screen flashes. Disabling or destroying it calls Exit on the machine's states and
 * clears SWeather.
 */
using UnityEngine;

// 这是一个全局都可以访问的脚本
public class WeatherDynamic : MonoBehaviour {

	// 须指定一个天气状态机的对象 ＋＋＋＋　状态机类
	public Weather.Machine weatherMachine;
	
	ScreenFlash screenFlash;

	public static WeatherDynamic SWeather;

	void Start()
	{
		// OnEnable runs before Start and always sets SWeather, so this check only matters if that
		// reference was cleared in between.
		if (SWeather == null) {
			SWeather = this;		
		}

		if (weatherMachine != null) {
			weatherMachine.Initialize ();
		}
	
		// 获得闪电脚本
		if (screenFlash == null) {
			screenFlash = gameObject.GetComponent<ScreenFlash> ();
		}
		// 主角光照效果随着天气变化
		LightFaceEffect tmpLightEffec = Camera.main.GetComponent<LightFaceEffect> ();
		if (tmpLightEffec) {
			tmpLightEffec.WeatherManager = this;
		}
	}

	// 供游戏程序调用
	public void InitWeather(string weather)
	{
		if (weatherMachine != null) {
			weatherMachine.SetInitWeatherState (weather);
		}
	}

	// 供游戏程序调用
	// percent是过渡状态的比例
	public void ChangeState(string weather, float percent)
	{
		if (weatherMachine != null) {
			
   			weatherMachine.ChangeState(weather, percent);
        }

	}



	// 供游戏程序调用
	public void OnLeaveScene()
	{
		if (weatherMachine != null) {
			weatherMachine.Exit ();
		}
	}

	// 退出场景的代理
	void OnDestroy()
	{
		if (weatherMachine != null) {
			weatherMachine.Exit ();
		}
		SWeather = null;
	}

	// 退出场景的代理
	void OnDisable()
	{
		if (weatherMachine != null) {
			weatherMachine.Exit ();
		}
		SWeather = null;
	}

	void OnEnable ()
	{
		// The instance enabled most recently takes SWeather.
		SWeather = this;
		if (weatherMachine != null) {
			weatherMachine.Initialize ();
		}

		// 获得闪电脚本
		if (screenFlash == null) {
			screenFlash = gameObject.GetComponent<ScreenFlash> ();
		}
	}

	// 获得闪电脚本
	public void ScreenBeginFlash()
	{
		if (screenFlash == null) {
			// A ScreenFlash is added on first use when the object has none.
			screenFlash = gameObject.AddComponent<ScreenFlash> ();
		}
		if (screenFlash != null)
			screenFlash.BeginFlash ();
	}
}
