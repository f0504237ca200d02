/*
 * Base class whose virtual methods all do nothing; HeadIKAdder overrides AddIK, RemoveIK,
 * SetTarget and Restore.
 */
using UnityEngine;

namespace RootMotion.FinalIK
{
	class IKAdderBase
	{
        virtual public void AddIK(GameObject model)
        {
        }
        virtual public void RemoveIK(GameObject model)
        {
        }

        virtual public void SetTarget(GameObject model, Vector3 target)
        {
        }

        virtual public void Restore(GameObject model)
        {
        }
    }
}
