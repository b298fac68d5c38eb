/*
 * Sends one stored recording to the server: it loads the record, builds a Memo from the terminal
 * settings and the record fields, and has UploadFile pack the memo and audio file into a ZIP. The
 * ZIP then goes through three HTTP calls in order (send confirmation, upload, hash check), each
 * made only after the previous one succeeded, and the first failing result or the hash check's
 * result is saved to the database and the owner list. Exceptions are logged and saved as a network
 * error, and the ZIP is deleted whatever the outcome.
 */
using System;

namespace TelneZo
{
    public class Forward
    {
        private FormRecordList ownerForm;
        private long recordId;
        /// <summary>
        /// Holds only the record id and the list form to update; all work happens in run.
        /// </summary>
        public Forward(long RecordId, FormRecordList OwnerForm)
        {
            recordId = RecordId;
            ownerForm = OwnerForm;
        }

        public void run()
        {
            var record = SQLiteDB.SelectRecordById(recordId);
            // A null id is treated as no such record, and nothing is sent or updated.
            if (record.id == null) { return; }

            string zipPath = null;

            try
            {
                Memo memo = new Memo();
                memo.terminal_num = Setting.Settings.TerminalNum;
                memo.terminal_name = Setting.Settings.TerminalName;
                memo.terminal_identification = Setting.Settings.TerminalIdentification;
                memo.operator_id = record.operatorNo;
                memo.operator_name = record.operatorName;
                memo.customer_id = record.customerNo;
                memo.customer_name = record.customerName;
                // A null start or end date throws here and ends in the catch as errorNetwork.
                memo.recstart_datetime = record.startDate.Value.ToString("yyyyMMddHHmmss");
                memo.recend_datetime = record.endDate.Value.ToString("yyyyMMddHHmmss");
                memo.memo = record.memo;

                string file = System.IO.Path.Combine(Setting.DataPath, record.fileName);
                UploadFile up = new UploadFile(memo, file);

                // On ZIP failure zipPath is still null, so finally has nothing to delete.
                if (!up.CreateZipFile())// ZIP作成エラー
                {
                    SetForwardStatusZipError();
                    return;
                }
                zipPath = up.ZipFile;

                //送信前確認API
                var r1 = Http.CallConfirmSendAPI();
                if (r1 == HttpResult.success)
                {
                    //ファイルアップロード
                    var r2 = Http.UploadFile(up.ZipFile);
                    if (r2 == HttpResult.success)
                    {
                        //ハッシュ値チェック
                        var r3 = Http.CallHashChkAPI(up.ZipFileName, up.ZipHash);
                        // After a successful upload, the hash check's result alone decides the
                        // saved status.
                        SetForwardStatus(r3, record.fileName);
                    }
                    else
                    {
                        SetForwardStatus(r2, record.fileName);
                    }
                }
                else
                {
                    SetForwardStatus(r1, record.fileName);
                }
            }
            catch (Exception ex)
            {
                ApplicationLog.Put("転送失敗", ex);
                SetForwardStatus(HttpResult.errorNetwork, record.fileName);
            }
            finally
            {
                //　ZIPファイルは処理が成功・失敗にかかわらず削除する
                if (!string.IsNullOrEmpty(zipPath))
                {
                    System.IO.File.Delete(zipPath);
                }
            }
        }

        //転送結果 DBと一覧更新
        private void SetForwardStatus(HttpResult result, string fileName)
        {
            // With AfterAutomatic, a successful send removes the database row, the audio file
            // and the list row rather than marking the record sent.
            if (result == HttpResult.success && Setting.Settings.FileDeleteMethod == DeleteMethod.AfterAutomatic)
            {
                //録音データ削除
                SQLiteDB.DeleteRecord(recordId);
                //録音ファイル削除
                try
                {
                    // A failed file delete is only logged; the list row is still removed below.
                    System.IO.File.Delete(System.IO.Path.Combine(Setting.DataPath, fileName));
                }
                catch (Exception ex)
                {
                    ApplicationLog.Put("Forward_SetForwardStatus 録音ファイル削除エラー", ex);
                }
                //一覧更新
                ownerForm.DeleteRow(recordId);
                // Skips the status update, since the database row is already gone.
                return;
            }
            //転送ステータス更新
            SQLiteDB.UpdateForwardStatus(recordId, result);
            //一覧更新
            ownerForm.ChangeRowForwardStatus(recordId,
                //success以外はすべて失敗
                result == HttpResult.success ? SQLiteDB.ForwardStatus.Success : SQLiteDB.ForwardStatus.Failure);
        }

        // ZIPエラー
        private void SetForwardStatusZipError()
        {
            //転送ステータス更新
            SQLiteDB.UpdateForwardStatusZipError(recordId);
            //一覧更新
            ownerForm.ChangeRowForwardStatus(recordId, SQLiteDB.ForwardStatus.Failure);
        }
    }
}
