/*
 * Checks the recording list and the forms it opens against the database and the recordings folder.
 * Each test puts rows into SQLiteDB and files into TestData.Folder, opens the list or a record
 * form through TestData, and then reads back the database, the grid cells or the folder. Private
 * event handlers are called by name through TestData.Call, so renaming one of them breaks these
 * tests only when they run. Setting.Settings is static, shared state that the tests change in
 * place.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TelneZo.Tests
{
    /// <summary>The recording list: start-up, editing, deleting, the list's own handling, About.</summary>
    public class ListTests
    {
        /// <summary>
        /// A fixed start keeps the dates, and the file names Recording.GetFileName derives from
        /// them, the same on every run.
        /// </summary>
        private static readonly DateTime start = new DateTime(2026, 3, 4, 10, 20, 30);

        public ListTests()
        {
            // xUnit builds a new instance for each test, so the data is reset before every test.
            TestData.Reset();
        }

        [Fact]
        public void StartingCleansUpAfterAnEarlierRun()
        {
            // This leaves a record marked Forwarding, as if the program had stopped in the middle
            // of a transfer.
            var interrupted = TestData.Recorded(start, 2);
            interrupted.forwardStatus = SQLiteDB.ForwardStatus.Forwarding;
            SQLiteDB.UpdateRecord(interrupted);
            // This record is still marked Recording, with no end, so it looks like a recording cut
            // short.
            var unfinished = new SQLiteDB.TableRecord
            {
                startDate = start.AddHours(1),
                fileName = Recording.GetFileName(start.AddHours(1)),
                recordStatus = SQLiteDB.RecordStatus.Recording,
            };
            // The file is written with 2.5 as its length argument, and the assertions below expect
            // a 3-second recording back.
            TestData.WriteWave(unfinished.fileName, 2.5);
            unfinished.id = SQLiteDB.InsertRecord(unfinished);
            // an interrupted recording whose file is gone stays as it is
            var lost = unfinished;
            // The test needs this copy to keep its own start, file name and id apart from
            // unfinished. No file is written for it.
            lost.startDate = start.AddHours(2);
            lost.fileName = Recording.GetFileName(start.AddHours(2));
            lost.id = SQLiteDB.InsertRecord(lost);
            // None of these names belongs to a record, and all of them are expected to be deleted
            // by start-up.
            string[] strays = { "stray.wav", "old.wav.zip", "memo.txt", "upload.tmp" };
            foreach (var name in strays)
            {
                File.WriteAllText(Path.Combine(TestData.Folder, name), "x");
            }

            // The clean-up happens while the list is being made. The using block disposes the list
            // at the end.
            using (TestData.NewRecordList())
            {
                // Single requires that exactly one record carries the transfer error, so neither
                // recording record may be flagged.
                var failed = SQLiteDB.SelectRecordByForwardError(SQLiteDB.ForwardError.Foward).Single();
                Assert.Equal(interrupted.id, failed.id);
                Assert.Equal(SQLiteDB.ForwardStatus.Failure, failed.forwardStatus);

                var completed = SQLiteDB.SelectRecordById(unfinished.id.Value);
                // The length comes from the file on disk: 3 seconds, with the end date being start
                // plus one hour plus 3 seconds.
                Assert.Equal(TimeSpan.FromSeconds(3), completed.recordTime);
                Assert.Equal(start.AddHours(1).AddSeconds(3), completed.endDate);
                Assert.Equal(new FileInfo(Path.Combine(TestData.Folder, unfinished.fileName)).Length, completed.fileSize);
                // A recording whose file is missing cannot be completed, so it is the only row
                // still incomplete.
                Assert.Equal(new[] { lost.id }, SQLiteDB.SelectRecordByRecordIncomplete().Select(r => r.id));

                // Only the files of the two records with files on disk are left. The four strays
                // are gone.
                Assert.Equal(new[] { interrupted.fileName, unfinished.fileName }.OrderBy(n => n),
                             Directory.GetFiles(TestData.Folder).Select(Path.GetFileName).OrderBy(n => n));
            }
        }

        [Fact]
        public void EditedDetailsReachTheDatabaseAndTheRow()
        {
            var record = TestData.Recorded(start, 2);
            // The record form receives the list so that a save can update that list's row.
            using (var list = TestData.Shown(TestData.NewRecordList()))
            using (var form = new FormRecord(list) { RecordId = record.id })
            {
                TestData.Shown(form);
                TestData.Control<TextBox>(form, "customerNameText").Text = "鈴木";
                TestData.Control<TextBox>(form, "memoText").Text = "折り返し希望";
                // Calling the handler directly saves the form without clicking the button.
                TestData.Call(form, "saveButton_Click", null, EventArgs.Empty);

                var saved = SQLiteDB.SelectRecordById(record.id.Value);
                Assert.Equal("鈴木", saved.customerName);
                Assert.Equal("折り返し希望", saved.memo);
                // Cell 7 holds the customer name and cell 10 the memo, so the row is expected to
                // change in place.
                Assert.Equal("鈴木", TestData.Row(list, record.id.Value).Cells[7].Value);
                Assert.Equal("折り返し希望", TestData.Row(list, record.id.Value).Cells[10].Value);
            }
        }

        // the record form offers delete by the delete method and the transfer state
        [Theory]
        [InlineData(DeleteMethod.AfterAutomatic, SQLiteDB.ForwardStatus.UnForwarded, true)]
        [InlineData(DeleteMethod.AfterManual, SQLiteDB.ForwardStatus.UnForwarded, false)]
        [InlineData(DeleteMethod.AfterManual, SQLiteDB.ForwardStatus.Success, true)]
        [InlineData(DeleteMethod.NonDelete, SQLiteDB.ForwardStatus.Success, false)]
        public void DeleteIsOfferedByTheDeleteRules(DeleteMethod method, SQLiteDB.ForwardStatus status, bool offered)
        {
            // The method is set before the form opens, because the button state is checked right
            // after the form is shown.
            Setting.Settings.FileDeleteMethod = method;
            var record = TestData.Recorded(start, 2);
            record.forwardStatus = status;
            SQLiteDB.UpdateRecord(record);
            using (var list = TestData.NewRecordList())
            using (var form = TestData.Shown(new FormRecord(list) { RecordId = record.id }))
            {
                // AfterAutomatic offers delete even before any transfer. AfterManual offers it
                // only after a successful transfer. NonDelete never offers it, even after success.
                Assert.Equal(offered, TestData.Control<Button>(form, "deleteButton").Enabled);
            }
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            using (var form = TestData.Shown(new FormAboutApp()))
            {
                string text = TestData.Control<RichTextBox>(form, "AboutAppText").Text;
                // The version is read from the informational version attribute of the assembly
                // that holds FormAboutApp.
                string version = typeof(FormAboutApp).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
                // RichTextBox gives its line breaks as \n, so this requires the version to end its
                // line.
                Assert.Contains("バージョン " + version + "\n", text);
            }
        }

        // column widths come from the settings, and the header menu resets them
        [Fact]
        public void ColumnWidthsFollowTheSettingsAndReset()
        {
            // The setting gives seven widths, separated by a comma and a space.
            Setting.Settings.ColumnsWidth = "41, 32, 33, 180, 181, 101, 211";
            using (var list = TestData.Shown(TestData.NewRecordList()))
            {
                var columns = TestData.Control<DataGridView>(list, "recordList").Columns.Cast<DataGridViewColumn>();
                // The eighth column, which has no width in the setting, is expected at 100.
                Assert.Equal(new[] { 41, 32, 33, 180, 181, 101, 211, 100 }, columns.Take(8).Select(c => c.Width));

                TestData.Call(list, "colWidthReset_Click", null, EventArgs.Empty);
                // int.Parse accepts surrounding spaces, so the default string can also be split on
                // commas alone. Each column, as many as there are, is expected back at its default
                // width.
                Assert.Equal(Setting.DefaultcolumnsWidth.Split(',').Take(columns.Count()).Select(int.Parse), columns.Select(c => c.Width));
            }
        }

        // the hidden sort keys order the rows as the list shows them
        [Fact]
        public void RowsAreOrderedByTheHiddenSortKeys()
        {
            // The data holds three kinds of row: an older 9-second recording, a newer 2-second
            // one, and a row that was never recorded.
            var oldLong = TestData.Recorded(start, 9);
            var newShort = TestData.Recorded(start.AddDays(1), 2);
            var unrecorded = new SQLiteDB.TableRecord { memo = "未録音" };
            unrecorded.id = SQLiteDB.InsertRecord(unrecorded);
            using (var list = TestData.Shown(TestData.NewRecordList()))
            {
                var grid = TestData.Control<DataGridView>(list, "recordList");
                // Cell 13 holds the record id, which identifies each row whatever order the rows
                // are in.
                Func<long?[]> order = () => grid.Rows.Cast<DataGridViewRow>().Select(r => (long?)r.Cells[13].Value).ToArray();
                // Before any sort, the unrecorded row comes first, then the newest recording.
                Assert.Equal(new[] { unrecorded.id, newShort.id, oldLong.id }, order());

                // a click on the 録音時間 header sorts by the recording time, shortest first
                TestData.Call(list, "recordList_ColumnHeaderMouseClick", grid,
                    new DataGridViewCellMouseEventArgs(5, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                // Sorting ascending by time puts the row with no time first, then 2 s, then 9 s.
                Assert.Equal(new[] { unrecorded.id, newShort.id, oldLong.id }, order());
                TestData.Call(list, "recordList_ColumnHeaderMouseClick", grid,
                    new DataGridViewCellMouseEventArgs(5, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                // A second click reverses the order: 9 s, then 2 s, and the unrecorded row last.
                Assert.Equal(new[] { oldLong.id, newShort.id, unrecorded.id }, order());
            }
        }
    }
}
