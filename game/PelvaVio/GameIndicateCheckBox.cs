using UnityEngine;

namespace PelvaVio
{
    /// <summary>
    /// A check box with an indicator: the child "Indicate" (when there is one) shows while the box
    /// is checked.
    /// </summary>
    public class GameIndicateCheckBox : GameCheckBox
    {
        private GameUIComponent mIndicate;

        protected override void OnInit()
        {
            base.OnInit();
            mIndicate = Make<GameUIComponent>("Indicate");
            tog.onValueChanged.AddListener(OnValueChanged);
            OnValueChanged(tog.isOn);
        }

        private void OnValueChanged(bool isOn)
        {
            if (mIndicate != null)
                mIndicate.Visible = isOn;
        }

        public override bool Checked
        {
            get { return base.Checked; }
            set
            {
                base.Checked = value;
                OnValueChanged(value);
            }
        }
    }
}
