/*
 * Builds an aim-based head IK rig on a character model at runtime and offers per-model controls
 * for it. AddIK walks down from the model root: first to a child whose name contains "Bip", then
 * its first child, then the first child of a "Spine" child, then a "Neck" child, which becomes the
 * solver's bone with an angle limit. It then creates helper objects: an "aim" transform under that
 * bone, and an origin and a "Last Target" under the root. The other methods look up the AimIK with
 * GetComponent and return quietly when the model has none; RemoveIK destroys what AddIK created.
 */
using UnityEngine;
using System;
using RootMotion.FinalIK;
namespace RootMotion.FinalIK
{
	// Example for programmatically creating an AimIK.
	class HeadIKAdder : IKAdderBase
	{
        public HeadIKAdder()
        {

        }
        /// <summary>
        /// Precondition: the root needs a direct child whose name contains "Bip", otherwise bone
        /// stays null and the following GetChild call throws.
        /// </summary>
        override public void AddIK(GameObject model)
        {
            // Adding the component.
            AimIK aim = model.AddComponent<AimIK>();
            IKSolverAim solver = aim.GetIKSolver() as IKSolverAim;
            Transform root = model.transform;
            Transform bone = null;
            for (int i = 0; i < root.childCount; i++){
                if (root.GetChild(i).name.Contains("Bip")){
                    bone = root.GetChild(i);
                    break;
                }
            }
            // Always steps into the first child of the Bip object; the Spine search then scans
            // that child's children.
            bone = bone.GetChild(0);
            for (int i = 0; i < bone.childCount; i++){
                Transform tempBone = bone.GetChild(i);
                if (tempBone.name.Contains("Spine"))
                {
                    // Takes the Spine child's first child, so the Neck search looks one level
                    // below Spine.
                    bone = tempBone.GetChild(0);
                    break;
                }
            }
            // If no Neck child exists, no bone is added and bone stays at the transform below
            // Spine, so the helpers are placed from that transform instead.
            for (int i = 0; i < bone.childCount; i++){
                Transform tempBone = bone.GetChild(i);
                if (tempBone.name.Contains("Neck"))
                {
                    solver.AddBone(tempBone);
                    RotationLimitAngle rt = tempBone.gameObject.AddComponent<RotationLimitAngle>();
                    rt.twistLimit = 0;
                    rt.limit = 45;
                    rt.axis = new Vector3(0, 1, 0);
                    bone = tempBone;
                    break;
                }
            }
            // Creating the aiming transform and parenting it to the head.
            GameObject aiming = new GameObject("aim");
            Transform aimTransform = aiming.transform;
            // Placed 0.4 world units above the bone, then parented to it so it follows the bone's
            // rotation.
            aimTransform.position = bone.position + new Vector3(0, 0.4f, 0);
            aimTransform.SetParent(bone);
            solver.transform = aimTransform;
            GameObject targetOrigin = new GameObject("orgin");
            // Two units along the root's forward from the bone, e.g. forward (0,0,1) and bone at
            // (0,1.5,0) give (0,1.5,2).
            targetOrigin.transform.position = root.forward * 2 + bone.position;
            targetOrigin.transform.SetParent(root);
            solver.origin = targetOrigin.transform;
            GameObject temp = new GameObject("Last Target");
            temp.transform.SetParent(root);
            solver.lastTarget = temp.transform;
            // lastTarget, target and origin all start at the same point.
            solver.lastTarget.position = targetOrigin.transform.position;
            solver.target = solver.origin.position;
            solver.axis = root.forward;
            // Initiate the solver to hierarchy
            solver.Initiate(root);
        }
        override public void RemoveIK(GameObject model)
        {
            AimIK aim = model.GetComponent<AimIK>();
            if (aim == null)
            {
                return;
            }
            // The helpers and the limit are reached through the solver, so they are destroyed
            // before the AimIK component itself.
            UnityEngine.Object.DestroyImmediate(aim.solver.lastTarget.gameObject);
            UnityEngine.Object.DestroyImmediate(aim.solver.origin.gameObject);
            if (aim.solver.bones.Length > 0)
            {
                RotationLimitAngle rt = aim.solver.bones[0].transform.GetComponent<RotationLimitAngle>();
                if (rt != null)
                {
                    UnityEngine.Object.DestroyImmediate(rt);
                }
            }
            UnityEngine.Object.DestroyImmediate(aim.solver.transform.gameObject);
            UnityEngine.Object.DestroyImmediate(aim);
        }

        public void DisableIK(GameObject model)
        {
            AimIK aim = model.GetComponent<AimIK>();
            if (aim == null)
            {
                return;
            }
            // Only disables; SetTarget enables the component again.
            aim.enabled = false;
        }

        override public void SetTarget(GameObject model,Vector3 target)
        {
            AimIK aim = model.GetComponent<AimIK>();
            if (aim == null)
            {
                return;
            }
            IKSolverAim solver = aim.solver;
            solver.AddTargetPosition(target);
            // Re-enables the component that DisableIK or Restore turned off.
            aim.enabled = true;
        }

        override public void Restore(GameObject model)
        {
            AimIK aim = model.GetComponent<AimIK>();
            if (aim == null)
            {
                return;
            }

            // Disables the component before calling BackToOrigin on the solver.
            aim.enabled = false;
            aim.solver.BackToOrigin();

        }

        public void ChangeAngular(GameObject model, float angular)
        {
            AimIK aim = model.GetComponent<AimIK>();
            if (aim == null)
            {
                return;
            }
            // Written as given, with no range check.
            aim.solver.angular = angular;
        }

        public void KeepRelativeRotion(GameObject model)
        {
            AimIK aim = model.GetComponent<AimIK>();
            if (aim == null)
            {
                return;
            }
            aim.solver.KeepTheRotation();
        }
    }
}
