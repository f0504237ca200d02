/*
 * Keeps a sun-glare quad 5 units in front of the main camera. The quad matches the camera rotation
 * and is rolled toward the directional light named "sun". Its shader intensity grows as the camera
 * looks toward the sun.
 */
using System;
using System.Reflection;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class SunShine : MonoBehaviour
{
    public float bloomScale = 1;
    private GameObject mSun;
    private GameObject mCamera;
    private Material mMat;
    public float BloomScale
    {
        get { return bloomScale; }
        set
        {
            bloomScale = value;
        }
    }
    void Start()
    { 
        // If several directional lights are named "sun", the last one found wins.
        var lights = FindObjectsOfType(typeof(Light)) as Light[];
        foreach (var light in lights)
        {
            if (light.type == LightType.Directional && (light.gameObject.name.CompareTo("sun") == 0))
            {
                mSun = light.gameObject;
            }
        }
        
        mCamera = Camera.main.gameObject;
        mMat = GetComponent<Renderer>().sharedMaterial;
    }
    void Update()
    {
        if (mCamera == null || mSun == null) return;
        //计算位置
        Vector3 pos = mCamera.transform.position;
        pos += mCamera.transform.forward.normalized * 5;
        gameObject.transform.position = pos;
        gameObject.transform.rotation = mCamera.transform.rotation;
        //计算夹角
        var mainDir = mCamera.transform.forward;
        // Flattening both directions to the ground plane means only horizontal heading affects the
        // roll.
        mainDir.y = 0;
        var mainRight = mCamera.transform.right;
        mainRight.y = 0;
        var sunDir = mSun.transform.forward;
        sunDir.y = 0;
        // Vector3.Angle gives 0–180, so the side test below extends it to a full 0–360 turn: a sun
        // 90° to the camera's right becomes 270.
        float angle = Vector3.Angle(mainDir.normalized, sunDir.normalized);
        //处理x
        if (Vector3.Angle(mainRight.normalized, sunDir.normalized) < 90)
        {
            angle = 360 - angle;
        }
        //处理z
        Vector3 ea = gameObject.transform.rotation.eulerAngles;
        // A directional light's forward points where the light travels. Facing straight into the
        // sun gives a dot of -1, so this value is 1; facing away gives -1.
        var light = -1 * Vector3.Dot(mainDir.normalized, sunDir.normalized);
        ea.z += 270 + angle;
        gameObject.transform.rotation = Quaternion.Euler(ea);
        mMat.SetFloat("_sunshineLight", light * bloomScale);
    }
}
