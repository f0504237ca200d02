using Utils;

namespace PelvaVio
{
    /// <summary>
    /// The network side of NetMod: the game-server connection and the cross-server one. Each frame
    /// (ModuleMgr.Update, on the main thread) hands what arrived on them to the callbacks that
    /// LuaMsgHandler set, unless that handler is not active: then it waits, in order.
    /// </summary>
    public partial class NetMod
    {
        internal readonly NetClient Game = new NetClient();
        internal readonly NetClient Cross = new NetClient();
        /// <summary>The handler that connected last: the one that receives.</summary>
        internal LuaMsgHandler Handler;

        public override void Update()
        {
            if (Handler != null && !Handler.isActive)
                return;
            Game.Dispatch();
            Cross.Dispatch();
        }

        public override void Dispose()
        {
            OnDisconnect();
            base.Dispose();
        }

        partial void OnDisconnect()
        {
            Game.Close();
            Cross.Close();
        }
    }
}
