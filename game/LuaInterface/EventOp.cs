/*
 * Operation on an event: None by default, or Add or Sub.
 */
namespace LuaInterface
{
    using System.Runtime.CompilerServices;

    public enum EventOp
    {
        None,
        Add,
        Sub,
    }

    
}
