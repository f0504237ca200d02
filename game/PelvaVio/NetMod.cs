using Utils;

namespace PelvaVio
{
    /// <summary>
    /// The game's connection module, as Main and ModuleFactory use it: one instance, updated with
    /// the other modules. Disconnect ends the connection.
    /// </summary>
    public partial class NetMod : AbstractModule
    {
        public static NetMod Instance { get; private set; }

        static NetMod()
        {
            Instance = new NetMod();
        }

        public void Disconnect()
        {
            OnDisconnect();
        }

        /// <summary>Closes the connection (the network layer fills this in).</summary>
        partial void OnDisconnect();
    }
}
