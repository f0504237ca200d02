/*
 * Moves the character either with the arrow keys, relative to the main camera, or by a click on
 * the walkable layer, after which it walks there in a straight line. A click stores a direction
 * and a travel time of distance divided by mSpeed. MoveUpdate spends that time frame by frame and
 * cross-fades back to the idle clip when it runs out. Clip names are built from the object's name
 * plus a suffix.
 */
using UnityEngine;

public class PlayerControl : MonoBehaviour
{
    enum EAnimationType
	{
		Idle,
		Run
	};

	public float mSpeed = 5.0f; 
	private float mMoveTime;
	private Vector3 mMoveDir = Vector3.zero;
	private EAnimationType mAnimaType;
	private string mName;
	private Animation mAnimation;


	// Use this for initialization
	void Start ()
	{
		mName = gameObject.name;
		mAnimation = gameObject.GetComponent<Animation> ();
	}

	// Update is called once per frame
	void Update ()
	{
		InputUpdate ();
		MoveUpdate ();
	}

	void InputUpdate ()
	{
		if (Input.GetKey (KeyCode.UpArrow))
			KeyWalk (KeyCode.UpArrow);

		if (Input.GetKey (KeyCode.DownArrow))
			KeyWalk (KeyCode.DownArrow);

		if (Input.GetKey (KeyCode.LeftArrow))
			KeyWalk (KeyCode.LeftArrow);

		if (Input.GetKey (KeyCode.RightArrow))
			KeyWalk (KeyCode.RightArrow);

		if (Input.GetMouseButtonUp (0)) 
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			// The ray reaches 1024 units and only hits colliders on the LayerDef.Walk_Surface
			// layer.
			if (Physics.Raycast (ray, out hit, 1024, 1 << LayerDef.Walk_Surface))
			{
				float dis = Vector3.Distance (hit.point, this.transform.position);
				// For example, a point 10 units away at speed 5 gives 2 seconds, which MoveUpdate
				// counts down.
				mMoveTime = dis / mSpeed;
				mMoveDir = hit.point-this.transform.position;
				mMoveDir.Normalize();
				this.transform.LookAt (hit.point);
				mAnimation.CrossFade (GetAnimationName(EAnimationType.Run),0.3f);
				mAnimaType = EAnimationType.Run;
			}
		}
	}

	void KeyWalk (KeyCode code)
	{
		if (code == KeyCode.UpArrow) 
		{
			Vector3 dir = Camera.main.transform.forward;
			// Flattening the camera's forward vector keeps Up and Down movement horizontal even
			// when the camera looks downward.
			dir.y = 0;
			dir.Normalize ();
			transform.position += mSpeed * dir * Time.deltaTime;
		}
		
		if (code == KeyCode.DownArrow) 
		{
			Vector3 dir = Camera.main.transform.forward;
			dir.y = 0;
			dir.Normalize ();
			transform.position -= mSpeed * dir * Time.deltaTime;
		}

		if (code == KeyCode.LeftArrow) 
		{
			transform.position -= mSpeed * Camera.main.transform.right  * Time.deltaTime;
		}

		if (code == KeyCode.RightArrow) 
		{
			transform.position += mSpeed * Camera.main.transform.right * Time.deltaTime;
		}
	}

	void MoveUpdate ()
	{
		if (mMoveTime <= 0)
		{
			if (mAnimaType != EAnimationType.Idle)
			{
				mAnimation.CrossFade(GetAnimationName(EAnimationType.Idle),0.3f);
				mAnimaType = EAnimationType.Idle;
			}
			return;
		}

		mMoveTime -= Time.deltaTime;
		transform.position += mMoveDir * mSpeed * Time.deltaTime;
	}

	string GetAnimationName (EAnimationType type)
	{
		// For an object named Hero these give Hero_stand and Hero_run.
		if (type == EAnimationType.Idle )
		        return mName + "_stand";

		if (type == EAnimationType.Run)
			return mName + "_run";

		return string.Empty;
	}
}
