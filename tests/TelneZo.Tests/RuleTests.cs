/*
 * Tests the program's non-visual rules one by one: database queries and updates, the settings file
 * and its backup, size and time text, building the upload zip, and the forward queue. Each test
 * starts from TestData.Reset and builds only the rows or settings it needs. Expected values are
 * given as literals, so each assertion also documents a format or an ordering rule.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Ionic.Zip;
using Xunit;

namespace TelneZo.Tests
{
    /// <summary>The rules beneath the screens: the database, the settings file, display formats, the zip, the queue.</summary>
    public class RuleTests
    {
        /// <summary>
        /// The fixed start makes the upload names below begin with 20260708091011.
        /// </summary>
        private static readonly DateTime start = new DateTime(2026, 7, 8, 9, 10, 11);

        public RuleTests()
        {
            TestData.Reset();
        }

        /// <summary>
        /// This helper reads the transfer fields of one row. Single throws if the id is not in the
        /// table.
        /// </summary>
        private static (SQLiteDB.ForwardStatus, SQLiteDB.ForwardError?, SQLiteDB.ForwardErrorOutputFlag?) forwardState(long id)
        {
            var row = SQLiteDB.SelectAllRecords().Single(r => r.id == id);
            return (row.forwardStatus, row.forwardError, row.forwardErrorOutputFlag);
        }

        [Fact]
        public void InsertGivesNewIdsAndUpdateChangesOnlyThatRow()
        {
            var first = TestData.Recorded(start, 2);
            var second = TestData.Recorded(start.AddMinutes(1), 3);
            // Ids are given out one after another in insert order.
            Assert.Equal(first.id + 1, second.id);

            first.memo = "変更";
            first.recordTime = new TimeSpan(1, 2, 3);
            Assert.Equal(1, SQLiteDB.UpdateRecord(first));
            var read = SQLiteDB.SelectRecordById(first.id.Value);
            Assert.Equal("変更", read.memo);
            Assert.Equal(new TimeSpan(1, 2, 3), read.recordTime);
            // Fields the update did not change keep their stored values. The other row keeps its
            // memo.
            Assert.Equal(start, read.startDate);
            Assert.Equal("メモ", SQLiteDB.SelectRecordById(second.id.Value).memo);

            first.id = second.id + 100;
            Assert.Equal(0, SQLiteDB.UpdateRecord(first));
        }

        [Fact]
        public void AllRecordsComeUnrecordedFirstThenNewestFirst()
        {
            var old = TestData.Recorded(start, 2);
            var newer = TestData.Recorded(start.AddDays(1), 2);
            // This row is Recorded but has no start date.
            var undated = SQLiteDB.InsertRecord(new SQLiteDB.TableRecord { recordStatus = SQLiteDB.RecordStatus.Recorded });
            var unrecorded1 = SQLiteDB.InsertRecord(new SQLiteDB.TableRecord());
            var unrecorded2 = SQLiteDB.InsertRecord(new SQLiteDB.TableRecord());

            // Rows never recorded come first, newest insert first. Recorded rows follow by start
            // date, newest first. A recorded row without a date comes last.
            Assert.Equal(new long?[] { unrecorded2, unrecorded1, newer.id, old.id, undated },
                         SQLiteDB.SelectAllRecords().Select(r => r.id));
        }

        [Fact]
        public void IncompleteRecordsHaveAFileButNoEnd()
        {
            TestData.Recorded(start, 2);
            SQLiteDB.InsertRecord(new SQLiteDB.TableRecord());
            // Only a row with a start and a file name but no end counts as incomplete. A bare row
            // and a finished recording do not.
            var incomplete = SQLiteDB.InsertRecord(new SQLiteDB.TableRecord { startDate = start, fileName = "a.wav" });

            Assert.Equal(new long?[] { incomplete }, SQLiteDB.SelectRecordByRecordIncomplete().Select(r => r.id));
            // Completing the row with an end date, a length and a size removes it from the
            // incomplete list.
            SQLiteDB.UpdateRecordComplet(incomplete, start.AddSeconds(5), TimeSpan.FromSeconds(5), 0);
            Assert.Empty(SQLiteDB.SelectRecordByRecordIncomplete());
        }

        [Fact]
        public void ForwardStatusFollowsTheResult()
        {
            long id = TestData.Recorded(start, 2).id.Value;

            // Each failure result sets Failure, its own error kind and UnDisplayed. An auth error
            // maps to Auth, and a network error to Foward.
            SQLiteDB.UpdateForwardStatus(id, HttpResult.errorAuth);
            Assert.Equal((SQLiteDB.ForwardStatus.Failure, SQLiteDB.ForwardError.Auth, SQLiteDB.ForwardErrorOutputFlag.UnDisplayed), forwardState(id));
            SQLiteDB.UpdateForwardStatus(id, HttpResult.errorNetwork);
            Assert.Equal((SQLiteDB.ForwardStatus.Failure, SQLiteDB.ForwardError.Foward, SQLiteDB.ForwardErrorOutputFlag.UnDisplayed), forwardState(id));
            // Forwarding and success both clear the error and the display flag to null.
            SQLiteDB.UpdateForwardStatus(id, HttpResult.forwarding);
            Assert.Equal((SQLiteDB.ForwardStatus.Forwarding, null, null), forwardState(id));
            SQLiteDB.UpdateForwardStatus(id, HttpResult.success);
            Assert.Equal((SQLiteDB.ForwardStatus.Success, null, null), forwardState(id));
            // Zip errors have their own update method, which records the ZipFile error kind.
            SQLiteDB.UpdateForwardStatusZipError(id);
            Assert.Equal((SQLiteDB.ForwardStatus.Failure, SQLiteDB.ForwardError.ZipFile, SQLiteDB.ForwardErrorOutputFlag.UnDisplayed), forwardState(id));
        }

        [Fact]
        public void InterruptedTransfersFailAndTheirErrorIsShownOnce()
        {
            long sending = TestData.Recorded(start, 2).id.Value;
            long sent = TestData.Recorded(start.AddMinutes(1), 2).id.Value;
            SQLiteDB.UpdateForwardStatus(sending, HttpResult.forwarding);
            SQLiteDB.UpdateForwardStatus(sent, HttpResult.success);

            // Only rows in Forwarding change, so the count is 1 and the succeeded row stays as it
            // was. The interrupted row fails with the same error kind as a network failure.
            Assert.Equal(1, SQLiteDB.UpdateForwardingToFailure());
            Assert.Equal((SQLiteDB.ForwardStatus.Success, null, null), forwardState(sent));
            Assert.Equal(new long?[] { sending }, SQLiteDB.SelectRecordByForwardError(SQLiteDB.ForwardError.Foward).Select(r => r.id));
            Assert.Empty(SQLiteDB.SelectRecordByForwardError(SQLiteDB.ForwardError.Auth));

            // Once an error is marked Displayed, the error query no longer returns it, so each
            // error is reported only once.
            SQLiteDB.UpdateForwardErrorOutputFlag(sending);
            Assert.Empty(SQLiteDB.SelectRecordByForwardError(SQLiteDB.ForwardError.Foward));
            Assert.Equal((SQLiteDB.ForwardStatus.Failure, SQLiteDB.ForwardError.Foward, SQLiteDB.ForwardErrorOutputFlag.Displayed), forwardState(sending));
        }

        [Fact]
        public void SettingsSaveKeepsABackupAndReadFallsBackToIt()
        {
            string file = Path.Combine(TestData.Folder, "settings.conf");
            Setting.Settings.TerminalNum = "1001";
            Setting.Settings.BasicAuthPassword = "秘密のパスワード";
            // Two saves are made, holding 1001 and then 1002, so the backup can be told apart from
            // the main file.
            Setting.Save();
            Setting.Settings.TerminalNum = "1002";
            Setting.Save();
            // The password is not written as plain text, yet Read below restores it.
            Assert.DoesNotContain("秘密のパスワード", File.ReadAllText(file));

            // A fresh settings object makes sure the values below come from the file.
            Setting.Settings = new ApplicationSettings();
            Setting.Read();
            Assert.Equal("1002", Setting.Settings.TerminalNum);
            Assert.Equal("秘密のパスワード", Setting.Settings.BasicAuthPassword);

            File.WriteAllText(file, "damaged");
            Setting.Read();
            // With the main file unreadable, Read takes the backup. It holds 1001, the contents
            // before the latest save.
            Assert.Equal("1001", Setting.Settings.TerminalNum);
        }

        [Fact]
        public void SizesAreShownInTheirUnit()
        {
            Assert.Equal("", DisplayFormat.Size(null));
            // Null gives an empty string, and a negative size counts as 0 KB.
            Assert.Equal("0KB", DisplayFormat.Size(-5));
            // Sizes below 1 MiB are shown in whole KB, rounded: 1536 / 1024 = 1.5 gives 2, and
            // 1048575 bytes still gives 1024KB.
            Assert.Equal("2KB", DisplayFormat.Size(1536));
            Assert.Equal("1024KB", DisplayFormat.Size((1 << 20) - 1));
            // The unit is chosen from the byte count. MB shows one decimal, while GB and TB show
            // two; for example, 5 × 2^39 = 2.5 × 2^40 gives 2.50TB.
            Assert.Equal("1.0MB", DisplayFormat.Size(1 << 20));
            Assert.Equal("1.5MB", DisplayFormat.Size(1572864));
            Assert.Equal("1.00GB", DisplayFormat.Size(1L << 30));
            Assert.Equal("2.50TB", DisplayFormat.Size(5L << 39));
        }

        [Fact]
        public void TimesAreWordedByTheirLength()
        {
            // Below 60 s the text is "less than a minute". From 60 to 299 s it is approximate
            // whole minutes, rounded down (299 s gives 4).
            Assert.Equal("1分未満", DisplayFormat.RecordableTime(59));
            Assert.Equal("約1分", DisplayFormat.RecordableTime(60));
            Assert.Equal("約4分", DisplayFormat.RecordableTime(299));
            // From 300 s the time is exact, and zero parts are left out. Hours do not roll into
            // days: 90061 s is 25 h 1 min 1 s.
            Assert.Equal("5分", DisplayFormat.RecordableTime(300));
            Assert.Equal("1時間", DisplayFormat.RecordableTime(3600));
            Assert.Equal("25時間1分1秒", DisplayFormat.RecordableTime(90061));
            Assert.Equal("1時間2分3秒", DisplayFormat.RecordTime(new TimeSpan(1, 2, 3)));
            // A recording shorter than one second shows as an empty string.
            Assert.Equal("", DisplayFormat.RecordTime(TimeSpan.FromMilliseconds(900)));
        }

        [Fact]
        public void UploadFileNamesTheZipAndHoldsMemoAndWave()
        {
            Setting.Settings.TerminalNum = "1002";
            Setting.Settings.CompressionPassword = "zip-pass";
            // With no customer id, the name holds ten zeros. The terminal number comes from the
            // settings.
            Assert.Equal("1002_0000000000_0_20260708091011_20260708091013_0000.wav",
                         UploadFile.GetWaveFileName(null, "20260708091011", "20260708091013"));
            var record = TestData.Recorded(start, 2);
            var memo = new Memo { terminal_num = "1002", customer_id = "C9", recstart_datetime = "20260708091011", recend_datetime = "20260708091013", memo = "メモ" };

            var upload = new UploadFile(memo, record.fileName);
            // CreateZipFile returns true when the zip was made.
            Assert.True(upload.CreateZipFile());

            // The zip name is the upload WAV name with .zip added, built from the memo's terminal,
            // customer and times.
            Assert.Equal("1002_C9_0_20260708091011_20260708091013_0000.wav.zip", upload.ZipFileName);
            // The hash the upload reports must match the finished file's hash as TestData.Sha1
            // computes it.
            Assert.Equal(TestData.Sha1(upload.ZipFile), upload.ZipHash);
            using (var zip = ZipFile.Read(upload.ZipFile))
            {
                Assert.Equal(new[] { "1002_C9_0_20260708091011_20260708091013_0000.txt", "1002_C9_0_20260708091011_20260708091013_0000.wav" },
                             zip.Entries.Select(e => e.FileName).OrderBy(n => n));
                // Every entry is encrypted, and CompressionPassword opens the memo entry below.
                Assert.All(zip.Entries, e => Assert.True(e.UsesEncryption));
                var text = new MemoryStream();
                zip.Entries.First(e => e.FileName.EndsWith(".txt")).ExtractWithPassword(text, "zip-pass");
                // The text entry holds exactly the memo's JSON, encoded in UTF-8.
                Assert.Equal(JsonUtility.Serialize(memo), System.Text.Encoding.UTF8.GetString(text.ToArray()));
            }
            // the recording is back under its own name, the memo file is gone
            Assert.Equal(new[] { record.fileName, upload.ZipFileName }.OrderBy(n => n),
                         Directory.GetFiles(TestData.Folder).Select(Path.GetFileName).OrderBy(n => n));
        }

        [Fact]
        public void ForwardQueueRunsOneAtATimeInOrder()
        {
            // The queue is made with a null argument, which is enough to run plain actions.
            var queue = new ForwardQueue(null);
            var ran = new List<int>();
            int running = 0, mostAtOnce = 0;
            for (int i = 0; i < 4; i++)
            {
                // A copy is taken for each pass, because the lambdas would otherwise all capture
                // the same loop variable.
                int n = i;
                queue.Run(() =>
                {
                    // The maximum number of actions running at the same moment is recorded.
                    // Interlocked is used because the actions run off the test thread.
                    mostAtOnce = Math.Max(mostAtOnce, Interlocked.Increment(ref running));
                    Thread.Sleep(50);
                    // The list is locked because it is filled from the queue's thread while the
                    // test thread reads it later.
                    lock (ran) { ran.Add(n); }
                    Interlocked.Decrement(ref running);
                });
            }
            // Four actions of 50 ms each keep the queue busy for about 200 ms, so it is still
            // active here.
            Assert.True(queue.Active);

            TestData.WaitFor(() => !queue.Active);
            Assert.Equal(new[] { 0, 1, 2, 3 }, ran);
            // The actions ran in the order they were queued, and never two at once.
            Assert.Equal(1, mostAtOnce);
        }
    }
}
