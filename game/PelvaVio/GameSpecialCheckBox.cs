/*
 * Checkbox that shows one of two child images to match its state: setting Checked shows the
 * "Checkmark" image and hides the "Background" image, or the reverse. A click callback registered
 * in OnInit flips the underlying toggle's isOn.
 */
using UnityEngine.UI;
using UnityEngine;
using CALTATRA;

namespace PelvaVio
{
    public class GameSpecialCheckBox : GameIndicateCheckBox
    {
        private GameImage normalSprite;
        private GameImage selectSprite;
        protected override void OnInit()
        {
            base.OnInit();
            normalSprite = Make<GameImage>("Background");
            selectSprite = Make<GameImage>("Checkmark");
            this.AddClickCallBack(onClick);
        }

        public override bool Checked
        {
            get { return base.Checked; }
            set
            {
                base.Checked = value;
                selectSprite.Visible = value;
                normalSprite.Visible = !value;
            }
        }


        private void onClick(GameObject obj)
        {
            tog.isOn = !tog.isOn;
        }
    }
}
