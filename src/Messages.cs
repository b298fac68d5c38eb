using System.Collections.Generic;
using System.Windows.Forms;

namespace TelneZo
{
    /// <summary>
    /// メッセージ表示
    /// </summary>
    public static class Messages
    {
        /// <summary>エラーメッセージ</summary>
        public enum Error
        {
            WS000_SystemError,
            WS001_ForwardErrorAuthFailure,
            WS001_ForwardErrorNetwork,
            WS001_ForwardErrorNoFreeSpace,
            WS001_NoFile,
            WS001_NotDeleteForwarding,
            WS001_NotDeleteMultiple,
            WS001_NotDeleteUnforward,
            WS001_NotEditForwarding,
            WS001_NotFormawadNotConfirm,
            WS001_NotForwardForwarded,
            WS001_NotForwardForwarding,
            WS001_NotForwardMultiple,
            WS001_NotForwardOffline,
            WS001_NotForwardUnrecorded,
            WS001_NotNewMaxcount,
            WS001_NotNewNotConfirm,
            WS002_NotPlaybackSpeakerDisconnected,
            WS002_NotRecordMicrophoneDisconnected,
            WS002_NotRecordNoFreeSpace,
            WS002_StopPlaybackSpeakerDisconnected,
            WS002_StopRecordMicrophoneDisconnected,
            WS002_StopRecordNoFreeSpace,
            WS002_StopRecordSleep,
            WS003_NotConfirmAuthFailure,
            WS003_NotConfirmTimeout,
        }

        /// <summary>確認メッセージ</summary>
        public enum Confirm
        {
            WS001_Delete,
            WS001_EndForwarding,
            WS001_EndNoForwarding,
            WS001_Forward,
            WS002_AutoForward,
            WS002_WavFileDiscard,
        }

        /// <summary>お知らせメッセージ</summary>
        public enum Info
        {
            WS002_StopRecordMaxTime,
        }

        private static readonly Dictionary<Error, string> errorTexts = new Dictionary<Error, string>
        {
            { Error.WS000_SystemError, "システムエラーが発生しました。（エラーコード：{0}）" },
            { Error.WS001_ForwardErrorAuthFailure, "{0}件の録音データの転送に失敗しました。\n端末の認証に失敗しました。基本設定を確認してください。" },
            { Error.WS001_ForwardErrorNetwork, "{0}件の録音データの転送に失敗しました。\nネットワークの接続を確認してください。" },
            { Error.WS001_ForwardErrorNoFreeSpace, "録音データの転送に失敗しました。\n転送ファイルを作成できませんでした。ディスクの空き容量を確認してください。" },
            { Error.WS001_NoFile, "録音ファイルが見つかりません。" },
            { Error.WS001_NotDeleteForwarding, "転送中の録音データは削除できません。" },
            { Error.WS001_NotDeleteMultiple, "削除できない録音データが含まれています。" },
            { Error.WS001_NotDeleteUnforward, "転送していない録音データは削除できません。" },
            { Error.WS001_NotEditForwarding, "転送中の録音データは編集できません。" },
            { Error.WS001_NotFormawadNotConfirm, "端末が承認されていないため転送できません。\n基本設定で初期設定を取得してください。" },
            { Error.WS001_NotForwardForwarded, "転送済みの録音データは転送できません。" },
            { Error.WS001_NotForwardForwarding, "転送中の録音データは転送できません。" },
            { Error.WS001_NotForwardMultiple, "転送できない録音データが含まれています。" },
            { Error.WS001_NotForwardOffline, "ネットワークに接続されていないため転送できません。" },
            { Error.WS001_NotForwardUnrecorded, "録音が完了していない録音データは転送できません。" },
            { Error.WS001_NotNewMaxcount, "録音データが上限件数に達しているため新規録音できません。\n不要な録音データを削除してください。" },
            { Error.WS001_NotNewNotConfirm, "端末が承認されていないため新規録音できません。\n基本設定で初期設定を取得してください。" },
            { Error.WS002_NotPlaybackSpeakerDisconnected, "スピーカーが接続されていないため再生できません。" },
            { Error.WS002_NotRecordMicrophoneDisconnected, "マイクが接続されていないため録音できません。" },
            { Error.WS002_NotRecordNoFreeSpace, "ディスクの空き容量が不足しているため録音できません。" },
            { Error.WS002_StopPlaybackSpeakerDisconnected, "スピーカーが切断されたため再生を停止しました。" },
            { Error.WS002_StopRecordMicrophoneDisconnected, "マイクが切断されたため録音を停止しました。" },
            { Error.WS002_StopRecordNoFreeSpace, "ディスクの空き容量が不足したため録音を停止しました。" },
            { Error.WS002_StopRecordSleep, "画面がオフになったため録音を停止しました。" },
            { Error.WS003_NotConfirmAuthFailure, "初期設定を取得できませんでした。\nサーバーアドレスと端末番号を確認してください。" },
            { Error.WS003_NotConfirmTimeout, "サーバーに接続できませんでした。\nサーバーアドレスとネットワークの接続を確認してください。" },
        };

        private static readonly Dictionary<Confirm, string> confirmTexts = new Dictionary<Confirm, string>
        {
            { Confirm.WS001_Delete, "選択した録音データを削除しますか？" },
            { Confirm.WS001_EndForwarding, "転送中の録音データがあります。\n終了すると転送は中断されます。終了しますか？" },
            { Confirm.WS001_EndNoForwarding, "アプリケーションを終了しますか？" },
            { Confirm.WS001_Forward, "選択した録音データ（{0}）を転送しますか？" },
            { Confirm.WS002_AutoForward, "保存後、録音データを自動で転送します。よろしいですか？" },
            { Confirm.WS002_WavFileDiscard, "録音データを破棄します。よろしいですか？" },
        };

        private static readonly Dictionary<Info, string> infoTexts = new Dictionary<Info, string>
        {
            { Info.WS002_StopRecordMaxTime, "最大録音時間に達したため録音を停止しました。" },
        };

        public static DialogResult Show(Error error, string arg = null)
        {
            return show(null, string.Format(errorTexts[error], arg), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult Show(Error error, IWin32Window owner)
        {
            return show(owner, errorTexts[error], "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult Show(Info info, IWin32Window owner = null)
        {
            return show(owner, infoTexts[info], "お知らせ", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 確認メッセージ（はい／いいえ）
        /// </summary>
        public static DialogResult Show(Confirm confirm, string arg = null)
        {
            return show(null, string.Format(confirmTexts[confirm], arg), "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        private static DialogResult show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}
