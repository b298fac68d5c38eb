/*
 * Holds the application-wide settings object and stores it with BinaryFormatter in a folder under
 * common application data. Read loads settings.conf and falls back to settings.conf.bak when the
 * main file is missing or cannot be read. Save writes a temp file first, then turns the old main
 * file into the backup and the temp file into the main file. Deserialization goes through
 * SettingsBinder, which accepts only two types. If nothing can be loaded, Settings keeps the
 * default instance created at startup.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace TelneZo
{
    public static class Setting
    {
        #region Field

        public static string[] FileDeleteMethod = new string[] { "転送後、自動削除", "転送後、手動削除", "手動削除" };
        public static string DefaultcolumnsWidth = "40, 30, 30, 175, 175, 100, 210, 220, 210, 220, 300, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100";

        public static ApplicationSettings Settings = new ApplicationSettings();
        /// <summary>
        /// Static initializers run in declaration order, so DataPath must come before the three
        /// paths built from it; if it came later it would still be null and Path.Combine would
        /// throw.
        /// </summary>
        public static string DataPath = getDataPath();
        private static string settingFile = Path.Combine(DataPath, "settings.conf");
        private static string tempFile = Path.Combine(DataPath, "settings.conf.tmp");
        private static string bakFile = Path.Combine(DataPath, "settings.conf.bak");

        #endregion

        #region Public Method

        /// <summary>
        /// フォルダ取得
        /// </summary>
        /// <returns></returns>
        private static string getDataPath()
        {
            // Builds CommonApplicationData\CompanyName\ProductName and creates the folder if
            // needed, so later file writes do not fail on a missing directory.
            var dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Application.CompanyName, Application.ProductName);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Application.CompanyName, Application.ProductName);
        }

        /// <summary>
        /// 設定読込
        /// </summary>
        public static void Read()
        {
            try
            {
                if (File.Exists(settingFile))
                {
                    try
                    {
                        // The binder limits which types the file may produce.
                        BinaryFormatter hBinFormatter = new BinaryFormatter { Binder = new SettingsBinder() };
                        using (FileStream hFileStream = new FileStream(settingFile, FileMode.Open))
                        {
                            Settings = (ApplicationSettings)hBinFormatter.Deserialize(hFileStream);
                        }
                    }
                    catch (Exception ex)
                    {
                        // If the main file is corrupt, the backup is tried; a failure here is not
                        // caught locally and reaches the outer catch, which logs it.
                        if (File.Exists(bakFile))
                        {
                            BinaryFormatter hBinFormatter = new BinaryFormatter { Binder = new SettingsBinder() };
                            using (FileStream hFileStream = new FileStream(bakFile, FileMode.Open))
                            {
                                Settings = (ApplicationSettings)hBinFormatter.Deserialize(hFileStream);
                            }
                        }
                        else
                        {
                            // Neither file is usable, so Settings keeps the object it already
                            // held.
                            ApplicationLog.Put("Setting Readエラー", ex);
                            Messages.Show(Messages.Error.WS000_SystemError, "SST01");
                        }
                    }
                }
                else if (File.Exists(bakFile))
                {
                    // The main file is missing but a backup exists, which happens when Save stops
                    // between its two moves.
                    BinaryFormatter hBinFormatter = new BinaryFormatter { Binder = new SettingsBinder() };
                    using (FileStream hFileStream = new FileStream(bakFile, FileMode.Open))
                    {
                        Settings = (ApplicationSettings)hBinFormatter.Deserialize(hFileStream);
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationLog.Put("Setting Readエラー", ex);
                Messages.Show(Messages.Error.WS000_SystemError, "SST01");
            }
        }

        /// <summary>
        /// 設定書込
        /// </summary>
        public static void Save()
        {
            try
            {
                //一時ファイル保存
                BinaryFormatter hBinFormatter = new BinaryFormatter();
                // FileMode.Create truncates any temp file left by an earlier failed save.
                using (FileStream hFileStream = new FileStream(tempFile, FileMode.Create))
                {
                    hBinFormatter.Serialize(hFileStream, Settings);
                }

                //ファイルコピー
                if (File.Exists(settingFile))
                {
                    // File.Move throws if the target exists, so the old backup is removed first.
                    if (File.Exists(bakFile))
                    {
                        File.Delete(bakFile);
                    }
                    File.Move(settingFile, bakFile);
                }
                // Settings is written to the temp file before anything is moved, so a failed write
                // never touches the existing main file.
                File.Move(tempFile, settingFile);
            }
            catch (Exception ex)
            {
                // After a failure the earlier main or backup file is still in place, but the temp
                // file may remain.
                ApplicationLog.Put("Setting Saveエラー", ex);
                Messages.Show(Messages.Error.WS000_SystemError, "SST02");
            }
        }

        #endregion

        /// <summary>
        /// 設定ファイルから読み込む型を設定クラスとその座標に限る
        /// </summary>
        private class SettingsBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Only the full type name is matched and the assembly name is ignored; any other
                // type, such as a new field type added to ApplicationSettings, throws and makes
                // Read fail.
                if (typeName == typeof(ApplicationSettings).FullName) { return typeof(ApplicationSettings); }
                if (typeName == typeof(System.Drawing.Point).FullName) { return typeof(System.Drawing.Point); }
                throw new SerializationException(typeName);
            }
        }
    }
}
