namespace ProtoBuf
{
    /// <summary>
    /// Common interface implemented by all Protocol-Buffers POCO entities
    /// </summary>
    public interface IExtensible
    {
        /// <summary>
        /// Provides the ability to store unrecognised data found during deserialization;
        /// this allows for a more robust data-model where other fields can be added without
        /// breaking existing compatible versions.
        /// </summary>
        /// <param name="createIfMissing">Should a new instance be created if none already exists</param>
        IExtension GetExtensionObject(bool createIfMissing);
    }
}
