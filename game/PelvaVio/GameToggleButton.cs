/*
 * Checkbox subclass whose init only calls the base; it defines a private onClick that flips
 * tog.isOn.
 */
using UnityEngine.UI;
using UnityEngine;
using CALTATRA;

namespace PelvaVio
{
    public class GameToggleButton : GameCheckBox
    {
        protected override void OnInit()
        {
            base.OnInit();
        }

        private void onClick(GameObject obj)
        {
            tog.isOn = !tog.isOn;
        }
    }
}
