/*
 * Actor shadow levels; Default is -1, so None, Low and High are 0, 1 and 2.
 */
namespace PrilaTia.Story
{
    public enum EActorShadowLevel
    {
        Default = -1,
        None,
        Low,
        High,
    }
}
