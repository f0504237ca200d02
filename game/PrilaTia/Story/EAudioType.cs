/*
 * Kinds of story audio: Effect is 0 and BGM is 1.
 */
namespace PrilaTia.Story
{
    public enum EAudioType
    {
        Effect,
        BGM,
    }
}
