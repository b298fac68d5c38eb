/*
 * Declares the Win32 entry points and data layouts the program uses to bring a window forward,
 * synthesize mouse input, keep the system or display awake, query power capabilities and subscribe
 * to power-setting changes. Native code reads or writes each struct here, so field order, field
 * sizes and enum values must match the Windows definitions exactly, and reordering members
 * silently corrupts the data.
 */
namespace TelneZo
{
    using System;
    using System.Runtime.InteropServices;

    internal static class NativeMethods
    {
        public const int MY_FORCE_FOREGROUND_MESSAGE = 0x0401;

        /// <summary>
        /// Returns false when Windows declines to move focus to the window; Program.WakeupWindow
        /// takes that as the signal to fall back to its IPC call.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Posts the show request to the target window's thread without waiting for it, so a hung
        /// window in another process cannot block the caller.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ShowWindowAsync(IntPtr hWnd, ShowWindowEnum nCmdShow);

        [DllImport("user32.dll")]
        public static extern bool IsIconic(IntPtr hWnd);

        /// <summary>
        /// Returns how many of the nInputs events were inserted; cbSize must be Marshal.SizeOf of
        /// Input, and a count below nInputs means the input was blocked.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern uint SendInput(uint nInputs, Input[] pInputs, [MarshalAs(UnmanagedType.I4)] int cbSize);

        /// <summary>
        /// Returns the previous state, or Null when the call fails. A flag combined with Continuous
        /// stays in force until the next call, while a call without Continuous only resets the idle
        /// timers once.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern ExecutionState SetThreadExecutionState(ExecutionState esFlags);

        private const int screen_length = 0x10000;
        public const int STATUS_SUCCESS = 0;
        /// <summary>
        /// Windows message, command and broadcast identifiers; they are sent or compared as raw
        /// integers, so their values must equal the ones in the Windows headers.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int WM_POWERBROADCAST = 0x0218;
        public const int SC_MONITORPOWER = 0xf170;
        public const int PBT_POWERSETTINGCHANGE = 0x8013;
        public const int HWND_BROADCAST = 0xffff;
        public const int DEVICE_NOTIFY_WINDOW_HANDLE = 0x00000000;
        /// <summary>
        /// A plain static field rather than readonly, which lets it be passed by ref to
        /// RegisterPowerSettingNotification; a static readonly field cannot be passed by ref
        /// outside the static constructor.
        /// </summary>
        public static Guid GUID_CONSOLE_DISPLAY_STATE = new Guid(0x6FE69556, 0x704A, 0x47A0, 0x8F, 0x24, 0xC2, 0x8D, 0x93, 0x6F, 0xDA, 0x47);
        private delegate int DEVICE_NOTIFY_CALLBACK_ROUTINE(
            IntPtr Context,
            int Type,
            IntPtr Setting);

        /// <summary>
        /// Layout of the payload Windows supplies with a power-setting change. Data stands for a
        /// buffer of DataLength bytes, and only its first byte is declared, so a longer value must
        /// be read from the memory following that field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        internal struct POWERBROADCAST_SETTING
        {
            public Guid PowerSetting;
            public uint DataLength;
            public byte Data;
        }
        /// <summary>
        /// The out parameter is typed as SYSTEM_POWER_CAPABILITIES, so this declaration only fits
        /// the SystemPowerCapabilities level; OutputBufferLength should be Marshal.SizeOf of that
        /// struct, and the result is compared with STATUS_SUCCESS.
        /// </summary>
        [DllImport("PowrProf.dll")]
        public static extern int CallNtPowerInformation(
          POWER_INFORMATION_LEVEL InformationLevel,
          IntPtr InputBuffer,
          int InputBufferLength,
          out SYSTEM_POWER_CAPABILITIES OutputBuffer,
          int OutputBufferLength);

