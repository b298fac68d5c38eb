using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TelneZo.Tests
{
    /// <summary>The recording list: start-up, editing, deleting, the list's own handling, About.</summary>
    public class ListTests
    {
        private static readonly DateTime start = new DateTime(2026, 3, 4, 10, 20, 30);

        public ListTests()
        {
            TestData.Reset();
        }

        private static DataGridViewRow row(FormRecordList list, long id)
        {
            return TestData.Control<DataGridView>(list, "recordList").Rows.Cast<DataGridViewRow>()
                .Single(r => (long)r.Cells[13].Value == id);
        }

        // job 1
        [Fact]
        public void StartingCleansUpAfterAnEarlierRun()
        {
            var interrupted = TestData.Recorded(start, 2);
            interrupted.forwardStatus = SQLiteDB.ForwardStatus.Forwarding;
            SQLiteDB.UpdateRecord(interrupted);
            var unfinished = new SQLiteDB.TableRecord
            {
                startDate = start.AddHours(1),
                fileName = Recording.GetFileName(start.AddHours(1)),
                recordStatus = SQLiteDB.RecordStatus.Recording,
            };
            TestData.WriteWave(unfinished.fileName, 2.5);
            unfinished.id = SQLiteDB.InsertRecord(unfinished);
            string[] strays = { "stray.wav", "old.wav.zip", "memo.txt", "upload.tmp" };
            foreach (var name in strays)
            {
                File.WriteAllText(Path.Combine(TestData.Folder, name), "x");
            }

            using (TestData.NewRecordList())
            {
                var failed = SQLiteDB.SelectRecordByForwardError(SQLiteDB.ForwardError.Foward).Single();
                Assert.Equal(interrupted.id, failed.id);
                Assert.Equal(SQLiteDB.ForwardStatus.Failure, failed.forwardStatus);

                var completed = SQLiteDB.SelectRecordById(unfinished.id.Value);
                Assert.Equal(TimeSpan.FromSeconds(3), completed.recordTime);
                Assert.Equal(start.AddHours(1).AddSeconds(3), completed.endDate);
                Assert.Equal(new FileInfo(Path.Combine(TestData.Folder, unfinished.fileName)).Length, completed.fileSize);
                Assert.Empty(SQLiteDB.SelectRecordByRecordIncomplete());

                Assert.Equal(new[] { interrupted.fileName, unfinished.fileName }.OrderBy(n => n),
                             Directory.GetFiles(TestData.Folder).Select(Path.GetFileName).OrderBy(n => n));
            }
        }
    }
}
