namespace PrilaTia.Story
{
    /// <summary>
    /// Json对象基类。
    /// </summary>
    public abstract class JsonObject
    {
    }
}