        /// <summary>
        /// Members take implicit values counting up from zero, so SystemPowerCapabilities is 4;
        /// inserting or reordering a member shifts every later value away from what the native
        /// function expects.
        /// </summary>
        public enum POWER_INFORMATION_LEVEL
        {
            SystemPowerPolicyAc,
            SystemPowerPolicyDc,
            VerifySystemPolicyAc,
            VerifySystemPolicyDc,
            SystemPowerCapabilities,
            SystemBatteryState,
            SystemPowerStateHandler,
            ProcessorStateHandler,
            SystemPowerPolicyCurrent,
            AdministratorPowerPolicy,
            SystemReserveHiberFile,
            ProcessorInformation,
            SystemPowerInformation,
            ProcessorStateHandler2,
            LastWakeTime,
            LastSleepTime,
            SystemExecutionState,
            SystemPowerStateNotifyHandler,
            ProcessorPowerPolicyAc,
            ProcessorPowerPolicyDc,
            VerifyProcessorPowerPolicyAc,
            VerifyProcessorPowerPolicyDc,
            ProcessorPowerPolicyCurrent,
            SystemPowerStateLogging,
            SystemPowerLoggingEntry,
            SetPowerSettingValue,
            NotifyUserPowerSetting,
            PowerInformationLevelUnused0,
            SystemMonitorHiberBootPowerOff,
            SystemVideoState,
            TraceApplicationPowerMessage,
            TraceApplicationPowerMessageEnd,
            ProcessorPerfStates,
            ProcessorIdleStates,
            ProcessorCap,
            SystemWakeSource,
            SystemHiberFileInformation,
            TraceServicePowerMessage,
            ProcessorLoad,
            PowerShutdownNotification,
            MonitorCapabilities,
            SessionPowerInit,
            SessionDisplayState,
            PowerRequestCreate,
            PowerRequestAction,
            GetPowerRequestList,
            ProcessorInformationEx,
            NotifyUserModeLegacyPowerEvent,
            GroupPark,
            ProcessorIdleDomains,
            WakeTimerList,
            SystemHiberFileSize,
            ProcessorIdleStatesHv,
            ProcessorPerfStatesHv,
            ProcessorPerfCapHv,
            ProcessorSetIdle,
            LogicalProcessorIdling,
            UserPresence,
            PowerSettingNotificationName,
            GetPowerSettingValue,
            IdleResiliency,
            SessionRITState,
            SessionConnectNotification,
            SessionPowerCleanup,
            SessionLockState,
            SystemHiberbootState,
            PlatformInformation,
            PdcInvocation,
            MonitorInvocation,
            FirmwareTableInformationRegistered,
            SetShutdownSelectedTime,
            SuspendResumeInvocation,
            PlmPowerRequestCreate,
            ScreenOff,
            CsDeviceNotification,
            PlatformRole,
            LastResumePerformance,
            DisplayBurst,
            ExitLatencySamplingPercentage,
            RegisterSpmPowerSettings,
            PlatformIdleStates,
            ProcessorIdleVeto,
            PlatformIdleVeto,
            SystemBatteryStatePrecise,
            ThermalEvent,
            PowerInformationLevelMaximum
        }

        public enum SYSTEM_POWER_STATE
        {
            PowerSystemUnspecified = 0,
            PowerSystemWorking = 1,
            PowerSystemSleeping1 = 2,
            PowerSystemSleeping2 = 3,
            PowerSystemSleeping3 = 4,
            PowerSystemHibernate = 5,
            PowerSystemShutdown = 6,
            PowerSystemMaximum = 7
        }

