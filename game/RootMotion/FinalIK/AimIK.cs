using UnityEngine;

namespace RootMotion.FinalIK {
	/// <summary>
	/// Aiming IK for weapons, tools, turrets, etc.
	/// </summary>
	[AddComponentMenu("Scripts/RootMotion.FinalIK/IK/Aim IK")]
	public class AimIK: IK {
		
		#region Main Interface
		
		// Returns the solver of this IK
		public override IKSolver GetIKSolver () {
			// AimIK always exposes this IKSolverAim as its solver.
			return solver as IKSolver;
		}
		
		/// <summary>
		/// The main IK solver.
		/// </summary>
		public IKSolverAim solver = new IKSolverAim();
		
		#endregion Main Interface
	}
}
