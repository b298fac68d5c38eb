/*
 * Appends timestamped messages, with exception text when one is given, to a log file named by day
 * of month under the data folder, but only while the static putLog switch is on. A file last
 * written before today is deleted before writing, so a file only holds entries from its current
 * day. Every failure inside the method is caught and ignored.
 */
using System;
using System.IO;

namespace TelneZo {
    //ログ発生
    class ApplicationLog {
        /// <summary>
        /// Starts false, and while it is false Put returns at once and writes nothing.
        /// </summary>
        public static bool putLog;

        public static void Put(string msg, Exception ex) {
            //ログ出力が指定されてない
            if (putLog == false)
                return;

            try {
                //パス
                string logPath = Path.Combine(Setting.DataPath, "log");

                //フォルダ作成
                Directory.CreateDirectory(logPath);

                //時刻
                var now = DateTime.Now;

                //ファイル名
                string fileName = "TelneZo" + now.ToString("dd") + ".log";
                    
                // The day-of-month name keeps at most 31 files, e.g. "TelneZo07.log" is reused
                // every 7th.
                string fullFileName = Path.Combine(logPath, fileName);

                //最終経過日の過去ファイルは削除
                if (File.Exists(fullFileName) &&
                    new FileInfo(fullFileName).LastWriteTime < DateTime.Today)
                    File.Delete(fullFileName);

                //日時
                string log = "[" + now.ToString("yyyy/MM/dd HH:mm:ss") + "] ";

                //メッセージ
                log += msg;

                //しっかりとした異常
                if (ex != null)
                    log += "\n" + ex.ToString();

                //ログをファイルに出力
                StreamWriter fileWriter = null;

                // The file is opened in append mode, so entries from the same day build up. A
                // failed open or write is ignored.
                try {
                    fileWriter = new StreamWriter(fullFileName, true);
                    fileWriter.WriteLine(log);
                } catch {
                } finally {
                    if (fileWriter != null)
                        fileWriter.Close();
                }
            } catch {
            }
        }
    }
}
