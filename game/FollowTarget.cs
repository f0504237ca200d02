/*
 * Orbits the camera around a point FOCUSHEIGHT above the target, using a distance, a yaw (mDegree)
 * and a pitch (mPitch). Update first places and aims the camera from the current values.
 * UpdateZoom and UpdateRot then change those values from the scroll wheel, the right mouse button
 * or touches, so the changes take effect on the next frame. Distance, and in the RotateMoreFree
 * mode also yaw and pitch, ease toward target values rather than jumping.
 */
using UnityEngine;

public class FollowTarget : MonoBehaviour
{
    public GameObject target;

    public bool RotateMoreFree = true;
    //的距离，角度
    public float mDistance = 7.0f;
    public float mDegree = 0.0f;
    public float mPitch = -45;

    public float mTargetDistance = 7.0f;
    public float mTargetDegree = 0.0f;
    public float mTargetPitch = -45;

    public float MAXDISTANCE = 22;
    public float MINDISTANCE = 1;

    public float FOCUSHEIGHT = 2;
    public float MINHEIGHT = 1;

    public float SmoothTime = 4;

    Vector3 mousePosRot = Vector3.zero;

    /// <summary>
    /// Upper bound, about 1/33 second, on the frame time used for the easing and rotation steps.
    /// </summary>
    const float fMaxDT = 0.0303030f;
    public float dt = 0;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
        if(target == null)
        {
            return;
        }
        dt = Time.deltaTime;
        if(dt>fMaxDT)
        {
            dt = fMaxDT;
        }
        DrawLine();
        var pitchRad = mPitch*2.0*System.Math.PI/360.0; //换算成弧度
        // The offset has a horizontal part of d·sin p and a vertical part of d·cos p. For example,
        // p = -45 and d = 7 give about -4.95 and 4.95, so at yaw 0 the camera sits at (0, 4.95,
        // -4.95) from the focus point.
        var fdis_h =  mDistance * System.Math.Sin(pitchRad);
        var fdeg = mDegree*2.0 *System.Math.PI / 360.0;
        var fdis_v = mDistance * System.Math.Cos(pitchRad);//垂直方向的
        var fdis_h2 = fdis_h * System.Math.Sin(fdeg);//水平方向的
        var fdis_h3 = fdis_h * System.Math.Cos(fdeg);//水平方向的

        Vector3 trueTarPos = GetTrueTarPos();
        Vector3 vEndPos = trueTarPos + new Vector3((float)fdis_h2, (float)fdis_v, (float)fdis_h3);
        this.GetComponent<Camera>().transform.position = vEndPos;
        this.GetComponent<Camera>().transform.LookAt(trueTarPos, Vector3.up);
        UpdateZoom();
        UpdateRot();
	}

    //获取相机目标点
    Vector3 GetTrueTarPos()
    {
        Vector3 trueTargetPos = target.transform.position;
        trueTargetPos+= new Vector3(0, FOCUSHEIGHT, 0);
        return trueTargetPos;
    }

    public float zoomSpeed = 1.0f;
    void UpdateZoom()
    {
        // Only the sign counts: a positive scroll shortens mTargetDistance by zoomSpeed and a
        // negative one lengthens it, one step per frame whatever the amount.
        float fmoved = Input.GetAxis("Mouse ScrollWheel");

        // With three touches, the zoom direction comes from the first touch's vertical movement.
        if (Input.touchCount == 3)
        {
            Touch touch0 = Input.GetTouch(0);
            Touch touch1 = Input.GetTouch(1);

            Vector2 m0 = touch0.deltaPosition;
            Vector2 m1 = touch1.deltaPosition;

            var dot = Vector2.Dot(m0, m1);//<0 就是在移动,否则没有移动
            if (dot < 0)
            {
                fmoved = m0.magnitude; ;
            }

            fmoved = m0.y;
        }
        if (fmoved<0)
        {
            mTargetDistance+= zoomSpeed;
        }
        else if(fmoved>0)
        {
            mTargetDistance -= zoomSpeed;
        }
        mTargetDistance = Mathf.Clamp(mTargetDistance, MINDISTANCE, MAXDISTANCE);
        //differ
        var dfDeff = mDistance - mTargetDistance;
        mDistance -= dfDeff * dt * SmoothTime;
        mDistance = Mathf.Clamp(mDistance, MINDISTANCE, MAXDISTANCE);
    }

    public float rotateSpeed = 0.2f;
    public float rotateSpeedX = 200f;
    public float rotateSpeedY = 100f;
    void UpdateRot()
    {
        if(RotateMoreFree)
        {
            float fmovedX = 0;
            float fmovedY = 0;
            if (Input.GetMouseButton(1))
            {
                fmovedX = Input.GetAxis("Mouse X");
                fmovedY = Input.GetAxis("Mouse Y");
            }

            // Two touches moving the same way, which gives a positive dot product, rotate like a
            // right-button drag, using the first touch's movement.
            if (Input.touchCount == 2)
            {
                Touch touch0 = Input.GetTouch(0);
                Touch touch1 = Input.GetTouch(1);

                Vector2 m0 = touch0.deltaPosition;
                Vector2 m1 = touch1.deltaPosition;

                var dot = Vector2.Dot(m0, m1);
                if (dot > 0)
                {
                    fmovedX = m0.x;
                    fmovedY = m0.y;
                }
                
            }
           
            if (fmovedX != 0 || fmovedY != 0)
            {
                var degreeStep = rotateSpeedX * fmovedX;
                degreeStep *= dt;
                mTargetDegree += degreeStep;

                var pitchStep = rotateSpeedY * fmovedY;
                pitchStep *= dt;
                mTargetPitch -= pitchStep;
                // Keeps pitch within -150 to -1 degrees; at 0 the camera would sit straight above
                // the focus point.
                mTargetPitch = Mathf.Clamp(mTargetPitch, -150, -1);
            }
            var dfdeff = mDegree - mTargetDegree;
            mDegree -= dfdeff*dt* SmoothTime;

            float pitchdeff = mPitch - mTargetPitch;
            mPitch -= pitchdeff * dt * SmoothTime;
            mPitch = Mathf.Clamp(mPitch, -150, -1);
        }
        else
        {
            // In this mode the offset from the press point, not the per-frame motion, sets the
            // turn rate, so holding the mouse still away from where it was pressed keeps the
            // camera turning.
            if (Input.GetMouseButtonDown(1))
            {
                mousePosRot = Input.mousePosition;
            }
            if (Input.GetMouseButton(1) && Input.mousePosition != mousePosRot)
            {
                Vector3 moved = Input.mousePosition - mousePosRot;
                var degreeStep = rotateSpeed * moved.x;
                degreeStep *= dt;
                mDegree += degreeStep;
                var pitchStep = rotateSpeed * moved.y;
                pitchStep *= dt;
                mPitch -= pitchStep;
                mPitch = Mathf.Clamp(mPitch, -150, -1);
            }
        }
    }
    /// <summary>
    /// Draws a red debug line from the camera to the focus point in the editor.
    /// </summary>
    void DrawLine()
    {
        Vector3 campos = this.GetComponent<Camera>().transform.position;
        Debug.DrawLine(campos, GetTrueTarPos(), Color.red);
    }
}
