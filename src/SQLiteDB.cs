/*
 * Keeps one table of call recording rows, t_record, in a single SQLite file and gives the rest of
 * the program static methods to open it, run transactions, and insert, read, update and delete
 * rows. ConnectionOpen must run first. It sets the shared static connection that every other
 * method uses, creates the table if it is absent and compacts the file. Writes bind values as
 * named parameters, turning C# nulls into DBNull and dates and durations into fixed digit strings.
 * Reads map columns back by fixed index into a TableRecord through the reverse helpers. The
 * forward status, error and shown-flag columns move through their states via the UpdateForward
 * methods. Each public method catches its own exceptions, logs them, shows a system error message
 * and returns -1, false, 0, an empty list or a default record.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using System.Data.Common;

namespace TelneZo
{
    /// <summary>SQLiteアクセスクラス</summary>
    public static class SQLiteDB
    {
        /// <summary>
        /// Shared connection assigned by ConnectionOpen and used by every other method; if
        /// ConnectionOpen has never run, it is null, and any call throws inside its try and takes
        /// the error path.
        /// </summary>
        static private SQLiteConnection conn = null;                        // SQLiteコネクション
        /// <summary>
        /// Holds the open transaction from BeginTransaction until CommitTransaction or
        /// RollbackTransaction; it is null whenever none is open, which is how those two detect
        /// that there is nothing to end.
        /// </summary>
        static private SQLiteTransaction tran = null;                       // SQLiteトランザクション

        #region 定数

        /// <summary>レコードの転送エラー列挙型</summary>
        public enum ForwardError
        {
            /// <summary>
            /// Numbering starts at 1, so forward_error holds 1 for a zip error, 2 for a transfer
            /// error and 3 for an authentication error, and NULL rather than 0 means no error is
            /// recorded.
            /// </summary>
            ZipFile = 1,                                // zipファイルエラー
            Foward,                                     // 転送エラー
            Auth,                                       // 認証エラー
        }

        /// <summary>転送エラーフラグ列挙型</summary>
        public enum ForwardErrorOutputFlag
        {
            /// <summary>
            /// The values 0 and 1 are written to forward_error_output_flag;
            /// SelectRecordByForwardError returns only rows still at 0, and
            /// UpdateForwardErrorOutputFlag moves a row to 1.
            /// </summary>
            UnDisplayed = 0,                            // エラー未表示
            Displayed,                                  // エラー表示済み
        }

        /// <summary>録音ステータス列挙型</summary>
        public enum RecordStatus
        {
            /// <summary>
            /// Stored as the integers 0 to 2 in record_status; the full list query sorts rows at 0
            /// ahead of every other status.
            /// </summary>
            UnRecorded = 0,                             // 録音前
            Recording,                                  // 録音中
            Recorded,                                   // 録音済み
        }

        /// <summary>転送ステータス列挙型</summary>
        public enum ForwardStatus
        {
            /// <summary>
            /// Stored as 0 to 3 in forward_status; UpdateForwardingToFailure turns every row still
            /// at 1 into 3, and SelectForwardedRecords returns the rows at 2.
            /// </summary>
            UnForwarded = 0,                            // 未転送
            Forwarding,                                 // 転送中
            Success,                                    // 転送済み
            Failure,                                    // 転送失敗
        }

        /// <summary>
        /// These indexes follow the column order written in every SELECT string in this class.
        /// Adding, removing or reordering a column in any SELECT needs the same change here, or the
        /// readers will cast the wrong column.
        /// </summary>
        private const int colIndexId = 0;                   // 「_id」カラムのインデックス
        private const int colIndexOperatorNo = 1;           // 「operator_no」カラムのインデックス
        private const int colIndexOperatorName = 2;         // 「operator_name」カラムのインデックス
        private const int colIndexCustomerNo = 3;           // 「customer_no」カラムのインデックス
        private const int colIndexCustomerName = 4;         // 「customer_name」カラムのインデックス
        private const int colIndexMemo = 5;                 // 「memo」カラムのインデックス
        private const int colIndexStartDate = 6;            // 「start_date」カラムのインデックス
        private const int colIndexEndDate = 7;              // 「end_date」カラムのインデックス
        private const int colIndexRecordTime = 8;           // 「record_time」カラムのインデックス
        private const int colIndexRecordStatus = 9;         // 「record_status」カラムのインデックス
        private const int colIndexForwardStatus = 10;       // 「forward_status」カラムのインデックス
        private const int colIndexFileName = 11;            // 「file_name」カラムのインデックス
        private const int colIndexFileSize = 12;            // 「file_size」カラムのインデックス
        private const int colIndexForwardError = 13;        // 「forward_error」カラムのインデックス
        private const int colIndexForwardErrorOutputFlag = 14; // 「forward_error_output_flag」カラムのインデックス

        /// <summary>
        /// A static initializer evaluated once when the class is first used, so a later change to
        /// Setting.DataPath does not move the database file.
        /// </summary>
        static private string dbFile = Setting.DataPath + @"\TelneZo.db";

        #endregion

        #region コマンドテキスト

        // テーブルを作成する（存在しない場合のみ）※初期作成のみ
        static private string createTable = "CREATE TABLE IF NOT EXISTS t_record(" +
                                            "  _id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT" +      // フィールドID 主キー 自動連番 NULL以外
                                            ", operator_no TEXT" +              // 受任者番号
                                            ", operator_name              TEXT" +               // 受任者名
                                            ", customer_no TEXT" +              // お客様番号
                                            ", customer_name              TEXT" +               // お客様名
                                            ", memo TEXT" +                     // メモ
                                            ", start_date                 TEXT" +            // 録音開始日時 yyyyMMddHHmmss
                                            ", end_date TEXT" +                 // 録音終了日時 yyyyMMddHHmmss
                                            ", record_time                TEXT" +               // 録音時間 HHmmss
                                            ", record_status INTEGER NOT NULL DEFAULT 0" +          // 録音ステータス（レコード番号）0:録音前、1:録音中、2:録音済
                                            ", forward_status INTEGER NOT NULL DEFAULT 0" +         // 転送ステータス（レコード番号）0:未転送、1:転送中、2:転送済み
                                            ", file_name TEXT" +                // ファイル名
                                            ", file_size                  INTEGER" +            // ファイルサイズ バイト単位 INTEGER
                                            ", forward_error INTEGER" +         // 転送エラー 1:Zipファイルエラー、2:転送エラー、3:認証エラー
                                            ", forward_error_output_flag  INTEGER" +            // エラー表示フラグ 0:エラー未表示、1:エラー表示済み
                                            ");";
        /// <summary>
        /// Run on every successful open, right after the table check and before any transaction can
        /// exist, which SQLite requires for VACUUM; it rebuilds the whole file to reclaim free
        /// pages, so opening takes longer as the database grows.
        /// </summary>
        static private string vacuumSQL = "VACUUM;";

        // 挿入クエリ
        static private string insertSQL = "INSERT INTO t_record (" +
                                          " operator_no" +              // 受任者番号
                                          ", operator_name" +           // 受任者名
                                          ", customer_no" +             // お客様番号
                                          ", customer_name" +           // お客様名
                                          ", memo" +                    // メモ
                                          ", start_date" +              // 録音開始日時 yyyyMMddHHmmss
                                          ", end_date" +                // 録音終了日時 yyyyMMddHHmmss
                                          ", record_time" +             // 録音時間 HHmmss
                                          ", record_status" +         // 録音ステータス（レコード番号）0:未録音、1:録音中、2:録音済
                                          ", forward_status" +         // 転送ステータス（レコード番号）0:未転送、1:転送中、2:転送済み
                                          ", file_name" +               // ファイル名
                                          ", file_size" +               // ファイルサイズ バイト単位
                                          ", forward_error" +           // 転送エラー
                                          ", forward_error_output_flag" +   // 転送エラーフラグ
                                          ") values(" +
                                          " @operator_no" +             // 受任者番号
                                          ", @operator_name" +          // 受任者名
                                          ", @customer_no" +            // お客様番号
                                          ", @customer_name" +          // お客様名
                                          ", @memo" +                   // メモ
                                          ", @start_date" +             // 録音開始日時 yyyyMMddHHmmss
                                          ", @end_date" +               // 録音終了日時 yyyyMMddHHmmss
                                          ", @record_time" +            // 録音時間 HHmmss
                                          ", @record_status" +          // 録音ステータス（レコード番号）0:未録音、1:録音中、2:録音済
                                          ", @forward_status" +         // 転送ステータス（レコード番号）0:未転送、1:転送中、2:転送済み
                                          ", @file_name" +              // ファイル名
                                          ", @file_size" +              // ファイルサイズ バイト単位
                                          ", @forward_error" +          // 転送エラー
                                          ", @output_flag" +            // 転送エラーフラグ
                                          ")";
        // Insertした行のIDを取得するクエリ
        static private string selectInsertIdSQL = "SELECT LAST_INSERT_ROWID();";

        // 編集クエリ
        static private string updateSQL = "UPDATE t_record" +
                                          " SET" +
                                          "  operator_no = @operator_no" +              // 受任者番号
                                          ", operator_name = @operator_name" +           // 受任者名
                                          ", customer_no = @customer_no" +               // お客様番号
                                          ", customer_name = @customer_name" +           // お客様名
                                          ", memo = @memo" +                             // メモ
                                          ", start_date = @start_date" +                 // 録音開始日時 yyyyMMddHHmmss
                                          ", end_date = @end_date" +                     // 録音終了日時 yyyyMMddHHmmss
                                          ", record_time = @record_time" +               // 録音時間 HHmmss
                                          ", record_status = @record_status" +           // 録音ステータス（レコード番号）0:未録音、1:録音中、2:録音済
                                          ", forward_status = @forward_status" +          // 転送ステータス（レコード番号）0:未転送、1:転送中、2:転送済み
                                          ", file_name = @file_name" +                    // ファイル名
                                          ", file_size = @file_size" +                    // ファイルサイズ バイト単位
                                          ", forward_error = @forward_error" +
                                          ", forward_error_output_flag = @output_flag" +  // 転送エラーフラグ
                                          " WHERE _id = @id";

        // 転送ステータスを編集クエリ
        static private string updateForwardStatusSQL = "UPDATE t_record" +
                                                       " SET" +
                                                       "  forward_status = @forward_status" +             // 転送ステータス（レコード番号）0:未転送、1:転送中、2:転送済^
                                                       ", forward_error = @forward_error" +
                                                       ", forward_error_output_flag = @output_flag" +
                                                       " WHERE _id = @id";

        // すべての転送中を転送失敗にするクエリ
        static private string updateForwardingToFailureSQL = "UPDATE t_record" +
                                                             " SET" +
                                                             "  forward_status = " + (int)ForwardStatus.Failure +             // 転送ステータス（転送失敗）
                                                             ", forward_error = " + (int)ForwardError.Foward +                // 転送エラー（転送エラー）
                                                             ", forward_error_output_flag = " + (int)ForwardErrorOutputFlag.UnDisplayed + // 転送エラーフラグ（0:エラー未表示）
                                                             " WHERE forward_status = " + (int)ForwardStatus.Forwarding;

        // 転送エラーフラグを”1:エラー表示済み”にするクエリ
        static private string updateForwardErrorOutputFlagSQL = "UPDATE t_record" +
                                                                " SET" +
                                                                "  forward_error_output_flag = " + (int)ForwardErrorOutputFlag.Displayed +  // 転送エラーフラグ
                                                                " WHERE _id = @id";

        // 録音終了時にレコードを更新するクエリ
        static private string updateRecordCompleteSQL = "UPDATE t_record" +
                                                        " SET" +
                                                        "  end_date = @end_date" +                       // 録音終了日時 yyyyMMddHHmmss
                                                        ", record_time = @record_time" +                 // 録音時間 HHmmss
                                                        ", file_size = @file_size" +                     // ファイルサイズ バイト単位
                                                        " WHERE _id = @id";

        // 転送済みのレコードを検索クエリ
        static private string selectForwardedSQL = "SELECT" +
                                                     " _id" +              // フィールドID
                                                     ", operator_no" +             // 受任者番号
                                                     ", operator_name" +           // 受任者名
                                                     ", customer_no" +             // お客様番号
                                                     ", customer_name" +           // お客様名
                                                     ", memo" +                    // メモ
                                                     ", start_date" +              // 録音開始日時 yyyyMMddHHmmss
                                                     ", end_date" +                // 録音終了日時 yyyyMMddHHmmss
                                                     ", record_time" +             // 録音時間 HHmmss
                                                     ", record_status" +         // 録音ステータス（レコード番号）0:未録音、1:録音中、2:録音済
                                                     ", forward_status" +         // 転送ステータス（レコード番号）0:未転送、1:転送中、2:転送済み
                                                     ", file_name" +               // ファイル名
                                                     ", file_size" +               // ファイルサイズ バイト単位
                                                     ", forward_error" +           // 転送エラー
                                                     ", forward_error_output_flag" +   // 転送エラーフラグ
                                                     " FROM t_record" +
                                                     " WHERE forward_status = " + (int)ForwardStatus.Success;

        // 削除クエリ
        static private string deleteByIdSQL = "DELETE FROM t_record WHERE _id = @id";

        // レコード数を検索クエリ
        static private string selectCountSQL = "SELECT COUNT(_id) AS cnt FROM t_record";

        // 全件検索クエリ
        static private string selectAllSQL = "SELECT" +
                                             " _id" +              // フィールドID
                                             ", operator_no" +             // 受任者番号
                                             ", operator_name" +           // 受任者名
                                             ", customer_no" +             // お客様番号
                                             ", customer_name" +           // お客様名
                                             ", memo" +                    // メモ
                                             ", start_date" +              // 録音開始日時 yyyyMMddHHmmss
                                             ", end_date" +                // 録音終了日時 yyyyMMddHHmmss
                                             ", record_time" +             // 録音時間 HHmmss
                                             ", record_status" +         // 録音ステータス（レコード番号）0:未録音、1:録音中、2:録音済
                                             ", forward_status" +         // 転送ステータス（レコード番号）0:未転送、1:転送中、2:転送済み
                                             ", file_name" +               // ファイル名
                                             ", file_size" +               // ファイルサイズ バイト単位
                                             ", forward_error" +           // 転送エラー
                                             ", forward_error_output_flag" +   // 転送エラーフラグ
                                             " FROM t_record" +
                                             " ORDER BY CASE WHEN record_status = 0 THEN 0 ELSE 1 END, start_date DESC, _id DESC";

        // 主キー指定時検索クエリ
        static private string selectByIdSQL = "SELECT" +
                                              " _id" +              // フィールドID
                                              ", operator_no" +             // 受任者番号
                                              ", operator_name" +           // 受任者名
                                              ", customer_no" +             // お客様番号
                                              ", customer_name" +           // お客様名
                                              ", memo" +                    // メモ
                                              ", start_date" +              // 録音開始日時 yyyyMMddHHmmss
                                              ", end_date" +                // 録音終了日時 yyyyMMddHHmmss
                                              ", record_time" +             // 録音時間 HHmmss
                                              ", record_status" +         // 録音ステータス（レコード番号）0:未録音、1:録音中、2:録音済
                                              ", forward_status" +         // 転送ステータス（レコード番号）0:未転送、1:転送中、2:転送済み
                                              ", file_name" +               // ファイル名
                                              ", file_size" +               // ファイルサイズ バイト単位
                                              ", forward_error" +           // 転送エラー
                                              ", forward_error_output_flag" +   // 転送エラーフラグ
                                              " FROM t_record" +
                                              " WHERE _id = @id";

        // 転送エラー指定検索クエリ
        static private string selectByForwardErrorSQL = "SELECT" +
                                                        " _id" +              // フィールドID
                                                        ", operator_no" +             // 受任者番号
                                                        ", operator_name" +           // 受任者名
                                                        ", customer_no" +             // お客様番号
                                                        ", customer_name" +           // お客様名
                                                        ", memo" +                    // メモ
                                                        ", start_date" +              // 録音開始日時 yyyyMMddHHmmss
                                                        ", end_date" +                // 録音終了日時 yyyyMMddHHmmss
                                                        ", record_time" +             // 録音時間 HHmmss
                                                        ", record_status" +         // 録音ステータス（レコード番号）0:未録音、1:録音中、2:録音済
                                                        ", forward_status" +         // 転送ステータス（レコード番号）0:未転送、1:転送中、2:転送済み
                                                        ", file_name" +               // ファイル名
                                                        ", file_size" +               // ファイルサイズ バイト単位
                                                        ", forward_error" +           // 転送エラー
                                                        ", forward_error_output_flag" +   // 転送エラーフラグ
                                                        " FROM t_record" +
                                                        " WHERE forward_error = @forward_error" +
                                                        " AND forward_error_output_flag = " + (int)ForwardErrorOutputFlag.UnDisplayed + "";

        // 未完成録音むけ検索クエリ
        static private string selectByRecordIncompleteSQL = "SELECT" +
                                                            " _id" +              // フィールドID
                                                            ", operator_no" +             // 受任者番号
                                                            ", operator_name" +           // 受任者名
                                                            ", customer_no" +             // お客様番号
                                                            ", customer_name" +           // お客様名
                                                            ", memo" +                    // メモ
                                                            ", start_date" +              // 録音開始日時 yyyyMMddHHmmss
                                                            ", end_date" +                // 録音終了日時 yyyyMMddHHmmss
                                                            ", record_time" +             // 録音時間 HHmmss
                                                            ", record_status" +         // 録音ステータス（レコード番号）0:未録音、1:録音中、2:録音済
                                                            ", forward_status" +         // 転送ステータス（レコード番号）0:未転送、1:転送中、2:転送済み
                                                            ", file_name" +               // ファイル名
                                                            ", file_size" +               // ファイルサイズ バイト単位
                                                            ", forward_error" +           // 転送エラー
                                                            ", forward_error_output_flag" +   // 転送エラーフラグ
                                                            " FROM t_record" +
                                                            " WHERE file_name IS NOT NULL" +
                                                            " AND" +
                                                            " (" +
                                                            " end_date IS NULL" +
                                                            " OR" +
                                                            " record_time IS NULL" +
                                                            " OR" +
                                                            " file_size IS NULL" +
                                                            ")";

        #endregion

        #region テーブルレコード構造体

        /// <summary>テーブルレコードデータ構造体</summary>
        public struct TableRecord
        {
            /// <summary>
            /// Nullable because InsertRecord ignores it and lets AUTOINCREMENT assign the key, and
            /// because SelectRecordById returns a struct with id still null when no row matches.
            /// </summary>
            public long? id;                    // フィールドID                                       
            /// <summary>
            /// Size in bytes; UpdateRecordComplet writes it when recording ends, and until then it
            /// is NULL, which is one of the conditions SelectRecordByRecordIncomplete looks for.
            /// </summary>
            public long? fileSize;              // ファイルサイズ
            /// <summary>
            /// The text fields from operatorNo through memo are stored as given, with null stored
            /// as NULL and read back as null.
            /// </summary>
            public string operatorNo;           // 受任者番号
            public string operatorName;         // 受任者名
            public string customerNo;           // お客様番号
            public string customerName;         // お客様名
            public string memo;                 // メモ
            /// <summary>
            /// A row with a file name but no end date, duration or size counts as an unfinished
            /// recording in SelectRecordByRecordIncomplete.
            /// </summary>
            public string fileName;             // ファイル名
            /// <summary>
            /// Stored as 14-digit yyyyMMddHHmmss text; a stored value that does not parse reads
            /// back as null instead of failing the row.
            /// </summary>
            public DateTime? startDate;         // 録音開始日時
            public DateTime? endDate;           // 録音終了日時
            /// <summary>
            /// Stored as six digits in hhmmss form; for example, 1 hour 2 minutes 3 seconds becomes
            /// 010203.
            /// </summary>
            public TimeSpan? recordTime;        // 録音時間
            /// <summary>
            /// Not nullable because the column is NOT NULL DEFAULT 0; a default struct carries
            /// UnRecorded here.
            /// </summary>
            public RecordStatus recordStatus;     // 録音ステータス
            /// <summary>
            /// Also not nullable; a default struct carries UnForwarded, which matches the column
            /// default of 0.
            /// </summary>
            public ForwardStatus forwardStatus;   // 転送ステータス
            public ForwardError? forwardError;    // 転送エラー
            /// <summary>
            /// Null when the column is NULL; UpdateForwardStatus writes NULL here for the
            /// forwarding and success results, and 0 for each failure result.
            /// </summary>
            public ForwardErrorOutputFlag? forwardErrorOutputFlag;  // 転送エラーフラグ
        }

        #endregion

        #region データベースオープン
        /// <summary>データベースオープン</summary>
        public static Boolean ConnectionOpen()
        {
            string pass = "<DATABASE_PASSWORD>";

            // Opens the connection, creates the table if needed, then compacts the file. If Open
            // or a later step throws, the exception is logged, a system error message is shown and
            // false is returned, while conn keeps the new connection object in whatever state it
            // reached.
            try
            {
                // A new connection object is created on each call and stored in the shared field
                // that all other methods read.
                conn = new SQLiteConnection();
                // パスワードで暗号化
                conn.ConnectionString = "Data Source=" + dbFile + ";Version=3;password=" + pass + "";
                // Version=3 selects the SQLite 3 file format, and the password is passed to the
                // provider together with the file path built in dbFile.
                conn.Open();

                // データベース存在チェック テーブルが存在しない場合は作成される
                DbCommand cmd = conn.CreateCommand();
                // IF NOT EXISTS makes this statement do nothing when the table already exists, so
                // a changed column list here never reaches a database file created earlier.
                cmd.CommandText = createTable;
                cmd.ExecuteNonQuery();

                // デフラグ
                DbCommand cmdVacuum = conn.CreateCommand();
                // A second command on the same connection; it runs only after the table statement
                // has succeeded, since an exception there jumps straight to the catch.
                cmdVacuum.CommandText = vacuumSQL;
                cmdVacuum.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ApplicationLog.Put("SQLiteDB 接続エラー", ex);

                // Every failure path in this class shows the same message and tag; only the text
                // passed to ApplicationLog.Put tells the cases apart.
                Messages.Show(Messages.Error.WS000_SystemError, "SDB01");
                return false;
            }
            // True means the connection is open and the table exists; all later calls reuse this
            // open connection.
            return true;
        }
        #endregion

        #region データベースのトランザクション

        /// <summary>SQLトランザクション開始</summary>
        /// <returns>true:正常 false:異常</returns>
        public static Boolean BeginTransaction()
        {
            try
            {
                // A closed connection, for example after Open failed in ConnectionOpen, returns
                // false without a log entry or message. A null conn instead throws here and goes
                // through the catch.
                if (conn.State == ConnectionState.Closed)
                {
                    return false;
                }
                // Stores the new transaction in the shared field so that CommitTransaction or
                // RollbackTransaction can end it later.
                tran = conn.BeginTransaction();
            }
            catch (Exception ex)
            {
                ApplicationLog.Put("SQLiteDB トランザクション開始エラー", ex);

                Messages.Show(Messages.Error.WS000_SystemError, "SDB01");
                return false;
            }
            return true;
        }

        /// <summary>SQLトランザクションコミット</summary>
        /// <returns>true:正常 false:異常</returns>
        public static Boolean CommitTransaction()
        {
            try
            {
                // With no open transaction this returns false quietly, with no log or message,
                // unlike the exception path below.
                if (tran == null)
                {
                    return false;
                }
                tran.Commit();
                // Disposing and clearing the field lets a later BeginTransaction start fresh and
                // makes a second commit return false.
                tran.Dispose();
                tran = null;
            }
            catch (Exception ex)
            {
                ApplicationLog.Put("SQLiteDB トランザクションコミットエラー", ex);

                Messages.Show(Messages.Error.WS000_SystemError, "SDB01");
                return false;
            }
            return true;
        }

        /// <summary>SQLトランザクションロールバック</summary>
        /// <returns>true:正常 false:異常</returns>
        public static Boolean RollbackTransaction()
        {
            try
            {
                if (tran == null)
                {
                    return false;
                }
                // Mirrors CommitTransaction: after the rollback the transaction is disposed and
                // the field cleared, so a repeated call returns false.
                tran.Rollback();
                tran.Dispose();
                tran = null;
            }
            catch (Exception ex)
            {
                ApplicationLog.Put("SQLiteDB トランザクションロールバックエラー", ex);

                Messages.Show(Messages.Error.WS000_SystemError, "SDB01");
                return false;
            }
            return true;
        }

        #endregion

        #region SQL基本命令
        #region SQl-Insert

        /// <summary>Insert</summary>
        /// <param name="tableRecord">追加データ</param>
        /// <returns>登録したレコードのID（失敗時は-1）</returns>
        public static long InsertRecord(TableRecord tableRecord)
        {
            // Binds every column except _id, runs insertSQL, then reads the new key back on the
            // same command and connection. Returns -1 when an exception is caught or when the key
            // query yields no row.
            try
            {
                SQLiteCommand cmd = conn.CreateCommand();
                // changeToDBNull turns a null string into DBNull.Value so that the column is
                // stored as NULL.
                cmd.Parameters.Add(new SQLiteParameter("@operator_no", changeToDBNull(tableRecord.operatorNo)));   // 受任者番号
                cmd.Parameters.Add(new SQLiteParameter("@operator_name", changeToDBNull(tableRecord.operatorName)));   // 受任者名
                cmd.Parameters.Add(new SQLiteParameter("@customer_no", changeToDBNull(tableRecord.customerNo)));   // お客様番号
                cmd.Parameters.Add(new SQLiteParameter("@customer_name", changeToDBNull(tableRecord.customerName)));   // お客様名
                cmd.Parameters.Add(new SQLiteParameter("@memo", changeToDBNull(tableRecord.memo)));   // メモ
                // Dates and the duration go through the string converters, which give digit text
                // or DBNull.
                cmd.Parameters.Add(new SQLiteParameter("@start_date", dateTimeToString(tableRecord.startDate)));   // 録音開始日時 yyyyMMddHHmmss
                cmd.Parameters.Add(new SQLiteParameter("@end_date", dateTimeToString(tableRecord.endDate)));   // 録音終了日時 yyyyMMddHHmmss
                cmd.Parameters.Add(new SQLiteParameter("@record_time", timeSpanToString(tableRecord.recordTime)));   // 録音時間 HHmmss
                // Enums are cast to int so the columns hold the numeric codes listed in the enum
                // declarations; for example, Recorded stores 2.
                cmd.Parameters.Add(new SQLiteParameter("@record_status", SqlDbType.Int) { Value = (int)(tableRecord.recordStatus) });   // 録音ステータス（レコード番号）0:未録音、1:録音中、2:録音済
                cmd.Parameters.Add(new SQLiteParameter("@forward_status", SqlDbType.Int) { Value = (int)(tableRecord.forwardStatus) });   // 転送ステータス（レコード番号）0:未転送、1:転送中、2:転送済み
                cmd.Parameters.Add(new SQLiteParameter("@file_name", changeToDBNull(tableRecord.fileName)));   // ファイル名
                // fileSize is boxed from a long? here, so a null size goes in as NULL and a set
                // size as its number.
                cmd.Parameters.Add(new SQLiteParameter("@file_size", changeToDBNull(tableRecord.fileSize)));   // ファイルサイズ
                // A null forwardError or flag is stored as NULL through changeToDBNull; a set one
                // is bound through the Value initializer.
                cmd.Parameters.Add(new SQLiteParameter("@forward_error", SqlDbType.Int) { Value = changeToDBNull(tableRecord.forwardError) });   // 転送エラー
                cmd.Parameters.Add(new SQLiteParameter("@output_flag", SqlDbType.Int) { Value = changeToDBNull(tableRecord.forwardErrorOutputFlag) });   // 転送エラーフラグ
                cmd.CommandType = CommandType.Text;
                // insertSQL lists the columns in the same order as the parameters above, though
                // binding itself goes by name.
                cmd.CommandText = insertSQL;
                // The row count from this call is not used; the new key comes from the next query.
                cmd.ExecuteNonQuery();

                // 登録されたレコードのIDを取得
                cmd.CommandText = selectInsertIdSQL;
                using (SQLiteDataReader sdr = cmd.ExecuteReader())
                {
                    while (sdr.Read())
                    {
                        // Only the first row is read; the 32-bit value is widened to the long
                        // return type.
                        return sdr.GetInt32(0);
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationLog.Put("SQLiteDB Insertエラー", ex);

                Messages.Show(Messages.Error.WS000_SystemError, "SDB01");
                return -1;
            }
            return -1;
        }
        #endregion

        #region SQL-Update
        /// <summary>Update</summary>
        /// <param name="tableRecord">更新データ</param>
        /// <returns>影響を受けた行数</returns>
        public static int UpdateRecord(TableRecord tableRecord)
        {
            // Overwrites all 14 data columns of the row whose _id equals tableRecord.id, so any
            // field left null in the struct becomes NULL in the table. Returns the affected row
            // count: 1 for a match, 0 when no row has that id, and -1 after an exception.
            try
            {
                SQLiteCommand cmd = conn.CreateCommand();
                // The key is bound straight from the nullable long field.
                cmd.Parameters.Add(new SQLiteParameter("@id", tableRecord.id));   // フィールドID                                       
                cmd.Parameters.Add(new SQLiteParameter("@operator_no", changeToDBNull(tableRecord.operatorNo)));  // 受任者番号
                cmd.Parameters.Add(new SQLiteParameter("@operator_name", changeToDBNull(tableRecord.operatorName)));   // 受任者名
                cmd.Parameters.Add(new SQLiteParameter("@customer_no", changeToDBNull(tableRecord.customerNo)));   // お客様番号
                cmd.Parameters.Add(new SQLiteParameter("@customer_name", changeToDBNull(tableRecord.customerName)));   // お客様名
                cmd.Parameters.Add(new SQLiteParameter("@memo", changeToDBNull(tableRecord.memo)));   // メモ
                cmd.Parameters.Add(new SQLiteParameter("@start_date", dateTimeToString(tableRecord.startDate)));   // 録音開始日時 yyyyMMddHHmmss
                cmd.Parameters.Add(new SQLiteParameter("@end_date", dateTimeToString(tableRecord.endDate)));   // 録音終了日時 yyyyMMddHHmmss
                cmd.Parameters.Add(new SQLiteParameter("@record_time", timeSpanToString(tableRecord.recordTime)));   // 録音時間 HHmmss
                cmd.Parameters.Add(new SQLiteParameter("@record_status", SqlDbType.Int) { Value = (int)(tableRecord.recordStatus) });   // 録音ステータス（レコード番号）0:未録音、1:録音中、2:録音済
                cmd.Parameters.Add(new SQLiteParameter("@forward_status", SqlDbType.Int) { Value = (int)(tableRecord.forwardStatus) });   // 転送ステータス（レコード番号）0:未転送、1:転送中、2:転送済み
                cmd.Parameters.Add(new SQLiteParameter("@file_name", changeToDBNull(tableRecord.fileName)));   // ファイル名
                cmd.Parameters.Add(new SQLiteParameter("@file_size", changeToDBNull(tableRecord.fileSize)));   // ファイルサイズ
                cmd.Parameters.Add(new SQLiteParameter("@forward_error", SqlDbType.Int) { Value = changeToDBNull(tableRecord.forwardError) });   // 転送エラー
                cmd.Parameters.Add(new SQLiteParameter("@output_flag", SqlDbType.Int) { Value = changeToDBNull(tableRecord.forwardErrorOutputFlag) });   // 転送エラーフラグ
                cmd.CommandType = CommandType.Text;
                // updateSQL sets every data column, so a caller changing one field should read the
                // row with SelectRecordById first and pass the whole struct back.
                cmd.CommandText = updateSQL;

                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ApplicationLog.Put("SQLiteDB Updateエラー", ex);

                Messages.Show(Messages.Error.WS000_SystemError, "SDB01");
                return -1;
            }
        }

        /// <summary>Update 転送ステータス</summary>
        /// <param name="RecordId">レコードID</param>
        /// <param name="result">転送結果</param>
        /// <returns>影響を受けた行数</returns>
        public static int UpdateForwardStatus(long RecordId, HttpResult result)
        {
            // Maps a transfer result to status, error and flag values and writes them to one row
            // with updateForwardStatusSQL. Returns the affected row count, or -1 after an
            // exception.
            try
            {
                SQLiteCommand cmd = conn.CreateCommand();
                // The id is the only parameter shared by every branch; the other three are added
                // according to the result.
                cmd.Parameters.Add(new SQLiteParameter("@id", RecordId));   // レコードID

                // For example, errorNetwork writes status 3, error 2 and flag 0, while success
                // writes status 2 with error and flag set to NULL.
                switch (result)
                {
                    case HttpResult.forwarding:   // 転送中
                        cmd.Parameters.Add(new SQLiteParameter("@forward_status", SqlDbType.Int) { Value = (int)ForwardStatus.Forwarding });   // 転送ステータス
                        // Clearing error and flag when a transfer starts removes any earlier
                        // failure from the row, so it no longer appears in
                        // SelectRecordByForwardError.
                        cmd.Parameters.Add(new SQLiteParameter("@forward_error", DBNull.Value));   // 転送エラー
                        cmd.Parameters.Add(new SQLiteParameter("@output_flag", DBNull.Value));   // 転送エラーフラグ
                        break;
                    case HttpResult.success:   // 成功
                        cmd.Parameters.Add(new SQLiteParameter("@forward_status", SqlDbType.Int) { Value = (int)ForwardStatus.Success });   // 転送ステータス
                        cmd.Parameters.Add(new SQLiteParameter("@forward_error", DBNull.Value));   // 転送エラー
                        cmd.Parameters.Add(new SQLiteParameter("@output_flag", DBNull.Value));   // 転送エラーフラグ
                        break;
                    case HttpResult.errorAuth:   // 失敗（認証エラー）
                        cmd.Parameters.Add(new SQLiteParameter("@forward_status", SqlDbType.Int) { Value = (int)ForwardStatus.Failure });   // 転送ステータス
                        cmd.Parameters.Add(new SQLiteParameter("@forward_error", SqlDbType.Int) { Value = (int)ForwardError.Auth });   // 転送エラー
                        // Flag 0 marks the error as not yet shown;
                        // SelectRecordByForwardError(Auth) returns this row until
                        // UpdateForwardErrorOutputFlag sets the flag to 1.
                        cmd.Parameters.Add(new SQLiteParameter("@output_flag", SqlDbType.Int) { Value = (int)ForwardErrorOutputFlag.UnDisplayed });   // 転送エラーフラグ
                        break;
                    case HttpResult.errorNetwork:   // 失敗（通信エラー）
                        cmd.Parameters.Add(new SQLiteParameter("@forward_status", SqlDbType.Int) { Value = (int)ForwardStatus.Failure });   // 転送ステータス
                        cmd.Parameters.Add(new SQLiteParameter("@forward_error", SqlDbType.Int) { Value = (int)ForwardError.Foward });   // 転送エラー
                        cmd.Parameters.Add(new SQLiteParameter("@output_flag", SqlDbType.Int) { Value = (int)ForwardErrorOutputFlag.UnDisplayed });   // 転送エラーフラグ
                        break;
                    default:
                        break;
                }

                cmd.CommandType = CommandType.Text;
                cmd.CommandText = updateForwardStatusSQL;

                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ApplicationLog.Put("SQLiteDB UpdateForwardStatusエラー", ex);

                Messages.Show(Messages.Error.WS000_SystemError, "SDB01");
                return -1;
            }
        }

        /// <summary>Update 転送ステータス Zip失敗</summary>
        /// <param name="RecordId">レコードID</param>
        /// <returns>影響を受けた行数</returns>
        public static int UpdateForwardStatusZipError(long RecordId)
        {
            // Uses the same statement as UpdateForwardStatus with fixed values (status 3, error 1,
            // flag 0), so the row then shows up in SelectRecordByForwardError(ZipFile). Returns 1,
            // 0 for an unknown id, or -1 after an exception.
            try
            {
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.Parameters.Add(new SQLiteParameter("@id", RecordId));   // レコードID
                cmd.Parameters.Add(new SQLiteParameter("@forward_status", SqlDbType.Int) { Value = (int)ForwardStatus.Failure });   // 転送ステータス
                cmd.Parameters.Add(new SQLiteParameter("@forward_error", SqlDbType.Int) { Value = (int)ForwardError.ZipFile });   // 転送エラー
                cmd.Parameters.Add(new SQLiteParameter("@output_flag", SqlDbType.Int) { Value = (int)ForwardErrorOutputFlag.UnDisplayed });   // 転送エラーフラグ

                cmd.CommandType = CommandType.Text;
                cmd.CommandText = updateForwardStatusSQL;

                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ApplicationLog.Put("SQLiteDB UpdateForwardStatusエラー", ex);

                Messages.Show(Messages.Error.WS000_SystemError, "SDB01");
                return -1;
            }
        }

        /// <summary>Update 転送中のレコードをすべて転送失敗にする</summary>
        /// <returns>影響を受けた行数</returns>
        public static int UpdateForwardingToFailure()
        {
            // Runs a statement with no parameters that gives every row whose forward_status is 1
            // the status 3, error 2 and flag 0. Every transfer still recorded as in progress is
            // thus reported as a failed transfer error. The return value is the number of rows
            // changed, 0 when none was in progress.
            try
            {
                DbCommand cmd = conn.CreateCommand();
                cmd.CommandType = CommandType.Text;
                // The numbers in this SQL text are taken from the enums once, when the static
                // field is initialised, so renumbering an enum member changes this query as well.
                cmd.CommandText = updateForwardingToFailureSQL;

                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ApplicationLog.Put("SQLiteDB UpdateForwardingToFailureエラー", ex);

                Messages.Show(Messages.Error.WS000_SystemError, "SDB01");
                return -1;
            }
        }

        /// <summary>Update 転送エラーフラグを表示済みにする</summary>
        /// <returns>影響を受けた行数</returns>
        public static int UpdateForwardErrorOutputFlag(long RecordId)
        {
            // Sets forward_error_output_flag to 1 for one row, which drops it from later
            // SelectRecordByForwardError results and leaves status and error as they are. Returns
            // 1, 0 for an unknown id, or -1.
            try
            {
                // Only @id is bound; the new flag value 1 is already written into the SQL text.
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.Parameters.Add(new SQLiteParameter("@id", RecordId));   // レコードID

                cmd.CommandType = CommandType.Text;
                cmd.CommandText = updateForwardErrorOutputFlagSQL;

                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ApplicationLog.Put("SQLiteDB UpdateForwardErrorOutputFlagエラー", ex);

                Messages.Show(Messages.Error.WS000_SystemError, "SDB01");
                return -1;
            }
        }

        /// <summary>Update レコード完成</summary>
        /// <returns>影響を受けた行数</returns>
        public static int UpdateRecordComplet(long RecordId, DateTime endDate, TimeSpan recordTime, long fileSize)
        {
            // Writes the end date, duration and size of a finished recording to one row and leaves
            // every other column as it is. Once all three are set, the row no longer matches
            // SelectRecordByRecordIncomplete. Returns the affected row count, or -1.
            try
            {
                SQLiteCommand cmd = conn.CreateCommand();
                // Parameters are bound by name, so their order here need not follow the SQL text.
                cmd.Parameters.Add(new SQLiteParameter("@end_date", dateTimeToString(endDate)));   // 録音終了日時
                cmd.Parameters.Add(new SQLiteParameter("@record_time", timeSpanToString(recordTime)));   // 録音時間
                // The size is stored as the given number of bytes.
                cmd.Parameters.Add(new SQLiteParameter("@file_size", fileSize));   // ファイルサイズ
                cmd.Parameters.Add(new SQLiteParameter("@id", RecordId));   // レコードID

                cmd.CommandType = CommandType.Text;
                cmd.CommandText = updateRecordCompleteSQL;

                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ApplicationLog.Put("SQLiteDB UpdateRecordCompletエラー", ex);

                Messages.Show(Messages.Error.WS000_SystemError, "SDB01");
                return -1;
            }
        }
        #endregion

        #region SQl-Delete
        /// <summary>Delete</summary>
        /// <returns>影響を受けた行数</returns>
        public static int DeleteRecord(long recordId)
        {
            // Deletes the row with that _id and returns 1, 0 when no such row exists, or -1 after
            // an exception.
            try
            {
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.Parameters.Add(new SQLiteParameter("@id", recordId));   // フィールドID

                cmd.CommandType = CommandType.Text;
                cmd.CommandText = deleteByIdSQL;

                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ApplicationLog.Put("SQLiteDB Deleteエラー", ex);

                Messages.Show(Messages.Error.WS000_SystemError, "SDB01");
                return -1;
            }
        }
        #endregion
        #endregion
        #region SQLサブモジュール

        #region 型変換

        /// <summary>理論型からDB用に変換</summary>
        /// <param name="value">変換前</param>
        /// <returns>変換後</returns>
        private static object changeToDBNull(object value)
        {
            // Applied to each nullable value before binding: null becomes DBNull.Value and
            // anything else passes through. Nullable structs such as long? reach here already
            // boxed, or as null when empty.
            if (value == null)
            {
                return DBNull.Value;
            }

            return value;
        }

        /// <summary>DB用から理論型に変換</summary>
        /// <param name="value">変換後</param>
        /// <returns>変換前</returns>
        private static object changeToNull(object value)
        {
            // Reverse of changeToDBNull for reader cells, which hold DBNull for NULL columns;
            // calling GetType on a plain null would throw, so this is only fed reader values.
            if (value.GetType() == typeof(DBNull))
            {
                return null;
            }
            else
            {
                return value;
            }
        }

        /// <summary>DB用から理論型に変換</summary>
        /// <param name="value">変換後</param>
        /// <returns>変換前</returns>
        private static ForwardError? getForwardError(object value)
        {
            if (value.GetType() == typeof(DBNull))
            {
                return null;
            }
            else
            {
                // Convert.ToInt32 narrows the stored integer to int before the enum cast; a number
                // that matches no member still casts without an error.
                return (ForwardError)(Convert.ToInt32(value));
            }
        }

        /// <summary>DB用から理論型に変換</summary>
        /// <param name="value">変換後</param>
        /// <returns>変換前</returns>
        private static ForwardErrorOutputFlag? getForwardErrorOutputFlag(object value)
        {
            if (value.GetType() == typeof(DBNull))
            {
                return null;
            }
            else
            {
                // Same conversion for the shown-flag column: NULL gives null, any number is cast
                // to the enum.
                return (ForwardErrorOutputFlag)(Convert.ToInt32(value));
            }
        }

        /// <summary>理論型からDB用に変換</summary>
        /// <param name="value">変換前</param>
        /// <returns>変換後</returns>
        private static object dateTimeToString(DateTime? value)
        {
            // Null becomes DBNull; otherwise the value is written as yyyyMMddHHmmss with a 24-hour
            // hour, so 14:05:09 ends the text in 140509. These fixed-width digits sort as text in
            // time order, which the start_date DESC in the full list query relies on.
            if (value == null)
            {
                return DBNull.Value;
            }
            else
            {
                // MMddhhmmssは標準フォーマット指定子に変換不能のため短絡
                return value.Value.ToString("yyyyMMddHHmmss");
            }
        }

        /// <summary>DB用から理論型に変換</summary>
        /// <param name="value">変換後</param>
        /// <returns>変換前</returns>
        private static DateTime? stringToDateTime(object value)
        {
            // DBNull means the column is NULL and maps to null without any parsing.
            if (value.GetType() == typeof(DBNull))
            {
                return null;
            }
            else
            {
                try
                {
                    // ParseExact with a null provider uses the current culture. Text not in this
                    // exact 14-digit layout throws, and the catch turns it into null, so a bad
                    // value hides the date instead of failing the read.
                    return DateTime.ParseExact(value.ToString(), "yyyyMMddHHmmss", null);
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>理論型からDB用に変換</summary>
        /// <param name="value">変換前</param>
        /// <returns>変換後</returns>
        private static object timeSpanToString(TimeSpan? value)
        {
            // In a TimeSpan custom format, hh, mm and ss give the hours, minutes and seconds as
            // two digits each; for example, 90 seconds gives 000130.
            if (value == null)
            {
                return DBNull.Value;
            }
            else
            {
                // hhmmssは標準フォーマット指定子に変換不能のため短絡
                return value.Value.ToString("hhmmss");
            }
        }

        /// <summary>DB用から理論型に変換</summary>
        /// <param name="value">変換後</param>
        /// <returns>変換前</returns>
        private static TimeSpan? stringToTimeSpan(object value)
        {
            if (value.GetType() == typeof(DBNull))
            {
                return null;
            }
            else
            {
                try
                {
                    // Parses the same six-digit layout back, so 000130 gives 1 minute 30 seconds;
                    // any other text yields null through the catch.
                    return TimeSpan.ParseExact(value.ToString(), "hhmmss", null);
                }
                catch
                {
                    return null;
                }
            }
        }
        #endregion

        #endregion

        #region SQL応用命令（定型処理）

        /// <summary>すべてのレコードを取得</summary>
        public static List<TableRecord> SelectAllRecords()
        {
            // Returns every row, ordered for display. If an exception occurs, the rows read so far
            // stay in the returned list, so a failure can give a partial or empty list.
            List<TableRecord> list = new List<TableRecord>();

            try
            {
                SQLiteCommand cmd = conn.CreateCommand();
                // Rows with record_status 0 come first, then all others. Within each group the
                // newest start_date comes first, and equal dates put the highest _id first. For
                // example, an unrecorded row comes before a recorded one even if it started
                // earlier.
                cmd.CommandText = selectAllSQL;
                cmd.Prepare();
                using (SQLiteDataReader sdr = cmd.ExecuteReader())
                {
                    while (sdr.Read())
                    {
                        TableRecord rec = new TableRecord();
                        // Reads the key with GetInt32 and widens it into the long? field.
                        rec.id = sdr.GetInt32(colIndexId);   // フィールドID(整数型)
                        rec.operatorNo = (string)changeToNull(sdr[colIndexOperatorNo]);   // 受任者番号
                        rec.operatorName = (string)changeToNull(sdr[colIndexOperatorName]);   // 受任者名
                        rec.customerNo = (string)changeToNull(sdr[colIndexCustomerNo]);   // お客様番号
                        rec.customerName = (string)changeToNull(sdr[colIndexCustomerName]);   // お客様名
                        rec.memo = (string)changeToNull(sdr[colIndexMemo]);   // メモ
                        rec.startDate = stringToDateTime(sdr[colIndexStartDate]);   // 録音開始日時 yyyyMMddHHmmss
                        rec.endDate = stringToDateTime(sdr[colIndexEndDate]);   // 録音終了日時 yyyyMMddHHmmss
                        rec.recordTime = stringToTimeSpan(sdr[colIndexRecordTime]);   // 録音時間 HHmmss
                        // record_status and forward_status are NOT NULL, so GetInt32 reads them
                        // directly without a DBNull check.
                        rec.recordStatus = (RecordStatus)sdr.GetInt32(colIndexRecordStatus);   // 録音ステータス（レコード番号）0:未録音、1:録音中、2:録音済
                        rec.forwardStatus = (ForwardStatus)sdr.GetInt32(colIndexForwardStatus);   // 転送ステータス（レコード番号）0:未転送、1:転送中、2:転送済み
                        rec.fileName = (string)changeToNull(sdr[colIndexFileName]);   // ファイル名
                        // The cast unboxes the cell as a long, and a NULL cell, already turned
                        // into null, becomes an empty long?.
                        rec.fileSize = (long?)changeToNull(sdr[colIndexFileSize]);   // ファイルサイズ
                        rec.forwardError = getForwardError(sdr[colIndexForwardError]);   // 転送エラー
                        rec.forwardErrorOutputFlag = getForwardErrorOutputFlag(sdr[colIndexForwardErrorOutputFlag]);   // 転送エラーフラグ

                        // Each row is a new struct value, so the list holds independent copies.
                        list.Add(rec);
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationLog.Put("SQLiteDB SelectAllエラー", ex);

                Messages.Show(Messages.Error.WS000_SystemError, "SDB01");
            }

            // Also returned after a caught exception, so the caller can tell a failure from an
            // empty result only through the message already shown.
            return list;
        }

        /// <summary>転送済みのレコードを取得</summary>
        public static List<TableRecord> SelectForwardedRecords()
        {
            // Same mapping as SelectAllRecords, restricted to forward_status 2 and with no ORDER
            // BY, so rows come in whatever order SQLite returns them.
            List<TableRecord> list = new List<TableRecord>();

            try
            {
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = selectForwardedSQL;
                cmd.Prepare();
                using (SQLiteDataReader sdr = cmd.ExecuteReader())
                {
                    while (sdr.Read())
                    {
                        TableRecord rec = new TableRecord();
                        rec.id = sdr.GetInt32(colIndexId);   // フィールドID(整数型)
                        rec.operatorNo = (string)changeToNull(sdr[colIndexOperatorNo]);   // 受任者番号
                        rec.operatorName = (string)changeToNull(sdr[colIndexOperatorName]);   // 受任者名
                        rec.customerNo = (string)changeToNull(sdr[colIndexCustomerNo]);   // お客様番号
                        rec.customerName = (string)changeToNull(sdr[colIndexCustomerName]);   // お客様名
                        rec.memo = (string)changeToNull(sdr[colIndexMemo]);   // メモ
                        rec.startDate = stringToDateTime(sdr[colIndexStartDate]);   // 録音開始日時 yyyyMMddHHmmss
                        rec.endDate = stringToDateTime(sdr[colIndexEndDate]);   // 録音終了日時 yyyyMMddHHmmss
                        rec.recordTime = stringToTimeSpan(sdr[colIndexRecordTime]);   // 録音時間 HHmmss
                        rec.recordStatus = (RecordStatus)sdr.GetInt32(colIndexRecordStatus);   // 録音ステータス（レコード番号）0:未録音、1:録音中、2:録音済
                        rec.forwardStatus = (ForwardStatus)sdr.GetInt32(colIndexForwardStatus);   // 転送ステータス（レコード番号）0:未転送、1:転送中、2:転送済み
                        rec.fileName = (string)changeToNull(sdr[colIndexFileName]);   // ファイル名
                        rec.fileSize = (long?)changeToNull(sdr[colIndexFileSize]);   // ファイルサイズ
                        rec.forwardError = getForwardError(sdr[colIndexForwardError]);   // 転送エラー
                        rec.forwardErrorOutputFlag = getForwardErrorOutputFlag(sdr[colIndexForwardErrorOutputFlag]);   // 転送エラーフラグ

                        list.Add(rec);
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationLog.Put("SQLiteDB SelectForwardedエラー", ex);

                Messages.Show(Messages.Error.WS000_SystemError, "SDB01");
            }

            // Like SelectAllRecords, a failure part-way returns whatever rows were read before it.
            return list;
        }

        /// <summary>主キーを指定してレコードを取得</summary>
        public static TableRecord SelectRecordById(long recordId)
        {
            // Starts from a default struct, so when no row matches or an exception occurs, the
            // result has id null and both statuses at their 0 members; callers can test
            // id.HasValue to tell found from not found.
            TableRecord rec = new TableRecord();

            try
            {
                SQLiteCommand cmd = conn.CreateCommand();
                // The loop below runs at most once, because _id is the primary key.
                cmd.Parameters.Add(new SQLiteParameter("@id", recordId));
                cmd.CommandText = selectByIdSQL;
                cmd.Prepare();
                using (SQLiteDataReader sdr = cmd.ExecuteReader())
                {
                    while (sdr.Read())
                    {
                        // The default fields are overwritten only when the row is found.
                        rec.id = sdr.GetInt32(colIndexId);   // フィールドID(整数型)
                        rec.operatorNo = (string)changeToNull(sdr[colIndexOperatorNo]);   // 受任者番号
                        rec.operatorName = (string)changeToNull(sdr[colIndexOperatorName]);   // 受任者名
                        rec.customerNo = (string)changeToNull(sdr[colIndexCustomerNo]);   // お客様番号
                        rec.customerName = (string)changeToNull(sdr[colIndexCustomerName]);   // お客様名
                        rec.memo = (string)changeToNull(sdr[colIndexMemo]);   // メモ
                        rec.startDate = stringToDateTime(sdr[colIndexStartDate]);   // 録音開始日時 yyyyMMddHHmmss
                        rec.endDate = stringToDateTime(sdr[colIndexEndDate]);   // 録音終了日時 yyyyMMddHHmmss
                        rec.recordTime = stringToTimeSpan(sdr[colIndexRecordTime]);   // 録音時間 HHmmss
                        rec.recordStatus = (RecordStatus)sdr.GetInt32(colIndexRecordStatus);   // 録音ステータス（レコード番号）0:未録音、1:録音中、2:録音済
                        rec.forwardStatus = (ForwardStatus)sdr.GetInt32(colIndexForwardStatus);   // 転送ステータス（レコード番号）0:未転送、1:転送中、2:転送済み
                        rec.fileName = (string)changeToNull(sdr[colIndexFileName]);   // ファイル名
                        rec.fileSize = (long?)changeToNull(sdr[colIndexFileSize]);   // ファイルサイズ
                        rec.forwardError = getForwardError(sdr[colIndexForwardError]);   // 転送エラー
                        rec.forwardErrorOutputFlag = getForwardErrorOutputFlag(sdr[colIndexForwardErrorOutputFlag]);   // 転送エラーフラグ
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationLog.Put("SQLiteDB SelectByIdエラー", ex);

                Messages.Show(Messages.Error.WS000_SystemError, "SDB01");
            }

            return rec;
        }

        /// <summary>転送エラーを指定してレコードを取得</summary>
        public static List<TableRecord> SelectRecordByForwardError(ForwardError forwardError)
        {
            // Returns rows with the given error code whose flag is still 0; rows with a NULL flag
            // are excluded because NULL never equals 0 in SQL.
            List<TableRecord> list = new List<TableRecord>();

            try
            {
                SQLiteCommand cmd = conn.CreateCommand();
                // The enum is cast to int so the parameter matches the stored code; for example,
                // ForwardError.Auth binds 3.
                cmd.Parameters.Add(new SQLiteParameter("@forward_error", (int)forwardError));
                cmd.CommandText = selectByForwardErrorSQL;
                cmd.Prepare();
                using (SQLiteDataReader sdr = cmd.ExecuteReader())
                {
                    while (sdr.Read())
                    {
                        TableRecord rec = new TableRecord();
                        rec.id = sdr.GetInt32(colIndexId);   // フィールドID(整数型)
                        rec.operatorNo = (string)changeToNull(sdr[colIndexOperatorNo]);   // 受任者番号
                        rec.operatorName = (string)changeToNull(sdr[colIndexOperatorName]);   // 受任者名
                        rec.customerNo = (string)changeToNull(sdr[colIndexCustomerNo]);   // お客様番号
                        rec.customerName = (string)changeToNull(sdr[colIndexCustomerName]);   // お客様名
                        rec.memo = (string)changeToNull(sdr[colIndexMemo]);   // メモ
                        rec.startDate = stringToDateTime(sdr[colIndexStartDate]);   // 録音開始日時 yyyyMMddHHmmss
                        rec.endDate = stringToDateTime(sdr[colIndexEndDate]);   // 録音終了日時 yyyyMMddHHmmss
                        rec.recordTime = stringToTimeSpan(sdr[colIndexRecordTime]);   // 録音時間 HHmmss
                        rec.recordStatus = (RecordStatus)sdr.GetInt32(colIndexRecordStatus);   // 録音ステータス（レコード番号）0:未録音、1:録音中、2:録音済
                        rec.forwardStatus = (ForwardStatus)sdr.GetInt32(colIndexForwardStatus);   // 転送ステータス（レコード番号）0:未転送、1:転送中、2:転送済み
                        rec.fileName = (string)changeToNull(sdr[colIndexFileName]);   // ファイル名
                        rec.fileSize = (long?)changeToNull(sdr[colIndexFileSize]);   // ファイルサイズ
                        rec.forwardError = getForwardError(sdr[colIndexForwardError]);   // 転送エラー
                        rec.forwardErrorOutputFlag = getForwardErrorOutputFlag(sdr[colIndexForwardErrorOutputFlag]);   // 転送エラーフラグ

                        list.Add(rec);
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationLog.Put("SQLiteDB SelectRecordByForwardErrorエラー", ex);

                Messages.Show(Messages.Error.WS000_SystemError, "SDB01");
            }

            // A failure part-way returns the rows read so far, as in the other list readers.
            return list;
        }

        /// <summary>録音が完了していないレコードを取得</summary>
        public static List<TableRecord> SelectRecordByRecordIncomplete()
        {
            // Returns rows that have a file name but lack at least one of end date, duration or
            // size, which is the state left when a recording started but UpdateRecordComplet never
            // ran for it. Rows without a file name are excluded whatever else is missing.
            List<TableRecord> list = new List<TableRecord>();

            try
            {
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = selectByRecordIncompleteSQL;
                cmd.Prepare();
                using (SQLiteDataReader sdr = cmd.ExecuteReader())
                {
                    while (sdr.Read())
                    {
                        TableRecord rec = new TableRecord();
                        rec.id = sdr.GetInt32(colIndexId);   // フィールドID(整数型)
                        rec.operatorNo = (string)changeToNull(sdr[colIndexOperatorNo]);   // 受任者番号
                        rec.operatorName = (string)changeToNull(sdr[colIndexOperatorName]);   // 受任者名
                        rec.customerNo = (string)changeToNull(sdr[colIndexCustomerNo]);   // お客様番号
                        rec.customerName = (string)changeToNull(sdr[colIndexCustomerName]);   // お客様名
                        rec.memo = (string)changeToNull(sdr[colIndexMemo]);   // メモ
                        rec.startDate = stringToDateTime(sdr[colIndexStartDate]);   // 録音開始日時 yyyyMMddHHmmss
                        rec.endDate = stringToDateTime(sdr[colIndexEndDate]);   // 録音終了日時 yyyyMMddHHmmss
                        rec.recordTime = stringToTimeSpan(sdr[colIndexRecordTime]);   // 録音時間 HHmmss
                        rec.recordStatus = (RecordStatus)sdr.GetInt32(colIndexRecordStatus);   // 録音ステータス（レコード番号）0:未録音、1:録音中、2:録音済
                        rec.forwardStatus = (ForwardStatus)sdr.GetInt32(colIndexForwardStatus);   // 転送ステータス（レコード番号）0:未転送、1:転送中、2:転送済み
                        rec.fileName = (string)changeToNull(sdr[colIndexFileName]);   // ファイル名
                        rec.fileSize = (long?)changeToNull(sdr[colIndexFileSize]);   // ファイルサイズ
                        rec.forwardError = getForwardError(sdr[colIndexForwardError]);   // 転送エラー
                        rec.forwardErrorOutputFlag = getForwardErrorOutputFlag(sdr[colIndexForwardErrorOutputFlag]);   // 転送エラーフラグ

                        list.Add(rec);
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationLog.Put("SQLiteDB SelectRecordByRecordIncompleteエラー", ex);

                Messages.Show(Messages.Error.WS000_SystemError, "SDB01");
            }

            // Empty when no row matches or when the query failed before reading any row.
            return list;
        }

        /// <summary>レコード数を取得</summary>
        public static int SelectRecordCount()
        {
            // COUNT(_id) counts every row because _id is NOT NULL; the single result value is
            // returned directly.
            try
            {
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = selectCountSQL;
                cmd.Prepare();
                using (SQLiteDataReader sdr = cmd.ExecuteReader())
                {
                    while (sdr.Read())
                    {
                        return sdr.GetInt32(0);
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationLog.Put("SQLiteDB SelectByIdエラー", ex);

                Messages.Show(Messages.Error.WS000_SystemError, "SDB01");
            }

            // Reached only after an exception or when no row came back, so a failure and an empty
            // table both give 0.
            return 0;
        }
        #endregion
    }
}
