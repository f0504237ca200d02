using System.IO;

namespace ProtoBuf
{
    /// <summary>
    /// Allows a partial class to expose the ability to load/save unrecognised data within itself
    /// </summary>
    public interface IExtension
    {
        /// <summary>
        /// Requests a stream into which any unrecognised data can be persisted; the stream is assumed
        /// to expect writing (Position will be updated as data is written).
        /// </summary>
        Stream BeginAppend();
        /// <summary>
        /// Indiciates that all unrecognised data has been persisted, and any additional resources (such
        /// a file-handles) can be closed.
        /// </summary>
        void EndAppend(Stream stream, bool commit);

        /// <summary>
        /// Requests a stream of the unrecognised data to be consumed. The stream is assumed to be positioned
        /// at the start of the data. Consumers *may* support seeking within this data, but this cannot be assumed.
        /// </summary>
        Stream BeginQuery();

        /// <summary>
        /// Indiciates that all unrecognised data has been consumed, and any addional resources (such a file-handles)
        /// can be closed.
        /// </summary>
        void EndQuery(Stream stream);

        /// <summary>
        /// Gets the length of the unrecognised data, or 0 if none
        /// </summary>
        int GetLength();
    }
}
