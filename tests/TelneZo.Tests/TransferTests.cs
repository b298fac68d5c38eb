using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ionic.Zip;
using Xunit;

namespace TelneZo.Tests
{
    /// <summary>Settings fetched from the server stand-in, transfer, and Http's result codes.</summary>
    public class TransferTests
    {
        /// <summary>
        /// A fixed start makes the recorded file name and the expected upload name predictable.
        /// </summary>
        private static readonly DateTime start = new DateTime(2026, 5, 6, 7, 8, 9);

        public TransferTests()
        {
            // xUnit builds a new instance for each test, so this reset runs before every test.
            TestData.Reset();
        }

        /// <summary>Queues a transfer as FormRecordList.forward does and waits for the queue to drain.</summary>
        private static void transfer(FormRecordList list, long id)
        {
            list.ForwardQueue.Run(new Forward(id, list).run);
            list.ChangeRowForwardStatus(id, SQLiteDB.ForwardStatus.Forwarding);
            SQLiteDB.UpdateForwardStatus(id, HttpResult.forwarding);
            // WaitFor pumps the message loop while it waits, so the form can handle whatever the
            // transfer posts to it. It fails the test after 20 seconds.
            TestData.WaitFor(() => !list.ForwardQueue.Active);
        }

        [Fact]
        public void TransferUploadsTheZipAndMarksTheRowSent()
        {
            TestData.UseTerminal("1002");
            var record = TestData.Recorded(start, 2, "C42");
            // The name joins terminal 1002, customer C42, the start stamp and a stamp two seconds
            // later, which is the recording's length. Deleting it first means a zip left by an
            // earlier run cannot make the test pass.
            string zip = Path.Combine(TestData.ServerUploads, "1002_C42_0_20260506070809_20260506070811_0000.wav.zip");
            File.Delete(zip);

            using (var list = TestData.Shown(TestData.NewRecordList()))
            {
                transfer(list, record.id.Value);

                Assert.Equal(SQLiteDB.ForwardStatus.Success, SQLiteDB.SelectRecordById(record.id.Value).forwardStatus);
                // Cell 12 holds the forward status as an int.
                Assert.Equal((int)SQLiteDB.ForwardStatus.Success, TestData.Row(list, record.id.Value).Cells[12].Value);
            }
            using (var archive = ZipFile.Read(zip))
            {
                // Sorting the extensions makes the check ignore entry order. Any third entry fails
                // it.
                Assert.Equal(new[] { ".txt", ".wav" }, archive.Entries.Select(e => Path.GetExtension(e.FileName)).OrderBy(e => e));
                var memo = new MemoryStream();
                // Entries open only with the compression password that UseTerminal fetched.
                archive.Entries.Single(e => e.FileName.EndsWith(".txt")).ExtractWithPassword(memo, Setting.Settings.CompressionPassword);
                Assert.Contains("\"customer_id\":\"C42\"", System.Text.Encoding.UTF8.GetString(memo.ToArray()));
                var wave = new MemoryStream();
                archive.Entries.Single(e => e.FileName.EndsWith(".wav")).ExtractWithPassword(wave, Setting.Settings.CompressionPassword);
                Assert.Equal(File.ReadAllBytes(Path.Combine(TestData.Folder, record.fileName)), wave.ToArray());
            }
        }

        // the AfterAutomatic delete method: a sent recording is removed
        [Fact]
        public void TransferWithAutomaticDeleteRemovesTheRecording()
        {
            // Terminal 1001's fetched settings choose the automatic delete method.
            TestData.UseTerminal("1001");
            var record = TestData.Recorded(start, 2);

            using (var list = TestData.Shown(TestData.NewRecordList()))
            {
                transfer(list, record.id.Value);

                // A lookup of a deleted id gives a record whose id is null.
                Assert.Null(SQLiteDB.SelectRecordById(record.id.Value).id);
                Assert.False(File.Exists(Path.Combine(TestData.Folder, record.fileName)));
                Assert.Equal(0, TestData.Control<DataGridView>(list, "recordList").Rows.Count);
            }
        }

        // the size the transfer asks about counts the checked rows, one without a size too
        [Fact]
        public void TransferSizeCountsTheCheckedRows()
        {
            var record = TestData.Recorded(start, 2);
            // A default TableRecord has no file size. The expected total is the recorded row's
            // size alone, so this row must add nothing.
            long unrecorded = SQLiteDB.InsertRecord(new SQLiteDB.TableRecord());
            using (var list = TestData.Shown(TestData.NewRecordList()))
            {
                // Cell 0 is the check column the size sums over.
                TestData.Row(list, record.id.Value).Cells[0].Value = true;
                TestData.Row(list, unrecorded).Cells[0].Value = true;
                // getForwardSize is private, so it is called through reflection. It returns the
                // formatted size text.
                Assert.Equal(DisplayFormat.Size(record.fileSize), TestData.Call(list, "getForwardSize"));
            }
        }

