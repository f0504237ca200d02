/*
 * Abstract asset base for weather effects, with empty virtual hooks for enter, fade-in, duration,
 * fade-out and exit. The rain and snow subclasses build their objects in OnEnter and use them in
 * the other hooks.
 */
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;

namespace Weather
{
    public abstract class WeatherComp : ScriptableObject
    {

        public virtual void OnEnter(Machine m)
        {
        }

        public virtual void OnFadeIn(float percent)
        {
        }

        public virtual void OnFadeOut(float percent)
        {
        }

        public virtual void OnDuration(float percent)
        {
        }

        public virtual void OnExit()
        {
        }

    }
}
