/*
 * Plays a timed global shader flash. BeginFlash enables the _FLASH keyword, and each Update
 * advances a timer and writes the curve value for the normalized time to the global _Flash. When
 * the cycle ends, or the component is disabled or destroyed, the keyword is turned off and _Flash
 * goes back to 1, which the tooltip treats as no flash.
 */
using UnityEngine;
public class ScreenFlash : MonoBehaviour {
	
	float flashTimer;

	[Tooltip("闪光时间")]
	public float FlashCycleTime = 1;

	[Tooltip("打雷时地面闪光强度曲线（横坐标0-1）,亮度1时无闪光,起末端注意设为1")]
	public AnimationCurve FlashIntensityCurve = new AnimationCurve(new Keyframe(0, 1), new Keyframe(0.1f, 3), new Keyframe(0.25f, 0.5f), new Keyframe(0.4f, 3), new Keyframe(0.7f, 1.2f), new Keyframe(1, 1));
	
	bool isFlash;
	bool IsFlash
	{ 
		get
		{ 
			return isFlash; 
		} 
		// Setting either value restarts the timer at 0.
		set
		{ 
			isFlash = value;
			flashTimer = 0;
			if (isFlash)
				Shader.EnableKeyword("_FLASH");
			else
			{
				Shader.DisableKeyword("_FLASH");
				Shader.SetGlobalFloat ("_Flash", 1f);
			}
		} 
	}
	public void BeginFlash()
	{
		// A zero or negative cycle never starts, which also keeps the division in Update from
		// being by zero.
		if (FlashCycleTime > 0)
			IsFlash = true;
	}
	void Update () {
		
		if (FlashCycleTime > 0 && IsFlash)
		{   // 更新_Flash
			flashTimer += Time.deltaTime;
			if(flashTimer > FlashCycleTime )
			{
				IsFlash = false;
				flashTimer = 0;
			}
			float percent = flashTimer / FlashCycleTime;
			float _flash = FlashIntensityCurve.Evaluate(percent);
			Shader.SetGlobalFloat ("_Flash", _flash);
		}
	}
	void OnDisable()
	{
		IsFlash = false;
	}
	void OnDestroy()
	{
		IsFlash = false;
	}
}
