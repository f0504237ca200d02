using UnityEngine;

public class WaterHelper : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Throws if no enabled camera is tagged MainCamera.
        Camera.main.depthTextureMode = DepthTextureMode.Depth;  // 当摄像机设置depth flags 时，深度纹理（_CameraDepthTexture）以全局shader可用
	}
	
	// Update is called once per frame
	void Update () {
	}
}
