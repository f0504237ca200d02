/*
 * Drives an ambient animal as a state machine. Start builds a pool of allowed behaviours and picks
 * one. Update first looks for a nearby target, then ticks the current state, and each state ends
 * by calling RandomNextAction or a Start method that enters the next state. Patrol, random
 * wandering, escape and moving reactions share one route buffer: GetMovePath fills it with
 * waypoints, MoveNextPath pops one segment at a time, and the update methods interpolate along it
 * through SetLegalPosition. After dieActionCount completed reactions the animal dies, hides and
 * revives at its spawn point. In the editor, OnDrawGizmos draws the patrol loop and ranges and
 * creates draggable handle objects whose positions are written back into pathList.
 */
using UnityEngine;
using System.Collections.Generic;
using MUEngine.Implement;
using MUEngine;

public class AnimalBehaviour : MonoBehaviour
{
    /// <summary>
    /// Editor handle component. Each patrol handle object created in OnDrawGizmos carries one, so
    /// the handle shows as a red sphere of radius 0.2.
    /// </summary>
    private class TempPathObj : MonoBehaviour
    {
        void OnDrawGizmos()
        {
            Gizmos.color = Color.red;
            Gizmos.DrawSphere(transform.position, 0.2f);
        }
    }

    /// <summary>
    /// Chooses which behaviours Start adds to the random pool; the 偶尔站立 variants also add standing.
    /// </summary>
    public enum MoveMode
    {
        始终站立 = 0,
        定点巡逻 = 1,
        定点巡逻_偶尔站立 = 2,
        随机巡逻 = 3,
        随机巡逻_偶尔站立 = 4,
    }

    /// <summary>
    /// 无交互 disables CheckStress. 原地交互 plays the reaction in place, facing the target, for one clip
    /// length. 移动交互 runs a short route away from the target.
    /// </summary>
    public enum StressMode
    {
        无交互 = 0,
        原地交互 = 1,
        移动交互 = 2,
    }

    /// <summary>
    /// 动物的状态
    /// </summary>
    private enum ActionState
    {
        /// <summary>
        /// Only the initial value. Update does nothing in None, so Start must reach
        /// RandomNextAction to get the animal going.
        /// </summary>
        None = 0,
        Stand = 1,      //站立
        Idle = 2,       //打坐
        Move = 3,       //行走
        /// <summary>
        /// Shares UpdateMove with Move and Escape; only the way StartRandomMove picks the target
        /// differs.
        /// </summary>
        MoveRand = 4,
        Stress = 5,     //受攻击
        /// <summary>
        /// The in-place reaction, timed by the stress clip length rather than by a route.
        /// </summary>
        StressByTime = 6,
        Brith = 7,      //出生
        Death = 8,      //死亡
        Escape = 9,     //逃跑
    }

    public MoveMode _MoveMode = MoveMode.始终站立;
    public bool CanIdle = false;
    public StressMode _StressMode = StressMode.无交互;
    public bool CanDie = false;
    public bool CanEscape = false;

    /// <summary>
    /// Patrol points for the 定点巡逻 modes. They are walked in order and wrap from the last back to
    /// the first. Fewer than two means Move never enters the pool.
    /// </summary>
    public List<Vector3> pathList = new List<Vector3>();
    public string brithActionName = string.Empty;
    public string idleActionName = string.Empty;
    public string stressActionName = "walk";
    public string moveActionName = "walk";
    public string standActionName = "stand";
    public string dieActionName = "die";
    public float moveSpeed = 2;             //移动速度
    public float stressSpeed = 4;           //交互时移动的速度
    public float escapeSpeed = 4;           //逃跑时移动速度
    public float standMinTime = 2;
    public float standMaxTime = 10;
    public float stressActionTime = 3;      //交互持续时间
    public float alertArea = 3;             //警戒范围
    public float alertAngle = 90;           //警戒角度
    public float reviveTime = 10;           //复活时间
    /// <summary>
    /// Number of completed reactions before Death when CanDie is set; zero or less disables dying.
    /// </summary>
    public int dieActionCount = 5;          //死掉时交互次数
    public float randomMoveRange = 10;

