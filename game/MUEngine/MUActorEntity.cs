/*
 * Drives a scene character on top of Entity. Each Update first runs the Entity physics, then
 * advances the one active motion: path walking at Speed with ground snapping, walking in a
 * direction, a curve under constant acceleration, or a timed straight move. After that it advances
 * the smooth turn toward turnTarget, reports position flags and ticks the playing acts. Motions
 * start through Begin and finish through End, which raises the stop, reach and finish callbacks.
 * Parts, part effects, named effects and riders are child entities hung through Entity's
 * attachment methods. MUEntityAct objects, kept by name, play animator states and remove
 * themselves through ActEnded when their time runs out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using MUEngine.Implement;

namespace MUEngine
{
    /// <summary>
    /// A character of the scene: it walks paths (on the ground, at MoveSpeed), turns, plays
    /// animator states and acts, and wears parts (EPlayerElement slots) and effects.
    /// </summary>
    public class MUActorEntity : Entity, IDetourSender
    {
        /// <summary>
        /// Only one motion runs at a time; starting another through Begin replaces the current one.
        /// </summary>
        enum Motion { None, Path, Dir, Curve, Slerp }

        /// <summary>
        /// Raised from OnResourceLoaded when there are no parts. Otherwise it is raised each time a
        /// part finishes loading while every part has an object, so it can fire more than once.
        /// </summary>
        public Action OnLoadedAllElements;
        /// <summary>
        /// Raised after the per-call reach callback each time a motion ends by reaching its goal,
        /// never when it is stopped.
        /// </summary>
        public Action MoveToFinishCallback;
        public Action<Entity> OnCollision;
        public Action<List<Vector3>, Vector3, Vector3> OnUserMoveCurve;
        public Action<Vector3> OnUserStopCurve;
        /// <summary>
        /// Raised on each Curve frame where the ground raycast hits, with the height above that
        /// ground.
        /// </summary>
        public Action<float> OnCloseToGround;
        public Action<Vector3, Vector3> OnUserMoveTo;
        public Action OnUserStopMove;
        public Action OnUserBeginMove;
        /// <summary>
        /// Raised while moving, when the scene's flags at the new position differ from the last
        /// value seen (0 at first).
        /// </summary>
        public Action<int> OnUserPosFlagsChange;
        public Action<Vector3, Vector3> OnUserJumpTo;

        public bool ClientDetour { get; set; }
        /// <summary>
        /// When true, StartSmoothRotation keeps the vertical part of the direction, so the actor
        /// can pitch.
        /// </summary>
        public bool RotateUpVector { get; set; }
        public float MoveSpeed { get; set; }
        /// <summary>
        /// Multiplier on the walking speed (see Speed).
        /// </summary>
        public float MoveSpeedPercent { get; set; }
        public bool CombatStateMove { get; set; }
        /// <summary>
        /// When true, Face turns smoothly through StartSmoothRotation; otherwise it snaps.
        /// </summary>
        public bool RotateSmooth { get; set; }
        public float RotationSpeed { get; set; }
        public bool IsRotationSpeedUniform { get; set; }
        /// <summary>
        /// Turn speeds for walking in a direction and along a path, passed to Face; 720 degrees per
        /// second by default.
        /// </summary>
        public float MoveRotationSpeed { get; set; }
        public float MovePathRotationSpeed { get; set; }
        public bool MoveSmooth { get; set; }
        /// <summary>
        /// Put in front of every animator state and clip name this class plays or looks up.
        /// </summary>
        public string AnimationPrefix { get; set; }
        /// <summary>
        /// CheckAndSetPosition snaps to the ground only for Ground actors whose CheckHeightType is
        /// not None.
        /// </summary>
        public Place_Type PlaceType { get; set; }
        public Check_Height_Type CheckHeightType { get; set; }
        /// <summary>
        /// Both offsets are added to the snapped height.
        /// </summary>
        public float HeightOffset { get; set; }
        public float ConstHeightOffset { get; set; }
        /// <summary>
        /// Used when MoveSpeed is 0 or less.
        /// </summary>
        public float DefaultMoveSpeed { get; set; }
        public string mWingBindName;

        float animationSpeed = 1f;
        /// <summary>
        /// The factor reaches only the first animator, on top of PlaySpeed; setting it reapplies
        /// the speed at once through ApplySpeed.
        /// </summary>
        public float AnimationSpeed { get { return animationSpeed; } set { animationSpeed = value; ApplySpeed(); } }

        Motion motion;
        /// <summary>
        /// Remaining waypoints; path[0] is the next one and is removed when reached.
        /// </summary>
        readonly List<Vector3> path = new List<Vector3>();
        /// <summary>
        /// Called by End when the current motion reaches its goal.
        /// </summary>
        Action onReach;
        float closeDistance;
        /// <summary>
        /// Per-motion state: moveDir for Dir, curveSpeed and curveAcc for Curve, slerpFrom and
        /// slerpTo for Slerp; motionTime counts seconds since Begin.
        /// </summary>
        Vector3 moveDir, curveSpeed, curveAcc;
        float motionTime, motionDuration;
        Vector3 slerpFrom, slerpTo;
        /// <summary>
        /// keepFace is set by MoveStraight and MoveStraightByTime and kept for later motions until
        /// one of them sets it again; while it is true, Face does nothing.
        /// </summary>
        bool keepFace, curvePaused;
        /// <summary>
        /// The rotation being turned to, or null when no turn runs; Update advances toward it at
        /// turnSpeed, eased unless turnUniform.
        /// </summary>
        Quaternion? turnTarget;
        float turnSpeed;
        bool turnUniform;
        int moveFlags = -1;
        int lastPosFlags;

        /// <summary>
        /// One part per slot, with the effects hung on each part kept in partEffects. Effects, acts
        /// and sounds are keyed by name, so adding one under an existing name replaces the old one.
        /// </summary>
        readonly Dictionary<EPlayerElement, Entity> parts = new Dictionary<EPlayerElement, Entity>();
        readonly Dictionary<EPlayerElement, List<Entity>> partEffects = new Dictionary<EPlayerElement, List<Entity>>();
        readonly Dictionary<string, Entity> effects = new Dictionary<string, Entity>();
        readonly Dictionary<string, MUEntityAct> acts = new Dictionary<string, MUEntityAct>();
        readonly Dictionary<string, AudioSource> sounds = new Dictionary<string, AudioSource>();
        /// <summary>
        /// Entities riding this mount; they follow its bind point but are not in attaches, so they
        /// are not deleted with it.
        /// </summary>
        readonly List<MUActorEntity> riders = new List<MUActorEntity>();
        /// <summary>
        /// -1 when no alpha is forced; otherwise the value is applied again after load.
        /// </summary>
        float fixAlpha = -1f;
        bool shadowVisible = true;
        /// <summary>
        /// Entities that overlapped at the last CheckCollision call, used to raise OnCollision only
        /// on first contact.
        /// </summary>
        HashSet<Entity> touching = new HashSet<Entity>();

        public MUActorEntity()
        {
            // Both speeds start from the engine default.
            MoveSpeed = DefaultMoveSpeed = EngineDelegate.DefaultMoveSpeed;
            MoveSpeedPercent = 1f;
            RotationSpeed = MoveRotationSpeed = MovePathRotationSpeed = 720f;
            AnimationPrefix = string.Empty;
        }

        protected override Entity NewAttach(string name)
        {
            // Attachments made by name here, effects included, are actors.
            return MURoot.Scene.AddActor(name);
        }

        protected override void OnResourceLoaded()
        {
            foreach (var kv in parts)
                AddAttach(kv.Value, kv.Key.ToString());
            // Alpha and shadow visibility set before the object existed are applied now.
            if (fixAlpha >= 0f)
                SetActorFixAlpha(fixAlpha);
            if (!shadowVisible)
                SetShadowVisible(false);
            // With parts, the event comes from the parts' own load handlers instead.
            if (parts.Count == 0 && OnLoadedAllElements != null)
                OnLoadedAllElements();
        }

        /// <summary>
        /// Looked up on each use: the first Animator on an active object in the hierarchy, or null
        /// before load.
        /// </summary>
        Animator Animator { get { return GameObject != null ? GameObject.GetComponentInChildren<Animator>() : null; } }

        protected override void ApplySpeed()
        {
            // The base pass sets every animator to PlaySpeed, and the first one is then set to
            // PlaySpeed times animationSpeed; e.g. speed 1 and animationSpeed 1.5 give 1.5, and 0
            // while paused.
            base.ApplySpeed();
            Animator a = Animator;
            if (a != null)
                a.speed = PlaySpeed * animationSpeed;
        }

        #region moving

        public bool IsMoving { get { return motion != Motion.None; } }

        /// <summary>
        /// The rotation a turn in progress will end at, or the current rotation when no turn runs.
        /// </summary>
        public Quaternion RealRotation { get { return turnTarget ?? Rotation; } }

        /// <summary>
        /// Example: MoveSpeed 0, DefaultMoveSpeed 5 and MoveSpeedPercent 1.2 give 6 units per
        /// second.
        /// </summary>
        float Speed { get { return (MoveSpeed > 0f ? MoveSpeed : DefaultMoveSpeed) * MoveSpeedPercent; } }

        void Begin(Motion m, Action reach)
        {
            // OnUserBeginMove fires only when starting from rest. A running motion is replaced
            // without End, so its reach callback is dropped uncalled and OnUserStopMove is not
            // raised.
            bool was = motion != Motion.None;
            motion = m;
            onReach = reach;
            motionTime = 0f;
            if (!was && OnUserBeginMove != null)
                OnUserBeginMove();
        }

        void End(bool reached)
        {
            // Ending while at rest does nothing, so stop calls may be repeated.
            if (motion == Motion.None)
                return;
            motion = Motion.None;
            path.Clear();
            // The callback is taken and cleared before any handler runs, so a handler that starts
            // a new motion keeps its own onReach.
            Action reach = onReach;
            onReach = null;
            // OnUserStopMove fires whether or not the goal was reached; reach and
            // MoveToFinishCallback fire only when it was.
            if (OnUserStopMove != null)
                OnUserStopMove();
            if (reached)
            {
                if (reach != null)
                    reach();
                if (MoveToFinishCallback != null)
                    MoveToFinishCallback();
            }
        }

        List<Vector3> StartPath(List<Vector3> points, Action reach)
        {
            path.Clear();
            if (points == null || points.Count == 0)
                return new List<Vector3>();
            path.AddRange(points);
            // A first point already at the current position (closer than 0.001) is dropped, as
            // when MoveStraight passes Position first.
            if ((path[0] - Position).sqrMagnitude < 1e-6f)
                path.RemoveAt(0);
            Begin(Motion.Path, reach);
            // OnUserMoveTo gets the start and the last point of the list given, even when the
            // first point was dropped.
            if (OnUserMoveTo != null)
                OnUserMoveTo(Position, points[points.Count - 1]);
            // Returns a copy of the points given, not the stored path.
            return new List<Vector3>(points);
        }

        public List<Vector3> MoveTo(Vector3 pos, Action reach = null)
        {
            List<Vector3> p;
            // The path comes from the scene for this actor and is passed on as it is.
            MURoot.Scene.GetPath(Position, pos, out p, this, 0f);
            closeDistance = 0f;
            return StartPath(p, reach);
        }

        public void MoveTo(List<Vector3> points, Action reach)
        {
            closeDistance = 0f;
            StartPath(points, reach);
        }

        /// <summary>Walks towards pos and stops dis before it; gives the path.</summary>
        public List<Vector3> MoveClose(Vector3 pos, Action onClose, float dis = 1f)
        {
            List<Vector3> p;
            // dis goes to GetPath as its last argument; onClose runs when the end of the returned
            // path is reached.
            MURoot.Scene.GetPath(Position, pos, out p, this, dis);
            closeDistance = 0f;
            return StartPath(p, onClose);
        }

        /// <summary>Walks to the ground point under the screen point; gives the path.</summary>
        public List<Vector3> MoveToScreenAndGetNear(float x, float y, Action reach)
        {
            Vector3 pos = Vector3.zero;
            if (!ScreenToWorldPos(x, y, ref pos))
                return new List<Vector3>();
            return MoveTo(pos, reach);
        }

        public bool ScreenToWorldPos(float x, float y, ref Vector3 vPos)
        {
            // The screen coordinates go to the scene's terrain intersection with z set to 0.
            return MURoot.Scene.GetIntersectTerrainPos(new Vector3(x, y, 0f), ref vPos);
        }

        /// <summary>The nearest walkable point to the target (the target itself or the point before it).</summary>
        public bool GetNearestPoint(Vector3 vTagetPos, ref Vector3 vPos)
        {
            Vector3 p = vTagetPos;
            if (MURoot.Scene.IsPositionWalkable(this, p))
            {
                // The ground snap's result is not checked, and vPos gets the point as the raycast
                // left it. On false, vPos is unchanged.
                MURoot.Scene.CheckPositonByRayCast(ref p, Physics.DefaultRaycastLayers);
                vPos = p;
                return true;
            }
            return false;
        }

        /// <summary>Walks on in a direction (degrees of yaw) until StopMoveDir.</summary>
        public void MoveDir(float degree)
        {
            // Yaw 0 walks along +Z and 90 along +X.
            moveDir = Quaternion.Euler(0f, degree, 0f) * Vector3.forward;
            Begin(Motion.Dir, null);
        }

        /// <summary>
        /// Ends only a Dir motion. Stopping never calls reach callbacks, since End gets false.
        /// </summary>
        public void StopMoveDir() { if (motion == Motion.Dir) End(false); }
        public void StopContinueDir() { StopMoveDir(); }
        public void StopMove() { End(false); }

        public Vector3 GetMoveDir()
        {
            if (motion == Motion.Dir)
                return moveDir;
            // For a path, this includes any height difference to the next waypoint.
            if (motion == Motion.Path && path.Count > 0)
                return (path[0] - Position).normalized;
            return Vector3.zero;
        }

        /// <summary>
        /// A copy, so callers cannot change the motion through it.
        /// </summary>
        public List<Vector3> GetCurMovePath() { return new List<Vector3>(path); }

        public Vector3 GetMoveTargetPos()
        {
            if (motion == Motion.Path && path.Count > 0)
                return path[path.Count - 1];
            if (motion == Motion.Slerp)
                return slerpTo;
            return Position;
        }

        /// <summary>
        /// Flies from here with the start speed and a constant acceleration for duration (0 or less:
        /// until it is back at its height, see GetCurveTarget). Going up and pulled down, it is a
        /// jump: OnUserJumpTo gets where it starts and lands.
        /// </summary>
        public void MoveCurve(Vector3 beginSpeed, Vector3 accSpeed, float duration, Action reach)
        {
            curveSpeed = beginSpeed;
            curveAcc = accSpeed;
            curvePaused = false;
            // Begin resets motionTime before the duration is worked out and stored.
            Begin(Motion.Curve, reach);
            float d = duration;
            Vector3 target = GetCurveTarget(Position, beginSpeed, accSpeed, ref d);
            motionDuration = d;
            // The point list passed holds only the start.
            if (OnUserMoveCurve != null)
                OnUserMoveCurve(new List<Vector3> { Position }, beginSpeed, target);
            // It counts as a jump only with an upward start speed and a downward acceleration.
            if (beginSpeed.y > 0f && accSpeed.y < 0f && OnUserJumpTo != null)
                OnUserJumpTo(Position, target);
        }

        public void MoveLinear(Vector3 beginSpeed, float duration, Action reach)
        {
            // With no acceleration, a duration of 0 or less never ends the motion; only a stop
            // does.
            MoveCurve(beginSpeed, Vector3.zero, duration, reach);
        }

        /// <summary>Where a curve from pos ends; a duration of 0 or less is taken up to the return to pos's height.</summary>
        public Vector3 GetCurveTarget(Vector3 pos, Vector3 beginSpeed, Vector3 accSpeed, ref float duration)
        {
            if (duration <= 0f && accSpeed.y < 0f)
                duration = -2f * beginSpeed.y / accSpeed.y;
            return pos + beginSpeed * duration + 0.5f * accSpeed * duration * duration;
        }

        /// <summary>
        /// Pausing freezes both position and motionTime.
        /// </summary>
        public void PauseCurveMove() { curvePaused = true; }
        public void ResumeCurveMove() { curvePaused = false; }

        public void MoveSlerp(Vector3 end, float time, Action reach = null)
        {
            slerpFrom = Position;
            slerpTo = end;
            // Update moves in a straight line, evenly over time, with Vector3.Lerp; a time of 0 or
            // less lands on end the next frame.
            motionDuration = time;
            Begin(Motion.Slerp, reach);
        }

        public void StopSlerp() { if (motion == Motion.Slerp) End(false); }

        /// <summary>Walks straight to end (speed below 0 is MoveSpeed), turning to it unless keeFace.</summary>
        public void MoveStraight(Vector3 end, float speed = -1f, bool keeFace = false, bool keepAni = false, Action reach = null)
        {
            if (speed > 0f)
                MoveSpeed = speed / Mathf.Max(MoveSpeedPercent, 1e-4f);
            keepFace = keeFace;
            closeDistance = 0f;
            // Passes Position as the first point so that StartPath drops it and the path is just
            // end.
            StartPath(new List<Vector3> { Position, end }, reach);
        }

        public void MoveStraightByTime(Vector3 end, float time, bool keepface, bool keepAni)
        {
            keepFace = keepface;
            // No reach callback is passed.
            MoveSlerp(end, time, null);
        }

        /// <summary>Puts pos on the ground (for ground actors); false when there is no ground.</summary>
        public bool CheckAndSetPosition(ref Vector3 pos)
        {
            // Non-ground actors and None checking leave pos untouched and report success.
            if (CheckHeightType == Check_Height_Type.None || PlaceType != Place_Type.Ground)
                return true;
            bool ok = MURoot.Scene.CheckPositonByRayCast(ref pos, Physics.DefaultRaycastLayers);
            // The offsets are added even when the raycast found no ground.
            pos.y += HeightOffset + ConstHeightOffset;
            return ok;
        }

        public void OnJumpEnd(bool bReached)
        {
            // Ends whatever motion runs, not only a curve.
            End(bReached);
        }

        /// <summary>
        /// Only stored and returned here; -1 until set.
        /// </summary>
        public int GetMotionAilityFlags() { return moveFlags; }
        public void SetMoveFlags(int flags) { moveFlags = flags; }

        #endregion

        #region turning

        public void RotateAngle(float degree)
        {
            // Sets an absolute yaw; a smooth turn in progress is not cancelled and continues from
            // here.
            Rotation = Quaternion.Euler(0f, degree, 0f);
        }

        public void InterruptRotation()
        {
            // Jumps to where the turn would have ended.
            if (turnTarget.HasValue)
                Rotation = turnTarget.Value;
            turnTarget = null;
        }

        public void InterruptRotation(Quaternion target)
        {
            turnTarget = null;
            Rotation = target;
        }

        /// <summary>Turns to face vDesDir at fSpeed (degrees per second; with bUniform the speed is kept, else it eases).</summary>
        public void StartSmoothRotation(Vector3 vDesDir, float fSpeed, bool bUniform)
        {
            // Unless RotateUpVector is set, the turn stays horizontal; a direction with no usable
            // length is ignored.
            if (!RotateUpVector)
                vDesDir.y = 0f;
            if (vDesDir.sqrMagnitude < 1e-8f)
                return;
            turnTarget = Quaternion.LookRotation(vDesDir);
            // A speed of 0 or less uses RotationSpeed; IsRotationSpeedUniform also forces uniform
            // turning.
            turnSpeed = fSpeed > 0f ? fSpeed : RotationSpeed;
            turnUniform = bUniform || IsRotationSpeedUniform;
        }

        void Face(Vector3 dir, float speed)
        {
            if (keepFace)
                return;
            // Always flattened, so walking up a slope does not tilt the actor.
            dir.y = 0f;
            if (dir.sqrMagnitude < 1e-8f)
                return;
            if (RotateSmooth)
                StartSmoothRotation(dir, speed, IsRotationSpeedUniform);
            else
                Rotation = Quaternion.LookRotation(dir);
        }

        #endregion

        internal override void Update()
        {
            // Entity physics run first, then the motion, the turn, position flags and acts.
            base.Update();
            float dt = Time.deltaTime;
            Vector3 pos = Position;
            switch (motion)
            {
                case Motion.Path:
                    {
                        // The frame's distance may pass several waypoints. Example: Speed 5 and dt
                        // 0.1 give a step of 0.5; a waypoint 0.3 away is reached and the other 0.2
                        // is walked toward the next one.
                        float step = Speed * dt;
                        while (path.Count > 0 && step > 0f)
                        {
                            Vector3 d = path[0] - pos;
                            // Distance is measured horizontally. Reaching a waypoint takes its
                            // height, and Place then snaps the height to the ground.
                            d.y = 0f;
                            float len = d.magnitude;
                            // Faces each waypoint in turn, so the last one handled in the frame
                            // sets the direction.
                            if (len > 1e-4f)
                                Face(d, MovePathRotationSpeed);
                            if (len <= step)
                            {
                                pos = path[0];
                                step -= len;
                                path.RemoveAt(0);
                            }
                            else
                            {
                                pos += d / len * step;
                                step = 0f;
                            }
                        }
                        Place(pos);
                        // A path emptied this frame, or already empty, ends the motion as reached.
                        if (path.Count == 0)
                            End(true);
                        break;
                    }
                case Motion.Dir:
                    {
                        Face(moveDir, MoveRotationSpeed);
                        Vector3 next = pos + moveDir * Speed * dt;
                        // The unsnapped next point is tested; when it is not walkable the actor
                        // stays where it is and tries again each frame.
                        if (MURoot.Scene.IsPositionWalkable(this, next))
                            Place(next);
                        break;
                    }
                case Motion.Curve:
                    if (curvePaused)
                        break;
                    motionTime += dt;
                    // Exact for constant acceleration: pos moves by v*dt + a*dt*dt/2, then v grows
                    // by a*dt. Position is set directly, without ground snapping.
                    pos += curveSpeed * dt + 0.5f * curveAcc * dt * dt;
                    curveSpeed += curveAcc * dt;
                    Position = pos;
                    Vector3 ground = pos;
                    if (MURoot.Scene.CheckPositonByRayCast(ref ground, Physics.DefaultRaycastLayers) && OnCloseToGround != null)
                        OnCloseToGround(pos.y - ground.y);
                    // Only a positive duration ends the curve here; otherwise OnJumpEnd or a stop
                    // must end it.
                    if (motionDuration > 0f && motionTime >= motionDuration)
                    {
                        if (OnUserStopCurve != null)
                            OnUserStopCurve(pos);
                        End(true);
                    }
                    break;
                case Motion.Slerp:
                    motionTime += dt;
                    // k goes from 0 to 1 over motionDuration; a duration of 0 or less goes
                    // straight to 1.
                    float k = motionDuration > 0f ? Mathf.Clamp01(motionTime / motionDuration) : 1f;
                    Position = Vector3.Lerp(slerpFrom, slerpTo, k);
                    if (k >= 1f)
                        End(true);
                    break;
            }
            if (turnTarget.HasValue)
            {
                // Uniform turns use turnSpeed; otherwise the speed is proportional to the
                // remaining angle, with a floor of 30 degrees per second. Example: turnSpeed 720
                // with 45 degrees left gives 360 degrees per second, so 7.2 degrees at dt 0.02.
                float speed = turnUniform ? turnSpeed : Mathf.Max(turnSpeed * Quaternion.Angle(Rotation, turnTarget.Value) / 90f, 30f);
                Quaternion r = Quaternion.RotateTowards(Rotation, turnTarget.Value, speed * dt);
                base.Rotation = r;
                // The turn ends within 0.01 degrees of the target.
                if (Quaternion.Angle(r, turnTarget.Value) < 0.01f)
                    turnTarget = null;
            }
            if (motion != Motion.None)
            {
                // Flags are sampled only while moving, so a change that happens while standing is
                // reported at the next move.
                int flags = MURoot.Scene.GetPositionFlags(Position);
                if (flags != lastPosFlags)
                {
                    lastPosFlags = flags;
                    if (OnUserPosFlagsChange != null)
                        OnUserPosFlagsChange(flags);
                }
            }
            // Iterated over a copy because an act that ends in Update removes itself from acts
            // through ActEnded.
            foreach (MUEntityAct act in new List<MUEntityAct>(acts.Values))
                act.Update(dt);
        }

        /// <summary>
        /// Raises OnCollision for each entity whose collider has come to meet one of this actor's
        /// (their boxes overlap; attachments and disabled colliders left out) since the last frame.
        /// </summary>
        internal void CheckCollision(IEnumerable<Entity> others)
        {
            // Contact is rebuilt from scratch on each call: entities whose enabled colliders'
            // world boxes overlap one of this actor's. Box overlap is coarser than the colliders'
            // real shapes.
            var now = new HashSet<Entity>();
            if (GameObject != null && EnableCollid)
            {
                Collider[] mine = Colliders(GameObject);
                if (mine.Length > 0)
                    foreach (Entity e in others)
                        if (e != this && !e.Deleted && e.GameObject != null && e.EnableCollid
                            && !e.GameObject.transform.IsChildOf(GameObject.transform) && !GameObject.transform.IsChildOf(e.GameObject.transform)
                            && Colliders(e.GameObject).Any(c => mine.Any(m => m.bounds.Intersects(c.bounds))))
                            now.Add(e);
            }
            // Only entities that were not touching at the last call raise OnCollision; staying in
            // contact raises nothing more, and leaving raises no event.
            HashSet<Entity> was = touching;
            touching = now;
            foreach (Entity e in now)
                if (!was.Contains(e) && OnCollision != null)
                    OnCollision(e);
        }

        static Collider[] Colliders(GameObject go)
        {
            // This call does not gather colliders on inactive objects, and disabled ones are
            // filtered out.
            return go.GetComponentsInChildren<Collider>().Where(c => c.enabled).ToArray();
        }

        void Place(Vector3 pos)
        {
            // The height is snapped first, so path and direction walking follow the ground.
            CheckAndSetPosition(ref pos);
            Position = pos;
        }

        #region animation

        /// <summary>Plays the animator state (AnimationPrefix + name) at normalizedTime.</summary>
        public void StoryPlay(string name, float normalizedTime)
        {
            Animator a = Animator;
            // Layer -1 plays the first state of that name in any layer.
            if (a != null)
                a.Play(AnimationPrefix + name, -1, normalizedTime);
        }

        public void StoryCrossFadeInFixedTime(string name, float transitionDuration, float fixedTime)
        {
            Animator a = Animator;
            if (a != null)
                a.CrossFadeInFixedTime(AnimationPrefix + name, transitionDuration, -1, fixedTime);
        }

        /// <summary>Loads the clip of the state (AnimationPrefix + name) and gives it, or null.</summary>
        public void PreloadStory(string name, Action<AnimationClip> callback)
        {
            // The clip is fetched as an asset named AnimationPrefix + name + ".anim"; anything
            // that is not an AnimationClip reaches the callback as null.
            MURoot.ResMgr.GetAsset(AnimationPrefix + name + ".anim", (n, o) =>
            {
                if (callback != null)
                    callback(o as AnimationClip);
            }, Priority, ECacheType.Normal);
        }

        /// <summary>Calls back (true when the actor has an animator) once the actor is loaded.</summary>
        public void PreloadAnim(int hash, Action<bool> callback)
        {
            // Queued through MURoot.TaskMgr, so the answer comes later, not during this call.
            MURoot.TaskMgr.AddTask(() => { if (callback != null) callback(Animator != null); });
        }

        public void PlayAnimByAnimator(int hash)
        {
            Animator a = Animator;
            if (a != null)
                a.Play(hash);
        }

        public void SetAmimatorBool(int hash, bool value) { Animator a = Animator; if (a != null) a.SetBool(hash, value); }
        public void SetAnimatorInt(int hash, int value) { Animator a = Animator; if (a != null) a.SetInteger(hash, value); }
        public void SetAnimatorFloat(int hash, float value) { Animator a = Animator; if (a != null) a.SetFloat(hash, value); }
        /// <summary>
        /// Uses the static Animator.StringToHash, so it works before the actor is loaded.
        /// </summary>
        public int GetTriggerHash(string name) { return Animator.StringToHash(name); }

        /// <summary>Moves the animator one frame on at once.</summary>
        public void OnAnimatorUpdate()
        {
            // Advances the first animator by one more frame's time, scaled by its speed.
            Animator a = Animator;
            if (a != null)
                a.Update(Time.deltaTime);
        }

        /// <summary>Acts play on the animator layer of the mask's number from now on.</summary>
        public void SetAnimatorMask(AnimatorMaskType maskType)
        {
            // The enum value is the layer index; MUEntityAct.Start uses it when above 0 and -1
            // otherwise.
            ActLayer = (int)maskType;
        }

        internal int ActLayer { get; private set; }

        /// <summary>Ends the acts that are playing, blending to the idle state over fadeTime.</summary>
        public void CancelAction(float fadeTime)
        {
            StopAct((string)null);
        }

        #endregion

        #region acts

        /// <summary>An act plays the animator state of its name; its length is that state's clip.</summary>
        public void PreLoadAct(string name, Action onLoaded)
        {
            // onLoaded is only queued through MURoot.TaskMgr, not called during this call.
            MURoot.TaskMgr.AddTask(() => { if (onLoaded != null) onLoaded(); });
        }

        public MUEntityAct PlayAct(string name)
        {
            return PlayAct(name, ActType.ACT_NONE, 1f);
        }

        public MUEntityAct PlayAct(string name, ActType mask, float speed)
        {
            return PlayActCanConfig(name, mask, speed, null, null);
        }

        /// <summary>
        /// Plays the act; onStep gets (step, full name, 0 at its start and 1 at its end) and
        /// onLoaded the act once it runs.
        /// </summary>
        public MUEntityAct PlayActCanConfig(string name, ActType mask, float speed, Action<int, string, int> onStep, Action<MUEntityAct> onLoaded)
        {
            // An act of the same name is ended first, and its ActEnded removes it, so the new act
            // takes its slot.
            StopAct(name);
            var act = new MUEntityAct(this, name, speed, onStep);
            acts[name] = act;
            act.Start();
            // onLoaded runs synchronously after Start, before the act is returned.
            if (onLoaded != null)
                onLoaded(act);
            return act;
        }

        internal void ActEnded(MUEntityAct act)
        {
            MUEntityAct cur;
            // Removes the act only if this exact act is still stored under its name, so an ended
            // predecessor cannot remove its replacement.
            if (acts.TryGetValue(act.Name, out cur) && cur == act)
                acts.Remove(act.Name);
        }

        /// <summary>Stops the act of that name, or every act when name is null.</summary>
        public void StopAct(string name)
        {
            // A copy, since Stop ends the act and ActEnded removes it from acts.
            foreach (MUEntityAct act in new List<MUEntityAct>(acts.Values))
                if (name == null || act.Name == name)
                    act.Stop();
        }

        internal void StopActsExcept(HashSet<string> exclude)
        {
            foreach (MUEntityAct act in new List<MUEntityAct>(acts.Values))
                if (exclude == null || !exclude.Contains(act.Name))
                    act.Stop();
        }

        /// <summary>
        /// Pausing stops only the act's timer; the animator keeps playing.
        /// </summary>
        public void PauseAct() { foreach (MUEntityAct act in acts.Values) act.Paused = true; }
        public void RestartAct() { foreach (MUEntityAct act in acts.Values) act.Paused = false; }

        public float GetActLifeTime(string name)
        {
            // 0 when no clip of the state's name is found, so such an act ends on its first
            // Update.
            return ClipLength(ActState(name));
        }

        /// <summary>The animator state an act plays: AnimationPrefix + its name, less an act file's ".act.txt".</summary>
        internal string ActState(string name)
        {
            const string ext = ".act.txt";
            // Example: prefix "H_" and "Run.act.txt" give "H_Run"; the extension check ignores
            // case.
            if (name != null && name.EndsWith(ext, StringComparison.OrdinalIgnoreCase))
                name = name.Substring(0, name.Length - ext.Length);
            return AnimationPrefix + name;
        }

        internal float ClipLength(string state)
        {
            Animator a = Animator;
            // The first clip of the controller whose name equals the state name gives the length.
            if (a != null && a.runtimeAnimatorController != null)
                foreach (AnimationClip c in a.runtimeAnimatorController.animationClips)
                    if (c != null && c.name == state)
                        return c.length;
            return 0f;
        }

        internal Animator ActAnimator { get { return Animator; } }

        /// <summary>Stops every act and motion.</summary>
        public void Stop()
        {
            StopAct((string)null);
            StopMove();
        }

        #endregion

        #region sounds and effects

        public void PlayAudio(string name, bool bLoop)
        {
            // Replaces a sound already playing under this name; nothing is added while the actor
            // is not loaded.
            StopAudio(name);
            if (GameObject != null)
                sounds[name] = MURoot.MUAudioMgr.AddSound(name, GameObject, bLoop, !bLoop, AudioType.EFFECT, false, true, null);
        }

        public void StopAudio(string name)
        {
            AudioSource s;
            if (sounds.TryGetValue(name, out s))
            {
                MURoot.MUAudioMgr.RemoveSound(s, true);
                sounds.Remove(name);
            }
        }

        /// <summary>An effect hung on the bind point, named for DelEffect; time above 0 ends it.</summary>
        public Entity AddEffect(string name, string bindPoint, float time = -1f)
        {
            // An effect of the same name is removed and deleted first.
            DelEffect(name);
            Entity e = AddAttach(name, bindPoint);
            // A time of 0 or less leaves LifeTime at its default.
            if (time > 0f)
                e.LifeTime = time;
            effects[name] = e;
            return e;
        }

        public void DelEffect(string name)
        {
            Entity e;
            if (name != null && effects.TryGetValue(name, out e))
            {
                effects.Remove(name);
                // Removed from the effects map and deleted through RemoveAttach.
                RemoveAttach(e, false);
            }
        }

        /// <summary>Starts leaving footprints (the prefab) that last LifeTime seconds.</summary>
        public bool StartFootPrint(int type, string prefabName = "", float lifeTime = 10f)
        {
            if (string.IsNullOrEmpty(prefabName))
                return false;
            AddEffect(prefabName, "t_foot", -1f).LifeTime = -1f;
            return true;
        }

        public bool StartFootPrint(int type, string prefabNameTrail, string prefabNameFP, float lifeTime = 10f)
        {
            // True when at least one prefab name is non-empty.
            bool a = StartFootPrint(type, prefabNameTrail, lifeTime);
            bool b = StartFootPrint(type, prefabNameFP, lifeTime);
            return a || b;
        }

        /// <summary>Leaves copies of the actor that fade, every interval for total seconds.</summary>
        public void GhostBegin(float fTotalTime, float fIntervalTime, float fFadeOutTime, Action onEnd)
        {
            ghostUntil = Time.time + fTotalTime;
            // The interval is floored at 0.01 s; ghostNext 0 makes the first copy appear on the
            // first step.
            ghostInterval = Mathf.Max(fIntervalTime, 0.01f);
            ghostFade = fFadeOutTime;
            ghostNext = 0f;
            ghostEnd = onEnd;
            // GhostStep queues itself again through MURoot.TaskMgr after each run, until time is
            // up, the object is gone or the actor is deleted.
            MURoot.TaskMgr.AddTask(GhostStep);
        }

        float ghostUntil, ghostInterval, ghostFade, ghostNext;
        Action ghostEnd;

        void GhostStep()
        {
            if (Time.time >= ghostUntil || GameObject == null || Deleted)
            {
                GhostForceEnd();
                return;
            }
            if (Time.time >= ghostNext)
            {
                ghostNext = Time.time + ghostInterval;
                // A full copy of the actor's object at its pose, destroyed after the fade time
                // through Object.Destroy's delay.
                GameObject copy = UnityEngine.Object.Instantiate(GameObject, Position, Rotation);
                UnityEngine.Object.Destroy(copy, ghostFade);
            }
            MURoot.TaskMgr.AddTask(GhostStep);
        }

        public void GhostForceEnd()
        {
            // Setting ghostUntil to 0 makes the next queued GhostStep stop. onEnd is cleared
            // before it runs, so it is called once.
            ghostUntil = 0f;
            Action end = ghostEnd;
            ghostEnd = null;
            if (end != null)
                end();
        }

        /// <summary>Draws the actor's materials at this alpha (transparent).</summary>
        public void SetActorFixAlpha(float alpha)
        {
            fixAlpha = alpha;
            if (GameObject == null)
                return;
            foreach (Renderer r in GameObject.GetComponentsInChildren<Renderer>(true))
                foreach (Material m in r.materials)
                    if (m != null)
                    {
                        // Only the alpha of Material.color changes, on this renderer's own
                        // material instances; the value is cached and applied again after load.
                        Color c = m.color;
                        c.a = alpha;
                        m.color = c;
                    }
        }

        public void OriginalAlphaShader()
        {
            // Sets alpha back to 1, then clears the cache so later loads stop forcing it.
            if (fixAlpha >= 0f)
                SetActorFixAlpha(1f);
            fixAlpha = -1f;
        }

        public void SetShadowVisible(bool bShow)
        {
            shadowVisible = bShow;
            // Showing keeps the current level, except that None becomes Low: shown at Default it
            // stays Default, shown at None it becomes Low.
            SetShadowLevel(bShow ? (GetShadowLevel() == ShadowLevel.None ? ShadowLevel.Low : GetShadowLevel()) : ShadowLevel.None);
        }

        /// <summary>Uses the material of that index for every renderer's first slot.</summary>
        public void SetMaterialByIdx(int idx)
        {
            if (GameObject == null)
                return;
            foreach (Renderer r in GameObject.GetComponentsInChildren<Renderer>(true))
            {
                Material[] ms = r.sharedMaterials;
                // An index outside a renderer's material array leaves that renderer as it is.
                if (idx >= 0 && idx < ms.Length)
                    r.sharedMaterial = ms[idx];
            }
        }

        #endregion

        #region parts

        /// <summary>Puts on the part (replacing the one in the slot), hung on the bind point named after the slot.</summary>
        public void AddPlayerComponent(EPlayerElement element, string resName)
        {
            // The old part in the slot is deleted first, with its effects; an empty resName only
            // does that.
            RemovePlayerComponent(element);
            if (string.IsNullOrEmpty(resName))
                return;
            Entity part = MURoot.Scene.AddActor(resName);
            parts[element] = part;
            // Each part's load checks whether every part now has an object before raising
            // OnLoadedAllElements.
            part.OnLoadResource += () =>
            {
                if (OnLoadedAllElements != null && parts.Values.All(p => p.GameObject != null))
                    OnLoadedAllElements();
            };
            AddAttach(part, PartBindPoint(element));
            part.Load();
        }

        string PartBindPoint(EPlayerElement element)
        {
            // Weapons use the bind names from MURoot, a Wing uses mWingBindName when it is set,
            // and any other slot uses its enum name.
            if (element == EPlayerElement.Weapon)
                return MURoot.WeaponBindPoint;
            if (element == EPlayerElement.LeftWeapon)
                return MURoot.LeftWeaponBindPoint;
            if (!string.IsNullOrEmpty(mWingBindName) && element.ToString() == "Wing")
                return mWingBindName;
            return element.ToString();
        }

        public void RemovePlayerComponent(EPlayerElement element)
        {
            Entity part;
            if (parts.TryGetValue(element, out part))
            {
                parts.Remove(element);
                // The effects go before the part, since they hang on it.
                ClearComponentEffect(element);
                RemoveAttach(part, false);
            }
        }

        public void AddComponentEffect(EPlayerElement element, string resName, string bindPoint)
        {
            Entity part;
            if (!parts.TryGetValue(element, out part) || string.IsNullOrEmpty(resName))
                return;
            List<Entity> list;
            if (!partEffects.TryGetValue(element, out list))
                partEffects[element] = list = new List<Entity>();
            // The effect hangs on the part, not the actor, and needs the part to exist.
            list.Add(part.AddAttach(resName, bindPoint));
        }

        public void DelComponentEffect(EPlayerElement element, string resName)
        {
            List<Entity> list;
            Entity part;
            if (!partEffects.TryGetValue(element, out list) || !parts.TryGetValue(element, out part))
                return;
            // Every effect whose Name equals resName is removed, duplicates included; FindAll
            // gives a separate list, so the list can change inside the loop.
            foreach (Entity e in list.FindAll(x => x.Name == resName))
            {
                list.Remove(e);
                part.RemoveAttach(e, false);
            }
        }

        public void ClearComponentEffect(EPlayerElement element)
        {
            List<Entity> list;
            if (!partEffects.TryGetValue(element, out list))
                return;
            // Deleted through the scene directly; the entries are not taken off the part first.
            foreach (Entity e in list)
                MURoot.Scene.DelEntity(e);
            partEffects.Remove(element);
        }

        /// <summary>Lights the part by the reflection probes when the probe of that name is in the scene, else not.</summary>
        public void ChangeComponentReflectionProbe(EPlayerElement element, string probeName)
        {
            Entity part;
            if (!parts.TryGetValue(element, out part) || part.GameObject == null)
                return;
            // GameObject.Find finds only active objects, by name.
            bool found = !string.IsNullOrEmpty(probeName) && GameObject.Find(probeName) != null;
            foreach (Renderer r in part.GameObject.GetComponentsInChildren<Renderer>(true))
                r.reflectionProbeUsage = found ? UnityEngine.Rendering.ReflectionProbeUsage.BlendProbes : UnityEngine.Rendering.ReflectionProbeUsage.Off;
        }

        /// <summary>Sets the part's colour number index (1 or 2: _Color1 and _Color2) where that colour is enabled.</summary>
        public void ChangeComponentColor(EPlayerElement element, Color color, int index)
        {
            Entity part;
            if (!parts.TryGetValue(element, out part) || part.GameObject == null)
                return;
            // Only indexes 1 and 2 have an enable flag; any other index sets "_Color" plus that
            // number.
            if ((index == 1 && !changeColor1) || (index == 2 && !changeColor2))
                return;
            foreach (Renderer r in part.GameObject.GetComponentsInChildren<Renderer>(true))
                foreach (Material m in r.materials)
                    if (m != null)
                        m.SetColor("_Color" + index, color);
        }

        bool changeColor1 = true, changeColor2 = true;

        public void ChangeComponetEnableChangeColor(EPlayerElement element, bool bChangeColor1, bool bChangeColor2)
        {
            changeColor1 = bChangeColor1;
            changeColor2 = bChangeColor2;
        }

        /// <summary>Seats the rider on this mount's bind point; it moves with the mount.</summary>
        public void MountAttachPlayer(MUActorEntity human, string bindName)
        {
            if (human == null)
                return;
            // With add false, the rider follows the bind point but is not owned, so deleting the
            // mount leaves it in place.
            AddAttach(human, bindName, false);
            if (!riders.Contains(human))
                riders.Add(human);
        }

        public void MountRemovePlayer(MUActorEntity human)
        {
            if (human == null || !riders.Remove(human))
                return;
            // The world position is read before unparenting and written back through Position,
            // which also updates the cached position for a later reload.
            Vector3 pos = human.Position;
            RemoveAttach(human, true);
            human.Position = pos;
        }

        #endregion
    }

    public static class MUActorEntityExtensions
    {
        /// <summary>Stops every act but those named in exclude (all of them when it is null).</summary>
        public static void StopAct(this MUActorEntity actor, HashSet<string> exclude)
        {
            // An extension so that the call reads like the instance StopAct; null stops every act.
            actor.StopActsExcept(exclude);
        }
    }
}

namespace MUEngine.Implement
{
    /// <summary>
    /// A playing act: the animator state of its name (MUActorEntity.ActState), crossfaded in and
    /// ended after its clip's length (LiftTime, when set, overrides it). Targets and TargetPos
    /// turn the actor to face them when the act starts.
    /// </summary>
    public class MUEntityAct
    {
        /// <summary>
        /// owner supplies the animator, the state name and the length; speed scales the act's
        /// clock.
        /// </summary>
        readonly MUActorEntity owner;
        readonly float speed;
        readonly Action<int, string, int> onStep;
        readonly List<Entity> targets = new List<Entity>();
        /// <summary>
        /// Only one step table exists, so 0 is the only index that SetStepParam and GetStepParam
        /// accept.
        /// </summary>
        readonly Dictionary<string, object>[] steps = { new Dictionary<string, object>() };
        /// <summary>
        /// Act time in seconds, advanced at speed times real time.
        /// </summary>
        float time;
        float lifeTime = -1f;

        internal MUEntityAct(MUActorEntity owner, string name, float speed, Action<int, string, int> onStep)
        {
            this.owner = owner;
            Name = name;
            this.speed = speed;
            this.onStep = onStep;
        }

        public string Name { get; private set; }
        public bool IsPlaying { get; private set; }
        internal bool Paused;
        public Vector3 TargetPos { get; set; }
        public float DistanceTowardsCamera { get; set; }
        /// <summary>How long the act lasts (seconds); below 0 its clip's length.</summary>
        public float LiftTime { get { return lifeTime >= 0f ? lifeTime : owner.GetActLifeTime(Name); } set { lifeTime = value; } }

        public void AddTarget(Entity target)
        {
            if (target != null && !targets.Contains(target))
            {
                targets.Add(target);
                // TargetPos follows the latest target added, while Start faces the first one.
                TargetPos = target.Position;
            }
        }

        public void ClearTarget() { targets.Clear(); }

        public void SetStepParam(int index, string name, object value)
        {
            if (index >= 0 && index < steps.Length)
                steps[index][name] = value;
        }

        public object GetStepParam(int index, string name)
        {
            object v;
            return index >= 0 && index < steps.Length && steps[index].TryGetValue(name, out v) ? v : null;
        }

        internal void Start()
        {
            IsPlaying = true;
            time = 0f;
            Vector3 face = targets.Count > 0 ? targets[0].Position : TargetPos;
            // Turns only when there is a target or TargetPos is not the zero vector; a speed of 0
            // means the actor's RotationSpeed.
            if (targets.Count > 0 || TargetPos != Vector3.zero)
                owner.StartSmoothRotation(face - owner.Position, 0f, false);
            Animator a = owner.ActAnimator;
            if (a != null)
                a.CrossFadeInFixedTime(owner.ActState(Name), 0.1f, owner.ActLayer > 0 ? owner.ActLayer : -1);
            if (onStep != null)
                onStep(0, owner.ActState(Name), 0);
        }

        internal void Update(float dt)
        {
            if (!IsPlaying || Paused)
                return;
            time += dt * speed;
            // LiftTime is read each frame. Example: a 1.2 s clip at speed 2 ends after 0.6 s of
            // real time.
            if (time >= LiftTime)
                End();
        }

        void End()
        {
            // Ending twice does nothing, so calling Stop after a natural end has no further
            // effect.
            if (!IsPlaying)
                return;
            IsPlaying = false;
            owner.ActEnded(this);
            // onStep gets the same first two values as at the start, with 1 to mark the end.
            if (onStep != null)
                onStep(0, owner.ActState(Name), 1);
        }

        public void Stop()
        {
            End();
        }
    }
}
