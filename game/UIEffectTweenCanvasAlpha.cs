using System;
using UnityEngine;

/// <summary>
/// Fades a CanvasGroup (CG, the object's own one by default) from a start alpha to an end alpha
/// over mDuration seconds after mDelay, once, looping or back and forth. Each arrival at the end
/// alpha going forward calls the forward callback given to Play; the end of a fade that does not
/// loop calls mCompleteCallback.
/// </summary>
public class UIEffectTweenCanvasAlpha : MonoBehaviour
{
    public float mDuration = 0.3f;
    public float mDelay = 0f;
    public Action mCompleteCallback;

    private CanvasGroup mCG;
    private float mStart;
    private float mEnd;
    private bool mLoop;
    private bool mPingPong;
    private bool mIgnoreTimescale;
    private Action mForwardCallback;
    private float mTime;
    private bool mForward = true;
    private bool mPlaying;

    public CanvasGroup CG
    {
        get
        {
            if (mCG == null)
            {
                mCG = GetComponent<CanvasGroup>();
                if (mCG == null)
                    mCG = gameObject.AddComponent<CanvasGroup>();
            }
            return mCG;
        }
        set { mCG = value; }
    }

    public bool IsPlaying { get { return mPlaying; } }

    public float CanvasAlpha { get { return CG.alpha; } }

    public void Play(float alphaStart, float alphaEnd, bool loop, bool pingPong, bool isIgnoreTimescale, Action forwardCallback)
    {
        mStart = alphaStart;
        mEnd = alphaEnd;
        mLoop = loop;
        mPingPong = pingPong;
        mIgnoreTimescale = isIgnoreTimescale;
        mForwardCallback = forwardCallback;
        mTime = -mDelay;
        mForward = true;
        mPlaying = true;
        CG.alpha = alphaStart;
        enabled = true;
    }

    void Update()
    {
        if (!mPlaying)
            return;
        mTime += mIgnoreTimescale ? Time.unscaledDeltaTime : Time.deltaTime;
        if (mTime < 0f)
            return;
        float t = mDuration > 0f ? Mathf.Clamp01(mTime / mDuration) : 1f;
        CG.alpha = mForward ? Mathf.Lerp(mStart, mEnd, t) : Mathf.Lerp(mEnd, mStart, t);
        if (t < 1f)
            return;
        if (mForward && mForwardCallback != null)
            mForwardCallback();
        if (mPingPong && (mLoop || mForward))
        {
            mForward = !mForward;
            mTime = 0f;
        }
        else if (mLoop)
        {
            mTime = 0f;
        }
        else
        {
            mPlaying = false;
            if (mCompleteCallback != null)
                mCompleteCallback();
        }
    }
}
