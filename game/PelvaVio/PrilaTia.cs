/*
 * Module whose Enable depends on the game state: the setter keeps true only when
 * EnableInCurrentState allows it, and NotifyStateChange re-evaluates this and then calls
 * OnStateChange.
 */
using UnityEngine;

namespace PelvaVio
{
    public class PrilaTia : Utils.AbstractModule
    {
        public override bool Enable
        {
            get { return base.Enable; }
            protected set {base.Enable = value && EnableInCurrentState(GameState.CurrentState);}
        }

        public void NotifyStateChange()
        {
            Enable = true;
            OnStateChange(GameState.CurrentState);
        }

        protected virtual void OnStateChange(States newState) { }
        protected virtual bool EnableInCurrentState(States currentState) { return true; }
    }
}
