/*
 * Moves a rain volume downward at a slightly randomized speed. Once it has fallen two area heights
 * below where Start left it, Reset re-centres it on the LightFaceEffect look-at target at camera
 * height, and the volume is then lifted 1.5 area heights.
 */
using UnityEngine;

[System.Reflection.Obfuscation(Exclude = true)]
public class RainBox : MonoBehaviour {
    public float areaHeight = 20;
    public float fallingSpeed = 20;

    Transform cachedTransform;
    float cachedAreaHeight;
    float cachedFallingSpeed;

    public float MinYPosition;

    Transform tar;
    Transform cam;

    // Use this for initialization
    void Start() {

        cachedTransform = gameObject.transform;

        Reset();

        cachedAreaHeight = areaHeight;
        cachedFallingSpeed = fallingSpeed;

        // Measured after Reset, so the limit is relative to the repositioned start: with y 10 and
        // areaHeight 20 it is -30.
        MinYPosition = cachedTransform.position.y - areaHeight * 2;
    }

    // Update is called once per frame
    void Update() {
        cachedTransform.position -= Vector3.up * Time.deltaTime * cachedFallingSpeed;

        if (cachedTransform.position.y < MinYPosition) {
            Reset();
            cachedTransform.position = cachedTransform.position + Vector3.up * cachedAreaHeight * 1.5f;
        }
    }

    void Reset() {

        // These are integer overloads, so the x and z offsets are whole numbers from -3 to 2 and
        // the speed change is -1 or 0.
        float xOffset = UnityEngine.Random.Range(-3, 3);
        float yOffset = UnityEngine.Random.Range(-5f, 10f);
        float zOffset = UnityEngine.Random.Range(-3, 3);

        cachedFallingSpeed = UnityEngine.Random.Range(-1, 1) + fallingSpeed;


        if (tar == null) {
            LightFaceEffect lfe = GameObject.FindObjectOfType<LightFaceEffect>();
            if (lfe != null) {
                tar = lfe.LookAtTarget;
            }   
        }

        if (cam == null ) {
            cam = LightFaceEffect.MainCamera.transform;

        }
        if (tar!=null && cam!=null) {
            cachedTransform.position = new Vector3(tar.position.x, LightFaceEffect.MainCamera.transform.position.y, tar.position.z);

            cachedTransform.position += new Vector3(xOffset, yOffset, zOffset);
        }
    }
}