    public GameObject testHitObj;           //监测目标物体
    /// <summary>
    /// Distance from firstPos beyond which a finished moving reaction turns into an escape back to
    /// firstPos; also drawn as the green gizmo.
    /// </summary>
    public float backBrithRange = 22f;

    /// <summary>
    /// Index of the last patrol point reached; -1 means StartMove has not chosen a starting point
    /// yet.
    /// </summary>
    private int curPathPoint = -1;              //当前走向的目标路点
    /// <summary>
    /// Editor handle objects, one per pathList entry, destroyed by this component in OnDrawGizmos,
    /// OnDisable and OnDestroy.
    /// </summary>
    private List<GameObject> objs;
    private Vector3 moveStartPos = Vector3.zero;
    private Vector3 moveEndPos = Vector3.zero;
    /// <summary>
    /// Length of the current segment; the update methods divide distance travelled by it to get the
    /// interpolation factor.
    /// </summary>
    private float moveDist = 1.0f;
    private ActionState curState = ActionState.None;            //当前动物的状态
    private Vector3 stressDir = Vector3.zero;                   //遇到敌人时移动方向
    /// <summary>
    /// Built once in Start; RandomNextAction picks from it uniformly.
    /// </summary>
    private List<ActionState> canRandEvent = new List<ActionState>();
    private Animation animation;
    private float moveTime = 0;           //移动的时间
    private float restWaitTime = 0;       //休息时间
    /// <summary>
    /// Where the body is moved once the death clip has finished, keeping it out of view until
    /// Revive.
    /// </summary>
    private Vector3 diePos = new Vector3(500, -100, 500);       //死亡时隐藏所住的位置
    /// <summary>
    /// Gates CheckStress in Update so that a running reaction is not restarted; cleared when the
    /// reaction finishes.
    /// </summary>
    private bool stressing = false;                //是否正在受攻击
    private int stressActionCount = 0;    //持续交互次数
    private float dieTime = 0;            //死亡持续时间
    private Entity target;                //玩家作为攻击目标
    /// <summary>
    /// Spawn point. It centres random wandering, is the escape destination, is the revive position
    /// and is the reference for backBrithRange.
    /// </summary>
    private Vector3 firstPos = Vector3.zero;    //初始时的位置
    /// <summary>
    /// Speed used by UpdateMove. It equals moveSpeed except during Escape, when ChangeState sets it
    /// to escapeSpeed and EndMove restores it.
    /// </summary>
    private float moveNormalSpeed = 2;
    /// <summary>
    /// Remaining waypoints of the current route; element 0 is the start of the segment being
    /// walked.
    /// </summary>
    private List<Vector3> movePath = new List<Vector3>();

    /// <summary>
    /// Countdown for StressByTime, set to the stress clip length in StartStress.
    /// </summary>
    private float stressPlayTime = 0;

    void Start()
    {
        curPathPoint = -1;
        curState = ActionState.None;
        stressActionCount = 0;
        stressing = false;

        try
        {
            // Any exception leaves target null, and CheckStress then uses testHitObj instead.
            target = MURoot.MUCamera.LookAtTarget;
        }
        catch
        {
            target = null;
        }

        firstPos = transform.position;
        // Taken from a child. Every state change and the Idle, Brith and Death checks depend on
        // it.
        animation = this.gameObject.GetComponentInChildren<Animation>();
        // Kept separately so that escape can raise the speed and EndMove can restore moveSpeed.
        moveNormalSpeed = moveSpeed;

        // Build the pool RandomNextAction draws from. If the mode adds nothing (for example fixed
        // patrol with under two points and no idle), the animal falls back to standing.
        if (_MoveMode == MoveMode.始终站立 || _MoveMode == MoveMode.定点巡逻_偶尔站立 || _MoveMode == MoveMode.随机巡逻_偶尔站立)
        {
            canRandEvent.Add(ActionState.Stand);
        }
        if (_MoveMode == MoveMode.定点巡逻 || _MoveMode == MoveMode.定点巡逻_偶尔站立)
        {
            if(pathList.Count >= 2)
                canRandEvent.Add(ActionState.Move);
        }
        if (_MoveMode == MoveMode.随机巡逻 || _MoveMode == MoveMode.随机巡逻_偶尔站立)
        {
            canRandEvent.Add(ActionState.MoveRand);
        }

        if (CanIdle)
        {
            canRandEvent.Add(ActionState.Idle);
        }
        if (canRandEvent.Count == 0)
        {
            canRandEvent.Add(ActionState.Stand);
        }

        // Without this call the state would stay None and Update would do nothing.
        RandomNextAction();
    }

