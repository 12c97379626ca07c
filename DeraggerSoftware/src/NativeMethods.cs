/*
 * Sends a text command to a named port through a native keypad library that ships as separate
 * 32-bit and 64-bit DLLs. SendCommand picks the export matching the running process, and it
 * retries when the call returns false or throws. The caller's StringBuilders and reply size go
 * straight through to native code on every attempt.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace DeraggerSoftware
{
    static class NativeMethods
    {
        [DllImport("GALNOZOKeypad32.dll", EntryPoint = "SendCommand32",
            CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SendCommand32
            ([In, MarshalAs(UnmanagedType.LPWStr)] string port,
                StringBuilder msg, 
                StringBuilder pReply, 
                ref uint pReplySize);

        [DllImport("GALNOZOKeypad64.dll", EntryPoint = "SendCommand64",
            CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SendCommand64
            ([In, MarshalAs(UnmanagedType.LPWStr)] string port,
                StringBuilder msg, 
                StringBuilder pReply, 
                ref uint pReplySize);

        // a wrapper to SendCommand that automatically picks
        // the 32 or 64 bit versions, and also retries if failed
        // numRetries - the number of attempts
        // returns: true if OK
        public static bool SendCommand(string port, 
            StringBuilder cmd, 
            StringBuilder reply, 
            ref uint replySize,
            int numRetries)
        {
            bool isOK = false;

            // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one, so bitNess is 32 or 64;
            // any other value would take the 64-bit branch.
            int bitNess = IntPtr.Size * 8;
            int retryCtr = 0;

            // A do-while always makes at least one call, even when numRetries is zero or negative;
            // numRetries of 3 allows at most three calls.
            do
            {
                try
                {
                    if (bitNess == 32)
                    {
                        isOK = SendCommand32(port, cmd, reply, ref replySize);
                    }
                    else
                    {
                        isOK = SendCommand64(port, cmd, reply, ref replySize);
                    }
                }
                catch (Exception)
                {
                    // An exception, such as a DLL or entry point that cannot be loaded, counts as
                    // a failed attempt instead of propagating to the caller.
                    isOK = false;
                }

                if (isOK) break;

                ++retryCtr;
                // The pause also runs after the last failed attempt, so three failures take about
                // 300 ms before false is returned.
                Thread.Sleep(100);

            } while (retryCtr < numRetries);

            return isOK;
        }
    }
}
