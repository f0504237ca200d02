/*
 * Plays named Animator triggers on a label. It shows the label while an effect plays, hides it
 * again in OnEffectFinished, and then calls back into Lua with a stored string.
 */
using UnityEngine;
using System;

using LuaInterface;

namespace PelvaVio
{
	public class GameAnimatorLabel : GameLabel
	{
		private Animator _anim;
        /// <summary>
        /// The Animator is looked up on first use and cached; PlayEffect does nothing if the object
        /// has none.
        /// </summary>
        private Animator anim
        {
            get
            {
                if (_anim == null)
                {
                    _anim = gameObject.GetComponent<Animator>();
                }
                return _anim;
            }
        }
		private LuaFunction finishFunc;
		private string param = String.Empty;

		public void SetOnFinishFun(LuaFunction finishiCallback, string pm)
		{
			this.finishFunc = finishiCallback;
			this.param = pm;
		}

		public void PlayEffect(string name)
		{
			if (this.anim != null)
			{
				this.gameObject.SetActive(true);
				anim.SetTrigger(name);
			}
		}
		
		private void OnEffectFinished()
		{
			// Hides the label, then calls the Lua function registered through SetOnFinishFun, if
			// any, with the param string stored with it.
			gameObject.SetActive(false);

			if (this.finishFunc != null)
			{
				LuaClient.Instance.CallLuaFunction(finishFunc, param);
			}
		}
	}
}