    void Update()
    {
        float delta = Time.deltaTime;
        //判断是否受到攻击
        if (!stressing)
        {
            // Threats are only sought while no reaction is running; Escape and Death are filtered
            // inside CheckStress.
            CheckStress();
        }
        switch (curState)
        {
            case ActionState.Stand: UpdateStand(delta); break;
            case ActionState.Idle: UpdateIdle(delta); break;
            case ActionState.Move: UpdateMove(delta); break;
            case ActionState.MoveRand: UpdateMove(delta); break;
            case ActionState.Stress: UpdateStress(delta); break;
            case ActionState.StressByTime: UpdateStressByTime(delta); break;
            case ActionState.Brith: UpdateBrith(delta); break;
            case ActionState.Death: UpdateDeath(delta); break;
            case ActionState.Escape: UpdateMove(delta); break;
            default: break;
        }
    }

    /// <summary>
    /// 状态改变
    /// </summary>
    void ChangeState(ActionState state)
    {
        // Re-entering the current state is ignored, so the clip keeps playing instead of
        // restarting. For example, StartStand while already standing only resets restWaitTime.
        if (curState == state)
            return;

        curState = state;
        switch (state)
        {
            case ActionState.Stand:
                //巡走中的动物休息时的待机动作
                animation.wrapMode = WrapMode.Loop;
                animation.Play(standActionName);
                break;
            case ActionState.Idle:
                //打坐中的动物的打坐动作
                animation.wrapMode = WrapMode.Once;
                // Once, so that UpdateIdle sees the clip end and moves on.
                animation.Play(idleActionName);
                break;
            case ActionState.Move:
            case ActionState.MoveRand:
                //动物的移动动作
                animation.wrapMode = WrapMode.Loop;
                animation.Play(moveActionName);
                
                break;
            case ActionState.Stress:
                //动物的交互动作（也就是动物的攻击动作）
                animation.wrapMode = WrapMode.Loop;
                animation.Play(stressActionName);
                
                break;
            // Played once. UpdateStressByTime ends the reaction on its own timer, which
            // StartStress sets to this clip's length.
            case ActionState.StressByTime:
                animation.wrapMode = WrapMode.Once;
                animation.Play(stressActionName);
                break;
            case ActionState.Brith:
                //动物的出生动作一般为趴下起立动作
                animation.wrapMode = WrapMode.Once;
                animation.Play(brithActionName);
                
                break;
            case ActionState.Death:
                //动物的死亡动作
                animation.wrapMode = WrapMode.Once;
                animation.Play(dieActionName);
                break;
            case ActionState.Escape:
                // Escape doubles the walk clip speed and switches UpdateMove to escapeSpeed;
                // EndMove undoes both when the escape route ends.
                animation[moveActionName].speed = 2;
                moveNormalSpeed = escapeSpeed;
                animation.wrapMode = WrapMode.Loop;
                animation.Play(moveActionName);
                break;
            default: break;
        }
    }

    /// <summary>
    /// 待机中
    /// </summary>
    void UpdateStand(float delta)
    {
        // restWaitTime was drawn in StartStand between standMinTime and standMaxTime.
        restWaitTime -= delta;
        if (restWaitTime <= 0)
        {
            RandomNextAction();
        }
    }

