// Stand-in for the booster plug-in, outside code that can't be had here: it keeps the callback that
// it is handed and calls it, from a thread of its own, when the host says so.
using System.Threading;
using UnityEngine;

namespace com.quatemex.booster
{
    public static class ZGTC
    {
        public static bool iNTC;
        public static AndroidJavaProxy Tch;

        public static void SetTch(AndroidJavaProxy tch)
        {
            Tch = tch;
        }

        /// <summary>
        /// The host's part: the plug-in calls back MCR or MCNR, as the Java side would.
        /// </summary>
        public static void Answer(string method)
        {
            var thread = new Thread(() => Tch?.Invoke(method, new object[0]));
            thread.Start();
            thread.Join();
        }
    }
}
