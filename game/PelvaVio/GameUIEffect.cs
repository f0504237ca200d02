/*
 * Plays a particle prefab as a child entity of this UI object and keeps its placement, scale,
 * rotation, sorting order, loop flag, render queue and cache delay, so that Refresh can rebuild it
 * at any time. PlayEffect stores these settings and calls Refresh. Refresh disposes the old entity
 * and starts loading a new one. When the load finishes, OnEffectLoaded applies the settings. For a
 * non-looping effect, it also starts a timer that ends in CompleteCallback. DisposeActor undoes
 * all of this, and edge movement is set up once on a UIEdgeMoveComponent that is re-targeted at
 * each loaded effect.
 */
using System;
using UnityEngine;
using MUEngine;

namespace PelvaVio
{
    /// <summary>
    /// A particle effect shown in the UI: the effect prefab is loaded as an entity under this
    /// object, placed, scaled and turned locally, drawn at the given sorting order (and render
    /// queue, when at least 0). An effect that does not loop calls CompleteCallback when its
    /// particle systems have run their time. The effect can run round this object's edge
    /// (UIEdgeMoveComponent).
    /// </summary>
    public class GameUIEffect : GameUIComponent
    {
        public Action CompleteCallback;

        private Entity mEffect;
        private string mPrefab;
        private float mScale = 1f;
        private Vector3 mPosition = Vector3.zero;
        private Vector3 mRotate = Vector3.zero;
        private int mSortingOrder;
        private bool mLoop = true;
        private int mRenderQueue = -1;
        /// <summary>
        /// -1 leaves the asset alone on disposal. A value of at least 0 schedules RemoveAsset for
        /// the prefab name that long after DisposeActor.
        /// </summary>
        private float mCacheDuration = -1f;
        private bool mEffectVisible = true;
        /// <summary>
        /// Timer id of the pending completion call, or -1 while none is pending.
        /// </summary>
        private int mCompleteTimer = -1;
        private UIEdgeMoveComponent mEdgeMove;
        private int mEdgeType;
        private float mEdgeSpeed;

        public GameUIEffect()
        {
        }

        /// <summary>The effect Refresh (and showing the component) plays.</summary>
        public string PrefabName
        {
            set { mPrefab = value; }
        }

        public bool EffectVisible
        {
            get { return mEffectVisible; }
            set
            {
                mEffectVisible = value;
                // With no entity yet, only the flag is stored, and Refresh passes it to the next
                // entity.
                if (mEffect != null)
                    mEffect.Visible = value;
            }
        }

        public void PlayEffect(string prefab, float scale, Vector3 position, Vector3 rotate, int sortingOrder, bool loop, int renderQueue, float cacheDuration)
        {
            mPrefab = prefab;
            mScale = scale;
            mPosition = position;
            mRotate = rotate;
            mSortingOrder = sortingOrder;
            mLoop = loop;
            mRenderQueue = renderQueue;
            mCacheDuration = cacheDuration;
            Refresh();
        }

        /// <summary>Plays the current effect again from its start.</summary>
        public void Refresh()
        {
            DisposeActor();
            if (string.IsNullOrEmpty(mPrefab) || gameObject == null)
                return;
            Entity effect = new Entity();
            effect.Name = mPrefab;
            effect.Priority = LoadPriority.High;
            effect.Parent = gameObject.transform;
            effect.Layer = gameObject.layer;
            effect.Visible = mEffectVisible;
            // The closure captures this entity, so OnEffectLoaded can tell whether it is still the
            // current one.
            effect.OnLoadResource = () => OnEffectLoaded(effect);
            mEffect = effect;
            effect.Load();
        }

        private void OnEffectLoaded(Entity effect)
        {
            // A later Refresh or DisposeActor has replaced or cleared mEffect, so this load's
            // results are stale and are skipped.
            if (effect != mEffect)
                return;
            Transform t = effect.GameObject.transform;
            t.localPosition = mPosition;
            t.localEulerAngles = mRotate;
            t.localScale = Vector3.one * mScale;
            float duration = 0f;
            foreach (ParticleSystem ps in effect.GameObject.GetComponentsInChildren<ParticleSystem>(true))
            {
                ParticleSystem.MainModule main = ps.main;
                main.loop = mLoop;
                // The effect's run time is the longest duration plus start lifetime over all
                // systems. For example, durations 2 and 1 with lifetimes 1.5 and 3 give max(3.5,
                // 4) = 4.
                duration = Mathf.Max(duration, ps.duration + main.startLifetime.constant);
                ps.Play(false);
            }
            // The sorting order is always applied, but the render queue only when it is at least
            // 0.
            ApplyOrder(mRenderQueue);
            if (mEdgeMove != null)
                mEdgeMove.ResetParam(effect, (UIEdgeMoveComponent.EdgeMoveType)mEdgeType, Widget, mEdgeSpeed);
            if (!mLoop)
                mCompleteTimer = TimerMod.SetTimeout(OnComplete, duration, false, true);
        }

