using UnityEngine;

public class LoadBlossom : MonoBehaviour
{
    bool Open=false;

    float mCurTime=0;
    float mTarTime =0;
    Vector3 mTarScale;

    public float time=1;
 
    // Update is called once per frame
    void Update()
    {
        if(Open)
        {
            mCurTime += Time.deltaTime;
            // Scale grows linearly from 0 to the scale captured on enable; with time = 1, after
            // 0.5 s it is half size.
            float p=Mathf.Clamp01(mCurTime/mTarTime);
            this.transform.localScale = mTarScale*p;
            if (mCurTime > mTarTime)
            {
                Open = false;
            }
        }
    }
    void OnEnable()
    {
        mCurTime = 0;
        mTarTime = time;
        // OnDisable puts back the full size, so the scale captured here is the full size even after
        // a disable mid-grow.
        mTarScale = this.transform.localScale;
        Open = true;
    }
    void OnDisable()
    {
        mCurTime = 0;
        mTarTime = time;
        this.transform.localScale = mTarScale;
        Open = true;
    }
}
