/*
 * Packages one recording for upload. CreateZipFile writes the memo as JSON to a text file and
 * renames the wave file to a name built from the memo fields. It then stores both files in a
 * password-protected zip under Setting.DataPath, gives the wave file its original name back,
 * deletes the memo file and records the zip's SHA-1. ZipFileName and ZipFile are filled at the
 * start of CreateZipFile even if it fails. ZipHash is set only by a successful run.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Ionic.Zip;

namespace TelneZo
{
    class UploadFile
    {
        private const string zipExtension = ".wav.zip";
        private const string waveExtension = ".wav";
        private const string memoExtension = ".txt";
        /// <summary>
        /// Used in the customer field when customer_id is null or empty, so that field is never
        /// blank in a file name.
        /// </summary>
        private const string substituteCustomerNo = "0000000000";

        private Memo memo = null;
        private string sourceWaveFile = null;
        private string zipFileName = null;
        private string zipFile = null;
        private string zipHashString = null;

        public UploadFile(Memo memoSt, string waveFile)
        {
            memo = memoSt;
            sourceWaveFile = waveFile;
        }

        public string ZipFileName {
            get { return zipFileName; }
        }

        public string ZipFile {
            get { return zipFile; }
        }

        public string ZipHash
        {
            get { return zipHashString; }
        }

        /// <summary>
        /// ファイル名取得
        /// </summary>
        /// <returns></returns>
        private string getFileName()
        {
            // With terminal_num 12, an empty customer_id, start S and end E the name is
            // 12_0000000000_0_S_E_0000; the memo, wave and zip files differ only in extension.
            return string.Format(
                        "{0}_{1}_0_{2}_{3}_0000",
                        memo.terminal_num,
                        string.IsNullOrEmpty(memo.customer_id) ? substituteCustomerNo : memo.customer_id,
                        memo.recstart_datetime,
                        memo.recend_datetime);
        }

        /// <summary>
        /// ファイル名を取得
        /// </summary>
        /// <param name="customer_id">顧客ID</param>
        /// <param name="recstart_datetime">記録開始日時</param>
        /// <param name="recend_datetime">記録終了日時</param>
        /// <returns>記録ファイル名</returns>
        public static string GetWaveFileName(string customer_id, string recstart_datetime, string recend_datetime)
        {
            // Same pattern as getFileName plus .wav, but the terminal number comes from
            // Setting.Settings.TerminalNum; when it equals memo.terminal_num, moveToZipWaveFile
            // finds the two paths equal and moves nothing.
            return string.Format(
                        "{0}_{1}_0_{2}_{3}_0000",
                        Setting.Settings.TerminalNum,
                        string.IsNullOrEmpty(customer_id) ? substituteCustomerNo : customer_id,
                        recstart_datetime,
                        recend_datetime)
                    + waveExtension;
        }

        /// <summary>
        /// メモ作成
        /// </summary>
        /// <returns></returns>
        private string createMemoFile()
        {
            string writeBuf = JsonUtility.Serialize(memo);

            string memoFile = Path.Combine(Setting.DataPath, getFileName() + memoExtension);
            // Passing false overwrites any memo file left from an earlier attempt with the same
            // name.
            using (StreamWriter writer = new StreamWriter(memoFile, false))
            {
                writer.Write(writeBuf);
                writer.Close();
            }
            return memoFile;
        }

        /// <summary>
        /// 録音ファイルをZip用に移動
        /// </summary>
        /// <returns></returns>
        private string moveToZipWaveFile()
        {
            string zipWaveFile = Path.Combine(Setting.DataPath, sourceWaveFile);
            string forwardFileName = getFileName() + waveExtension;
            string forwardWaveFile = Path.Combine(Setting.DataPath, forwardFileName);
            if (zipWaveFile != forwardWaveFile)
            {
                //同じファイル名があった時は削除ここから
                if (File.Exists(forwardWaveFile))
                {
                    // File.Move throws when the destination exists, so a leftover file with the
                    // target name is removed first.
                    File.Delete(forwardWaveFile);
                }
                //同じファイル名があった時は削除ここまで
                File.Move(zipWaveFile, forwardWaveFile);
            }
            return forwardWaveFile;
        }

        /// <summary>
        /// Zipから録音ファイルを移動させる
        /// </summary>
        /// <param name="forwardFileName">移動させるファイル名</param>
        private void moveFromZipWaveFile(string forwardFileName)
        {
            // CreateZipFile passes a full path; Path.Combine returns a rooted second argument
            // unchanged, so a bare name or a full path gives the same result.
            string zipWaveFile = Path.Combine(Setting.DataPath, sourceWaveFile);
            string forwardWaveFile = Path.Combine(Setting.DataPath, forwardFileName);
            if (zipWaveFile != forwardWaveFile)
            {
                File.Move(forwardWaveFile, zipWaveFile);
            }
        }

        /// <summary>
        /// Zipファイルに対してHash計算を行う
        /// </summary>
        private void GetHash() {
            //Zipファイルを読み込みSHA1ハッシュを計算する
            using (FileStream fs = new FileStream(zipFile, FileMode.Open, FileAccess.Read))
            {
                SHA1 sha1 = SHA1.Create();
                byte[] zipFileHash = sha1.ComputeHash(fs);
                sha1.Clear();
                fs.Close();
                // For hash bytes AB 01, BitConverter gives AB-01, which becomes ab01; a SHA-1
                // digest yields 40 lowercase hex characters.
                zipHashString = BitConverter.ToString(zipFileHash).Replace("-", "").ToLower();
            }
        }

        /// <summary>
        /// Zipファイル作成
        /// </summary>
        /// <returns></returns>
        public bool CreateZipFile()
        {
            string memoFile = null;
            try
            {
                zipFileName = getFileName() + zipExtension;
                zipFile = Path.Combine(Setting.DataPath, zipFileName);

                memoFile = createMemoFile();
                string forwardWaveFile = moveToZipWaveFile();
                try
                {
                    // UTF8 encodes entry names inside the archive; the password is set before
                    // AddFile so both entries are encrypted, and the empty directory argument puts
                    // them at the archive root.
                    using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(System.Text.Encoding.UTF8))
                    {
                        // 圧縮の割合
                        zip.CompressionLevel = Ionic.Zlib.CompressionLevel.BestCompression;
                        zip.Password = Setting.Settings.CompressionPassword;
                        //メモ
                        zip.AddFile(memoFile, "");
                        //録音ファイル
                        zip.AddFile(forwardWaveFile, "");
                        //Zip出力
                        zip.Save(zipFile);
                    }
                }
                catch (Exception ex)
                {
                    // A zip failure removes the memo and returns false; the finally below still
                    // runs afterwards and restores the wave file's name.
                    try
                    {
                        if (memoFile != null)
                        {
                            File.Delete(memoFile);
                        }
                    }
                    catch { }

                    ApplicationLog.Put("UploaFile CreateZipFileエラー", ex);
                    return false;
                }
                finally {
                    // Runs on success and failure alike, moving the wave file back to
                    // sourceWaveFile so callers find it under the name they passed in.
                    moveFromZipWaveFile(forwardWaveFile);
                }
                File.Delete(memoFile);

                // Hashing follows Save and disposal of the archive, so the digest covers the
                // complete file.
                GetHash();

                return true;
            }
            catch (Exception ex)
            {
                // Catches failures outside the zip step, such as writing the memo, renaming the
                // wave file, deleting the memo or hashing.
                try
                {
                    if (memoFile != null)
                    {
                        File.Delete(memoFile);
                    }
                }
                catch { }

                ApplicationLog.Put("UploaFile CreateZipFileエラー", ex);
                return false;
            }
        }

        /// <summary>
        /// ファイルサイズ取得
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <returns></returns>
        public static long GetFileSize(string fileName)
        {
            // fileName is taken relative to Setting.DataPath; Length throws FileNotFoundException
            // when the file does not exist.
            System.IO.FileInfo fi = new System.IO.FileInfo(Path.Combine(Setting.DataPath, fileName));
            return fi.Length;
        }
    }
}
