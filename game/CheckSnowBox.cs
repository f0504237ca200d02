/*
 * Every 0.2 seconds, checks whether the main camera is inside any of a list of oriented boxes.
 * When the box changes, it records the snow particle's current force and density as the start
 * values and the box's values as the targets. Update then lerps between the two over transGoalTime
 * seconds. Init must run before any check, because each box's stored inverse matrix turns the
 * camera position into the box's unit-cube space. Leaving every box fades density to zero while
 * keeping the last box's force, and the snow object is switched off once that fade has finished.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class SnowBox
{
    /// <summary>
    /// Position, Euler rotation and size form the box's TRS transform, so with the default size of
    /// one the box is a 1x1x1 cube around position.
    /// </summary>
    public Vector3 position;
    public Vector3 rotation;
    public Vector3 size = Vector3.one;
    /// <summary>
    /// Target ParticleCountMask used while the camera is inside this box.
    /// </summary>
    [Range(0, 1)]
    public float intensity;
    public Vector3 force;

    /// <summary>
    /// Set by Init to the inverse of the box's TRS matrix, so it maps world points into box-local
    /// space.
    /// </summary>
    [HideInInspector]
    public Matrix4x4 matrix;
    /// <summary>
    /// Set by Init to a unit cube at the origin with half-extent 0.5. A box at (10,0,0) with size
    /// (4,2,4) maps camera (11,0,0) to (0.25,0,0), which is inside, and (13,0,0) to (0.75,0,0),
    /// which is outside.
    /// </summary>
    [HideInInspector]
    public Bounds bounds;
}
/// <summary>
/// 判断是否进入了下雪的区域,如果进入雪花变多
/// </summary>
public class CheckSnowBox : MonoBehaviour
{
    public SimpleParticle snow;
    public List<SnowBox> snowBoxList = new List<SnowBox>();

    private float checkTime = 0.2f; //检查的时间间隔
    private float timer;
    /// <summary>
    /// Index of the box the camera is in, or -1 for none.
    /// </summary>
    private int goalID = -1;

    private Transform cam;
    // 修改风向和下雪密度
    private float transTimer = 0;
    [Range(0.1f, 5)]
    public float transGoalTime = 1;
    private float newIntensity;
    private float oldIntensity;
    private Vector3 newForce = Vector3.zero;
    private Vector3 oldForce = Vector3.zero;

    private bool isActive;
    /// <summary>
    /// Write-only. It toggles the snow GameObject only when the value actually changes.
    /// </summary>
    private bool IsActive
    {
        set
        {
            if (value != isActive)
            {
                snow.gameObject.SetActive(value);
                isActive = value;
            }
        }

    }

    void Start()
    {

        cam = Camera.main.transform;
        // Init runs before the null check, so box matrices are built even when snow is missing.
        Init();
        if (snow != null)
        {
            // Syncs the cached flag with the real object so that the IsActive setter compares
            // against the true state.
            isActive = snow.gameObject.activeInHierarchy;
            snow.ParticleCountMask = 0f;
        }
        else
        {
            // Disabling the component stops Update, which would otherwise dereference the null
            // snow.
            enabled = false;
        }
    }

    private void Init()
    {
        //将角度和坐标信息转换为对应的矩阵 item2本地坐标系中心为（0,0,0)，所以"world转local"的矩阵相当于把他平移到了世界坐标（0,0,0)，这个时候就变成了和（0,0,0）点的比较，又因为X，Y，Z轴都是以0为中心的正负一范围，所以使用一个 bounds(中心点，size)判断
        for (int i = 0; i < snowBoxList.Count; i++)
        {
            snowBoxList[i].bounds = new Bounds(Vector3.zero, Vector3.one);
            snowBoxList[i].matrix = Matrix4x4.TRS(snowBoxList[i].position, Quaternion.Euler(snowBoxList[i].rotation), snowBoxList[i].size);
            snowBoxList[i].matrix = snowBoxList[i].matrix.inverse;
        }
    }
    void Update()
    {
        // Accumulates frame time and runs CheckState once it passes checkTime, so roughly five
        // checks happen per second.
        if (timer < checkTime)
        {
            timer += Time.deltaTime;
        }
        else
        {
            timer = 0;
            CheckState();
        }
        // Runs every frame. With transGoalTime 1, a frame 0.25 seconds after a change gets percent
        // 0.25. Once the time has passed, the last written values are left as they are.
        float transTime = Time.time - transTimer;
        if (transTime < transGoalTime)
        {
            float percent = transTime / transGoalTime;
            snow.Force = Vector3.Lerp(oldForce, newForce, percent);
            snow.ParticleCountMask = Mathf.Lerp(oldIntensity, newIntensity, percent);
        }
    }

    private void CheckState()
    {
        int id = GetGoalBox();

        if (goalID != id)
        {
            transTimer = Time.time;
            if (id != -1)
            {
                // The object is switched on only when entering from no box. Moving between boxes
                // leaves it active.
                if (goalID == -1) IsActive = true;
                newForce = snowBoxList[id].force;
                newIntensity = snowBoxList[id].intensity;
            }
            else
            {
                // Here goalID still holds the box just left, so its force is kept while intensity
                // fades to zero.
                newForce = snowBoxList[goalID].force;
                newIntensity = 0f;
            }
            // Starting from the live values lets an interrupted fade continue from where it
            // stopped, without a jump.
            oldForce = snow.Force;
            oldIntensity = snow.ParticleCountMask;
            goalID = id;
        }
        else if (id == -1)
        {
            float transTime = Time.time - transTimer;
            // Switches the object off only after the fade to zero has fully run. This is checked
            // at the 0.2-second cadence.
            if (transTime > transGoalTime) IsActive = false;
        }
    }
    /// <summary>
    /// 检查摄像机是否进入了包含区域
    /// </summary>
    private int GetGoalBox()
    {
        Vector3 pos = cam.position;
        // The current box is tested first, so when boxes overlap the camera stays with it until it
        // leaves. Otherwise the lowest index wins.
        if (goalID != -1)
        {
            Vector3 localPos = snowBoxList[goalID].matrix.MultiplyPoint(pos);
            if (snowBoxList[goalID].bounds.Contains(localPos))
            {
                return goalID;
            }
        }
        for (int i = 0; i < snowBoxList.Count; i++)
        {
            if (i != goalID)
            {
                Vector3 localPos = snowBoxList[i].matrix.MultiplyPoint(pos);
                if (snowBoxList[i].bounds.Contains(localPos)) return i;
            }
        }
        return -1;
    }
    void OnDrawGizmosSelected()
    {
        Color col = new Color(0, 0.7f, 1f, 1f);
        for (int i = 0; i < snowBoxList.Count; i++)
        {
            col.a = 0.2f;
            // Uses the same TRS as Init and draws a unit cube, so the gizmo matches the region
            // GetGoalBox tests.
            Gizmos.matrix = Matrix4x4.TRS(snowBoxList[i].position, Quaternion.Euler(snowBoxList[i].rotation), snowBoxList[i].size);
            Gizmos.color = col;
            Gizmos.DrawCube(Vector3.zero, Vector3.one);
            col.a = 0.5f;
            Gizmos.color = col;
            Gizmos.DrawWireCube(Vector3.zero, Vector3.one);
        }
    }
}