        public struct BATTERY_REPORTING_SCALE
        {
            public int Granularity;
            public int Capacity;
        }
        /// <summary>
        /// Each bool is marshaled as a single byte through UnmanagedType.U1 to match the native
        /// one-byte BOOLEAN; the default four-byte marshaling would push every later field to the
        /// wrong offset.
        /// </summary>
        public struct SYSTEM_POWER_CAPABILITIES
        {
            [MarshalAs(UnmanagedType.U1)]
            public bool PowerButtonPresent;
            [MarshalAs(UnmanagedType.U1)]
            public bool SleepButtonPresent;
            [MarshalAs(UnmanagedType.U1)]
            public bool LidPresent;
            [MarshalAs(UnmanagedType.U1)]
            public bool SystemS1;
            [MarshalAs(UnmanagedType.U1)]
            public bool SystemS2;
            [MarshalAs(UnmanagedType.U1)]
            public bool SystemS3;
            [MarshalAs(UnmanagedType.U1)]
            public bool SystemS4;
            [MarshalAs(UnmanagedType.U1)]
            public bool SystemS5;
            [MarshalAs(UnmanagedType.U1)]
            public bool HiberFilePresent;
            [MarshalAs(UnmanagedType.U1)]
            public bool FullWake;
            [MarshalAs(UnmanagedType.U1)]
            public bool VideoDimPresent;
            [MarshalAs(UnmanagedType.U1)]
            public bool ApmPresent;
            [MarshalAs(UnmanagedType.U1)]
            public bool UpsPresent;
            [MarshalAs(UnmanagedType.U1)]
            public bool ThermalControl;
            [MarshalAs(UnmanagedType.U1)]
            public bool ProcessorThrottle;
            public byte ProcessorMinThrottle;
            public byte ProcessorMaxThrottle;
            [MarshalAs(UnmanagedType.U1)]
            public bool FastSystemS4;
            [MarshalAs(UnmanagedType.U1)]
            public bool Hiberboot;
            [MarshalAs(UnmanagedType.U1)]
            public bool WakeAlarmPresent;
            [MarshalAs(UnmanagedType.U1)]
            public bool AoAc;
            [MarshalAs(UnmanagedType.U1)]
            public bool DiskSpinDown;
            /// <summary>
            /// These eight separate bytes, and the three separate BATTERY_REPORTING_SCALE fields
            /// below, spell out fixed-size native arrays element by element so the struct keeps the
            /// native size and offsets.
            /// </summary>
            public byte spare3_0;
            public byte spare3_1;
            public byte spare3_2;
            public byte spare3_3;
            public byte spare3_4;
            public byte spare3_5;
            public byte spare3_6;
            public byte spare3_7;
            [MarshalAs(UnmanagedType.U1)]
            public bool SystemBatteriesPresent;
            [MarshalAs(UnmanagedType.U1)]
            public bool BatteriesAreShortTerm;
            public BATTERY_REPORTING_SCALE BatteryScale_0;
            public BATTERY_REPORTING_SCALE BatteryScale_1;
            public BATTERY_REPORTING_SCALE BatteryScale_2;
            public SYSTEM_POWER_STATE AcOnLineWake;
            public SYSTEM_POWER_STATE SoftLidWake;
            public SYSTEM_POWER_STATE RtcWake;
            public SYSTEM_POWER_STATE MinDeviceWakeState;
            public SYSTEM_POWER_STATE DefaultLowLatencyWake;
        }
        [Flags]
        public enum ExecutionState : uint
        {
            Null = 0,
            SystemRequired = 0x00000001,
            DisplayRequired = 0x00000002,
            Continuous = 0x80000000,
        }

        public enum ShowWindowEnum
        {
            SW_HIDE = 0,
            SW_NORMAL = 1,
            SW_SHOWMINIMIZED = 2,
            SW_MAXIMIZE = 3,
            SW_SHOWNOACTIVATE = 4,
            SW_SHOW = 5,
            SW_MINIMIZE = 6,
            SW_SHOWMINNOACTIVE = 7,
            SW_SHOWNA = 8,
            SW_RESTORE = 9,
            SW_SHOWDEFAULT = 10,
            SW_MAX = 11
        }

        /// <summary>
        /// Native INPUT is a union of mouse, keyboard and hardware input; only the mouse member,
        /// the largest, is declared, and type must be 0 for Windows to read mi.
        /// </summary>
        public struct Input
        {
            public int type;
            public MouseInput mi;
        }

        public struct MouseInput
        {
            public int dx;
            public int dy;
            public int mouseData;
            public int dwFlags;
            public int time;
            public IntPtr dwExtraInfo;
        }
        /// <summary>
        /// Values are ORed into MouseInput.dwFlags; with ABSOLUTE set, dx and dy are absolute
        /// screen coordinates instead of offsets from the current pointer position.
        /// </summary>
        public enum MouseEventF
        {
            MOVED = 0x0001,
            LEFTDOWN = 0x0002,
            LEFTUP = 0x0004,
            RIGHTDOWN = 0x0008,
            RIGHTUP = 0x0010,
            MIDDLEDOWN = 0x0020,
            MIDDLEUP = 0x0040,
            WHEEL = 0x0800,
            XDOWN = 0x0080,
            XUP = 0x0100,
            ABSOLUTE = 0x8000
        }

        /// <summary>
        /// Sequential layout lets this class be passed as a pointer to a native structure, with
        /// Callback converted to a function pointer; the delegate must stay referenced while
        /// Windows can still call it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        class DEVICE_NOTIFY_SUBSCRIBE_PARAMETERS
        {
            public DEVICE_NOTIFY_CALLBACK_ROUTINE Callback;
            public IntPtr Context;
        }

        /// <summary>
        /// With DEVICE_NOTIFY_WINDOW_HANDLE as Flags, hRecipient is a window that then receives
        /// WM_POWERBROADCAST with PBT_POWERSETTINGCHANGE when the setting changes. Returns
        /// IntPtr.Zero on failure, and SetLastError lets Marshal.GetLastWin32Error report why.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr RegisterPowerSettingNotification(
          IntPtr hRecipient,
          ref Guid PowerSettingGuid,
          Int32 Flags);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool UnregisterPowerSettingNotification(IntPtr Handle);
    }
}
