using System;

namespace LuaFramework
{
    /// <summary>
    /// A connection to a game server; id lets the Lua side tell its connections apart.
    /// </summary>
    public abstract class Net : IDisposable
    {
        public int id;

        protected Net(int id)
        {
            this.id = id;
        }

        /// <summary>
        /// Sends one packet.
        /// </summary>
        public abstract void Send(byte[] bytes);

        public abstract void Dispose();
    }
}
