/*
 * Adapts a Unity Toggle to the GameTextComponent interface. It exposes the checked, interactable
 * and enabled states and greys both of the toggle's images. Value-change listeners go straight to
 * the Toggle. Click callbacks are collected into two delegates, and a single OnClick handler on
 * the EventTriggerListener fires them only while the toggle is interactable. SetPropertyImpl and
 * GetPropertyImpl let callers, including Lua functions, reach the same features by UIProperty key
 * after the base class has declined the key.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using CALTATRA;
using LuaInterface;

namespace PelvaVio
{
    public class GameCheckBox : GameTextComponent
    {
        protected Toggle tog;

        EventTriggerListener.VoidDelegate clickAction = null;
        UnityAction clickCallBack;

        protected Image mTargetImage;
        protected Image mCheckTargetImage;

        public virtual bool Checked
        {
            // Setting isOn through the Toggle raises onValueChanged when the value changes.
            get { return tog.isOn; }
            set { tog.isOn = value; }
        }

        public bool Enabled
        {
            // Enabled maps to the Toggle's interactable flag, and Activated maps to the
            // component's enabled flag.
            get { return tog.interactable; }
            set { tog.interactable = value; }
        }

        public bool Activated
        {
            get { return tog.enabled; }
            set { tog.enabled = value; }
        }

        protected override void OnInit()
        {
            base.OnInit();
            tog = GetComponent<Toggle>();
            // Either image may be null when the Toggle's graphics are not Images; SetGray checks
            // for this.
            mTargetImage = tog.targetGraphic as Image;
            mCheckTargetImage = tog.graphic as Image;
        }

        public void AddChangeCallBack(UnityAction<bool> call)
        {
            // Removing first keeps the same listener from being registered twice.
            RemoveChangeCallBack(call);
            tog.onValueChanged.AddListener(call);
        }

        public void RemoveChangeCallBack(UnityAction<bool> call)
        {
            tog.onValueChanged.RemoveListener(call);
        }

        public override void SetGray(bool gray)
        {
            if (gray)
            {
                if (mTargetImage != null)
                    mTargetImage.material = GrayMaterial;
                if (mCheckTargetImage != null)
                    mCheckTargetImage.material = GrayMaterial;
            }
            else
            {
                // Setting the material to null puts Unity's default UI material back.
                if (mTargetImage != null)
                    mTargetImage.material = null;
                if (mCheckTargetImage != null)
                    mCheckTargetImage.material = null;
            }
        }

        protected override bool SetPropertyImpl(UIProperty key, object val)
        {
            // The base class gets the first chance at each key; this class handles only the keys
            // it declines.
            bool ret = base.SetPropertyImpl(key, val);
            if (ret == true)
                return true;

            ret = true;

            if (key == UIProperty.Activated)
            {
                this.Activated = (bool)val;
            }
            else if (key == UIProperty.ChangeCallback)
            {
                // Assigning a Lua change callback replaces every value-change listener, including
                // those added through AddChangeCallBack.
                tog.onValueChanged.RemoveAllListeners();
                LuaFunction func = (LuaFunction)val;

                UnityEngine.Events.UnityAction<bool> action;
                action = DelegateFactory.CreateDelegate(typeof(UnityEngine.Events.UnityAction<bool>), func) as UnityEngine.Events.UnityAction<bool>;
                tog.onValueChanged.AddListener(action);
            }
            else if (key == UIProperty.Callback)
            {
                LuaFunction func = (LuaFunction)val;
                UnityAction callAction;
                callAction = DelegateFactory.CreateDelegate(typeof(UnityAction), func) as UnityAction;

                EventTriggerListener lis = EventTriggerListener.Get(gameObject);
                lis.parameter = this;
                // Removing OnClick before adding it keeps a single OnClick on the listener however
                // often callbacks are set.
                lis.onClick -= OnClick;
                lis.onClick += OnClick;
                clickCallBack -= callAction;
                clickCallBack += callAction;
            }
            else if (key == UIProperty.Checked)
            {
                this.Checked = (bool)val;
            }
            else if (key == UIProperty.AllTogglesOff)
            {
                // AllTogglesOff and AnyTogglesOn both need the Toggle to belong to a ToggleGroup.
                tog.group.SetAllTogglesOff();
            }
            else
            {
                ret = false;
            }

            return ret;
        }

        protected override bool GetPropertyImpl(UIProperty key, ref object ret)
        {
            bool parentRet = base.GetPropertyImpl(key, ref ret);
            if (parentRet == true)
                return parentRet;
            parentRet = true;
            if (key == UIProperty.Activated)
            {
                ret = Activated;
            }
            else if (key == UIProperty.Checked)
            {
                ret = Checked;
            }
            else if (key == UIProperty.AnyTogglesOn)
            {
                ret = tog.group.AnyTogglesOn();
            }
            else
            {
                parentRet = false;
            }
            return parentRet;
        }

        public override void AddClickCallBack(EventTriggerListener.VoidDelegate func)
        {
            EventTriggerListener lis = EventTriggerListener.Get(this.gameObject);
            lis.parameter = this;
            lis.onClick -= OnClick;
            lis.onClick += OnClick;
            this.clickAction -= func;
            this.clickAction += func;
        }

        public override void RemoveClickCallBack(EventTriggerListener.VoidDelegate func)
        {
            base.RemoveClickCallBack(OnClick);
            if (this.clickAction != null)
                this.clickAction -= func;
        }

        /// <summary>
        /// Both kinds of click callback run only while the Toggle is interactable. The gameObject,
        /// not the go argument, is passed to the delegate callbacks.
        /// </summary>
        private void OnClick(GameObject go)
        {
            if (this.Enabled && this.clickAction != null)
                this.clickAction(this.gameObject);
            if (this.Enabled && this.clickCallBack != null)
                this.clickCallBack();
        }
        public override void Dispose()
        {
            base.Dispose();
            clickAction = null;
            clickCallBack = null;
            if (tog != null)
            {
                // Listeners are removed before the Toggle reference is dropped, so no callbacks
                // remain attached to it.
                tog.onValueChanged.RemoveAllListeners();
            }
            tog = null;

            mTargetImage = null;
            mCheckTargetImage = null;
        }
    }
}
