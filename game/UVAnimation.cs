/*
 * Scrolls the shared material's main texture offset each frame, along Direction at Speed or from
 * two curves sampled over time since enabling, and restores the offset read at first lookup when
 * disabled or destroyed.
 */
using UnityEngine;
using System.Reflection;

[Obfuscation( Exclude = true )]
public class UVAnimation : MonoBehaviour
{//UVAnimation.cs
	public Vector2 Direction = Vector2.zero;
	public bool allowCurve = false;
	public AnimationCurve curveX;
	public AnimationCurve curveY;
	public float Speed;

	Material mat;
	Vector2 localOffset = Vector2.zero;
	float mTime = 0;

	Vector2 oldOffset;

	void SetValue()
	{
		if( mat != null )
		{
			if( mat.HasProperty( "_MainTex" ) )
			{
				mat.SetTextureOffset( "_MainTex", localOffset );
			}
		}
	}

	void GetMat() {
		if( mat == null )
		{
			// The shared material is used, so the scroll shows on every renderer that shares it.
			mat = gameObject.GetComponent<Renderer>().sharedMaterial;
			if( mat != null )
			{
				if( mat.HasProperty("_MainTex") )
				{
					oldOffset = mat.GetTextureOffset("_MainTex");
				}
				else
				{
					oldOffset = Vector2.zero;
				}
				localOffset = oldOffset;
			}
		}
	}

	void Update()
	{
		if( allowCurve && curveX != null && curveY != null )
		{
			mTime += Time.deltaTime;
			localOffset.x = curveX.Evaluate( mTime );
			localOffset.y = curveY.Evaluate( mTime );
		}
		else
		{
			// The offset grows without bound: with Direction (1,0) and Speed 2, x moves 2 per
			// second.
			localOffset += Time.deltaTime * Direction * Speed;

		}
		SetValue();
	}

	void Start()
	{
		mTime = 0;
		GetMat();
	}

	void OnEnable()
	{
		mTime = 0;
		GetMat();
	}

	void OnDisable()
	{
		localOffset = oldOffset;
		SetValue();
	}

	void OnDestroy()
	{
		localOffset = oldOffset;
		SetValue();
	}
}
