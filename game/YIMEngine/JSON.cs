/*
 * Delegate signatures for exporting objects to a JsonWriter and for importing values.
 */
namespace YIMEngine
{
    internal delegate void ExporterFunc(object obj, JsonWriter writer);

    public delegate void ExporterFunc<T>(T obj, JsonWriter writer);

    internal delegate object ImporterFunc(object input);
}