    /// <summary>
    /// 打坐中
    /// </summary>
    void UpdateIdle(float delta)
    {
        // Relies on the Once wrap mode set in ChangeState, so this turns true when the idle clip
        // ends.
        if (!animation.IsPlaying(idleActionName))
        {
            RandomNextAction();
        }
    }

    /// <summary>
    /// 出生后一请求事件
    /// </summary>
    void UpdateBrith(float delta)
    {
        // Same end-of-clip check as UpdateIdle, for the birth clip played by Revive.
        if (!animation.IsPlaying(brithActionName))
        {
            RandomNextAction();
        }
    }

    /// <summary>
    /// Editor visualisation and editing of the route. Patrol modes get draggable handles and a
    /// closed line loop, random modes get a wander sphere, and alert and escape ranges are drawn as
    /// spheres.
    /// </summary>
    void OnDrawGizmos()
    {
        Gizmos.color = Color.red;

         if(_MoveMode == MoveMode.定点巡逻 || _MoveMode == MoveMode.定点巡逻_偶尔站立)
         {
             // A loop needs at least two points; with fewer, neither handles nor lines are drawn.
             if (pathList.Count <= 1) 
                 return;
 
             bool changePath = true;
             if (changePath)
             {
                 if (objs == null)
                     changePath = false;
                 else if (objs.Count == 0)
                     changePath = false;
                 else if (objs.Count != pathList.Count)
                     changePath = false;
                 if (changePath)
                 {
                     foreach (GameObject tobj in objs)
                     {
                         if (tobj == null)
                         {
                             changePath = false;
                             break;
                         }
                     }
                 }
             }
 
             // Handles are rebuilt when there are none, when their count differs from pathList, or
             // when any handle was deleted.
             if (!changePath)
             {
                 //释放之前的手柄
                 if (objs != null)
                 {
                     foreach (GameObject tobj in objs)
                     {
                         if (tobj != null)
                             DestroyImmediate(tobj);
                     }
                     objs.Clear();
                 }
 
                 //重新创建新的手柄
                 objs = new List<GameObject>();
                 for (int i = 0; i < pathList.Count; i++)
                 {
                     GameObject tobj = new GameObject("TEMP OBJ");
                     tobj.transform.position = pathList[i];
                     tobj.AddComponent<TempPathObj>();
                     // Keeps these helper objects out of saved scenes.
                     tobj.hideFlags = HideFlags.DontSaveInEditor;
                     objs.Add(tobj);
                 }
             }
 
             //更新已有的手柄
             if (objs != null)
             {
                 // Copying handle positions back into pathList is what lets a designer drag the
                 // handles to edit the patrol route.
                 if (objs.Count == pathList.Count)
                 {
                     changePath = true;
                     foreach (GameObject tobj in objs)
                     {
                         if (tobj == null)
                         {
                             changePath = false;
                             break;
                         }
                     }
 
                     if (changePath)
                     {
                         for (int i = 0; i < objs.Count; i++)
                         {
                             pathList[i] = objs[i].transform.position;
                         }
                     }
                 }
             }
             //绘制巡逻
             for (int i = 0; i < pathList.Count - 1; i++)
                 Gizmos.DrawLine(pathList[i] + Vector3.up * 0.2f, pathList[i + 1] + Vector3.up * 0.2f);
             // Closing segment from the last point back to the first, matching the wrap in
             // GetNextPathPoint.
             Gizmos.DrawLine(pathList[pathList.Count - 1] + Vector3.up * 0.2f, pathList[0] + Vector3.up * 0.2f);
         }
 
         if (_MoveMode == MoveMode.随机巡逻 || _MoveMode == MoveMode.随机巡逻_偶尔站立)
         {
             // Random wandering uses no handles, so any left over from a patrol mode are removed.
             Gizmos.DrawWireSphere(transform.position, randomMoveRange);
             //去除之前的手柄
             if (objs != null)
             {
                 foreach (GameObject tobj in objs)
                 {
                     if (tobj != null)
                         DestroyImmediate(tobj);
                 }
                 objs.Clear();
             }
         }
 
 
         //绘制警戒范围
         Gizmos.color = Color.blue;
         // Blue alert sphere only when reactions are enabled; the green sphere follows.
         if(_StressMode != StressMode.无交互)
             Gizmos.DrawWireSphere(transform.position, alertArea);
         Gizmos.color = Color.green;
         if (CanEscape)
             Gizmos.DrawWireSphere(transform.position, backBrithRange);
         Gizmos.color = Color.red;
    }

