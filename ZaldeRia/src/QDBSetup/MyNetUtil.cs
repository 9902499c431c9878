/*
 * Reads the local computer's NetBIOS name and workgroup or domain through the Win32
 * NetWkstaGetInfo call at information level 100.
 */
using System;
using System.Runtime.InteropServices;

namespace QDBSetup
{
    internal class MyNetUtil
    {
        [DllImport("netapi32.dll", CharSet = CharSet.Unicode, EntryPoint = "NetWkstaGetInfo", SetLastError = false)]
        private static extern int NetWkstaGetInfo(
            [In, MarshalAs(UnmanagedType.LPWStr)] string server,
            [In] int level,
            [Out] out IntPtr info);

        [DllImport("netapi32.dll")]
        static extern int NetApiBufferFree(IntPtr pBuf);

        /// <summary>
        /// Field order and types mirror the native WKSTA_INFO_100 layout, because PtrToStructure
        /// copies the fields by position.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private class WKSTA_INFO_100
        {
            public int wki100_platform_id;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string wki100_computername;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string wki100_langroup;
            public int wki100_ver_major;
            public int wki100_ver_minor;
        }

        public static int GetNetBiosNames(out string sMachine, out string sDomain)
        {
            IntPtr pBuf = IntPtr.Zero;

            sMachine = sDomain = "";

            // A null server name queries the local machine.
            int retCode = NetWkstaGetInfo(null, 100, out pBuf);
            if (retCode == 0)
            {
                WKSTA_INFO_100 _info = (WKSTA_INFO_100)Marshal.PtrToStructure(pBuf, typeof(WKSTA_INFO_100));
                sMachine = _info.wki100_computername;
                sDomain = _info.wki100_langroup;
                // PtrToStructure has already copied the strings into managed memory, so the native
                // buffer can be freed. On a nonzero return both outputs stay empty and the code is
                // passed back.
                NetApiBufferFree(pBuf);
            }
            return retCode;
        }
    }
}
