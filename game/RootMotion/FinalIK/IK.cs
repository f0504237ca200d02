using UnityEngine;

namespace RootMotion.FinalIK {
	/// <summary>
	/// Base class for IK components. Handles IKSolver updating and access.
	/// </summary>
	public abstract class IK : SolverManager {
		
		#region Main Interface
		
		/// <summary>
		/// Gets the IKSolver of the Component. The main interface for the IK.
		/// </summary>
		public abstract IKSolver GetIKSolver();
		
		#endregion Main Interface

		/*
		 * Updates the IK solver.
		 * */
		protected override void UpdateSolver() {
			// Lazy initiation. The second check skips the update if initiation did not take.
			if (!GetIKSolver().initiated) InitiateSolver();
			if (!GetIKSolver().initiated) return;
			
			GetIKSolver().Update();
		}
		
		/*
		 * Initiates the IK solver on the root transform.
		 * */	
		protected override void InitiateSolver() {
			// Guards against initiating twice, since UpdateSolver may call this on every frame.
			if (GetIKSolver().initiated) return;
			
			// The component's own transform is passed as the root.
			GetIKSolver ().Initiate(transform);
		}
		
		/*
		 * Lets the solver fix the transforms it affects.
		 * */
		protected override void FixTransforms() {
			// Nothing is fixed before initiation, because the solver does not know its transforms
			// yet.
			if (!GetIKSolver().initiated) return;
			GetIKSolver().FixTransforms ();
		}
	}
}
