// Stands in for the UnityEngine namespace, which message files import without using any of its types.
namespace UnityEngine { }
