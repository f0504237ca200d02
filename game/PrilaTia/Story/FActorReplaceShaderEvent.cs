/*
 * Swaps the shader of one named material on the owning actor when triggered. It puts the saved
 * shader back when the event finishes, stops or has its initial state restored. The material is
 * looked up by name on the actor and cached, and changing the name drops the cache. The shader to
 * revert to is captured in OnSaveInitState. That call must come before triggering, or the revert
 * writes a null shader.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    [FEventAttribute(typeof(StoryActor), "材质控制/更换着色器(Shader)", 45)]
    public class FActorReplaceShaderEvent : FEvent, IActorEvent
    {
        [SerializeField]
        private string _materialName = string.Empty;
        [SerializeField]
        private string _shaderName = string.Empty;

        private Material _theMaterial = null;
        private Shader initShader = null;

        public StoryActor ActorOwner
        {
            get { return this.Track.Timeline.StoryOwner as StoryActor; }

        }

        public override int UpdatePriority
        {
            get { return FEventUpdateOrder.ActorReplaceShader; }
        }

        public string MaterialName
        {
            get { return this._materialName; }
            set
            {
                if (this._materialName != value)
                {
                    this._materialName = value;
                    // Dropping the cached material makes TheMaterial fetch the material for the
                    // new name on its next access.
                    this._theMaterial = null;
                }
            }
        }

        public Material TheMaterial
        {
            get
            {
                // A null result is not cached, so every access retries the lookup until the actor
                // returns a material.
                if (this._theMaterial == null)
                {
                    this._theMaterial = this.ActorOwner.GetMaterial(this.MaterialName);
                }

                return this._theMaterial;
            }
        }

        public string ShaderName
        {
            get { return this._shaderName; }
            set { this._shaderName = value; }
        }

        protected override void OnSaveInitState()
        {
            if (!string.IsNullOrEmpty(this.MaterialName) && this.TheMaterial != null)
            {
                this.initShader = this.TheMaterial.shader;

            }

        }

        protected override void OnRestoreInitState()
        {
            this.ReverShaderChange();
        }

        protected override void OnTrigger(float timeSinceTrigger)
        {
            // An empty shader or material name makes triggering a no-op.
            if (string.IsNullOrEmpty(this.ShaderName) || string.IsNullOrEmpty(this.MaterialName))
            {
                return;
            }

            // Shader.Find returns null when no shader of that name is available, and the material
            // is then left unchanged.
            var newShader = Shader.Find(this.ShaderName);
            if (newShader == null || this.TheMaterial == null)
            {
                return;
            }

            this.TheMaterial.shader = newShader;
        }

        protected override void OnFinish()
        {
            this.ReverShaderChange();
        }

        protected override void OnStop()
        {
            this.ReverShaderChange();
        }

        /// <summary>
        /// Shared by finish, stop and restore. It writes back the shader captured by
        /// OnSaveInitState, whatever shader the material holds at that moment.
        /// </summary>
        private void ReverShaderChange()
        {
            if (!string.IsNullOrEmpty(this.MaterialName) && this.TheMaterial != null)
            {
                this.TheMaterial.shader = this.initShader;
            }
        }

        public override string Text
        {
            get { return this._shaderName ?? string.Empty; }
        }

        protected override System.Type OnGetJsonEventType()
        {
            return typeof(JsonActorReplaceShaderEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            (target as JsonActorReplaceShaderEvent).MaterialName = this.MaterialName;
            (target as JsonActorReplaceShaderEvent).ShaderName = this.ShaderName;
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);

            var jsonEvent = source as JsonActorReplaceShaderEvent;
            this.MaterialName = jsonEvent.MaterialName;
            this.ShaderName = jsonEvent.ShaderName;
        }
    }
}
