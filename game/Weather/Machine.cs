/*
 * Runs weather states as a ScriptableObject asset. States from stateList are looked up by stateID
 * in a dictionary that Initialize must fill first. SetInitWeatherState switches at once, while
 * repeated ChangeState calls blend the current state into a pending next state and commit it once
 * the percent passes 0.99. OnExcute plays a looping start, blend, end, blend preview for edit
 * mode.
 */
using UnityEngine;
using System.Collections.Generic;



namespace Weather {
[CreateAssetMenu(menuName = "天气系统/添加状态机")]
public class Machine : ScriptableObject {

	// 当前状态
	[HideInInspector]
	public State currentState;
	
	// 下一个状态
	[HideInInspector]
	public State nextState;

	// ID，状态字典
	Dictionary<string, State> statesDict = new Dictionary<string, State> ();
	public List<State> stateList = new List<State> ();

	// 状态持续时间
	public float duringTime = 1f;
	// 转换的时间周期
	public float changeTime = 1f;
	public float currentTime;
	
	public State nextStateForEditor;
	public State startStateForEditor;
	void InitStateDict()
	{
		// The dictionary is filled only while it is empty, so later edits to stateList are not
		// picked up, and a repeated stateID makes Dictionary.Add throw.
		if (statesDict.Count <= 0) 
		{
			for(int i=0;i< stateList.Count; i++)
			{
				statesDict.Add (stateList [i].stateID, stateList [i]);
			}
		}
	}

	public void Initialize()
	{
		InitStateDict ();
    }
	public void SetInitWeatherState(string stateID)
	{
		// An unknown ID leaves both states as they were.
		State nextState = GetStateByStateId (stateID);
		if (nextState != null) {
			if (currentState != null) {
				currentState.OnExitState ();
			}
			currentState = nextState;
			currentState.OnEnterState (this);
			currentState.KeepState ();
			this.nextState = null;
		}
	}
	public void ChangeState(string stateID, float percent)
	{
		//  改变状态，
		// 若当前状态与stateID相同，则不需要改变，以及下一状态和stateID相同也不需要改变
		if (currentState == null || currentState.stateID.Equals (stateID)) {
			return;
		}

		// 改变状态时若处于切换状态则延迟进行状态切换
		if (nextState != null && !nextState.stateID.Equals (stateID)) {
			ExitCurrentState ();
        }

		// 获取下一状态
		if (nextState == null) {
			nextState = GetStateByStateId (stateID);
			if (nextState == null) {
				return;
			}
			// Components get OnEnter once, when a blend begins.
			nextState.OnEnterState (this);
		}
		
		// The current state fades out over 0.5 to 1 and the next fades in over 0 to 0.5; for
		// example, percent 0.4 gives exit 0.7 and enter 0.2.
		if (percent <= 0.99f)
        {
			// 改变状态
			currentState.ExitState (percent / 2 + 0.5f);
			nextState.EnterState (percent / 2);
			nextState.ChangeState (currentState, percent);
		}
		else {
			ExitCurrentState ();
		}
        
        // 更新状态改变，直到状态切换为下一个输入的状态
        // 弊端，两个状态结束状态不相同，最后状态易受当前状态影响
		
	}
	// 退出当前状态，直接切换到下一个状态
	public void ExitCurrentState()
	{
		// Needs a pending nextState, because currentState becomes that value and has KeepState
		// called on it.
		currentState.OnExitState ();
		currentState = nextState;
		currentState.KeepState ();
		nextState = null;

	}
	// 退出
	public void Exit()
	{
		if (currentState != null) {
			currentState.OnExitState ();
		}
		if (nextState != null) {
			nextState.OnExitState ();
		}
	}
	public State GetStateByStateId(string stateId)
	{
		State state;
		if (statesDict.TryGetValue (stateId, out state)) {
			return state;
		}
		return null;
	}

	//提供给编辑模式使用
	public void OnExcute(float deltaTime)
	{
		// currentTime is never reset here. With duringTime 1 and changeTime 1, time 1.5 blends
		// toward the end state at 0.5, and 3.5 blends back toward the start state at 0.5. Blending
		// only works once currentState is set.
		currentTime += deltaTime;
		if (nextStateForEditor != null) {
		
			if (currentTime < duringTime)
            {
				//save to start
				if (startStateForEditor != null ) {
					startStateForEditor.KeepState();
				}


			} else if (currentTime < duringTime + changeTime) {
				//change to end
				ChangeState (nextStateForEditor.stateID, (currentTime-duringTime)/changeTime);
			} else if (currentTime <= duringTime*2 + changeTime) 
			{
				//save to end
				if (currentState != null) {
					nextStateForEditor.KeepState();

				
				}
			} else {
				//change to start
				if (startStateForEditor != null) {
					ChangeState (startStateForEditor.stateID, (currentTime-duringTime*2-changeTime)/changeTime);
				}

			}


		} else {
			//save to start
			if (startStateForEditor != null ) {
				// With no end state set, the start state is held half faded in.
				startStateForEditor.EnterState(0.5f);
				startStateForEditor.KeepState ();

			}
		
		}

	}
}
}
