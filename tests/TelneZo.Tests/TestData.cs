using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Threading;
using System.Windows.Forms;
using NAudio.Wave;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TelneZo.Tests
{
    /// <summary>
    /// Points the program's data folder at a folder of the tests' own and resets it, and joins
    /// the program's parts as the program does.
    /// </summary>
    internal static class TestData
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "telnezo-tests", "data");
        public static readonly string ServerUploads = Path.Combine(
            Environment.GetEnvironmentVariable("TELNEZO_SERVER_DIR") ?? "/var/tmp/telnezo-server", "uploads");

        static TestData()
        {
            Directory.CreateDirectory(Folder);
            ApplicationLog.putLog = true;
            Setting.DataPath = Folder;
            setStatic(typeof(Setting), "settingFile", Path.Combine(Folder, "settings.conf"));
            setStatic(typeof(Setting), "tempFile", Path.Combine(Folder, "settings.conf.tmp"));
            setStatic(typeof(Setting), "bakFile", Path.Combine(Folder, "settings.conf.bak"));
            setStatic(typeof(SQLiteDB), "dbFile", Path.Combine(Folder, "..", "TelneZo.db"));
            SQLiteDB.ConnectionOpen();
        }

        /// <summary>An empty data folder, an empty table and default settings.</summary>
        public static void Reset()
        {
            foreach (var file in Directory.GetFiles(Folder))
            {
                File.Delete(file);
            }
            foreach (var record in SQLiteDB.SelectAllRecords())
            {
                SQLiteDB.DeleteRecord(record.id.Value);
            }
            Setting.Settings = new ApplicationSettings();
        }

        /// <summary>Settings of a terminal of the server stand-in, fetched as FormSetting fetches them.</summary>
        public static void UseTerminal(string terminalNum)
        {
            Setting.Settings.ServerIp = "127.0.0.1";
            Setting.Settings.TerminalNum = terminalNum;
            Setting.Settings.TerminalIdentification = null;
            Assert.True(FormSetting.StoreInitialSetting(Http.CallInitAPI()));
        }

        /// <summary>A recorded record with a WAV of the given length in the data folder.</summary>
        public static SQLiteDB.TableRecord Recorded(DateTime start, int seconds, string customerNo = "C1")
        {
            var record = new SQLiteDB.TableRecord
            {
                operatorNo = "OP1",
                customerNo = customerNo,
                memo = "メモ",
                startDate = start,
                endDate = start.AddSeconds(seconds),
                recordTime = TimeSpan.FromSeconds(seconds),
                recordStatus = SQLiteDB.RecordStatus.Recorded,
                fileName = Recording.GetFileName(start),
            };
            WriteWave(record.fileName, seconds);
            record.fileSize = UploadFile.GetFileSize(record.fileName);
            record.id = SQLiteDB.InsertRecord(record);
            return record;
        }

        public static void WriteWave(string fileName, double seconds)
        {
            using (var writer = new WaveFileWriter(Path.Combine(Folder, fileName), WaveFormat.CreateMuLawFormat(8000, 1)))
            {
                writer.Write(new byte[(int)(8000 * seconds)], 0, (int)(8000 * seconds));
            }
        }

        /// <summary>
        /// A FormRecordList made as Program.Main makes it. Each one registers the IPC channel and
        /// object again, so those of an earlier one are released first.
        /// </summary>
        public static FormRecordList NewRecordList()
        {
            foreach (var channel in ChannelServices.RegisteredChannels)
            {
                ChannelServices.UnregisterChannel(channel);
            }
            var ipc = typeof(FormRecordList).GetField("pipc", BindingFlags.NonPublic | BindingFlags.Static);
            if (ipc.GetValue(null) is MarshalByRefObject old)
            {
                RemotingServices.Disconnect(old);
            }
            return new FormRecordList();
        }

        /// <summary>Shows a form and lets its Load and Shown run.</summary>
        public static T Shown<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Runs the message loop until the condition holds.</summary>
        public static void WaitFor(Func<bool> condition, int seconds = 20)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>The list's row of a record; its hidden column 13 holds the record id.</summary>
        public static DataGridViewRow Row(FormRecordList list, long id)
        {
            return Control<DataGridView>(list, "recordList").Rows.Cast<DataGridViewRow>().Single(r => (long)r.Cells[13].Value == id);
        }

        /// <summary>A file's SHA-1 as lowercase hex, the form the hash check compares.</summary>
        public static string Sha1(string path)
        {
            return BitConverter.ToString(System.Security.Cryptography.SHA1.Create().ComputeHash(File.ReadAllBytes(path))).Replace("-", "").ToLower();
        }

        public static T Control<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        private static void setStatic(Type type, string field, object value)
        {
            type.GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);
        }
    }
}
