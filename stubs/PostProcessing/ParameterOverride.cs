// Stand-in for Unity's Post-processing Stack v2: the parameter overrides held by effect settings.
using System;

namespace UnityEngine.Rendering.PostProcessing
{
	/// <summary>A setting that a volume may override; blended by volume weight.</summary>
	public abstract class ParameterOverride
	{
		public bool overrideState;
		internal abstract void Interp(ParameterOverride from, ParameterOverride to, float t);
		internal abstract void SetValue(ParameterOverride parameter);
	}

	[Serializable]
	public class ParameterOverride<T> : ParameterOverride
	{
		public T value;

		public ParameterOverride() : this(default(T), false) { }
		public ParameterOverride(T value) : this(value, false) { }
		public ParameterOverride(T value, bool overrideState) { this.value = value; this.overrideState = overrideState; }

		/// <summary>Steps to the target as soon as it has any weight; numeric kinds blend.</summary>
		public virtual void Interp(T from, T to, float t) { value = t > 0f ? to : from; }

		/// <summary>Sets the value and marks it overridden.</summary>
		public void Override(T x) { overrideState = true; value = x; }

		internal override void Interp(ParameterOverride from, ParameterOverride to, float t) { Interp(((ParameterOverride<T>)from).value, ((ParameterOverride<T>)to).value, t); }
		internal override void SetValue(ParameterOverride parameter) { value = ((ParameterOverride<T>)parameter).value; }

		public static implicit operator T(ParameterOverride<T> prop) { return prop.value; }
	}

	[Serializable]
	public sealed class FloatParameter : ParameterOverride<float>
	{
		public override void Interp(float from, float to, float t) { value = from + (to - from) * t; }
	}

	[Serializable]
	public sealed class BoolParameter : ParameterOverride<bool> { }

	[Serializable]
	public sealed class ColorParameter : ParameterOverride<Color>
	{
		public override void Interp(Color from, Color to, float t)
		{
			value = new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
		}
	}
}
