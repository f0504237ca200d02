/*
 * Stores the current game state and, only when it changes, adds
 * ModuleMgr.Instance.OnGameStateChanged to Common.NextFrameExecute.
 */
using PelvaVio.Events;
using Utils;

namespace PelvaVio
{
	public static class GameState
	{
		public static States CurrentState { get; private set; }

		public static void EnterState(States state)
		{
			// Re-entering the same state returns early, so no handler gets added.
			if (CurrentState == state)
				return;

			CurrentState = state;
			Common.NextFrameExecute += ModuleMgr.Instance.OnGameStateChanged;
		}
	}
}
