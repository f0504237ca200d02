/*
 * Fades a character's skinned mesh out by swapping in a transparent copy of its material and
 * lowering that copy's alpha every frame; FadeIn instantly restores the original material. Nothing
 * runs unless Awake found the shader and a renderer.
 */
using UnityEngine;

public class CereatRoleFadeInOut : MonoBehaviour {

	private Material mMat;
	private Material mOriginalMat;
	private SkinnedMeshRenderer mRenderer;
	private bool mFadeIn = false;
	private bool mFadeOut = false;
	private GameObject matGameObject;
	private GameObject matOriginal;
	private float mAlpha = 1.0f;

	void Awake () {
		Shader mShader_R_S = Shader.Find("GOE/Role Transparent");

		if(mShader_R_S == null) {
			return;
		}

		mRenderer = gameObject.GetComponentInChildren<SkinnedMeshRenderer>();

		if(mRenderer){
			mOriginalMat = mRenderer.sharedMaterial;

			// The copy gets the alpha changes, so the original material stays untouched.
			mMat = new Material(mOriginalMat);

			mMat.shader = mShader_R_S;
			matGameObject = mRenderer.gameObject;
		}
	}

	void Start () {}

	void Update () {

		if (mMat == null) {
			return;
		} 

		if (mFadeOut) {
			// Alpha drops by one per second, so a fade from 1 to 0 takes about one second.
			mAlpha-=Time.deltaTime;
			mMat.SetFloat ("_Alpha", mAlpha);

			if (mAlpha <= 0) {
				mFadeOut = false;
			}
		} 
	}

	public void FadeIn() 
	{
		if (mRenderer == null) 
		{
			return;
		}

		matGameObject.layer = LayerDef.Player;
		mRenderer.sharedMaterial = mOriginalMat;

	} 

	public void FadeOut() 
	{
		if (mRenderer == null) 
		{
			return;
		}

		mAlpha = 1.0f;
		mFadeOut = true;
		// The mesh stays off the Player layer until FadeIn restores it.
		matGameObject.layer = 0;
		mRenderer.sharedMaterial = mMat;
	}
}
