/*
 * Keeps a day clock that survives scene loads. Each frame it advances mCurTime by scaled frame
 * time, wraps it at 86400 seconds and blends the hourly table entries into Light.
 */
using UnityEngine;

[System.Reflection.Obfuscation(Exclude=true)]
public class NatureWorld : MonoBehaviour {

    public float mCurTime = 56400f;
    public float mTimeScale = 10f;
    private float mLight = 1f;
    public float Light {
        get { return mLight; }
    }
    public float[] mTime2Light = new float[] {
        0.4f, 0.4f, 0.4f,0.4f, 1f, 1f,
        1f,1f,1f,1f,1f,1f,
        1f,1f,1f,1f,1f,1f,
        1f,0.6f,0.4f,0.4f,0.4f,0.4f,
    };
    public float ratio = 0f;
    void Start() {
        DontDestroyOnLoad(gameObject);
        mLight = mTime2Light[0];
    }
    void Update() {
        mCurTime += Time.deltaTime * mTimeScale;
        if (mCurTime >= 3600 * 24) {
            mCurTime = 0;
        }
        int hour = (int)(mCurTime / 3600f);
        int previousHour = hour - 1;
        // Hour 0 clamps to entry 0. At the initial 56400 the hour is 15 and the ratio is about
        // 0.67, and entries 14 and 15 both give 1.
        previousHour = Mathf.Clamp(previousHour, 0, 23);

        float startlight = mTime2Light[previousHour];
        float endlight = mTime2Light[hour];

        ratio = mCurTime - hour * 3600;
        ratio /= 3600f;

        mLight = Mathf.Lerp(startlight, endlight, ratio);

    }
}