    /// <summary>
    /// 行走中
    /// </summary>
    void UpdateMove(float delta)
    {
        moveTime += delta;

        // Fraction of the segment covered: elapsed time times speed over length. For example, a
        // 4-unit segment at speed 2 is finished after 2 seconds.
        float factor = moveTime * moveNormalSpeed / moveDist;
        if (factor >= 1.0f)
        {
            // Slerp with t = 1 returns moveEndPos, so the animal snaps exactly to the segment end
            // before the next segment starts.
            Vector3 pos = Vector3.Slerp(moveStartPos, moveEndPos, 1f);
            SetLegalPosition(pos);
            // When no segments remain, the route is finished.
            if (!MoveNextPath())
                EndMove();
        }
        else
        {
            Vector3 pos = Vector3.Lerp(moveStartPos, moveEndPos, factor);
            SetLegalPosition(pos);
        }
    }

    /// <summary>
    /// 受击移动中
    /// </summary>
    void UpdateStress(float delta)
    {
        moveTime += delta;
        // Same interpolation as UpdateMove, but at stressSpeed.
        float factor = moveTime * stressSpeed / moveDist;
        if (factor >= 1.0f)
        {
            Vector3 pos = Vector3.Slerp(moveStartPos, moveEndPos, 1f);
            SetLegalPosition(pos);

            if (!MoveNextPath())
            {
                // The reaction is over, so CheckStress runs again from the next frame.
                stressing = false;
                stressActionCount++;
                // For example, with dieActionCount 5 the fifth completed reaction ends in Death.
                if (CanDie && dieActionCount > 0 && stressActionCount >= dieActionCount)
                {
                    Death();
                }
                else if (CanEscape && backBrithRange > 0 && Vector3.Distance(firstPos, transform.position) >= backBrithRange)
                {
                    // Escape only happens when the reaction has carried the animal at least
                    // backBrithRange from firstPos.
                    StartEscape();
                }
                else
                {
                    RandomNextAction();
                }
            }
        }
        else
        {
            Vector3 pos = Vector3.Lerp(moveStartPos, moveEndPos, factor);
            SetLegalPosition(pos);
        }
    }

    void UpdateStressByTime(float delta)
    {
        // Counts down the clip length set in StartStress, then ends the reaction like UpdateStress
        // does, but without the escape check.
        stressPlayTime -= delta;
        if (stressPlayTime <= 0)
        {
            stressing = false;
            stressActionCount++;
            if (CanDie && dieActionCount > 0 && stressActionCount >= dieActionCount)
            {
                Death();
            }
            else
            {
                RandomNextAction();
            }
        }
    }

    /// <summary>
    /// 死亡中
    /// </summary>
    void UpdateDeath(float delta)
    {
        dieTime -= delta;
        // dieTime counts down from reviveTime, so the body is hidden once the elapsed time exceeds
        // the death clip length. For example, reviveTime 10 with a 2-second clip hides it when
        // dieTime drops below 8.
        if (dieTime < reviveTime - animation.GetClip(dieActionName).length)
        {
            transform.position = diePos;
        }
        if (dieTime <= 0)
        {
            // Revive only after the full reviveTime, counted from Death.
            Revive();
        }
    }

