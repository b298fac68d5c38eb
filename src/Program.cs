/*
 * Starts the application as a single instance across sessions. Main installs global exception
 * handlers, turns logging on when an argument equals log=on, and tries to take a named global
 * mutex without waiting. The process that gets the mutex runs FormRecordList and holds it until
 * the form closes. A later process calls WakeupWindow instead: it finds the earlier process by
 * executable path, restores and foregrounds that process's main window, and makes a .NET Remoting
 * IPC call to it when Windows refuses the focus change.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Diagnostics;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Services;
using System.Runtime.Remoting;

namespace TelneZo
{
    static class Program
    {
        public const string IPCPortName = "FentebexTelneZoFTFMW10";
        public const string IPCDataName = "message";

        private static IntPtr target_hwnd = IntPtr.Zero;
        private static RemoteTranceObject.ProcessIPC pipc = null;

        [STAThread]
        private static void Main(string[] args)
        {
            // The Global prefix places the mutex in the machine-wide namespace, so instances in
            // different logon sessions find the same object.
            string appname = @"Global\TelneZo";

            // 他のプロセスからもアクセスできるようにMutexAccessRuleを作成する
            MutexAccessRule mar =
                new MutexAccessRule(
                    new SecurityIdentifier(
                        WellKnownSidType.WorldSid, null),
                    MutexRights.FullControl,
                    AccessControlType.Allow);
            // MutexSecuritで↑を作成したアイテムを持つようにし
            MutexSecurity ms = new MutexSecurity();
            ms.AddAccessRule(mar);

            bool mtxCreated;
            // リソースを作成するときにアカウント、アクセスコントロールを設定する
            Mutex mtx = new Mutex(false, appname, out mtxCreated, ms);

            // ReleaseMutex throws on a mutex this thread does not own, so this flag decides both
            // the branch below and the release in finally.
            bool mutexAcquired = false;
            try
            {
                //ログ出力ON/OFF
                foreach (string buf in args)
                {
                    if (buf == "log=on")
                    {
                        ApplicationLog.putLog = true;
                    }
                }

                //グローバルな例外ハンドラを追加する
                Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
                Thread.GetDomain().UnhandledException += new UnhandledExceptionEventHandler(Application_UnhandleException);

                try
                {
                    // A zero timeout makes WaitOne return at once: true when this process now owns
                    // the mutex, false when another instance holds it.
                    mutexAcquired = mtx.WaitOne(0, false);
                }
                catch (AbandonedMutexException)
                {
                    //.NETの仕様で、Mutexが獲得できた場合のみ、AbandonedMutexExceptionが発生する？
                    //例外が発生していても、Mutexは獲得できている。
                    mutexAcquired = true;
                }

                if (mutexAcquired == false)
                {
                    //起動済みならウインドウをアクティブにする
                    WakeupWindow();
                }
                else
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    // Run blocks until the main form closes, so the mutex stays owned for the life
                    // of the application and is released on the same thread that took it.
                    Application.Run(new FormRecordList());
                }
            }
            finally
            {
                if (mutexAcquired == true)
                {
                    mtx.ReleaseMutex();
                }
                mtx.Close();
            }
        }

        /// <summary>
        /// 起動中のソフトウェアをアクティブにする。
        /// </summary>
        /// <returns>false：通知に失敗。true：通知に成功。</returns>
        private static bool WakeupWindow()
        {
            Process target = null;
            // 自分自身のプロセスを取得する
            Process myself = Process.GetCurrentProcess();

            // 自分自身の他に起動している同名のプロセスを取得する
            Process[] ps = Process.GetProcessesByName(myself.ProcessName);
            // The first other process with the same name and the same main-module file path is
            // taken; a same-named program from another folder is skipped.
            foreach (Process p in ps)
            {
                if (p.Id != myself.Id)
                {
                    // プロセスのメイン モジュールのファイル名を取得する
                    if (p.MainModule.FileName == myself.MainModule.FileName)
                    {
                        target = p;
                        break;
                    }
                }
            }

            // When no such process is found, for example because the owner just exited, nothing is
            // activated and no new instance starts.
            if(target != null)
            {
                // ウインドウが最小化されていたら、元に戻します
                if (NativeMethods.IsIconic(target.MainWindowHandle))
                {
                    NativeMethods.ShowWindowAsync(target.MainWindowHandle,NativeMethods.ShowWindowEnum.SW_RESTORE);
                }
                // アクティブにする
                if (NativeMethods.SetForegroundWindow(target.MainWindowHandle) == false)
                {
                    // IPCチャネルを登録
                    ChannelServices.RegisterChannel(new IpcClientChannel(), false);
                    // GetObject only builds a proxy; the remote process is first contacted when
                    // DataTrance runs, so a missing server surfaces as an exception from that
                    // call.
                    pipc = (RemoteTranceObject.ProcessIPC)Activator.GetObject(
                        typeof(RemoteTranceObject.ProcessIPC),
                        string.Format("ipc://{0}/{1}", IPCPortName, IPCDataName));
                    pipc.DataTrance();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// スレッドの例外ハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ApplicationLog.Put("アプリケーションエラー", e.Exception);
            // The codes S0001 and S0002 tell apart exceptions from the UI message loop and those
            // raised on other threads.
            Messages.Show(Messages.Error.WS000_SystemError, "S0001");
        }
        /// <summary>
        /// スレッド以外の例外ハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void Application_UnhandleException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception ex = (Exception)e.ExceptionObject;
            if (ex != null)
            {
                ApplicationLog.Put("アプリケーションエラー", ex);
                Messages.Show(Messages.Error.WS000_SystemError, "S0002");
            }
        }
    }
}
