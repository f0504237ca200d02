/*
 * Sways the camera for a train ride by writing a new offset to CameraControl.offSetAdjust each
 * frame. The vertical sway is a half sine, so it stays between 0 and shake_y_swing. The horizontal
 * sway moves in straight segments between random targets. A second random counter decides whether
 * a segment picks a new target or holds the last offset.
 */
using UnityEngine;

public class Shake_on_train : MonoBehaviour
{
    public bool shake_y = true;
    public float shake_y_swing = 0.4f;
    public float shake_y_frequency = 0.8f;
    private float shakeLoop_y;

    public bool shake_x = true;
    public float shake_x_maxswing = 8;
    public float shake_x_frequency = 0.02f;
    public float shake_x_percent = 0.5f;
    public float shake_x_min_step = 0.05f;
    public float shake_x_max_step = 0.1f;
    private float shake_x_left;
    private float shake_x_right;
    private float shakeLoop_x;
    private float shakeLoop_xx;
    private float shake_x_preoffset;
  
    private CameraControl cc;

    void Start()
    {
        cc = gameObject.GetComponent<CameraControl>();
        if (cc == null)
            Debug.Log("No CameraControl found!!!");
        
        // Targets lie between -0.75×max and max, so the sway leans to the positive side.
        // shake_x_left starts at 0, so the first segment ramps from 0 to this target.
        shake_x_right = Random.Range(-shake_x_maxswing * 0.75f, shake_x_maxswing);
    }

    void Update()
    {
        shakeLoop_y += shake_y_frequency;
        // The phase advances per frame, not per second. With 0.8 it runs 0.8, 1.6, 2.4, then wraps
        // to 3.2−π≈0.06.
        if (shakeLoop_y >= Mathf.PI) shakeLoop_y -= Mathf.PI;

        shakeLoop_x += shake_x_frequency;
        // At 0.02 per frame, each segment lasts 50 frames before the next random decision.
        if (shakeLoop_x >= 1.0f)
        {
            shakeLoop_xx += Random.Range(shake_x_min_step, shake_x_max_step);
            if (shakeLoop_xx > 1.0f) shakeLoop_xx -= 1.0f;
            shakeLoop_x -= 1.0f;
            if (shakeLoop_xx < shake_x_percent)
            {
                shake_x_left = shake_x_right;
                shake_x_right = Random.Range(-shake_x_maxswing * 0.75f, shake_x_maxswing);
            }
        }
        float offset_x = shakeLoop_x * (shake_x_right - shake_x_left) + shake_x_left;
        // Above shake_x_percent, the previous frame's offset is held, freezing the sideways
        // motion.
        if (shakeLoop_xx > shake_x_percent) offset_x = shake_x_preoffset;
     
		// Multiplying by 0 or 1 switches off one axis while the other keeps moving.
		cc.offSetAdjust = new Vector3( offset_x * (shake_x ? 1 : 0), shake_y_swing * Mathf.Sin(shakeLoop_y) * (shake_y ? 1 : 0),0);
        shake_x_preoffset = offset_x;
    }
}
