/*
 * Token kinds for manifest text: strings, nodes, property bounds, separators and EOF.
 */
namespace Utils
{
    internal enum ManifestTokenTypes
    {
        String,
        Node,
        PropertyBegin,
        PropertyEnd,
        EOL,
        Tabstop,
        Comma,
        EOF,
        ValueBegin,
    }
}