    /// <summary>
    /// 开始行走
    /// </summary>
    void StartMove()
    {
        // Chooses the next patrol point, asks for a route to it and starts walking, or stands when
        // no route is usable.
        moveStartPos = transform.position;
        if (curPathPoint == -1)//如果从未进入过状态
        {
            //判定并找到当前离自己最近的点，并将最近的点设置为目标点
            if (Vector3.Distance(transform.position, pathList[0]) < 1.0f)
            {
                // Already on the first point, so that point counts as reached and the walk heads
                // for the second.
                curPathPoint = 0;
                moveEndPos = pathList[1];
            }
            else
            {
                // Otherwise the first walk goes to pathList[0], and curPathPoint stays -1 until
                // EndMove advances it to 0.
                moveEndPos = pathList[0];
            }
        }
        else//已经进入过不包含第一次
        {
            // The point after the last one reached, wrapping to 0.
            moveEndPos = pathList[GetNextPathPoint(curPathPoint)];
        }          

        moveDist = Vector3.Distance(moveStartPos, moveEndPos);
        if (moveDist < 1.0f)
        {
            // A target under one unit away is skipped by advancing the index and using the point
            // after it. For example, with four points and curPathPoint 2, already being at point 3
            // sends the animal to point 0.
            moveEndPos = pathList[GetNextPathPoint(++curPathPoint)];
            moveDist = Vector3.Distance(moveStartPos, moveEndPos);
        }

        //该动画播放的动画更改为移动动画
        if (GetMovePath(moveStartPos, moveEndPos, out movePath) == 0)
        {
            // GetMovePath returning 0 is treated as success. A route with fewer than two points,
            // or a failed search, falls back to standing.
            if (MoveNextPath())
                ChangeState(ActionState.Move);
            else
                StartStand();
        }
        else
        {
            StartStand();
        }
        //设置目标点完成

    }

    /// <summary>
    /// Takes the next segment off movePath and resets moveTime for it. Returns false and clears the
    /// list when fewer than two points remain.
    /// </summary>
    bool MoveNextPath()
    {
        if (movePath.Count < 2)
        {
            movePath.Clear();
            return false;
        }
        moveStartPos = movePath[0];
        moveEndPos = movePath[1];
        moveDist = Vector3.Distance(moveStartPos, moveEndPos);
        // The segment's end becomes element 0, ready to be the next segment's start.
        movePath.RemoveAt(0);
        // Faces along the full 3D segment direction, so a sloped segment also tilts the model.
        transform.forward = (moveEndPos - moveStartPos).normalized;
        moveTime = 0;
        return true;
    }

    /// <summary>
    /// Wraps past the last index back to 0.
    /// </summary>
    int GetNextPathPoint(int curPoint)
    {
        curPoint++;
        if (curPoint >= pathList.Count)
        {
            curPoint = 0;
        }
        return curPoint;
    }

    void StartRandomMove()
    {
        moveStartPos = transform.position;
        // The target is uniform inside a square of half-width randomMoveRange centred on firstPos,
        // not on the current position, so wandering stays near the spawn point. Height is kept
        // from the current position.
        moveEndPos = new Vector3(Random.Range(firstPos.x - randomMoveRange, firstPos.x + randomMoveRange), transform.position.y, Random.Range(firstPos.z - randomMoveRange, firstPos.z + randomMoveRange));
        if (GetMovePath(moveStartPos, moveEndPos, out movePath) == 0)
        {
            if (MoveNextPath())
                ChangeState(ActionState.MoveRand);
            else
                StartStand();
        }
        else
        {
            StartStand();
        }
    }


    /// <summary>
    /// 逃跑
    /// </summary>
    void StartEscape()
    {
        moveStartPos = transform.position;
        // Escape always heads back to the spawn point.
        moveEndPos = firstPos;

        //该动画播放的动画更改为移动动画
        if (GetMovePath(moveStartPos, moveEndPos, out movePath) == 0)
        {
            if (MoveNextPath())
                ChangeState(ActionState.Escape);
            else
                StartStand();
        }
        else
        {
            StartStand();
        }
    }

    /// <summary>
    /// 开始休息
    /// </summary>
    void StartStand()
    {
        // Random.Range with float bounds gives a rest time between standMinTime and standMaxTime.
        restWaitTime = Random.Range(standMinTime, standMaxTime);
        ChangeState(ActionState.Stand);
    }

    /// <summary>
    /// 打坐
    /// </summary>
    void StartIdle()
    {
        ChangeState(ActionState.Idle);
    }