        private void ApplyOrder(int renderQueue)
        {
            if (mEffect == null || mEffect.GameObject == null)
                return;
            foreach (Renderer r in mEffect.GameObject.GetComponentsInChildren<Renderer>(true))
            {
                r.sortingOrder = mSortingOrder;
                if (renderQueue >= 0)
                    foreach (Material m in r.materials)
                        if (m != null)
                            m.renderQueue = renderQueue;
            }
        }

        private void OnComplete()
        {
            mCompleteTimer = -1;
            if (CompleteCallback != null)
                CompleteCallback();
        }

        /// <summary>Removes the effect; effectVisible says whether the next one is shown.</summary>
        public void ClearEffect(bool effectVisible)
        {
            DisposeActor();
            mEffectVisible = effectVisible;
        }

        /// <summary>Removes the effect's object, keeping what it was, so Refresh can play it again.</summary>
        public void DisposeActor()
        {
            // The timer is cancelled first, so a removed effect can't still fire CompleteCallback.
            if (mCompleteTimer > 0)
            {
                TimerMod.RemoveTimeactionByID(mCompleteTimer);
                mCompleteTimer = -1;
            }
            if (mEdgeMove != null)
                mEdgeMove.Clear();
            if (mEffect == null)
                return;
            Entity effect = mEffect;
            // mEffect is cleared before deletion, so a load still in flight for this entity is
            // ignored in OnEffectLoaded.
            mEffect = null;
            if (MURoot.Scene != null)
                MURoot.Scene.DelEntity(effect);
            // The name is copied because the delayed removal runs after the entity is gone.
            string prefab = effect.Name;
            if (mCacheDuration >= 0f)
                TimerMod.SetTimeout(() => MURoot.ResMgr.RemoveAsset(prefab, false), mCacheDuration, false, false);
        }

        public override void OnShow(object param)
        {
            base.OnShow(param);
            // This only rebuilds when no effect exists, so showing again does not restart a
            // running effect.
            if (mEffect == null && !string.IsNullOrEmpty(mPrefab))
                Refresh();
        }

        /// <summary>Scales the effect; a render queue of at least 0 is also set on its materials.</summary>
        public void SetScale(float scale, int renderQueue)
        {
            mScale = scale;
            if (mEffect != null && mEffect.GameObject != null)
                mEffect.GameObject.transform.localScale = Vector3.one * scale;
            if (renderQueue >= 0)
            {
                // The new queue is stored, so the next Refresh applies it too.
                mRenderQueue = renderQueue;
                ApplyOrder(renderQueue);
            }
        }

        public void SetRotation(float x, float y, float z)
        {
            mRotate = new Vector3(x, y, z);
            if (mEffect != null && mEffect.GameObject != null)
                mEffect.GameObject.transform.localEulerAngles = mRotate;
        }

        /// <summary>Sets the run round the edge: type 0 follows the rect's edges, 1 a circle; speed as UIEdgeMoveComponent takes it.</summary>
        public void SetEdgeMove(int type, float speed)
        {
            mEdgeType = type;
            mEdgeSpeed = speed;
            if (mEdgeMove == null)
            {
                // An existing component on this object is reused instead of adding a second one.
                mEdgeMove = gameObject.GetComponent<UIEdgeMoveComponent>();
                if (mEdgeMove == null)
                    mEdgeMove = gameObject.AddComponent<UIEdgeMoveComponent>();
            }
            // Without a loaded effect, the stored type and speed are applied later in
            // OnEffectLoaded.
            if (mEffect != null)
                mEdgeMove.ResetParam(mEffect, (UIEdgeMoveComponent.EdgeMoveType)type, Widget, speed);
        }

        public void PlayEdgeMove()
        {
            if (mEdgeMove != null)
                mEdgeMove.Play();
        }

        public void RePlayEdgeMove()
        {
            if (mEdgeMove != null)
                mEdgeMove.RePlay();
        }

        public void StopEdgeMove()
        {
            if (mEdgeMove != null)
                mEdgeMove.Stop();
        }

        public override void Dispose()
        {
            DisposeActor();
            // The callback is dropped after DisposeActor has cancelled the completion timer.
            CompleteCallback = null;
            base.Dispose();
        }
    }
}
