// ReSharper disable once InconsistentNaming
namespace PrilaTia.Story
{
    /// <summary>
    /// Edit is 0, so it is the default value of a field.
    /// </summary>
    public enum EStoryMode
    {
        Edit,
        Game,
    }
}
