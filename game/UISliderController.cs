/*
 * Animates a Slider's value toward a target in the 0 to 1 range. TargetValue sets the goal, and
 * Update moves the current value toward it at SliderSpeedPerSecond, or jumps straight there when
 * the matching ControlIncrease or ControlDecrease flag is off, then raises onTweenDone.
 * SetValueDirectly sets both values and the slider at once.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[ExecuteInEditMode]
[RequireComponent(typeof(Slider))]
public class UISliderController : MonoBehaviour {
    public float CurrValue
    {
        get { return mCurrValue; }
    }

    public float TargetValue
    {
        get { return mTargetValue; }
        set {
            mTargetValue = Mathf.Clamp01(value);
        }
    }

    /// <summary>
    /// Only the internal value is reset; the slider keeps its shown value until Update next writes
    /// it.
    /// </summary>
    public void ClearCurrValue()
    {
        mCurrValue = 0;
    }

    public void SetValueDirectly( float val ) {
        // Looks up the Slider here because this may be called before Start has cached it.
        if (mSlider == null) {
            mSlider = GetComponent<Slider>();
        }

        mTargetValue = Mathf.Clamp01( val );
        mCurrValue = mTargetValue;

        mSlider.value = mCurrValue;

        TweenDone();
    }

    public float SliderSpeedPerSecond = 0.2f;
	public bool ControlIncrease =  true;
	public bool ControlDecrease =  false;

    private float mTargetValue;     // max: 1
    private Slider mSlider;
    private float mCurrValue;       // max: 1
    public System.Action onTweenDone;

    private void Start() {
        mSlider = GetComponent<Slider>();
    }

    private void Update() {
        // Once the values match, Update returns early, so onTweenDone fires once per arrival.
        if ( Mathf.Abs( mCurrValue - mTargetValue ) < 0.00005f ) {
            return;
        }

        float dt = Time.deltaTime;
        if (mCurrValue < mTargetValue)
        {
            if (ControlIncrease)
            {
                // At 0.2 per second and 60 frames per second, this adds about 0.0033 a frame, so
                // going from 0 to 1 takes five seconds.
                mCurrValue += SliderSpeedPerSecond * dt;
                // An overshoot is clamped to the target, so the slider never passes it.
                if (mCurrValue >= mTargetValue)
                {
                    mCurrValue = mTargetValue;
                    mSlider.value = mCurrValue;
                    TweenDone();
                }
                else
                {
                    mSlider.value = mCurrValue;
                }
            }
            else
            {
                // With ControlIncrease off, rises are applied in one frame.
                mCurrValue = mTargetValue;
                mSlider.value = mCurrValue;
                TweenDone();
            }
        }
        else if ( mCurrValue > mTargetValue )
        {
            if (ControlDecrease)
            {
                mCurrValue -= SliderSpeedPerSecond * dt;
                if (mCurrValue <= mTargetValue)
                {
                    mCurrValue = mTargetValue;
                    mSlider.value = mCurrValue;
                    TweenDone();
                }
                else
                {
                    mSlider.value = mCurrValue;
                }
            }
            else
            {
                mCurrValue = mTargetValue;
                mSlider.value = mCurrValue;
                TweenDone();
            }
        }
        
    }

    private void TweenDone() 
    {
        if ( onTweenDone != null ) 
        {
            onTweenDone();
        }
    }
}
