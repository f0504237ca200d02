/*
 * Drives two animated scene objects, one per animator, through three states: resting at their
 * recorded start position, sinking by mMoveDis and then being hidden, or rising back up from
 * mMoveDis below. Start records each object's start position and puts both at rest. SetStatus
 * applies one state to each object, and states 1 and 2 hand that object's transform to Update,
 * which moves it mMoveSpeed units per second until mMoveDis is covered. Only one object can move
 * at a time, because both share moveTrans, isDown and the distance counter.
 */
using UnityEngine;
using PelvaVio;

public class ControlSceneObjAnimation : MonoBehaviour
{
    public static ControlSceneObjAnimation Instance
    {
        get
        {
            return _instance;
        }
    }
    private static ControlSceneObjAnimation _instance;
    void Awake()
    {
        _instance = this;
    }
    public Animator mAnimatorO;
    public Animator mAnimatorX;

    public float mMoveSpeed = 17f;
    public float mMoveDis = 8;
    private float _MoveDis = 0;

    private Transform moveTrans;
    private bool isDown;

    private Vector3 oPos = Vector3.zero;
    private Vector3 xPos = Vector3.zero;

    public string UP = "UP";
    public string DOWN = "DOWN";

    void Start()
    {
        if (null != mAnimatorO)
        {
            oPos = mAnimatorO.gameObject.transform.position;
        }

        if (null != mAnimatorX)
        {
            xPos = mAnimatorX.gameObject.transform.position;
        }
        SetStatus(0, 0);
    }

    // Update is called once per frame
    void Update()
    {
        if (null != moveTrans)
        {
            float dt= mMoveSpeed * Time.deltaTime;
            // _MoveDis sums the distance stepped so far. Once it passes mMoveDis, the object is
            // snapped to its end position instead of being stepped, so the last partial step is
            // not applied.
            _MoveDis += dt;
            if(_MoveDis <=mMoveDis)
            {
                moveTrans.Translate(0, isDown ? -dt : dt, 0);
            }
            else
            {
                // A downward move ends exactly mMoveDis below the recorded start height, and the
                // object is then deactivated. An upward move ends with SetStatus(0, 0), which puts
                // both objects back at rest.
                if(isDown)
                {
                    Vector3 cachePos = Vector3.zero;
                    cachePos += moveTrans.position;
                    cachePos.y = oPos.y;
                    cachePos.y -= mMoveDis;

                    moveTrans.position = cachePos;

                    moveTrans.gameObject.SetActive(false);
                }
                else
                {
                    SetStatus(0, 0);
                }

                moveTrans = null;
                _MoveDis = 0;
            }
        }
        else
        {
            _MoveDis = 0;
        }
    }

    public void SetStatus(int statusO, int statusX)
    {
        _SetStatus(statusO, mAnimatorO, oPos);
        _SetStatus(statusX, mAnimatorX, xPos);
    }

    private void _SetStatus(int status, Animator animator, Vector3 pos1)
    {
        if (null == animator)
        {
            return;
        }

        if (status == 0)
        {
            if (moveTrans == animator.transform)
            {
                moveTrans = null;
                _MoveDis = 0;
            }
            animator.transform.position = pos1;
            animator.gameObject.SetActive(true);
            animator.SetBool(UP, false);
            animator.SetBool(DOWN, false);
        }
        else if (status == 1)
        {
            moveTrans = animator.transform;
            animator.transform.position = pos1;
            animator.gameObject.SetActive(true);
            isDown = true;
            // Calling Update here takes the first step in the same frame that the state is set.
            Update();
            animator.SetBool(UP, false);
            animator.SetBool(DOWN, true);
        }
        else if (status == 2)
        {
            // Rising starts mMoveDis below the start position. For example, a start y of 5 with
            // mMoveDis 8 begins at y -3 and climbs back to 5.
            Vector3 xP2 = Vector3.zero;
            xP2 += pos1;
            xP2.y = xP2.y - mMoveDis;
            animator.transform.position = xP2;
            animator.gameObject.SetActive(true);
            isDown = false;
            moveTrans = animator.transform;
            Update();
            animator.SetBool(UP, true);
            animator.SetBool(DOWN, false);
        }
    }
}
