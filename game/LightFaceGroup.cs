/*
 * Fades all child renderers in and out through the "_Alpha" material property over TarTime
 * seconds. State holds the phase. SetInVisible moves 0 to 1; Update then lerps alpha down and,
 * after TarTime, switches to 2 and deactivates the children. SetVisible moves 2 to 3 and
 * reactivates the children; Update then lerps alpha up until state 0. Calls made in any other
 * state are ignored, and passing isFirst jumps straight to the end state with no fade.
 */
using UnityEngine;
using System.Reflection;

[AddComponentMenu("RALRATRO/LightFaceGroup")]
[Obfuscation(Exclude = true)]
public class LightFaceGroup : MonoBehaviour {

    public bool night = true;
    public float TarTime = 2; //过渡时间
    private int State;              //    0可见，可交互
                                    // 1可见-》不可见
                                    //2不可见，不可交互
                                    //3不可见-》可见 |正在交互

    private float CurTime;
    private float TarAlpha;
    private float CurAlpha;             //进度值0-1
    void Start() {
        CurTime = 0.0f;
    }
    void Update() {
        // Fade-out example with TarTime 2: at 0.5 s in, alpha is Lerp(1, 0, 0.25) = 0.75.
        if (State == 1) {
            CurTime += UnityEngine.Time.deltaTime;
            if (CurTime >= TarTime) {
                State = 2;
                CurTime = 0f;
                CurAlpha = 0.0f;
                for (int i = 0; i < this.gameObject.transform.childCount; i++) {
                    this.gameObject.transform.GetChild(i).gameObject.SetActive(false);
                }
            }
            else {
                for (int i = 0; i < this.gameObject.transform.childCount; i++) {
                    // Renderer.material gives each child its own material instance, so the alpha
                    // does not spread to other objects that share the material.
                    this.gameObject.transform.GetChild(i).gameObject.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(CurAlpha, TarAlpha, CurTime / TarTime));
                }
            }
        }
        if (State == 3) {
            CurTime += Time.deltaTime;
            // Finishing resets the timer and records alpha 1 as the start point for the next
            // fade-out.
            if (CurTime >= TarTime) {
                State = 0;
                CurTime = 0f;
                CurAlpha = 1.0f;
                return;
            }

            for (int i = 0; i < this.gameObject.transform.childCount; i++) {
                this.gameObject.transform.GetChild(i).gameObject.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(CurAlpha, TarAlpha, CurTime / TarTime));
            }
        }
    }
    //显示
    public void SetVisible(bool isFirst = false) {
        //如果是创建显示
        if (isFirst) {
            // isFirst shows the children at once and sets state 0 without writing "_Alpha".
            for (int i = 0; i < this.gameObject.transform.childCount; i++) {
                this.gameObject.transform.GetChild(i).gameObject.SetActive(true);
            }
            State = 0;
            CurTime = 0f;
            CurAlpha = 1.0f;
            return;
        }
        // The children must be active before the fade-in, because Update only writes alpha to
        // their renderers.
        if (State == 2) {
            State = 3;
            CurTime = 0f;
            CurAlpha = 0.0f;
            TarAlpha = 1f;
            for (int i = 0; i < this.gameObject.transform.childCount; i++) {
                this.gameObject.transform.GetChild(i).gameObject.SetActive(true);
            }
        }
    }
    //隐藏
    public void SetInVisible(bool isFirst = false) {
        if (isFirst) {
            for (int i = 0; i < this.gameObject.transform.childCount; i++) {
                this.gameObject.transform.GetChild(i).gameObject.SetActive(false);
            }
            State = 2;
            CurTime = 0f;
            CurAlpha = 0.0f;
            return;
        }
        // Only a fully visible group starts fading out; a call made mid-fade-in is ignored.
        if (State == 0) {
            State = 1;
            CurTime = 0f;
            CurAlpha = 1.0f;
            TarAlpha = 0;
        }
    }
}
