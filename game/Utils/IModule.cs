/*
 * Module contract with Start, Update and Dispose calls plus a read-only Enable flag.
 */
namespace Utils
{
    public interface IModule
    {
        void Start();
        void Update();
        void Dispose();
        bool Enable { get; }
    }
}
