/*
 * Camera around modes: default, look at target, or look at target with pitch.
 */
namespace PrilaTia.Story
{
    public enum ECameraAroundMode
    {
        Default,
        LookAtTarget,
        LookAtTargetWithPitch,
    }
}
