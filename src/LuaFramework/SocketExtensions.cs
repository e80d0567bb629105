using System.Net.Sockets;

using UnityEngine;

namespace LuaFramework {
    /// <summary>
    /// 提供套接字的扩展方法
    /// </summary>
    public static class SocketExtensions {
        /// <summary>
        /// 安全关闭
        /// </summary>
        /// <param name="socket"></param>
        public static void SafeClose(this Socket socket) {
            // Null or not-connected sockets are returned from untouched.
            if (socket == null) {
                return;
            }
            if (!socket.Connected) {
                return;
            }

            // Shutdown stops both directions before Close. Exceptions from either step are
            // swallowed, so this call never throws.
            try {
                socket.Shutdown(SocketShutdown.Both);
            } catch {
                // Nothing to do.
            }

            try {
                socket.Close();
            } catch {
                // Nothing to do.
            }
        }
    }
}
