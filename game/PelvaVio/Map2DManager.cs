/*
 * Runs a 2D world map as a singleton that is created on first use. The first access to Inst finds
 * the scene's root objects and camera. Map data is loaded as JSON and cached by name. An outside
 * caller must call Update each frame; it advances the hero walk, the camera that follows the hero,
 * timed camera slides and a queue of button-open camera tours, all kept as countdown fields in
 * this class. Touch events make the hero walk or pan the camera, and the bOperateState and
 * bInUIBtnOpen flags can block them. Textures for map pieces are requested once per name and
 * cached until Dispose.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using HedgehogTeam.EasyTouch;
using MUEngine;
using MUEngine.Implement;
using PelvaVio;

namespace PelvaVio
{
    public class Map2DManager
    {
        /// <summary>
        /// updateMove uses this fixed rate for the hero's step each frame, and the following
        /// camera's top speed is scaled from it.
        /// </summary>
        static private float S_HeroMoveSpeed = 3;                               //英雄移动速度(world/s)
        /// <summary>
        /// Used when the camera pans to each queued button during a button-open tour.
        /// </summary>
        static private float S_CameraMoveSpeed = 3;                             //相机移动速度(world/s)
        /// <summary>
        /// HeroBeginMove first slides the camera when it is farther than this from the hero, and
        /// updateMove scales the following camera's speed by the squared offset measured against
        /// this value.
        /// </summary>
        static private float S_CameraToHeroDis = 1;                             //相机与英雄的最大距离

        /// <summary>
        /// When false, taps and map-button clicks show a message instead of moving the hero.
        /// </summary>
        private bool bOperateState = true;//操作状态
        /// <summary>
        /// Screen position from the previous touch-down event, used to work out the per-event drag
        /// delta.
        /// </summary>
        private Vector3 vOldTouchPos;
        /// <summary>
        /// Screen position where the current press began; panning starts only after the finger
        /// leaves it by more than 100 pixels.
        /// </summary>
        private Vector3 vOldTouchBeginPos;
        private bool bTouchDown = false;
        private bool bShow = false;//是否显示
        /// <summary>
        /// The last orthographic size that Update saw; a change triggers onCameraSizeChange.
        /// </summary>
        private float fOrthographicSize = 3;

        //英雄状态
        private LuaMUActorEntity hero;                                          //英雄实体
        /// <summary>
        /// Animator parameter set to 1 while walking and to 0 when the walk stops.
        /// </summary>
        private int heroMoveAnimHash;                                           //动画的Hash值
        private int heroMoveSpeedHash;
        private Vector3 vHeroMoveDir = new Vector3();                           //英雄移动的方向
        /// <summary>
        /// Distance still left to walk; a value above zero means a walk is active.
        /// </summary>
        private float fHeroMoveDis = 0;                                         //英雄移动的距离
        private Vector3 vCameraHeroMoveDir = new Vector3();                     //镜头移动的方向
        /// <summary>
        /// Distance still left for the camera's follow move toward the hero's target; a value above
        /// zero means the follow is active.
        /// </summary>
        private float fCameraHeroMoveDis = 0;                                   //镜头移动的距离
        /// <summary>
        /// onMoveEndDoSwithScene reads this as a boxed int scene id.
        /// </summary>
        private object HeroMoveEndParam = null;                                 //英雄移动结束的附加参数
        private System.Action onHeroMoveEndAction = null;                       //英雄移动结束Action

        //镜头状态
        private Vector3 vCameraMoveBeginPos = new Vector3();                    //镜头移动起始位置
        /// <summary>
        /// Start and end points of a timed slide, which updateMove interpolates between.
        /// </summary>
        private Vector3 vCameraMoveEndPos = new Vector3();                      //镜头移动结束位置
        /// <summary>
        /// A value above zero means a timed slide is running; it is reset to 0 on arrival.
        /// </summary>
        private float fCameraMoveTotalTime = 0;                                 //镜头移动需要的时间
        private float fCameraMoveNowTime = 0;                                   //镜头移动耗费了的时间
        private object CameraMoveEndParam = null;                               //镜头移动结束的附加参数
        /// <summary>
        /// Called once a timed slide reaches its end; CameraMoveEndParam carries its data.
        /// </summary>
        private System.Action onCameraMoveEndAction = null;                     //镜头移动结束Action

        //播放按钮开启特效
        struct SUIBtnEffect
        {
            /// <summary>
            /// One queued request to reveal a map button with an image and an optional effect.
            /// </summary>
            public int nIndex;
            public string strImage;
            public string strEffect;
        }
        /// <summary>
        /// True while a button-open tour runs; taps, drags and button clicks are ignored during it.
        /// </summary>
        private bool bInUIBtnOpen = false;
        private Queue<SUIBtnEffect> playUIBtnOpenList = new Queue<SUIBtnEffect>();
        /// <summary>
        /// Countdown to the next queued reveal, set to the camera travel time plus a 0.5 s hold.
        /// </summary>
        private float fNowUIBtnOpenTime = 0;
        /// <summary>
        /// A single deferred action run once when the tour ends; MoveToUIButton stores the hero
        /// walk here.
        /// </summary>
        private System.Action onPlayUIBtnOpenEndAction = null;

        private bool bHasTeam = false;
        private bool bTeamFollowing = false;

        //other
        private float fTouchDownBeginTime = 0;
        /// <summary>
        /// Set when a press begins on a map button, so touches over UI elements can still pan the
        /// camera.
        /// </summary>
        private bool bUIButtonDown = false;

        private static Map2DManager _inst;
        private GameObject goMap2DRoot;                                         //2d地图 root
        private GameObject goMapParent;                                         //地图Map的Parent
        private GameObject goMapObjectParent;                                   //地图Object的Parent
        private GameObject goMapUIParent;                                       //地图UI的Parent
        private RectTransform goMapUICanvasRect;                                //地图UI的Rect
        private System.Action onMapLoadedAction = null;
        /// <summary>
        /// A null value marks a map whose load request is still pending.
        /// </summary>
        private Dictionary<string, Map2DData> mapDataDic = new Dictionary<string, Map2DData>();
        private string strNowMapResName;                                        //当前地图资源名称
        private Map2D nowMap = null;                                            //当前地图
        /// <summary>
        /// Pool of map pieces; ReallocPieces grows it but never shrinks it.
        /// </summary>
        private List<Map2DPiece> listPieces = new List<Map2DPiece>();           //地图碎片

        /// <summary>
        /// The last position given to NowMap.SetPos, reused when the camera size changes.
        /// </summary>
        private Vector3 vNowCameraPos = new Vector3();                          //当前镜头位置
        private bool bShowAllPiece = false;                                     //显示所有地图碎片
        private bool bShowAllUIButton = true;                                   //显示所有地图UI按钮

        private Camera mainCamera2D;

        public System.Action<GameObject, int> OnUIBtnClick;
        public System.Action<GameObject, int> OnUIBtnDown;
        public System.Action<GameObject, int> OnUIBtnAdventureClick;

        public bool IsShow { get { return bShow; } }

        #region Function
        /// <summary>
        /// Every handler is removed first, so calling this with true twice does not subscribe
        /// twice, and false only unsubscribes. Taps and double taps both walk the hero, and normal
        /// and UI touch-ups both end a drag.
        /// </summary>
        public void SetEvent(bool bAdd)
        {
            Utils.InputManager.Inst.OnSimpleTap -= onClick;
            Utils.InputManager.Inst.OnDoubleTap -= onClick;
            Utils.InputManager.Inst.OnTouchDown -= onTouchDown;
            Utils.InputManager.Inst.OnUIElementTouchDown -= onUITouchDown;
            Utils.InputManager.Inst.OnTouchUp -= onTouchUp;
            Utils.InputManager.Inst.OnUIElementTouchUp -= onTouchUp;
            if (bAdd)
            {
                Utils.InputManager.Inst.OnSimpleTap += onClick;
                Utils.InputManager.Inst.OnDoubleTap += onClick;
                Utils.InputManager.Inst.OnTouchDown += onTouchDown;
                Utils.InputManager.Inst.OnUIElementTouchDown += onUITouchDown;
                Utils.InputManager.Inst.OnTouchUp += onTouchUp;
                Utils.InputManager.Inst.OnUIElementTouchUp += onTouchUp;
            }
        }

        /// <summary>
        /// Hiding the map also cuts any walk or camera move short so that nothing continues while
        /// it is hidden.
        /// </summary>
        public void SetShow(bool bShow)
        {
            this.bShow = bShow;
            this.SetEvent(bShow);
            if (goMap2DRoot != null)
            {
                goMap2DRoot.SetActive(bShow);
            }
            //强制停止英雄的移动
            if(!bShow)
            {
                ForceStopHeroMove();
                ForceStopCameraMove();
            }
        }

        public void SetOperateSate(bool operateState)
        {
            this.bOperateState = operateState;
        }

        /// <summary>
        /// goMapObjectParent must already be set by InitParents or SetParents. The load hook lets a
        /// hero that finishes loading mid-walk pick up the move animation.
        /// </summary>
        public void CreateHero(LuaMUActorEntity actor, Vector3 vPos, float fAngle)
        {
            this.hero = actor;
            this.hero.OnLoadResource = this.onLoadHeroRes;
            this.hero.Parent = goMapObjectParent.transform;
            this.hero.Position = vPos;
            this.hero.Rotate(Vector3.up, fAngle);
            heroMoveAnimHash = hero.GetTriggerHash("movestate");
            heroMoveSpeedHash = hero.GetTriggerHash("movespeed");
        }

        public void RemoveHero()
        {
            ForceStopHeroMove();
            this.hero = null;
        }

        public void SetHeroPos(Vector3 vPos)
        {
            // z is forced to 0 so the hero stays on the map plane whatever point it is given.
            vPos.z = 0;
            if (hero != null)
            {
                hero.Position = vPos;
            }
        }

        /// <summary>
        /// hero is read before any null check, so a hero must exist. When no follow move is active
        /// and the camera is farther than S_CameraToHeroDis from the hero, the camera first slides
        /// for 0.2 s to a point S_CameraToHeroDis short of the hero, and the walk starts from the
        /// slide's callback. Example: camera at (0,0) and hero at (3,0) give vhc (3,0) and fdis 2,
        /// so the camera ends at (2,0), one unit from the hero.
        /// </summary>
        public void HeroBeginMove(Vector3 vEndPos, float fMoveSpeed, System.Action onMoveEnd = null, object moveEndParam = null)
        {
            Vector3 vCameraOldPos = Inst.MainCamera2D.transform.localPosition;
            Vector3 vHeroOldPos = hero.Position;
            Vector3 vhc = vHeroOldPos - vCameraOldPos;
            if (fCameraHeroMoveDis <= 0 && vhc.sqrMagnitude > S_CameraToHeroDis * S_CameraToHeroDis)
            {
                //先把镜头移动过去
                float fdis = vhc.magnitude - S_CameraToHeroDis;
                Vector3 vCameraMoveEndPos = vCameraOldPos + vhc.normalized * fdis;
                CameraBeginMoveByTime(vCameraMoveEndPos, 0.2f, () =>
                {
                    this.doHeroBeginMove(vEndPos, fMoveSpeed, onMoveEnd, moveEndParam);
                });
            }
            else
            {
                this.doHeroBeginMove(vEndPos, fMoveSpeed, onMoveEnd, moveEndParam);
            }
        }
        /// <summary>
        /// The previous end action is cleared first. A target equal to the hero's position leaves
        /// the walk state unset, so no callback fires.
        /// </summary>
        private void doHeroBeginMove(Vector3 vEndPos, float fMoveSpeed, System.Action onMoveEnd = null, object moveEndParam = null)
        {
            if (hero == null) return;
            this.onHeroMoveEndAction = null;
            //设置英雄移动状态
            Vector3 vHeroMoveDir2 = vEndPos - hero.Position;
            vHeroMoveDir2.Normalize();
            float fDis2 = Vector3.Distance(hero.Position, vEndPos);
            if (fDis2 > 0)
            {
                this.vHeroMoveDir = vHeroMoveDir2;
                this.fHeroMoveDis = fDis2;
                this.HeroMoveEndParam = moveEndParam;
                this.onHeroMoveEndAction = onMoveEnd;
                hero.SetAnimatorInt(this.heroMoveAnimHash, 1);
                //设置朝向
                float angle = Vector3.Angle(Vector3.up, vHeroMoveDir2);
                angle = Vector3.Cross(Vector3.up, vHeroMoveDir2).z > 0 ? 360 - angle : angle;
                hero.Rotation = Quaternion.AngleAxis(angle, Vector3.up);
            }
            //设置相机移动状态
            Vector3 vCameraOldPos = Inst.MainCamera2D.transform.localPosition;
            Vector3 vCameraMoveDir2 = vEndPos - vCameraOldPos;
            vCameraMoveDir2.Normalize();
            float fCameraMoveDis2 = Vector3.Distance(vCameraOldPos, vEndPos);
            if (fCameraMoveDis2 > 0)
            {
                this.vCameraHeroMoveDir = vCameraMoveDir2;
                this.fCameraHeroMoveDis = fCameraMoveDis2;
            }
        }

        //镜头移动到目标地点
        public void CameraBeginMoveByTime(Vector3 vEndPos, float fMoveTime, System.Action onMoveEnd = null, object moveEndParam = null)
        {
            //设置相机移动状态
            Vector3 vCameraOldPos = Inst.MainCamera2D.transform.localPosition;

            // With zero distance or a time of zero or less, the earlier slide state stays as it
            // was and onMoveEnd is never called.
            float fCameraMoveDis2 = Vector3.Distance(vCameraOldPos, vEndPos);
            if (fCameraMoveDis2 > 0 && fMoveTime > 0)
            {
                this.vCameraMoveBeginPos = vCameraOldPos;
                this.vCameraMoveEndPos = vEndPos;
                this.fCameraMoveTotalTime = fMoveTime;
                this.fCameraMoveNowTime = 0;

                this.CameraMoveEndParam = moveEndParam;
                this.onCameraMoveEndAction = onMoveEnd;
            }
        }

        public void CameraBeginMove(Vector3 vEndPos, float fSpeed, System.Action onMoveEnd = null, object moveEndParam = null)
        {
            //设置相机移动状态
            Vector3 vCameraOldPos = Inst.MainCamera2D.transform.localPosition;

            float fCameraMoveDis2 = Vector3.Distance(vCameraOldPos, vEndPos);
            // The speed is turned into a duration. Example: a distance of 6 at speed 3 gives a 2 s
            // slide.
            float fMoveTime = fCameraMoveDis2 / fSpeed;

            CameraBeginMoveByTime(vEndPos, fMoveTime, onMoveEnd, moveEndParam);
        }

        /// <summary>
        /// The end callback is cleared before onHeroStopMove runs, so a forced stop only resets the
        /// animation and never fires it.
        /// </summary>
        public void ForceStopHeroMove()
        {
            this.fHeroMoveDis = 0;
            this.fCameraHeroMoveDis = 0;
            this.HeroMoveEndParam = null;
            this.onHeroMoveEndAction = null;
            //处理动画
            onHeroStopMove();
        }

        /// <summary>
        /// This also drops the tour flag and countdown, so input is accepted again and
        /// updateUIBtnOpen stops advancing the queue. onPlayUIBtnOpenEndAction is not run.
        /// </summary>
        public void ForceStopCameraMove()
        {
            this.fCameraHeroMoveDis = 0;
            this.fCameraMoveTotalTime = 0;
            this.fCameraMoveNowTime = 0;

            this.CameraMoveEndParam = null;
            this.onCameraMoveEndAction = null;

            this.bInUIBtnOpen = false;
            this.fNowUIBtnOpenTime = 0;
        }

        /// <summary>
        /// Called on natural arrival from updateMove and on forced stops. The callback is invoked
        /// but not cleared here.
        /// </summary>
        private void onHeroStopMove()
        {
            //播放待机动画
            if (hero != null)
            {
                hero.SetAnimatorInt(this.heroMoveAnimHash, 0);
            }
            //停止回调
            if (onHeroMoveEndAction != null)
            {
                onHeroMoveEndAction();
            }
        }

        /// <summary>
        /// The tap's screen point is turned into a world point at z 0 and the hero walks there.
        /// While operation is blocked, one of two message ids is shown, chosen by whether the
        /// team-following state is set.
        /// </summary>
        private void onClick(Gesture gesture)
        {
            if (bInUIBtnOpen)
            {
                return;
            }

            if (!bOperateState)
            {
                if (bHasTeam && bTeamFollowing)
                {
                    LuaMap2DInterface.DoShowMessage(1030065);
                }
                else
                {
                    LuaMap2DInterface.DoShowMessage(1901022);
                }
                return;
            }
            Vector3 vendPos = Inst.MainCamera2D.ScreenToWorldPoint(new Vector3(gesture.position.x, gesture.position.y, 0));
            this.HeroBeginMove(vendPos, S_HeroMoveSpeed);
        }

        /// <summary>
        /// Touches over UI elements pan the camera only when the press started on a map button.
        /// </summary>
        private void onUITouchDown(Gesture gesture)
        {
            if (bUIButtonDown)
            {
                onTouchDown(gesture);
            }
        }

        /// <summary>
        /// Raised repeatedly while a finger is held. The first event records the start point. Once
        /// the finger is more than 100 pixels (squared 10000) from that start, each event moves the
        /// camera opposite to the finger's delta, scaled by 1/100. Example: a 50-pixel move to the
        /// right shifts the camera by -0.5 in x. Panning cancels slides, the follow and the tour
        /// flag.
        /// </summary>
        private void onTouchDown(Gesture gesture)
        {
            if (bInUIBtnOpen)
            {
                return;
            }
            if (fTouchDownBeginTime < 1)
            {
                fTouchDownBeginTime += Time.deltaTime;
            }
            Vector3 vtouch = new Vector3(gesture.position.x, gesture.position.y, 0);
            if (bTouchDown)
            {
                if (Vector3.SqrMagnitude(vtouch - vOldTouchBeginPos) > 10000)
                {
                    Vector3 vMove = (vOldTouchPos - vtouch) / 100;
                    this.ForceStopCameraMove();
                    this.SetCameraPos(Inst.MainCamera2D.transform.localPosition + vMove);
                }
            }
            else
            {
                vOldTouchBeginPos = vtouch;
            }
            vOldTouchPos = vtouch;
            bTouchDown = true;
        }

        /// <summary>
        /// Resets the press state so the next touch-down records a new start point.
        /// </summary>
        private void onTouchUp(Gesture gesture)
        {
            bUIButtonDown = false;
            fTouchDownBeginTime = 0;
            bTouchDown = false;
            vOldTouchBeginPos = new Vector3(gesture.position.x, gesture.position.y, 0);
        }

        private void updateGame(float fDeltaTime)
        {
            // Movement runs before the tour countdown, so a reveal started this frame begins its
            // camera move on the next frame.
            this.updateMove(fDeltaTime);
            this.updateUIBtnOpen(fDeltaTime);
        }

        /// <summary>
        /// Three independent motions run here: the hero walk, the camera follow and the timed
        /// slide. The follow step reads hero.Position, so a hero must exist while
        /// fCameraHeroMoveDis is above zero.
        /// </summary>
        private void updateMove(float fDeltaTime)
        {
            if (fHeroMoveDis > 0)
            {
                //移动距离
                float fMoveDis = fDeltaTime * S_HeroMoveSpeed;
                if (fMoveDis > fHeroMoveDis)
                {
                    fMoveDis = fHeroMoveDis;
                    fHeroMoveDis = 0;
                }
                else
                {
                    fHeroMoveDis -= fMoveDis;
                }
                Vector3 vAddPos = fMoveDis * vHeroMoveDir;
                this.SetHeroPos(hero.Position + vAddPos);
                if (fHeroMoveDis <= 0)
                {
                    onHeroStopMove();
                }
            }

            //镜头相对英雄的偏移距离最大不能超过halfWidth
            if (fCameraHeroMoveDis > 0)
            {
                Vector3 vOffest = Inst.MainCamera2D.transform.localPosition - hero.Position;
                float fOffestSqrMagnitude = vOffest.sqrMagnitude;
                // The follow speed grows with the square of the camera-hero offset, capped at the
                // hero's speed. Example: an offset of 0.5 against a limit of 1 gives 0.25 × 3 =
                // 0.75 units/s, so the camera lags and then catches up.
                float fMultiple = fOffestSqrMagnitude / (S_CameraToHeroDis * S_CameraToHeroDis);
                if (fMultiple > 1)
                {
                    fMultiple = 1;
                }
                float fCameraSpeed = fMultiple * S_HeroMoveSpeed;

                //镜头移动距离
                float fMoveDis = fDeltaTime * fCameraSpeed;
                if (fMoveDis > fCameraHeroMoveDis)
                {
                    fMoveDis = fCameraHeroMoveDis;
                    fCameraHeroMoveDis = 0;
                }
                else
                {
                    fCameraHeroMoveDis -= fMoveDis;
                }

                Vector3 vAddPos = fMoveDis * vCameraHeroMoveDir;
                this.SetCameraPos(Inst.MainCamera2D.transform.localPosition + vAddPos);
            }

            if (fCameraMoveTotalTime > 0)
            {
                // The elapsed fraction drives a linear slide. Example: a 0.2 s slide with dt 0.05
                // lands at 25%, 50%, 75% and 100%.
                fCameraMoveNowTime += fDeltaTime;
                float fMultiple = fCameraMoveNowTime / fCameraMoveTotalTime;
                // The slide state is reset before the callback runs, so a callback that starts a
                // new slide is not cancelled in this frame.
                if (fMultiple >= 1)
                {
                    fMultiple = 1;
                    fCameraMoveTotalTime = 0;
                    fCameraMoveNowTime = 0;
                }
                Vector3 vCameraMoveNowPos = Vector3.Lerp(vCameraMoveBeginPos, vCameraMoveEndPos, fMultiple);
                this.SetCameraPos(vCameraMoveNowPos);
                if (fMultiple >= 1 && onCameraMoveEndAction != null)
                {
                    onCameraMoveEndAction();
                }
            }
        }

        private void updateUIBtnOpen(float fDeltaTime)
        {
            // When the countdown reaches zero, the next queued reveal runs.
            if (fNowUIBtnOpenTime > 0)
            {
                fNowUIBtnOpenTime -= fDeltaTime;
                if (fNowUIBtnOpenTime <= 0)
                {
                    this.playNextUIBtnOpenEffect();
                }
            }
        }

        /// <summary>
        /// Snaps to the button's bottom center, or to the origin when the map has no button with
        /// that data.
        /// </summary>
        public void SetMp2DPos(int nIndex)
        {
            if (this.NowMap != null)
            {
                Map2DUIButton btn = this.NowMap.GetUIButtonByData(nIndex);
                Vector3 vPos = Vector3.zero;
                if (btn != null)
                {
                    vPos = btn.vBottomCenterPos;
                }
                SetMap2dPos(vPos);
            }
        }

        /// <summary>
        /// The hero and camera are placed on the same point, and the hero is turned 180 degrees
        /// about y.
        /// </summary>
        public void SetMap2dPos(Vector3 vPos)
        {
            this.SetHeroPos(vPos);
            if (this.hero != null)
            {
                this.hero.Rotation = Quaternion.AngleAxis(180, Vector3.up);
            }
            this.SetCameraPos(vPos);
        }

        /// <summary>
        /// Presses held longer than 0.5 s count as drags and are ignored. The target takes the
        /// button's world x and the y of its bottom-left world corner, so the hero walks to the
        /// bottom edge. nData becomes the end parameter, so arrival can switch scenes.
        /// </summary>
        private void onClickUIButton(GameObject obj, int nData)
        {
            if (bInUIBtnOpen)
            {
                return;
            }

            if (fTouchDownBeginTime > 0.5f)
            {
                return;
            }

            if (!bOperateState)
            {
                if (bHasTeam && bTeamFollowing)
                {
                    LuaMap2DInterface.DoShowMessage(1030065);
                }
                else
                {
                    LuaMap2DInterface.DoShowMessage(1901022);
                }
                return;
            }
            // get the corners
            Vector3[] corners = new Vector3[4];
            RectTransform rt = obj.GetComponent<RectTransform>();
            rt.GetWorldCorners(corners);
            Vector3 vEndPos = obj.transform.position;
            vEndPos.y = corners[0].y;
            this.HeroBeginMove(vEndPos, S_HeroMoveSpeed, this.onMoveEndDoSwithScene, nData);
        }

        /// <summary>
        /// Marks that the press began on a map button, which onUITouchDown checks.
        /// </summary>
        private void onUIButtonDown(GameObject obj, int nData)
        {
            bUIButtonDown = true;
        }

        private void onClickUIButtonAdventure(GameObject obj, int nData)
        {
            LuaMap2DInterface.OnClickMap2DBtnAdventureFunc(nData);
        }

        /// <summary>
        /// During a tour the walk is deferred until the tour ends. Only the latest deferred request
        /// is kept, because the field is overwritten.
        /// </summary>
        public void MoveToUIButton(int nIndex)
        {
            if (this.NowMap == null)
            {
                return;
            }
            Map2DUIButton btn = this.NowMap.GetUIButtonByData(nIndex);
            if (btn == null)
            {
                return;
            }
            Vector3 vEndPos = btn.vBottomCenterPos;
            if (bInUIBtnOpen)
            {
                this.onPlayUIBtnOpenEndAction = () =>
                {
                    HeroBeginMove(vEndPos, S_HeroMoveSpeed, this.onMoveEndDoSwithScene, nIndex); ;
                };
            }
            else
            {
                this.HeroBeginMove(vEndPos, S_HeroMoveSpeed, this.onMoveEndDoSwithScene, nIndex);
            }
        }

        /// <summary>
        /// HeroMoveEndParam must be a boxed int. Ids of zero or below are ignored, and the
        /// parameter is cleared after a switch so the switch is not repeated.
        /// </summary>
        private void onMoveEndDoSwithScene()
        {
            int nSceneId = (int)HeroMoveEndParam;
            if (nSceneId > 0)
            {
                LuaMap2DInterface.DoSwitchScene(nSceneId);
                HeroMoveEndParam = null;
            }
        }

        /// <summary>
        /// Does nothing when no map is loaded or no button carries that data.
        /// </summary>
        public void SetMapUIBtnState(int nIndex, int nState, string strImg)
        {
            if (this.NowMap != null)
            {
                Map2DUIButton btn = this.NowMap.GetUIButtonByData(nIndex);
                if (btn != null)
                {
                    btn.State = nState;
                    btn.ImageName = strImg;
                }
            }
        }

        /// <summary>
        /// Does nothing when no map is loaded or no button carries that data.
        /// </summary>
        public void SetMapUIBtnAdventureStars(int nIndex, bool bShow, int nMaxNum, int nActiveNum)
        {
            if (this.NowMap != null)
            {
                Map2DUIButton btn = this.NowMap.GetUIButtonByData(nIndex);
                if (btn != null)
                {
                    btn.SetAdventureStars(bShow, nMaxNum, nActiveNum);
                }
            }
        }
        #endregion //Function

        #region Play UIBtn Open Effect
        /// <summary>
        /// Only the first request of a tour stops the hero. Later requests are queued, and the
        /// countdown starts the next one. Example: three calls in one frame play the first at once,
        /// and the others wait for the countdown.
        /// </summary>
        public void PlayUIBtnOpenEffect(int nIndex, string strImage, string strEffect)
        {
            if (!bInUIBtnOpen)
            {
                //强制停止英雄的移动
                ForceStopHeroMove();
            }
            bInUIBtnOpen = true;
            SUIBtnEffect t;
            t.nIndex = nIndex;
            t.strImage = strImage;
            t.strEffect = strEffect;
            playUIBtnOpenList.Enqueue(t);
            if (fNowUIBtnOpenTime <= 0)
            {
                this.playNextUIBtnOpenEffect();
            }
        }

        /// <summary>
        /// Buttons that are not found are skipped by recursing to the next entry. The countdown is
        /// the travel time at S_CameraMoveSpeed plus 0.5 s. Example: a distance of 3 gives 1 s of
        /// travel and 1.5 s in total. When the camera is already there, the reveal is applied at
        /// once. An empty queue sends the camera back to the hero and ends the tour.
        /// </summary>
        private void playNextUIBtnOpenEffect()
        {
            if (this.NowMap == null) return;
            if (playUIBtnOpenList.Count > 0)
            {
                SUIBtnEffect t = playUIBtnOpenList.Dequeue();
                Map2DUIButton btn = this.NowMap.GetUIButtonByData(t.nIndex);
                if (btn != null)
                {
                    Vector3 vEndPos = btn.vBottomCenterPos;
                    Vector3 vOldPos = Inst.MainCamera2D.transform.localPosition;
                    float fDis = Vector3.Distance(vOldPos, vEndPos);
                    this.fNowUIBtnOpenTime = fDis / S_CameraMoveSpeed;

                    if (fNowUIBtnOpenTime > 0)
                    {
                        CameraBeginMove(vEndPos, S_CameraMoveSpeed, this.onPlayUIBtnChangeState, t);
                    }
                    else
                    {
                        this.CameraMoveEndParam = t;
                        this.onPlayUIBtnChangeState();
                    }
                    fNowUIBtnOpenTime += 0.5f;
                }
                else
                {
                    this.playNextUIBtnOpenEffect();
                }
            }
            else
            {
                this.doCameraBack(this.onPlayUIBtnOpenEnd);
            }
        }

        private void onPlayUIBtnChangeState()
        {
            // CameraMoveEndParam must hold the SUIBtnEffect set by playNextUIBtnOpenEffect. The
            // button is set to state 1, and an effect with a non-empty name is spawned at its
            // position.
            SUIBtnEffect t = (SUIBtnEffect)CameraMoveEndParam;
            Map2DUIButton btn = this.NowMap.GetUIButtonByData(t.nIndex);
            if (btn != null)
            {
                btn.State = 1;
                btn.ImageName = t.strImage;
                if (t.strEffect != null && t.strEffect.Length > 0)
                {
                    Entity effect = MURoot.Scene.AddEffect(t.strEffect, btn.Pos, Quaternion.identity, 1f, 1f);
                    effect.OnLoadResource = () =>
                    {
                        // After loading, the effect and its children are put on layer 18, the same
                        // layer CreateObject uses for map objects.
                        GameObjectUtil.SetLayer(effect.GameObject, 18, true);
                    };
                    effect.Load();
                }
            }
        }

        /// <summary>
        /// With no hero, the camera returns to the origin. When the camera is already there, the
        /// callback runs at once instead of after a 0.2 s slide.
        /// </summary>
        private void doCameraBack(System.Action onMoveEnd)
        {
            Vector3 vHeroPos = hero == null ? Vector3.zero : hero.Position;
            if (Vector3.Distance(Inst.MainCamera2D.transform.localPosition, vHeroPos) > 0)
            {
                CameraBeginMoveByTime(vHeroPos, 0.2f, onMoveEnd);
            }
            else if (onMoveEnd != null)
            {
                onMoveEnd();
            }
        }

        /// <summary>
        /// The flag is cleared before the deferred action runs, so a walk started there is not
        /// blocked. The action runs only once.
        /// </summary>
        private void onPlayUIBtnOpenEnd()
        {
            bInUIBtnOpen = false;
            fNowUIBtnOpenTime = 0;
            if (onPlayUIBtnOpenEndAction != null)
            {
                onPlayUIBtnOpenEndAction();
                onPlayUIBtnOpenEndAction = null;
            }
        }
        #endregion

        public void SetTeamState(bool bHasTeam, bool bTeamFollowing)
        {
            this.bHasTeam = bHasTeam;
            this.bTeamFollowing = bTeamFollowing;
        }

        /// <summary>
        /// A hero whose resource finishes loading mid-walk gets the move animation set again.
        /// </summary>
        private void onLoadHeroRes()
        {
            if (hero != null)
            {
                if (fHeroMoveDis > 0)
                {
                    //播放移动动画
                    hero.SetAnimatorInt(this.heroMoveAnimHash, 1);
                }
            }
        }

        //image资源回调处理
        Dictionary<string, Texture2D> loadedImgDic = new Dictionary<string, Texture2D>();
        Dictionary<string, Map2DPiece> loadImgDic = new Dictionary<string, Map2DPiece>();
        /// <summary>
        /// A cached texture is applied at once. Otherwise the asset is requested only the first
        /// time a name is seen, and a later piece asking for the same name replaces the waiting
        /// one.
        /// </summary>
        public void GetImageAssert(string name, Map2DPiece piece)
        {
            if (loadedImgDic.ContainsKey(name))
            {
                piece.SetTexture2D(name, loadedImgDic[name]);
            }
            else
            {
                if (!loadImgDic.ContainsKey(name))//名字的资源还没有申请加载
                {
                    MURoot.ResMgr.GetAsset(name, onResImageLoaded, default(LoadPriority), default(ECacheType));
                }
                loadImgDic[name] = piece;
            }
        }

        private void onResImageLoaded(string strResName, UnityEngine.Object obj)
        {
            // The result is cached under its name even when the cast yields null. The pending
            // entry is kept, but later calls for that name hit the cache first.
            Texture2D tex = obj as Texture2D;
            loadedImgDic[strResName] = tex;
            Map2DPiece p = null;
            if (loadImgDic.TryGetValue(strResName, out p) && p != null)
            {
                p.SetTexture2D(strResName, tex);
            }
        }

        /// <summary>
        /// The first access also runs InitParents, so the named scene objects and camera must exist
        /// by then.
        /// </summary>
        public static Map2DManager Inst
        {
            get
            {
                if (_inst == null)
                {
                    _inst = new Map2DManager();
                    _inst.InitParents();
                }
                return _inst;
            }
        }

        public GameObject GOMapObjectParent { get { return goMapObjectParent; } }
        public GameObject GOMapUIParent { get { return goMapUIParent; } }

        public Map2D NowMap { get { return this.nowMap; } }
        public bool ShowAllPiece { get { return bShowAllPiece; } }
        public bool ShowAllUIButton { get { return bShowAllUIButton; } }
        public Camera MainCamera2D { get { return this.mainCamera2D; } }

        #region 地图初始化
        /// <summary>
        /// GameObject.Find sees only active objects, so these must be active when this runs. The
        /// camera is chosen by name from the enabled cameras. The root is deactivated at the end,
        /// so the map stays hidden until SetShow(true).
        /// </summary>
        public void InitParents()
        {
            goMap2DRoot = GameObject.Find("2D Root");
            goMapParent = GameObject.Find("map2DLayer");
            goMapObjectParent = GameObject.Find("map2DObjectLayer");
            goMapUIParent = GameObject.Find("map2DUICanvas");
            goMapUICanvasRect = goMapUIParent.GetComponent<RectTransform>();
            Camera[] vCameaArray = Camera.allCameras;
            foreach (var item in vCameaArray)
            {
                if (item.name == "Map2DCamera")
                {
                    this.mainCamera2D = item;
                    break;
                }
            }
            OnUIBtnClick = this.onClickUIButton;
            OnUIBtnDown = onUIButtonDown;
            OnUIBtnAdventureClick = this.onClickUIButtonAdventure;
            goMap2DRoot.SetActive(false);
        }

        /// <summary>
        /// Replaces the parents that later pieces and the hero attach to; pieces that already exist
        /// keep their own.
        /// </summary>
        public void SetParents(GameObject goMapParent, GameObject goMapObjectParent)
        {
            this.goMapParent = goMapParent;
            this.goMapObjectParent = goMapObjectParent;
        }

        /// <summary>
        /// Releases cached textures back to the resource manager, disposes every pooled piece and
        /// the current map, and empties the map-data cache. Hero and movement state are left as
        /// they are.
        /// </summary>
        public void Dispose()
        {
            loadImgDic.Clear();
            foreach (var item in loadedImgDic.Keys)
            {
                MURoot.ResMgr.ReleaseAsset(item, loadedImgDic[item]);
            }
            loadedImgDic.Clear();
            for (int i = 0; i < listPieces.Count; ++i)
            {
                listPieces[i].Dispose();
            }
            listPieces.Clear();
            if (nowMap != null)
            {
                nowMap.Dispose();
                nowMap = null;
            }
            mapDataDic.Clear();
        }

        /// <summary>
        /// Stores the flag that ShowAllPiece exposes, then passes the current map data to LoadMap
        /// again.
        /// </summary>
        public void SetShowAllPiece(bool bShow)
        {
            bShowAllPiece = bShow;
            if (NowMap != null)
            {
                LoadMap(NowMap.MapData);
            }
        }

        /// <summary>
        /// The name is stored first so that onMapResLoaded can check whether its result is still
        /// the map being shown.
        /// </summary>
        public void ShowMap(string strName, System.Action onLoaded)
        {
            strNowMapResName = strName;
            SetShow(true);
            LoadMapRes(strName, onLoaded);
        }

        /// <summary>
        /// A cache hit loads the map and calls onLoaded synchronously. If a request for the same
        /// name is still pending, the stored null makes LoadMap return at once and onLoaded still
        /// runs. Otherwise the name is marked pending and only this latest callback is kept.
        /// </summary>
        private void LoadMapRes(string strName, System.Action onLoaded)
        {
            if (mapDataDic.ContainsKey(strName))
            {
                LoadMap(mapDataDic[strName]);
                if (onLoaded != null)
                {
                    onLoaded();
                }
            }
            else
            {
                mapDataDic[strName] = null;
                onMapLoadedAction = onLoaded;
                MURoot.ResMgr.GetAsset(strName, onMapResLoaded, default(LoadPriority), default(ECacheType));
            }
        }

        private void onMapResLoaded(string strName, UnityEngine.Object obj)
        {
            // The asset's ToString text is parsed as JSON. When the text is empty or parsing gives
            // null, the cache keeps its null entry. The asset is released in every case.
            string strJson = obj.ToString();
            if (strJson.Length > 0)
            {
                Map2DData tData = JsonUtility.FromJson<Map2DData>(strJson);
                if (tData != null)
                {
                    mapDataDic[strName] = tData;
                    LoadMap(tData);
                    if (strNowMapResName == strName && onMapLoadedAction != null)
                    {
                        onMapLoadedAction();
                        onMapLoadedAction = null;
                    }
                }
            }
            MURoot.ResMgr.ReleaseAsset(strName, obj);
        }

        /// <summary>
        /// Returns early for null data, when the current map has no data, or when the same map name
        /// is already loaded. Otherwise every pooled piece is released before the new data is set
        /// up, and the camera returns to the origin.
        /// </summary>
        public void LoadMap(Map2DData data)
        {
            if (data == null)
            {
                return;
            }
            if (this.NowMap == null)
            {
                this.nowMap = new Map2D();
            }
            else
            {
                if (this.NowMap.MapData == null || this.NowMap.MapData.strName == data.strName)
                {
                    return;
                }
            }
            for (int i = 0; i < listPieces.Count; i++)
            {
                listPieces[i].Release();
            }
            this.NowMap.InintMap(data);
            SetCameraPos(Vector3.zero);
        }

        /// <summary>
        /// Rebuilds the map for the new view size and puts it back at the last camera position.
        /// </summary>
        public void onCameraSizeChange()
        {
            if (NowMap != null)
            {
                NowMap.ResetMap(false);
                NowMap.SetPos(this.vNowCameraPos);
            }
        }

        public void ResetCanvasSize()
        {
            if (goMapUICanvasRect != null)
            {
                // Scales the canvas so its full height spans 6 world units, the visible height of
                // an orthographic camera of size 3. Example: a 1080-unit-tall rect gets a scale of
                // about 0.00556.
                float tWidth = 6.00f;
                float tHeight = goMapUICanvasRect.rect.height;
                float tScale = tWidth / tHeight;
                goMapUICanvasRect.localScale = new Vector3(tScale, tScale, 1);
            }
        }

        /// <summary>
        /// The position is handed to NowMap.SetPos. With no map loaded, the call is ignored and
        /// vNowCameraPos keeps its old value.
        /// </summary>
        public void SetCameraPos(Vector3 vCameraPos)
        {
            if (NowMap != null)
            {
                NowMap.SetPos(vCameraPos);
                this.vNowCameraPos = vCameraPos;
            }
        }

        /// <summary>
        /// Must be called once per frame. A change in orthographic size rebuilds the map before
        /// movement advances.
        /// </summary>
        public void Update()
        {
            float fSize = Inst.MainCamera2D.orthographicSize;
            if (fSize != fOrthographicSize)
            {
                onCameraSizeChange();
                fOrthographicSize = fSize;
            }

            this.updateGame(Time.deltaTime);
        }

        /// <summary>
        /// Forwards the half line width to the map's slicing-line drawing.
        /// </summary>
        public void OnPostRender(float fLineWideHalf)
        {
            if (NowMap != null)
            {
                NowMap.OnDrawSlicingLine(fLineWideHalf);
            }
        }

        /// <summary>
        /// Negative counts become 0. When shrinking, the pieces past nNum are released and resized
        /// but stay in the list. Example: 10 pieces and nNum 6 release indices 6 to 9 and keep 10
        /// entries. When growing, new pieces are added: 4 pieces and nNum 6 add 2. NowMap.MapData
        /// must be set.
        /// </summary>
        public void ReallocPieces(int nNum)
        {
            nNum = nNum < 0 ? 0 : nNum;
            int nDis = listPieces.Count - nNum;
            if (nDis > 0)
            {
                for (int i = nNum; i < listPieces.Count; ++i)
                {
                    listPieces[i].Release();
                    listPieces[i].SetPiexlSize(NowMap.MapData.nUnitWidth, NowMap.MapData.nUnitHeight);
                }
            }
            else
            {
                for (int i = 0; i < Mathf.Abs(nDis); ++i)
                {
                    Map2DPiece pPiece = new Map2DPiece(goMapParent);
                    pPiece.SetPiexlSize(NowMap.MapData.nUnitWidth, NowMap.MapData.nUnitHeight);
                    listPieces.Add(pPiece);
                }
            }
        }

        /// <summary>
        /// An index at or past the pool size logs an error and returns null.
        /// </summary>
        public Map2DPiece GetPiece(int nIndex)
        {
            Map2DPiece pPiece = null;
            if (listPieces.Count > nIndex)
            {
                pPiece = listPieces[nIndex];
            }
            else
            {
                Debug.LogError(string.Format("get map piece by Index:{0},exceeding MaxNumber{1}", nIndex, listPieces.Count));
            }
            return pPiece;
        }

        /// <summary>
        /// The button prefab loads asynchronously through onLoaded. Parent and scale are set right
        /// away.
        /// </summary>
        public Map2DUIButton AddUIButton(System.Action<string, GameObject> onLoaded)
        {
            Map2DUIButton tBtn = new Map2DUIButton();

            tBtn.LoadRes("map2DUI_Button.prefab", onLoaded);
            tBtn.SetParent(GOMapUIParent.transform);
            tBtn.Scale = Vector3.one;
            return tBtn;
        }

        public GameObject CreateObject(SMap2DObject obj)
        {
            // Stored values are in hundredths. Example: nPosX 250 places the object at x 2.5, and
            // nAngle 9000 turns it 90 degrees about y.
            GameObject go = Resources.Load(obj.strResPathName, typeof(GameObject)) as GameObject;
            Vector3 vPos = new Vector3(obj.nPosX / 100f, obj.nPosY / 100f, 0);
            Vector3 vScale = new Vector3(obj.nScale / 100f, obj.nScale / 100f, obj.nScale / 100f);
            Quaternion qua = Quaternion.AngleAxis(obj.nAngle / 100f, Vector3.up);
            go = GameObject.Instantiate(go, vPos, qua, Map2DManager.Inst.GOMapObjectParent.transform);
            go.transform.localScale = vScale;
            go.layer = 18;

            // Passing true includes inactive children, so every descendant ends up on layer 18.
            Transform[] transforms = go.GetComponentsInChildren<Transform>(true);
            foreach (Transform trans in transforms)
            {
                trans.gameObject.layer = 18;
            }
            return go;
        }

        /// <summary>
        /// Only button entries create an object; any other type returns null. Positions, sizes and
        /// scales are in hundredths, and buttons sit at z 5.
        /// </summary>
        public Map2DUIBase CreateUIObject(SMap2DUIObject obj, System.Action<string, GameObject> onLoaded)
        {
            Map2DUIBase pBase = null;
            switch (obj.eType)
            {
                case MAP2D_UI_TYPE.Button:
                    {
                        Map2DUIButton pBtn = Inst.AddUIButton(onLoaded);
                        Vector3 vPos = new Vector3(obj.nPosX / 100f, obj.nPosY / 100f, 5);
                        Vector3 vScale = new Vector3(obj.nScale / 100f, obj.nScale / 100f, obj.nScale / 100f);
                        pBase = pBtn;
                        pBtn.ImageName = obj.imgName;
                        pBtn.TextName = obj.textName;
                        pBtn.Scale = vScale;
                        pBtn.Pos = vPos;
                        pBtn.SetSize(obj.nWidth / 100f, obj.nHeight / 100f);
                        pBtn.BindData = obj.nData;
                        pBtn.BtnAdventurePos = new Vector3(obj.nBtnAdventureX / 100f, obj.nBtnAdventureY / 100f, 5);
                        break;
                    }

            }
            return pBase;
        }
        #endregion //地图初始化

    }
}