        [Fact]
        public void SettingsFetchStoresTheTerminal()
        {
            // FormSetting takes the list, which need not be shown.
            using (var list = TestData.NewRecordList())
            using (var form = TestData.Shown(new FormSetting(list)))
            {
                TestData.Control<TextBox>(form, "serverIpText").Text = "127.0.0.1";
                TestData.Control<TextBox>(form, "terminalNumText").Text = "1003";
                // The click handler runs directly, with a null sender, and fetches settings for
                // the typed address and terminal.
                TestData.Call(form, "acquireButton_Click", null, EventArgs.Empty);

                Assert.Equal("受付端末3", Setting.Settings.TerminalName);
                Assert.Equal("T1003-C8D250", Setting.Settings.TerminalIdentification);
                Assert.Equal("rec1003", Setting.Settings.BasicAuthAccount);
                Assert.Equal("pw-1003-x2v", Setting.Settings.BasicAuthPassword);
                Assert.Equal("zip-1003-p9n", Setting.Settings.CompressionPassword);
                Assert.Equal(DeleteMethod.Manual, Setting.Settings.FileDeleteMethod);
                // The label shows the text at index 2 for the Manual method.
                Assert.Equal(Setting.FileDeleteMethod[2], TestData.Control<Label>(form, "deleteMethodLabel").Text);
            }
        }

        [Fact]
        public void SettingsFetchForAnUnknownTerminalStoresNothing()
        {
            Setting.Settings.ServerIp = "127.0.0.1";
            Setting.Settings.TerminalNum = "9999";

            // An unknown terminal stores nothing, and neither does a reply that is not JSON.
            Assert.False(FormSetting.StoreInitialSetting(Http.CallInitAPI()));
            Assert.Null(Setting.Settings.TerminalIdentification);
            Assert.False(FormSetting.StoreInitialSetting("<html>not JSON</html>"));
        }

        [Fact]
        public void ConfirmSendMapsTheResultCodes()
        {
            TestData.UseTerminal("1002");
            Assert.Equal(HttpResult.success, Http.CallConfirmSendAPI());

            Setting.Settings.BasicAuthPassword = "wrong";
            Assert.Equal(HttpResult.errorAuth, Http.CallConfirmSendAPI());   // 401
            // Restores the fetched password so the next case fails only for its own reason.
            Setting.Settings.BasicAuthPassword = "pw-1002-m3d";

            Setting.Settings.TerminalNum = "9999";
            Assert.Equal(HttpResult.errorAuth, Http.CallConfirmSendAPI());   // 9100
            Setting.Settings.TerminalNum = "1002";
            // A valid identification, but one that belongs to a different terminal.
            Setting.Settings.TerminalIdentification = "T1003-C8D250";
            Assert.Equal(HttpResult.errorAuth, Http.CallConfirmSendAPI());   // 9102

            // Refetching replaces every setting, so each case starts from that terminal's own
            // values.
            TestData.UseTerminal("1004");
            Assert.Equal(HttpResult.errorAuth, Http.CallConfirmSendAPI());   // 9101
            TestData.UseTerminal("1005");
            Assert.Equal(HttpResult.errorAuth, Http.CallConfirmSendAPI());   // 9103

            Setting.Settings.ServerIp = "127.0.0.2";
            // Only the address changes, and the result is a network error, not an auth error.
            Assert.Equal(HttpResult.errorNetwork, Http.CallConfirmSendAPI());
        }

        [Fact]
        public void HashCheckMapsTheResultCodes()
        {
            TestData.UseTerminal("1002");
            string zip = Path.Combine(TestData.Folder, "hashcheck.wav.zip");
            File.WriteAllText(zip, "録音データ");
            string hash = TestData.Sha1(zip);
            // The zip must be on the server before its hash can be checked.
            Assert.Equal(HttpResult.success, Http.UploadFile(zip));

            Assert.Equal(HttpResult.success, Http.CallHashChkAPI("hashcheck.wav.zip", hash));
            // Forty zeros have a SHA-1's length but do not match the file.
            Assert.Equal(HttpResult.errorNetwork, Http.CallHashChkAPI("hashcheck.wav.zip", new string('0', 40)));   // 9000
            Setting.Settings.TerminalIdentification = "T9999-000000";
            Assert.Equal(HttpResult.errorAuth, Http.CallHashChkAPI("hashcheck.wav.zip", hash));   // 9100
            Setting.Settings.TerminalIdentification = "T1003-C8D250";
            Assert.Equal(HttpResult.errorAuth, Http.CallHashChkAPI("hashcheck.wav.zip", hash));   // 9102

            TestData.UseTerminal("1004");
            // In the hash check, code 9101 maps to errorNetwork, while in the confirm-send check
            // above it maps to errorAuth.
            Assert.Equal(HttpResult.errorNetwork, Http.CallHashChkAPI("hashcheck.wav.zip", hash));   // 9101
            Setting.Settings.BasicAuthPassword = "wrong";
            Assert.Equal(HttpResult.errorAuth, Http.CallHashChkAPI("hashcheck.wav.zip", hash));   // 401
            // A 401 answer on upload also maps to errorAuth.
            Assert.Equal(HttpResult.errorAuth, Http.UploadFile(zip));   // 401
        }
    }
}
