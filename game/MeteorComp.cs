/*
 * Plays the particle system on a scene object found by name when the component is entered, and
 * stops it on exit; both steps are skipped if the object was not found.
 */
using Weather;
using UnityEngine;

[CreateAssetMenu(menuName = "天气系统/添加组件/流星")]
public class MeteorComp : WeatherComp
{
    private GameObject effect;

    public override void OnEnter(Machine m)
    {
        effect = GameObject.Find("o_tiankongliuxing");
        if (effect != null)
        {
            ParticleSystem ps = effect.GetComponent<ParticleSystem>();
            ps.Play();
        }
    }

    public override void OnExit()
    {
        if (effect != null)
        {
            ParticleSystem ps = effect.GetComponent<ParticleSystem>();
            ps.Stop();
        }
    }
}
