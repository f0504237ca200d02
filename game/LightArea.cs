/*
 * Defines a colored light zone, either a sphere of mRadius or an XZ box sized by the transform's
 * scale, and assigns itself to LightAreaObject instances that fall inside it.
 */
using UnityEngine;
/// <summary>场景灯光区域,挂在区域碰撞盒上的，非碰撞盒勿挂
/// </summary>
[AddComponentMenu("RALRATRO/LightArea")]
[System.Reflection.Obfuscation(Exclude = true)]
public class LightArea : MonoBehaviour
{
    public Color mLightColor = Color.white;
    public float mRadius = 10;
    public bool mIsCube = false;

    /// <summary>
    /// Cached in Start; both IsInArea overloads and Position read it, so they depend on Start
    /// having run.
    /// </summary>
    private Transform mSelf;
    void Start()
    {
        mSelf = transform;
    }

    public bool IsInArea(Vector3 pos)
    {
        if (mIsCube)
        {
            float x = Mathf.Abs(mSelf.position.x - pos.x);
            float z = Mathf.Abs(mSelf.position.z - pos.z);
            // The box test uses localScale as the full X and Z size and ignores height, so only
            // the horizontal footprint matters.
            if (x < base.transform.localScale.x / 2 && z < base.transform.localScale.z / 2)
            {
				return true;
            }
        }
        else
        {
            if (Vector3.Distance(mSelf.position, pos) < mRadius)
            {
				return true;
            }
        }

		return false;
    }

    public void IsInArea(LightAreaObject obj)
    {
        // An object already in an area keeps it, so where areas overlap the first one to test the
        // object wins; assigning through the setter then applies this area's color.
        if (obj.LightArea != null)
        {
            return;
        }
        if (mIsCube)
        {
            float x = Mathf.Abs(mSelf.position.x - obj.transform.position.x);
            float z = Mathf.Abs(mSelf.position.z - obj.transform.position.z);
            if (x < base.transform.localScale.x / 2 && z < base.transform.localScale.z / 2)
            {
                obj.LightArea = this;
            }
        }
        else
        {
            if (Vector3.Distance(mSelf.position, obj.transform.position) < mRadius)
            {
                obj.LightArea = this;
            }
        }
    }
    
    public Vector3 Position
    {
        get { return mSelf.position; }
    }

    void OnDrawGizmosSelected()
    {
        mLightColor.a = 0.5f;
        Gizmos.color = mLightColor;
        if (!mIsCube)
        {
            Gizmos.DrawSphere(base.transform.position, mRadius);
        }
        else
        {
            Gizmos.DrawCube(base.transform.position, base.transform.localScale);
        }        
    }

    void OnDrawGizmos()
    {
        Gizmos.DrawIcon(base.transform.position, "Dog13.png");
    }
}
