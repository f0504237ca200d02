// Unity stand-in: members the story jobs call that the rest of the stand-in lacks.
namespace UnityEngine
{
	public enum AnimatorUpdateMode { Normal = 0, AnimatePhysics = 1, UnscaledTime = 2 }
}