    /// <summary>
    /// Called when a route runs out of segments, while curState is still the finished state. For a
    /// patrol, the reached point becomes curPathPoint, so the next StartMove heads for the one
    /// after it. For an escape, the doubled clip speed and escapeSpeed set in ChangeState are
    /// undone.
    /// </summary>
    void EndMove()
    {
        //到头了，没路了。
        if (curState == ActionState.Move)
            curPathPoint = GetNextPathPoint(curPathPoint);
        if (curState == ActionState.Escape)
        {
            animation[moveActionName].speed = 1;
            moveNormalSpeed = moveSpeed;
        }
        RandomNextAction();
    }

    /// <summary>
    /// Starts a reaction when the threat is within alertArea. It is skipped when reactions are off,
    /// while escaping or dead, or when there is no stress clip name.
    /// </summary>
    void CheckStress()
    {
        if (_StressMode == StressMode.无交互)
            return;
        if (curState == ActionState.Escape || curState == ActionState.Death)
            return;
        if (string.IsNullOrEmpty(stressActionName))
            return;

        if (target != null)
        {
            // The camera's look-at entity takes priority; testHitObj is only checked when there is
            // no target.
            if(Vector3.Distance(target.Position, transform.position) <= alertArea)
            {
                StartStress();
            }
        }
        else if(testHitObj != null)
        {
            if (Vector3.Distance(testHitObj.transform.position, transform.position) <= alertArea)
            {
                StartStress();
            }
        }
    }

    /// <summary>
    /// 开始受击
    /// </summary>
    void StartStress()
    {
        // Begins a reaction. It sets stressing only when a reaction actually starts, so a fallback
        // to standing lets CheckStress retry next frame.
        if (_StressMode == StressMode.原地交互)
        {
            // The in-place reaction lasts exactly one play of the stress clip.
            stressPlayTime = animation.GetClip(stressActionName).length;
            stressing = true;
            // Faces the target entity's game object, or testHitObj when there is no target.
            transform.LookAt(target == null ? testHitObj.transform : ((GameObjectRes)target).GameObject.transform);
            ChangeState(ActionState.StressByTime);
        }
        else
        {
            if (target != null)
            {
                // Faces directly away from the threat on the ground plane, then turns by a random
                // angle within ±alertAngle.
                Vector3 dir = (transform.position - target.Position).normalized;
                transform.forward = new Vector3(dir.x, 0, dir.z);
                transform.rotation = Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y + Random.Range(-alertAngle, alertAngle), transform.eulerAngles.z);
            }
            else if (testHitObj != null)
            {
                Vector3 dir = (transform.position - testHitObj.transform.position).normalized;
                transform.forward = new Vector3(dir.x, 0, dir.z);
                float angle = Random.Range(-alertAngle, alertAngle);
                transform.rotation = Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y + angle, transform.eulerAngles.z);
            }

