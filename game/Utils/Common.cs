/*
 * Collects separate UI and framework helpers that do not call one another.
 * TrailRendererHelpComponent clears child trails on enable; UIMoveComponent lerps a
 * RectTransform's anchored position over time and fires a callback at the end; UIRollComponent
 * scrolls queued texts across a background one after another. StateMachine<T> drives State<T>
 * objects keyed by a struct ID, switching when a state's Update returns another registered ID.
 * ModuleMgr is a singleton list of modules that the caller starts, updates each frame and
 * disposes, with additions and removals made during Update deferred until its loop finishes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using MessageCode;
using CodeRepair;
using UnityEngine.UI;
using UnityEngine.Events;
using Utils;
using ResData;
using CHSAppStore;


/// <summary>
/// 自定义类型+常用方法
/// </summary>


namespace Utils
{
    #region
    /// <summary>
    /// 导出拖尾持续光滑的组件（（修复trailremander在刚出现时出现生硬的线问题））
    /// </summary>
    class TrailRendererHelpComponent : MonoBehaviour
    {
        /// <summary>
        /// Filled on the first enable only; trail renderers added as children afterwards are not
        /// cleared unless this field is reset.
        /// </summary>
        protected TrailRenderer[] renders;

        // Use this for initialization
        void Start()
        {

        }
        //显示的时候清除拖尾，防止因拖尾没有及时刷新出现生硬的线的问题
        void OnEnable()
        {
            if (renders == null)
            {
                renders = this.GetComponentsInChildren<TrailRenderer>();
            }
            if (renders == null)
            {
                return;
            }
            for (int i = 0; i < renders.Length; i++)
            {
                //清掉拖尾记录
                renders[i].Clear();
            }
        }
    }
    #endregion
    #region  滚动条
    /// <summary>
    /// 滚动条拖动脚本
    /// </summary>
    public class UIMoveComponent : MonoBehaviour
    {
        private float fNowTime;
        /// <summary>
        /// A negative total time marks the component as idle: Update returns early, and moveEnd
        /// sets it back to -1 when a move finishes.
        /// </summary>
        private float fTotalTime = -1f;


        private Vector2 vBeginPos;
        private Vector2 vEndPos;
        /// <summary>
        /// Last position written by this component; MoveX and MoveY read the fixed axis from here,
        /// so it stays zero until Start or a move has set it.
        /// </summary>
        private Vector2 vNowPos;

        private Action onFuncMoveEnd;

        private RectTransform uiRect;
        private RectTransform UIRect
        {
            get
            {
                if (uiRect == null)
                {
                    uiRect = gameObject.GetComponent<RectTransform>();
                }
                return uiRect;
            }
        }

        // Use this for initialization
        void Start()
        {
            if (UIRect != null)
            {
                vNowPos = UIRect.anchoredPosition;
            }
        }

        // Update is called once per frame
        void Update()
        {

            if (fTotalTime < 0)
            {
                return;
            }
            if (UIRect == null)
            {
                return;
            }

            float dt = Time.deltaTime;

            fNowTime += dt;

            // Fraction of the move elapsed: with fTotalTime 0.5 and 0.25 seconds accumulated, rate
            // is 0.5 and the position is halfway. A zero total time gives infinity or NaN, both of
            // which fail the test below and end the move.
            float rate = fNowTime / fTotalTime;
            if (rate < 1.0f)
            {
                vNowPos = Vector2.Lerp(vBeginPos, vEndPos, rate);
                UIRect.anchoredPosition = vNowPos;
            }
            else
            {
                moveEnd();
            }
        }

        /// <summary>
        /// Snaps to the exact end because the lerp branch never runs at rate 1, then fires the
        /// callback once and returns to idle.
        /// </summary>
        void moveEnd()
        {
            if (UIRect != null)
            {
                UIRect.anchoredPosition = vEndPos;
            }

            if (onFuncMoveEnd != null)
            {
                onFuncMoveEnd.SafeInvoke();
                onFuncMoveEnd = null;
            }
            fTotalTime = -1f;
            fNowTime = -1f;
        }

        public void MoveX(float fBegin, float fEnd, float fTotalTime, Action onMoveEnd)
        {
            MoveXY(new Vector2(fBegin, vNowPos.y), new Vector2(fEnd, vNowPos.y), fTotalTime, onMoveEnd);
        }

        public void MoveY(float fBegin, float fEnd, float fTotalTime, Action onMoveEnd)
        {
            MoveXY(new Vector2(vNowPos.x, fBegin), new Vector2(vNowPos.x, fEnd), fTotalTime, onMoveEnd);
        }

        public void MoveXY(Vector2 vBegin, Vector2 vEnd, float fTotalTime, Action onMoveEnd)
        {

            fNowTime = 0;
            vBeginPos = vBegin;
            vEndPos = vEnd;
            onFuncMoveEnd = onMoveEnd;
            this.fTotalTime = fTotalTime;
            // A negative duration finishes at once, placing the target and invoking the callback
            // before this method returns.
            if (this.fTotalTime < 0)
            {
                moveEnd();
            }
        }
    }
    #endregion

    #region UI Roll
    /// <summary>
    /// 滚动广播脚本
    /// </summary>
    public class UIRollComponent : MonoBehaviour
    {
        private bool bPlaying = false;
        private float fNowTime;
        /// <summary>
        /// Remaining delay before the current text starts moving; counted down in Update.
        /// </summary>
        private float fNowIntervalTime;

        private Queue<SRollData> rollList = new Queue<SRollData>();

        private Vector2 vNowPos;
        private SRollData nowData;

        private float fBeginPos;
        private float fEndPos;

        public RectTransform BackUI;
        public Text Label;
        public RectTransform RollUI;

        // Use this for initialization
        void Start()
        {
            if (RollUI != null)
            {
                vNowPos = RollUI.anchoredPosition;
            }
        }

        // Update is called once per frame
        void Update()
        {
            if (!bPlaying)
            {
                return;
            }
            float dt = Time.deltaTime;
            if (fNowIntervalTime > 0)
            {
                fNowIntervalTime -= dt;
                if (fNowIntervalTime > 0)
                {
                    return;
                }
                else
                {
                    // Carries the overshoot into the motion: with 0.05 s of delay left and a 0.1 s
                    // frame the counter reaches -0.05, so 0.05 s of movement is applied this
                    // frame.
                    dt = Mathf.Abs(fNowIntervalTime);
                    fNowIntervalTime = 0;
                }
            }

            fNowTime += dt;

            // nowData holds a positive total time here, because AddRoll only lets positive
            // durations start playback or enter the queue.
            float rate = fNowTime / nowData.fTotalTime;
            if (rate < 1.0f)
            {
                vNowPos.x = Mathf.Lerp(fBeginPos, fEndPos, rate);
                RollUI.anchoredPosition = vNowPos;
            }
            else
            {

                rollEnd();
            }

        }
        /// <summary>
        /// Advances to the next queued text, resetting time and delay; with nothing queued it stops
        /// playback and hides the background.
        /// </summary>
        void playNext()
        {
            if (rollList.Count > 0)
            {
                bPlaying = true;
                fNowTime = 0;
                nowData = rollList.Dequeue();

                if (Label != null)
                {
                    Label.text = nowData.strText;
                }
                fNowIntervalTime = nowData.fIntervalTime;
                calcPos();

            }
            else
            {
                fNowTime = 0;
                bPlaying = false;
                if (BackUI != null)
                {
                    BackUI.gameObject.SetActive(false);
                }
            }
        }
        void rollEnd()
        {
            if (RollUI != null)
            {
                vNowPos.x = fEndPos;
                RollUI.anchoredPosition = vNowPos;
            }
            playNext();
        }

        void calcPos()
        {
            // Axis 0 is horizontal. With a background 400 wide and text preferring 200, the text
            // starts at x = 300 and ends at x = -300, symmetric about zero. Both BackUI and RollUI
            // must be assigned, since neither is null-checked here.
            var preferWidth = LayoutUtility.GetPreferredSize(RollUI, 0);
            fBeginPos = (BackUI.rect.width + preferWidth) * 0.5f;
            vNowPos.x = fBeginPos;
            RollUI.anchoredPosition = vNowPos;
            fEndPos = -fBeginPos;
        }

        /// <summary>
        /// Shows the background when idle, then either starts the text immediately, queues it
        /// behind what is playing, or, for a non-positive duration, shows it and ends it at once,
        /// which moves on to the next queued text.
        /// </summary>
        public void AddRoll(string strText, float fTotalTime, float fIntervalTime)
        {
            if (BackUI != null && !bPlaying)
            {
                BackUI.gameObject.SetActive(true);
            }
            if (fTotalTime > 0)
            {
                SRollData data;
                data.fIntervalTime = fIntervalTime;
                data.fTotalTime = fTotalTime;
                data.strText = strText;

                // A new text never interrupts the current one; it waits in the queue until
                // playNext reaches it.
                if (bPlaying || rollList.Count > 0)
                {
                    rollList.Enqueue(data);
                }
                else
                {
                    nowData = data;
                    if (Label != null)
                    {
                        Label.text = nowData.strText;
                    }
                    calcPos();
                    bPlaying = true;
                }

            }
            else
            {
                nowData.fIntervalTime = 0;
                nowData.fTotalTime = fTotalTime;
                nowData.strText = strText;
                if (Label != null)
                {
                    Label.text = nowData.strText;
                }
                calcPos();
                rollEnd();
            }
        }
    }

    #endregion
    #region 层级状态机
    /// <summary>
    /// 小状态
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class State<T> where T : struct
    {
        private T _stateID;

        /// <summary>
        /// Returns the ID of the state to run next; returning this state's own ID keeps it current.
        /// </summary>
        public abstract T Update();

        /// <summary>
        /// 拥有这个状态的大状态机
        /// </summary>
        public StateMachine<T> StateMachine { get; set; }

        public T StateID { get { return _stateID; } }

        public State(T stateID)
        {
            _stateID = stateID;
        }
        public virtual int UpdateInterval
        {
            get
            {
                return -1;
            }
        }
        public virtual void OnEnterState(T fromState) { }
        public virtual void OnLeaveState(T newState) { }
    }

    /// <summary>
    /// 大状态机
    /// </summary>
    public class StateMachine<T> where T : struct
    {
        private State<T> _curState;

        private Dictionary<T, State<T>> states = new Dictionary<T, State<T>>();

        /// <summary>
        /// Requires a current state; until a state is registered as initial, _curState is null and
        /// this getter throws.
        /// </summary>
        public T StateID { get { return _curState.StateID; } }
        public State<T> State { get { return _curState; } }

        /// <summary>
        /// A second state with an already registered ID is ignored and not attached to this
        /// machine. Each registration with initial set replaces the current state, so the last one
        /// wins.
        /// </summary>
        public void RegisterState(State<T> state, bool initial = false)
        {
            var id = state.StateID;
            if (states.ContainsKey(id)) return;

            states[id] = state;
            state.StateMachine = this;
            if (initial) _curState = state;
        }

        public virtual void Update()
        {
            if (_curState == null) return;

            var nextID = _curState.Update();

            // Equals on the struct ID compares by value, so enum IDs switch only when the returned
            // value differs.
            if (!(_curState.StateID.Equals(nextID)))
            {
                ChangeState(nextID);
            }
        }

        private void ChangeState(T newID)
        {
            // An ID with no registered state is ignored and the machine stays where it is. Leave
            // runs before enter, and _curState changes only afterwards, so during OnEnterState the
            // machine still reports the old state.
            State<T> newState;
            if (states.TryGetValue(newID, out newState))
            {
                _curState.OnLeaveState(newID);
                newState.OnEnterState(_curState.StateID);
                _curState = newState;
            }
        }
    }


    #endregion
    #region 模块管理器
    /// <summary>
    /// 世界模块管理
    /// </summary>
    public class ModuleMgr
    {
        /// <summary>
        /// Created once by the static constructor; the private constructor prevents other
        /// instances.
        /// </summary>
        public static ModuleMgr Instance { get; private set; }

        static ModuleMgr()
        {
            Instance = new ModuleMgr();
        }

        List<IModule> allModules = new List<IModule>();

        /// <summary>
        /// True only while Update iterates allModules; Add and Remove then go to the wait lists,
        /// because changing a List during foreach throws InvalidOperationException.
        /// </summary>
        bool _isUpdating;
        List<IModule> waitForAddList = new List<IModule>();
        List<IModule> waitForRemoveList = new List<IModule>();

        private ModuleMgr() { }

        /// <summary>
        /// No duplicate check: a module added twice is updated twice per frame.
        /// </summary>
        public void AddModule(IModule module)
        {
            if (_isUpdating)
            {
                waitForAddList.Add(module);
            }
            else
            {
                allModules.Add(module);
            }
        }
        public void RemoveModule(IModule module)
        {
            if (_isUpdating)
            {
                waitForRemoveList.Add(module);
            }
            else
            {
                if (allModules.Contains(module))
                {
                    allModules.Remove(module);
                    module.Dispose();
                }
            }
        }

        public void Start()
        {
            foreach (var module in allModules)
            {
                module.Start();
            }
        }

        public void Update()
        {
            _isUpdating = true;
            foreach (var module in allModules)
            {
                if (module.Enable)
                    module.Update();
            }
            _isUpdating = false;

            if (waitForAddList.Count > 0)
            {
                // Additions are applied before removals, so a module both added and removed during
                // the same Update is added, then removed and disposed.
                allModules.AddRange(waitForAddList);
                waitForAddList.Clear();
            }
            if (waitForRemoveList.Count > 0)
            {
                foreach (var module in waitForRemoveList)
                {
                    if (allModules.Remove(module))
                    {
                        module.Dispose();
                    }
                }
                waitForRemoveList.Clear();
            }
        }

        public void Dispose()
        {
            foreach (var module in allModules)
            {
                module.Dispose();
            }
            allModules.Clear();
        }

        public void OnGameStateChanged()
        {
            foreach (var iModule in allModules)
            {
                // Only modules of type PelvaVio.PrilaTia are notified; others are skipped.
                var module = iModule as PelvaVio.PrilaTia;
                if (module != null)
                {
                    module.NotifyStateChange();
                }
            }
        }
    }
    #endregion

}
