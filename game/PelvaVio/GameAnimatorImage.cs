/*
 * Wraps the AnimatedImage on the same object so callers can restart its animation through
 * ResetBegin.
 */
using UnityEngine;
using CALTATRA;

namespace PelvaVio
{
	public class GameAnimatorImage : GameUIComponent
	{

		private AnimatedImage animatorImg;

        protected override void OnInit()
        {
            base.OnInit();
            animatorImg = GetComponent<AnimatedImage>();
        }

		public void ResetBegin()
		{
			animatorImg.ResetData();
		}
	}
}
