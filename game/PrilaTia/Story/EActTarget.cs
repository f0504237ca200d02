// ReSharper disable once InconsistentNaming
namespace PrilaTia.Story
{
    /// <summary>
    /// None is 0, so it is the default value of a field.
    /// </summary>
    public enum EActTarget
    {
        None,
        Position,
        Entity,
    }
}
