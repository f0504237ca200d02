namespace Utils
{
    /// <summary>
    /// Base of the game modules that ModuleMgr starts, updates and disposes. A module is enabled
    /// by Start and disabled by Dispose; ModuleMgr updates only enabled modules.
    /// </summary>
    public abstract class AbstractModule : IModule
    {
        public virtual bool Enable { get; protected set; }

        public virtual void Start()
        {
            Enable = true;
        }

        public virtual void Update()
        {
        }

        public virtual void Dispose()
        {
            Enable = false;
        }
    }
}