            moveStartPos = transform.position;
            // Flee distance is stressActionTime × stressSpeed, for example 3 × 4 = 12 units, so
            // the run lasts roughly stressActionTime seconds.
            moveEndPos = moveStartPos + transform.forward * stressActionTime * stressSpeed;
            if (GetMovePath(moveStartPos, moveEndPos, out movePath) == 0)
            {
                if (MoveNextPath())
                {
                    stressing = true;
                    ChangeState(ActionState.Stress);
                }
                else
                {
                    // With no usable route ahead, the opposite direction is tried before standing.
                    moveEndPos = moveStartPos - transform.forward * stressActionTime * stressSpeed;
                    if (GetMovePath(moveStartPos, moveEndPos, out movePath) == 0)
                    {
                        if (MoveNextPath())
                        {
                            stressing = true;
                            ChangeState(ActionState.Stress);
                        }
                        else
                        {
                            // Both directions failed; stressing stays false, so the reaction is
                            // retried next frame while the threat is in range.
                            StartStand();
                        }
                    }
                    else
                    {
                        StartStand();
                    }
                }
            }
            else
            {
                moveEndPos = moveStartPos - transform.forward * stressActionTime * stressSpeed;
                if (GetMovePath(moveStartPos, moveEndPos, out movePath) == 0)
                {
                    if (MoveNextPath())
                    {
                        stressing = true;
                        ChangeState(ActionState.Stress);
                    }
                    else
                    {
                        StartStand();
                    }
                }
                else
                {
                    StartStand();
                }
            }
        }        
    }

    /// <summary>
    /// Random point in a square of half-width alertArea around the current position, at the current
    /// height.
    /// </summary>
    Vector3 RandomHitObjPos()
    {
        return new Vector3(Random.Range(transform.position.x - alertArea, transform.position.x + alertArea),
            transform.position.y,
            Random.Range(transform.position.z - alertArea, transform.position.z + alertArea));
    }

    void RandomNextAction()
    {
        // Integer Random.Range excludes the upper bound, so every pool entry can be picked; Start
        // ensures the pool is never empty.
        int index = Random.Range(0, canRandEvent.Count);
        switch (canRandEvent[index])
        {
            case ActionState.Stand:
                StartStand();
                break;
            case ActionState.Idle:
                StartIdle();
                break;
            case ActionState.Move:
                StartMove();
                break;
            case ActionState.MoveRand:
                StartRandomMove();
                break;
            default:
                break;
        }
    }
    
    void Death()
    {
        // Death lasts reviveTime; UpdateDeath hides the body and later revives it.
        dieTime = reviveTime;
        ChangeState(ActionState.Death);
    }

    void Revive()
    {
        // Resets the count, so another dieActionCount reactions are needed before dying again.
        stressActionCount = 0;
        transform.position = firstPos;
        // With no birth clip, the animal goes straight to a random behaviour.
        if (string.IsNullOrEmpty(brithActionName))
        {
            RandomNextAction();
        }
        else
        {
            ChangeState(ActionState.Brith);
        }
    }

    /// <summary>
    /// Fills path from the scene's path search and returns its result code, which callers treat as
    /// success when 0. If the search throws, a straight two-point route from start to end is
    /// returned with 0.
    /// </summary>
    int GetMovePath(Vector3 start, Vector3 end, out List<Vector3> path)
    {
        path = new List<Vector3>();
        path.Clear();
        try
        {
            return MURoot.Scene.GetFlagPath(start, end, out path, 1);
        }
        catch
        {
            path.Add(start);
            path.Add(end);
            return 0;
        }
    }

    /// <summary>
    /// Lets the scene adjust the position through its ray-cast check, which may change the ref
    /// argument. The adjusted value is used when the check returns true; otherwise, or if the call
    /// throws, the raw interpolated position is used.
    /// </summary>
    void SetLegalPosition(Vector3 pos)
    {
        try
        {
            Vector3 realPos = new Vector3(pos.x, pos.y, pos.z); 
            if (MURoot.Scene.CheckPositonByRayCast(ref realPos, 65535))
            {
                transform.position = realPos;
            }
            else
            {
                transform.position = pos;
            }
        }
        catch
        {
            transform.position = pos;
        }
    }

    /// <summary>
    /// Re-reads the camera's look-at entity, so callers can refresh the target; on an exception
    /// target becomes null.
    /// </summary>
    public void SetTarget()
    {
      try
        {
            target = MURoot.MUCamera.LookAtTarget;
        }
        catch
        {
            target = null;
        }       
    }

    /// <summary>
    /// Handle objects are destroyed here and in OnDestroy so that none outlive the component;
    /// OnDrawGizmos recreates them when needed.
    /// </summary>
    void OnDisable()
    {
        if (objs != null)
        {
            foreach (GameObject tobj in objs)
            {
                if (tobj != null)
                    DestroyImmediate(tobj);
            }
            objs.Clear();
        }
    }
    void OnDestroy()
    {
        if (objs != null)
        {
            foreach (GameObject tobj in objs)
            {
                if (tobj != null)
                    DestroyImmediate(tobj);
            }
            objs.Clear();
        }
    }
}
