/*
 * Holds the application's serializable settings: terminal, server, operator, audio and
 * file-handling options, plus a window position and column widths. Enum-typed settings are kept in
 * int fields and cast on each get and set. The three credential properties pass values through
 * Crypt, so their fields hold encrypted text while callers read and write plain text.
 */
using System;
using System.Drawing;

namespace TelneZo {
    [Serializable()]
    public class ApplicationSettings {
        private string terminalNum;
        public string TerminalNum {
            get { return terminalNum; }
            set { terminalNum = value; }
        }

        private string terminalName;
        public string TerminalName {
            get { return terminalName; }
            set { terminalName = value; }
        }

        private string terminalIdentification;
        public string TerminalIdentification {
            get { return terminalIdentification; }
            set { terminalIdentification = value; }
        }

        private string serverIp;
        public string ServerIp {
            get { return serverIp; }
            set { serverIp = value; }
        }

        /// <summary>
        /// Stored as int. The getter casts back with no range check, so an int that matches no
        /// RecordingMode member comes back as an undefined enum value. The same holds for the other
        /// enum settings below.
        /// </summary>
        private int recordingMode = (int)RecordingMode.Monaural;
        public RecordingMode RecordingMode {
            get {
                return (RecordingMode)recordingMode;
            }

            set {
                recordingMode = (int)value;
            }
        }

        private int soundQuality = (int)SoundQuality.G711Mlaw;
        public SoundQuality SoundQuality {
            get {
                return (SoundQuality)soundQuality;
            }

            set {
                soundQuality = (int)value;
            }
        }

        private int forwardMode = (int)ForwardMode.Manual;
        public ForwardMode ForwardMode {
            get {
                return (ForwardMode)forwardMode;
            }

            set {
                forwardMode = (int)value;
            }
        }

        /// <summary>
        /// Defaults to Manual, unlike the other modes, which default to their first value.
        /// </summary>
        private int fileDeleteMethod = (int)DeleteMethod.Manual;
        public DeleteMethod FileDeleteMethod {
            get {
                return (DeleteMethod)fileDeleteMethod;
            }

            set {
                fileDeleteMethod = (int)value;
            }
        }

        private string basicAuthAccount;
        public string BasicAuthAccount {
            // Each get decrypts and each set encrypts through Crypt, so the field holds whatever
            // EncryptString returned, not the value assigned. The password properties below work
            // the same way.
            get { return Crypt.DecryptString(basicAuthAccount); }
            set { basicAuthAccount = Crypt.EncryptString(value); }
        }

        private string basicAuthPassword;
        public string BasicAuthPassword {
            get { return Crypt.DecryptString(basicAuthPassword); }
            set { basicAuthPassword = Crypt.EncryptString(value); }
        }

        private string compressionPassword;
        public string CompressionPassword {
            get { return Crypt.DecryptString(compressionPassword); }
            set { compressionPassword = Crypt.EncryptString(value); }
        }

        private string operatorNum;
        public string OperatorNum {
            get { return operatorNum; }
            set { operatorNum = value; }
        }

        private string operatorName;
        public string OperatorName {
            get { return operatorName; }
            set { operatorName = value; }
        }

        /// <summary>
        /// Starts at (-1, -1) until a location is assigned.
        /// </summary>
        private Point formRecordListLocation = new Point(-1, -1);
        public Point FormRecordListLocation {
            get { return formRecordListLocation; }
            set { formRecordListLocation = value; }
        }

        /// <summary>
        /// Initialized from Setting.DefaultcolumnsWidth when an instance is constructed and kept as
        /// a single string.
        /// </summary>
        private string columnsWidth = Setting.DefaultcolumnsWidth;
        public string ColumnsWidth {
            get { return columnsWidth; }
            set { columnsWidth = value; }
        }

    }
}
