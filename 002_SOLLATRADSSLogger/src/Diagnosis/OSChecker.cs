/*
 * Builds a one-line description of the running Windows version from native version data.
 * GetOperatingSystemInfo fills an OSVERSIONINFOEX through RtlGetVersion and falls back to
 * GetVersionEx, retrying with the shorter non-EX size. If kernel32 cannot be called at all, it
 * returns the .NET version string instead. From XP on it also reads SYSTEM_INFO for the processor
 * architecture. It picks a base name from platform id, version numbers, product type and suite
 * mask, then appends an edition, an architecture suffix and the raw version numbers.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace SOLLATRA.DSSLogger.Diagnosis
{
    /// <summary>
    /// OS情報取得用制御クラス
    /// </summary>
    /// <remarks>今の所、全メソッドをpublicにしておくけど、
    /// 必要に応じて絞った方が良い
    /// </remarks>
    class OSChecker
    {
        #region Constants
        //http://msdn.microsoft.com/en-us/library/windows/desktop/ms724833%28v=vs.85%29.aspx
        //よりもってきたやつだよ
        public const short OSVERSIONINFOEX_SIZE = 156;          //Version5の以隆所か
        /// <summary>
        /// These size and flag constants mirror the Windows SDK values. GetOperatingSystemInfo
        /// sizes the structure with Marshal.SizeOf and Marshal.OffsetOf rather than with these
        /// sizes.
        /// </summary>
        public const short OSVERSIONINFO_SIZE = 148;            //Version4Compatibles
        /// <summary>
        /// These platform ids are compared against dwPlatformId. Only WIN32_WINDOWS and WIN32_NT
        /// have a case, so a Win32s platform id leaves the name as "Unknown Windows".
        /// </summary>
        public const byte VER_PLATFORM_WIN32s = 0;
        public const byte VER_PLATFORM_WIN32_WINDOWS = 1;
        public const byte VER_PLATFORM_WIN32_NT = 2;
        /// <summary>
        /// Suite bits are tested as (wSuiteMask &amp; bit) == bit. A mask can carry several bits,
        /// so the order of the if/else chains decides which edition wins; datacenter is always
        /// tested before enterprise.
        /// </summary>
        public const short VER_SUITE_PERSONAL = 0x0200;         //wSuiteMaskでつかうよ
        public const short VER_SUITE_DATACENTER = 0x00000080;
        public const short VER_SUITE_ENTERPRISE = 0x00000002;
        public const short VER_SUITE_BLADE = 0x00000400;
        /// <summary>
        /// These values are compared to wProductType. In the 5.2, 6.x and 10 branches, anything
        /// other than workstation (1) is named as a server, which includes domain controllers.
        /// </summary>
        public const byte VER_NT_WORKSTATION = 1;               //wProductTypeでつかうよ
        public const byte VER_NT_DOMAIN_CONTROLLER = 2;
        public const byte VER_NT_SERVER = 3;
        /// <summary>
        /// These are product codes returned by GetProductInfo. Only part of this table has a case
        /// in the edition switch; any other value, including UNDEFINED, appends " Unknown Edition".
        /// </summary>
        public const uint PRODUCT_UNDEFINED = 0x00000000;
        public const uint PRODUCT_ULTIMATE = 0x00000001;
        public const uint PRODUCT_HOME_BASIC = 0x00000002;
        public const uint PRODUCT_HOME_PREMIUM = 0x00000003;
        public const uint PRODUCT_ENTERPRISE = 0x00000004;
        public const uint PRODUCT_HOME_BASIC_N = 0x00000005;
        public const uint PRODUCT_BUSINESS = 0x00000006;
        public const uint PRODUCT_STANDARD_SERVER = 0x00000007;
        public const uint PRODUCT_DATACENTER_SERVER = 0x00000008;
        public const uint PRODUCT_SMALLBUSINESS_SERVER = 0x00000009;
        public const uint PRODUCT_ENTERPRISE_SERVER = 0x0000000A;
        public const uint PRODUCT_STARTER = 0x0000000B;
        public const uint PRODUCT_DATACENTER_SERVER_CORE = 0x0000000C;
        public const uint PRODUCT_STANDARD_SERVER_CORE = 0x0000000D;
        public const uint PRODUCT_ENTERPRISE_SERVER_CORE = 0x0000000E;
        public const uint PRODUCT_ENTERPRISE_SERVER_IA64 = 0x0000000F;
        public const uint PRODUCT_BUSINESS_N = 0x00000010;
        public const uint PRODUCT_WEB_SERVER = 0x00000011;
        public const uint PRODUCT_CLUSTER_SERVER = 0x00000012;
        public const uint PRODUCT_HOME_SERVER = 0x00000013;
        public const uint PRODUCT_STORAGE_EXPRESS_SERVER = 0x00000014;
        public const uint PRODUCT_STORAGE_STANDARD_SERVER = 0x00000015;
        public const uint PRODUCT_STORAGE_WORKGROUP_SERVER = 0x00000016;
        public const uint PRODUCT_STORAGE_ENTERPRISE_SERVER = 0x00000017;
        public const uint PRODUCT_SERVER_FOR_SMALLBUSINESS = 0x00000018;
        public const uint PRODUCT_SMALLBUSINESS_SERVER_PREMIUM = 0x00000019;
        public const uint PRODUCT_HOME_PREMIUM_N = 0x0000001A;
        public const uint PRODUCT_ENTERPRISE_N = 0x0000001B;
        public const uint PRODUCT_ULTIMATE_N = 0x0000001C;
        public const uint PRODUCT_WEB_SERVER_CORE = 0x0000001D;
        public const uint PRODUCT_MEDIUMBUSINESS_SERVER_MANAGEMENT = 0x0000001E;
        public const uint PRODUCT_MEDIUMBUSINESS_SERVER_SECURITY = 0x0000001F;
        public const uint PRODUCT_MEDIUMBUSINESS_SERVER_MESSAGING = 0x00000020;
        public const uint PRODUCT_SMALLBUSINESS_SERVER_PRIME = 0x00000021;
        public const uint PRODUCT_HOME_PREMIUM_SERVER = 0x00000022;
        public const uint PRODUCT_SERVER_FOR_SMALLBUSINESS_V = 0x00000023;
        public const uint PRODUCT_STANDARD_SERVER_V = 0x00000024;
        public const uint PRODUCT_DATACENTER_SERVER_V = 0x00000025;
        public const uint PRODUCT_ENTERPRISE_SERVER_V = 0x00000026;
        public const uint PRODUCT_DATACENTER_SERVER_CORE_V = 0x00000027;
        public const uint PRODUCT_STANDARD_SERVER_CORE_V = 0x00000028;
        public const uint PRODUCT_ENTERPRISE_SERVER_CORE_V = 0x00000029;
        public const uint PRODUCT_HYPERV = 0x0000002A;
        public const uint PRODUCT_STORAGE_EXPRESS_SERVER_CORE = 0x0000002B;
        public const uint PRODUCT_STORAGE_STANDARD_SERVER_CORE = 0x0000002C;
        public const uint PRODUCT_STORAGE_WORKGROUP_SERVER_CORE = 0x0000002D;
        public const uint PRODUCT_STORAGE_ENTERPRISE_SERVER_CORE = 0x0000002E;
        public const uint PRODUCT_STARTER_N = 0x0000002F;
        public const uint PRODUCT_PROFESSIONAL = 0x00000030;
        public const uint PRODUCT_PROFESSIONAL_N = 0x00000031;
        public const uint PRODUCT_SB_SOLUTION_SERVER = 0x00000032;
        public const uint PRODUCT_SERVER_FOR_SB_SOLUTIONS = 0x00000033;
        public const uint PRODUCT_STANDARD_SERVER_SOLUTIONS = 0x00000034;
        public const uint PRODUCT_STANDARD_SERVER_SOLUTIONS_CORE = 0x00000035;
        public const uint PRODUCT_SB_SOLUTION_SERVER_EM = 0x00000036;
        public const uint PRODUCT_SERVER_FOR_SB_SOLUTIONS_EM = 0x00000037;
        public const uint PRODUCT_SOLUTION_EMBEDDEDSERVER = 0x00000038;
        public const uint PRODUCT_SOLUTION_EMBEDDEDSERVER_CORE = 0x00000039;
        /// <summary>
        /// The table is not in strict numeric order here (0x3F sits before 0x3B). The switch
        /// matches by value, so the order of declaration has no effect.
        /// </summary>
        public const uint PRODUCT_SMALLBUSINESS_SERVER_PREMIUM_CORE = 0x0000003F;
        public const uint PRODUCT_ESSENTIALBUSINESS_SERVER_MGMT = 0x0000003B;
        public const uint PRODUCT_ESSENTIALBUSINESS_SERVER_ADDL = 0x0000003C;
        public const uint PRODUCT_ESSENTIALBUSINESS_SERVER_MGMTSVC = 0x0000003D;
        public const uint PRODUCT_ESSENTIALBUSINESS_SERVER_ADDLSVC = 0x0000003E;
        public const uint PRODUCT_CLUSTER_SERVER_V = 0x00000040;
        public const uint PRODUCT_EMBEDDED = 0x00000041;
        public const uint PRODUCT_STARTER_E = 0x00000042;
        public const uint PRODUCT_HOME_BASIC_E = 0x00000043;
        public const uint PRODUCT_HOME_PREMIUM_E = 0x00000044;
        public const uint PRODUCT_PROFESSIONAL_E = 0x00000045;
        public const uint PRODUCT_ENTERPRISE_E = 0x00000046;
        public const uint PRODUCT_ULTIMATE_E = 0x00000047;
        public const uint PRODUCT_ENTERPRISE_EVALUATION = 0x00000048;
        public const uint PRODUCT_MULTIPOINT_STANDARD_SERVER = 0x0000004C;
        public const uint PRODUCT_MULTIPOINT_PREMIUM_SERVER = 0x0000004D;
        public const uint PRODUCT_STANDARD_EVALUATION_SERVER = 0x0000004F;
        public const uint PRODUCT_DATACENTER_EVALUATION_SERVER = 0x00000050;
        public const uint PRODUCT_ENTERPRISE_N_EVALUATION = 0x00000054;
        public const uint PRODUCT_EMBEDDED_AUTOMOTIVE = 0x00000055;
        public const uint PRODUCT_EMBEDDED_INDUSTRY_A = 0x00000056;
        public const uint PRODUCT_THINPC = 0x00000057;
        public const uint PRODUCT_EMBEDDED_A = 0x00000058;
        public const uint PRODUCT_EMBEDDED_INDUSTRY = 0x00000059;
        public const uint PRODUCT_EMBEDDED_E = 0x0000005A;
        public const uint PRODUCT_EMBEDDED_INDUSTRY_E = 0x0000005B;
        public const uint PRODUCT_EMBEDDED_INDUSTRY_A_E = 0x0000005C;
        public const uint PRODUCT_STORAGE_WORKGROUP_EVALUATION_SERVER = 0x0000005F;
        public const uint PRODUCT_STORAGE_STANDARD_EVALUATION_SERVER = 0x00000060;
        public const uint PRODUCT_CORE_ARM = 0x00000061;
        public const uint PRODUCT_CORE_N = 0x00000062;
        public const uint PRODUCT_CORE_COUNTRYSPECIFIC = 0x00000063;
        public const uint PRODUCT_CORE_SINGLELANGUAGE = 0x00000064;
        public const uint PRODUCT_CORE = 0x00000065;
        public const uint PRODUCT_PROFESSIONAL_WMC = 0x00000067;
        public const uint PRODUCT_MOBILE_CORE = 0x00000068;
        public const uint PRODUCT_EMBEDDED_INDUSTRY_EVAL = 0x00000069;
        public const uint PRODUCT_EMBEDDED_INDUSTRY_E_EVAL = 0x0000006A;
        public const uint PRODUCT_EMBEDDED_EVAL = 0x0000006B;
        public const uint PRODUCT_EMBEDDED_E_EVAL = 0x0000006C;
        public const uint PRODUCT_CORE_SERVER = 0x0000006D;
        public const uint PRODUCT_CLOUD_STORAGE_SERVER = 0x0000006E;
        public const uint PRODUCT_CORE_CONNECTED = 0x0000006F;
        public const uint PRODUCT_PROFESSIONAL_STUDENT = 0x00000070;
        public const uint PRODUCT_CORE_CONNECTED_N = 0x00000071;
        public const uint PRODUCT_PROFESSIONAL_STUDENT_N = 0x00000072;
        public const uint PRODUCT_CORE_CONNECTED_SINGLELANGUAGE = 0x00000073;
        public const uint PRODUCT_CORE_CONNECTED_COUNTRYSPECIFIC = 0x00000074;
        public const uint PRODUCT_EDUCATION = 0x00000079;
        public const uint PRODUCT_EDUCATION_N = 0x0000007A;
        public const uint PRODUCT_ENTERPRISE_S = 0x0000007D;
        public const uint PRODUCT_ENTERPRISE_S_N = 0x0000007E;
        public const uint PRODUCT_MOBILE_ENTERPRISE = 0x00000085;
        /// <summary>
        /// This code has no case in the edition switch, so an unlicensed report is shown as "
        /// Unknown Edition".
        /// </summary>
        public const uint PRODUCT_UNLICENSED = 0xABCDABCD;
        #endregion

        #region for SYSTEM_INFO
        //https://msdn.microsoft.com/ja-jp/library/ms724958(v=vs.85)
        internal const ushort PROCESSOR_ARCHITECTURE_INTEL = 0;
        /// <summary>
        /// These values are compared with SYSTEM_INFO.processorArchitecture. INTEL is 0, the same
        /// as a zero-initialized struct, which is why the architecture suffix is guarded by the
        /// same version test that decides whether the struct gets filled.
        /// </summary>
        internal const ushort PROCESSOR_ARCHITECTURE_IA64 = 6;
        internal const ushort PROCESSOR_ARCHITECTURE_AMD64 = 9;
        /// <summary>
        /// UNKNOWN, and any value not listed here, adds no architecture suffix at all.
        /// </summary>
        internal const ushort PROCESSOR_ARCHITECTURE_UNKNOWN = 0xFFFF;
        #endregion

        #region NativeMethods
        #region NativeMethods
        /// <summary>
        /// http://msdn.microsoft.com/en-us/library/windows/desktop/ms647466%28v=vs.85%29.aspx
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct OSVERSIONINFOEX
        {
            /// <summary>
            /// This field must hold the structure size before either native call. The callee uses
            /// it to decide how much of the structure it may write.
            /// </summary>
            public int dwOSVersionInfoSize;
            public int dwMajorVersion;
            public int dwMinorVersion;
            public int dwBuildNumber;
            public int dwPlatformId;
            /// <summary>
            /// With CharSet.Unicode this is an inline buffer of 128 UTF-16 characters, matching the
            /// wide entry points used below. It marshals back to a string holding the service-pack
            /// text, such as "Service Pack 1".
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string szCSDVersion;
            /// <summary>
            /// The fields from here on exist only in the EX layout. The offset of this field is
            /// used as the size of the plain OSVERSIONINFOW in the GetVersionEx retry.
            /// </summary>
            public short wServicePackMajor;
            public short wServicePackMinor;
            public short wSuiteMask;
            /// <summary>
            /// This is declared as a single byte to match the native BYTE, so product types compare
            /// directly against the byte VER_NT_* constants.
            /// </summary>
            public byte wProductType;
            public byte wReserved;
        }
        #endregion

        #region NativeStructs
        /// <summary>
        /// http://msdn.microsoft.com/en-us/library/windows/desktop/ms724958%28v=vs.85%29.aspx
        /// </summary>
        public struct SYSTEM_INFO
        {
            /// <summary>
            /// The field order must match the native SYSTEM_INFO exactly because the struct is
            /// passed by ref. C# structs default to sequential layout, so no attribute is needed;
            /// reserved keeps the following fields at their native offsets.
            /// </summary>
            public ushort processorArchitecture;
            ushort reserved;

            public uint pageSize;
            /// <summary>
            /// IntPtr fields are pointer-sized, so the structure's size differs between 32-bit and
            /// 64-bit processes. The marshaller handles that difference.
            /// </summary>
            public System.IntPtr minimumApplicationAddress;
            public System.IntPtr maximumApplicationAddress;
            public System.IntPtr activeProcessorMask;
            public uint numberOfProcessors;
            public uint processorType;
            public uint allocationGranularity;
            public ushort processorLevel;
            public ushort processorRevision;
        }
        #endregion

        /// <summary>
        /// This class holds the P/Invoke declarations. If the DLL or entry point is absent, a call
        /// throws DllNotFoundException or EntryPointNotFoundException, which the callers catch.
        /// </summary>
        internal static class NativeMethods
        {
            #region GetVersionEx API
            /// <summary>
            /// The explicit GetVersionExW entry point selects the Unicode variant, matching the
            /// struct's CharSet. The call returns nonzero on success and zero on failure.
            /// </summary>
            [DllImport("kernel32.dll", EntryPoint = "GetVersionExW")]
            public static extern int GetVersionEx(ref OSVERSIONINFOEX o);
            #endregion

            /// <summary>
            /// The product code comes back through the out parameter. A false return means the code
            /// is not usable, and the caller then appends no edition at all.
            /// </summary>
            [DllImport("Kernel32.dll")]
            public static extern bool GetProductInfo(
            int dwOSMajorVersion,
            int dwOSMinorVersion,
            int dwSpMajorVersion,
            int dwSpMinorVersion,
            out uint pdwReturnedProductType);

            /// <summary>
            /// This reports the machine's native architecture, so a 32-bit process running on
            /// 64-bit Windows still sees AMD64.
            /// </summary>
            [DllImport("kernel32.dll")]
            public static extern void GetNativeSystemInfo(ref SYSTEM_INFO lpSystemInfo);

            /// <summary>
            /// 強引にOSのバージョン情報を取得するWindows Server なら OK
            /// </summary>
            [DllImport("ntdll.dll", SetLastError = true)]
            public static extern int RtlGetVersion(ref OSVERSIONINFOEX lpVersionINfo);
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>staticメソッドのみだから呼ばれる事はないよ</remarks>
        private OSChecker()
        {
            
        }

        /// <summary>
        /// ntdll.dllの関数であるRtlGetVersionを用いて、
        /// 確実にOSのバージョン情報を取得する
        /// </summary>
        private static bool CallRtlGetVersion(ref OSVERSIONINFOEX versionInfo)
        {
            // The method starts from failure, so any path that does not reach a zero status
            // returns false.
            bool ret = false;

            // Exceptions thrown by the P/Invoke itself, such as a missing ntdll, are swallowed.
            // The method then returns false and the caller falls back to GetVersionEx.
            try
            {
                int hr = NativeMethods.RtlGetVersion(ref versionInfo);

                // RtlGetVersion returns an NTSTATUS, where zero means success. Any nonzero status
                // is reported as failure.
                if (hr == 0)                 //0は成功 S_OK
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            catch
            {
                ret = false;
            }

            return ret;
        }

        #region Module Method
        /// <summary>
        /// OSの情報を整形して返却します。
        /// </summary>
        internal static string GetOperatingSystemInfo()
        {
            // The size is taken from Marshal.SizeOf, which is the full marshaled EX size, so the
            // first calls request every field including product type and suite mask.
            OSVERSIONINFOEX VersionInfo = new OSVERSIONINFOEX();
            VersionInfo.dwOSVersionInfoSize = Marshal.SizeOf(VersionInfo);

            // RtlGetVersion is tried first because it reports the real version regardless of the
            // application's compatibility manifest. GetVersionEx is subject to compatibility shims
            // and can report an older version.
            if (!CallRtlGetVersion(ref VersionInfo))
            {
                int result;
                try
                {
                    // Only a missing kernel32 or entry point reaches the catch. A plain API
                    // failure returns 0 and is handled below.
                    result = NativeMethods.GetVersionEx(ref VersionInfo);
                }
                catch
                {
                    //kernel32が無い環境(Linux上のMonoなど)では.NETのOS情報を返すよ
                    return Environment.OSVersion.VersionString;
                }
                if (result == 0)
                {
                    // Trace: five ints take 20 bytes, and 128 UTF-16 characters take 256 bytes, so
                    // the offset is 276. That is the size of the non-EX structure, so the second
                    // call asks only for the fields that older systems support.
                    VersionInfo.dwOSVersionInfoSize = (int)Marshal.OffsetOf(typeof(OSVERSIONINFOEX), "wServicePackMajor");     //OSVERSIONINFOW size
                    result = NativeMethods.GetVersionEx(ref VersionInfo);
                }
            }

            // This name survives whenever no branch below matches, for example an NT major version
            // of 3 or a 9x minor version outside 0, 10 and 90.
            string OsName = "Unknown Windows";
            // The struct stays zero-filled unless the XP-or-later test below calls
            // GetNativeSystemInfo.
            SYSTEM_INFO systemInfo = new SYSTEM_INFO();
            // This is true for 5.1 and above: for example 5.1, 5.2 and 6.0 pass, while 5.0 and 4.x
            // do not.
            if (((VersionInfo.dwMajorVersion == 5) && (VersionInfo.dwMinorVersion >= 1)) || (VersionInfo.dwMajorVersion >= 6))//XP以降
            {
                NativeMethods.GetNativeSystemInfo(ref systemInfo);
            }

            switch (VersionInfo.dwPlatformId)
            {
                case VER_PLATFORM_WIN32_WINDOWS:
                    // In the 9x family, minor 0 is 95, minor 10 is 98, and minor 90 is Me. Any
                    // other minor version keeps "Unknown Windows".
                    if ((VersionInfo.dwMajorVersion == 4))
                    {
                        switch ((VersionInfo.dwMinorVersion))
                        {
                            case 0:
                                OsName = "Windows 95";
                                break;
                            case 10:
                                // Spaces are removed before comparing, so a service-pack string of
                                // " A " still counts as Second Edition.
                                if ((VersionInfo.szCSDVersion.Length > 0) && (VersionInfo.szCSDVersion.Replace(" ", "") == "A"))
                                {
                                    OsName = "Windows 98 Second Edition";
                                }
                                else
                                {
                                    OsName = "Windows 98";
                                }
                                break;
                            case 90:
                                OsName = "Windows Me";
                                break;
                        }
                    }
                    break;
                case VER_PLATFORM_WIN32_NT:
                    if ((VersionInfo.dwMajorVersion == 4))
                    {
                        OsName = "Windows NT 4.0";
                    }
                    else if ((VersionInfo.dwMajorVersion == 5))
                    {
                        switch ((VersionInfo.dwMinorVersion))
                        {
                            case 0:
                                OsName = "Windows 2000";
                                // Datacenter is checked first, so a mask that carries both
                                // datacenter and enterprise bits is named Datacenter Server.
                                if ((VersionInfo.wSuiteMask & VER_SUITE_DATACENTER) == VER_SUITE_DATACENTER)
                                {
                                    OsName = OsName + " Datacenter Server";
                                }
                                else if ((VersionInfo.wSuiteMask & VER_SUITE_ENTERPRISE) == VER_SUITE_ENTERPRISE)
                                {
                                    OsName = OsName + " Advanced Server";
                                }
                                break;
                            case 1:
                                OsName = "Windows XP";
                                // XP is split by the personal suite bit alone: if the bit is set
                                // the name ends with Home Edition, and otherwise with
                                // Professional.
                                if ((VersionInfo.wSuiteMask & VER_SUITE_PERSONAL) == VER_SUITE_PERSONAL)
                                {
                                    OsName = OsName + " Home Edition";
                                }
                                else
                                {
                                    OsName = OsName + " Professional";
                                }
                                break;
                            case 2:
                                // For version 5.2, a workstation product type is named XP
                                // Professional; any other product type becomes Server 2003 with an
                                // edition suffix.
                                if (VersionInfo.wProductType == VER_NT_WORKSTATION)
                                {
                                    OsName = "Windows XP Professional";
                                }
                                else
                                {
                                    OsName = "Windows Server 2003";
                                    // The suffixes are checked in a fixed order: datacenter,
                                    // enterprise, then blade (Web Edition). If none of these bits
                                    // is set, the name falls through to Standard Edition.
                                    if ((VersionInfo.wSuiteMask & VER_SUITE_DATACENTER) == VER_SUITE_DATACENTER)
                                    {
                                        OsName = OsName + " Datacenter Edition";
                                    }
                                    else if ((VersionInfo.wSuiteMask & VER_SUITE_ENTERPRISE) == VER_SUITE_ENTERPRISE)
                                    {
                                        OsName = OsName + " Enterprise Edition";
                                    }
                                    else if ((VersionInfo.wSuiteMask & VER_SUITE_BLADE) == VER_SUITE_BLADE)
                                    {
                                        OsName = OsName + " Web Edition";
                                    }
                                    else
                                    {
                                        OsName = OsName + " Standard Edition";
                                    }
                                }
                                break;
                        }
                    }
                    else if ((VersionInfo.dwMajorVersion == 6))
                    {
                        // The byte constant is widened to uint before the compare, and its value
                        // stays 1, so the test behaves like the byte comparisons elsewhere.
                        if (VersionInfo.wProductType == (uint)VER_NT_WORKSTATION)
                        {
                            switch ((VersionInfo.dwMinorVersion))
                            {
                                case 0:
                                    {
                                        OsName = "Windows Vista";
                                        break;
                                    }
                                case 1:
                                    {
                                        OsName = "Windows 7";
                                        break;
                                    }
                                case 2:
                                    {
                                        OsName = "Windows 8";
                                        break;
                                    }
                                case 3:
                                    {
                                        OsName = "Windows 8.1";
                                        break;
                                    }
                                // Any other 6.x minor version on a workstation gets this catch-all
                                // name instead of "Unknown Windows".
                                default:
                                    {
                                        OsName = "Windows 8.x(unknown)";
                                        break;
                                    }
                            }
                        }
                        else
                        {
                            // Server names are built by appending to "Windows Server ". For
                            // example, version 6.1 with a server product type gives "Windows
                            // Server 2008 R2".
                            OsName = "Windows Server ";
                            switch (VersionInfo.dwMinorVersion)
                            {
                                case 0:
                                    OsName += "2008";
                                    break;
                                case 1:
                                    OsName += "2008 R2";
                                    break;
                                case 2:
                                    OsName += "2012";
                                    break;
                                case 3:
                                    OsName += "2012 R2";
                                    break;
                                default:
                                    OsName += "ver 6.x(unknown)";
                                    break;
                            }
                        }
                    }
                    else if (VersionInfo.dwMajorVersion == 10)
                    {
                        // Every version-10 workstation is named Windows 10, and every version-10
                        // server is named Server 2016, whatever the build number is.
                        if (VersionInfo.wProductType == VER_NT_WORKSTATION)
                        {
                            OsName = "Windows 10";
                        }
                        else
                        {
                            OsName = "Windows Server 2016";
                        }
                    }
                    // The edition lookup runs for any NT version 6 or later and is appended to the
                    // base name chosen above. For example, "Windows 7" with code 0x01 becomes
                    // "Windows 7 Ultimate Edition".
                    if (VersionInfo.dwMajorVersion >= 6)
                    {
                        uint productType;
                        productType = 0;
                        // The service-pack numbers from the version structure are passed as the
                        // last two inputs. If the call returns false, the name gets no edition
                        // suffix at all.
                        if (NativeMethods.GetProductInfo(VersionInfo.dwMajorVersion, VersionInfo.dwMinorVersion, VersionInfo.wServicePackMajor, VersionInfo.wServicePackMinor, out productType))
                        {
                            // Several codes share one suffix. For example, the N, E and
                            // server-core variants map to the same text as their base edition, so
                            // those variants cannot be told apart in the output.
                            switch (productType)
                            {
                                case (uint)PRODUCT_ULTIMATE:
                                    OsName = OsName + " Ultimate Edition";
                                    break;
                                case (uint)PRODUCT_HOME_BASIC:
                                    OsName = OsName + " Home Basic Edition";
                                    break;
                                case (uint)PRODUCT_HOME_PREMIUM:
                                    OsName = OsName + " Home Premium Edition";
                                    break;
                                case (uint)PRODUCT_ENTERPRISE:
                                    OsName = OsName + " Enterprise Edition";
                                    break;
                                case (uint)PRODUCT_HOME_BASIC_N:
                                    OsName = OsName + " Home Basic Edition";
                                    break;
                                case (uint)PRODUCT_BUSINESS:
                                    OsName = OsName + " Business Edition";
                                    break;
                                case (uint)PRODUCT_STANDARD_SERVER:
                                    OsName = OsName + " Standard Edition";
                                    break;
                                case (uint)PRODUCT_DATACENTER_SERVER:
                                    OsName = OsName + " Datacenter Edition";
                                    break;
                                case (uint)PRODUCT_SMALLBUSINESS_SERVER:
                                    OsName = OsName + " Small Business Server";
                                    break;
                                case (uint)PRODUCT_ENTERPRISE_SERVER:
                                    OsName = OsName + " Enterprise Edition";
                                    break;
                                case (uint)PRODUCT_STARTER:
                                    OsName = OsName + " Starter Edition";
                                    break;
                                case (uint)PRODUCT_DATACENTER_SERVER_CORE:
                                    OsName = OsName + " Datacenter Edition";
                                    break;
                                case (uint)PRODUCT_STANDARD_SERVER_CORE:
                                    OsName = OsName + " Standard Edition";
                                    break;
                                case (uint)PRODUCT_ENTERPRISE_SERVER_CORE:
                                    OsName = OsName + " Enterprise Edition";
                                    break;
                                case (uint)PRODUCT_ENTERPRISE_SERVER_IA64:
                                    OsName = OsName + " Enterprise Edition";
                                    break;
                                case (uint)PRODUCT_BUSINESS_N:
                                    OsName = OsName + " Business Edition";
                                    break;
                                case (uint)PRODUCT_SMALLBUSINESS_SERVER_PREMIUM:
                                    OsName = OsName + " Small Business Server";
                                    break;
                                case (uint)PRODUCT_HOME_PREMIUM_N:
                                    OsName = OsName + " Home Premium Edition";
                                    break;
                                case (uint)PRODUCT_ENTERPRISE_N:
                                    OsName = OsName + " Enterprise Edition";
                                    break;
                                case (uint)PRODUCT_ULTIMATE_N:
                                    OsName = OsName + " Ultimate Edition";
                                    break;
                                case (uint)PRODUCT_STANDARD_SERVER_V:
                                    OsName = OsName + " Standard Edition";
                                    break;
                                case (uint)PRODUCT_DATACENTER_SERVER_V:
                                    OsName = OsName + " Datacenter Edition";
                                    break;
                                case (uint)PRODUCT_ENTERPRISE_SERVER_V:
                                    OsName = OsName + " Enterprise Edition";
                                    break;
                                case (uint)PRODUCT_DATACENTER_SERVER_CORE_V:
                                    OsName = OsName + " Datacenter Edition";
                                    break;
                                case (uint)PRODUCT_STANDARD_SERVER_CORE_V:
                                    OsName = OsName + " Standard Edition";
                                    break;
                                case (uint)PRODUCT_ENTERPRISE_SERVER_CORE_V:
                                    OsName = OsName + " Enterprise Edition";
                                    break;
                                case (uint)PRODUCT_STARTER_N:
                                    OsName = OsName + " Starter Edition";
                                    break;
                                case (uint)PRODUCT_PROFESSIONAL:
                                    OsName = OsName + " Professional Edition";
                                    break;
                                case (uint)PRODUCT_PROFESSIONAL_N:
                                    OsName = OsName + " Professional Edition";
                                    break;
                                case (uint)PRODUCT_ENTERPRISE_E:
                                    OsName = OsName + " Enterprise Edition";
                                    break;
                                case (uint)PRODUCT_CORE_N:
                                    OsName = OsName + " Home Edition";
                                    break;
                                case (uint)PRODUCT_CORE_COUNTRYSPECIFIC:
                                    OsName = OsName + " Home Edition";
                                    break;
                                case (uint)PRODUCT_CORE_SINGLELANGUAGE:
                                    OsName = OsName + " Home Edition";
                                    break;
                                case (uint)PRODUCT_CORE:
                                    OsName = OsName + " Home Edition";
                                    break;
                                case (uint)PRODUCT_MOBILE_CORE:
                                    OsName = OsName + " Mobile Edition";
                                    break;
                                case (uint)PRODUCT_EDUCATION:
                                    OsName = OsName + " Education Edition";
                                    break;
                                case (uint)PRODUCT_EDUCATION_N:
                                    OsName = OsName + " Education Edition";
                                    break;
                                case (uint)PRODUCT_ENTERPRISE_S:
                                    OsName = OsName + " Enterprise Edition";
                                    break;
                                case (uint)PRODUCT_ENTERPRISE_S_N:
                                    OsName = OsName + " Enterprise Edition";
                                    break;
                                case (uint)PRODUCT_MOBILE_ENTERPRISE:
                                    OsName = OsName + " Mobile Enterprise";
                                    break;
                                // Any code without a case, including PRODUCT_UNLICENSED, still
                                // appends a suffix, so a successful lookup always lengthens the
                                // name.
                                default:
                                    OsName = OsName + " Unknown Edition";
                                    break;
                            }
                        }
                    }
                    break;
            }
            // This repeats the test that decided whether systemInfo was filled. Without it, a
            // zeroed struct on an older system would read as INTEL and append "(x86)".
            if (((VersionInfo.dwMajorVersion == 5) && (VersionInfo.dwMinorVersion >= 1)) || (VersionInfo.dwMajorVersion >= 6))//XP以降
            {
                // The suffix is appended with no leading space. For example, "Windows 10
                // Professional Edition" becomes "Windows 10 Professional Edition(x64)".
                if (systemInfo.processorArchitecture == PROCESSOR_ARCHITECTURE_AMD64)
                {
                    OsName = OsName + "(x64)";
                }
                else if (systemInfo.processorArchitecture == PROCESSOR_ARCHITECTURE_INTEL)
                {
                    OsName = OsName + "(x86)";
                }
                else if (systemInfo.processorArchitecture == PROCESSOR_ARCHITECTURE_IA64)
                {
                    OsName = OsName + "(IA64)";
                }
            }
            // This is derived from dwPlatformId independently of OsName, so an unmatched version
            // still shows its platform family.
            string platformString = "Unknown Windows";
            if (VersionInfo.dwPlatformId == VER_PLATFORM_WIN32_WINDOWS)
            {
                platformString = "Win32Windows";
            }
            else if (VersionInfo.dwPlatformId == VER_PLATFORM_WIN32_NT)
            {
                platformString = "Win32NT";
            }
            var sb = new StringBuilder();
            // A traced example gives "Windows 7 Ultimate Edition(x64) (Platform Win32NT Version
            // 6.1 Build 7601) Service Pack 1". An empty service-pack string leaves a trailing
            // space.
            sb.AppendFormat("{0} (Platform {1} Version {2}.{3} Build {4}) {5}",
                OsName,
                platformString,
                VersionInfo.dwMajorVersion,
                VersionInfo.dwMinorVersion,
                VersionInfo.dwBuildNumber,
                VersionInfo.szCSDVersion);

            return sb.ToString();
        }
        #endregion
    }
}
