/*
 * Keeps the machine passed to OnEnter and holds a longitude2 curve mapping 0 to 24 linearly onto
 * -50 to 50.
 */
using Weather;
using UnityEngine;

[CreateAssetMenu(menuName = "天气系统/添加组件/日食")]
public class EclipseComp : WeatherComp
{
    private Machine weatherM;
    public AnimationCurve longitude2 = AnimationCurve.Linear(0, -50, 24, 50);

    public override void OnEnter(Machine m)
    {
        weatherM = m;
    }

    public override void OnDuration(float percent)
    {
    }

    public override void OnExit()
    {

    }
}
