namespace ProtoBuf
{
    /// <summary>
    /// The inferred tagging mode for fields
    /// </summary>
    public enum ImplicitFields
    {
        /// <summary>
        /// No members are serialized implicitly; all [DataMember] must be explicitly sets
        /// </summary>
        None = 0,
        /// <summary>
        /// Public properties/fields are serialized (no [DataMember] required)
        /// </summary>
        AllPublic = 1,
        /// <summary>
        /// All fields are serialized (no [DataMember] required)
        /// </summary>
        AllFields = 2
    }
}
