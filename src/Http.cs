/*
 * Talks HTTPS to the server at Settings.ServerIp on port 443 and turns each answer into a string
 * or an HttpResult. Three methods hand-build an HTTP/1.1 form POST over a TcpClient wrapped in an
 * SslStream. Each sends Connection: close, reads until the server closes, then splits headers from
 * body at the first blank line. UploadFile instead PUTs a file through HttpWebRequest. Every
 * method shares the certificate callback, the User-Agent builder and, apart from CallInitAPI, the
 * Basic credentials from getAuthorization.
 */
using static TelneZo.Setting;
using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;

namespace TelneZo
{
    class Http
    {
        // 応答コードは文字列で取得されるためstring型
        public const string resultNormal = "0000";
        public const string mismatchSHA1 = "9000";
        /// <summary>
        /// The server's result codes are compared with the body left after "result=" is stripped;
        /// CallConfirmSendAPI and CallHashChkAPI map different subsets of them to errorAuth.
        /// </summary>
        public const string notRegistered= "9100";
        public const string otherAuth = "9101";
        public const string mismatchIdentification = "9102";
        public const string mismatchOS = "9103";

        /// <summary>
        /// These paths are the request target of the POST line, while the Host header carries the
        /// bare ServerIp.
        /// </summary>
        private const string initURL = "/evrovio/init/confirm.php";
        private const string chkURL = "/evrovio/hashchk.php";
        private const string confirmSendURL = "/evrovio/confirmsend.php";
        private const string uploadPath = "/evrovio/recdata/";
        /// <summary>
        /// All timeouts are in milliseconds: 10000 is 10 s, the hash check allows 300000 (5 min),
        /// and the upload allows 21600000 (6 h).
        /// </summary>
        private const int timeoutConnect = 10000; 
        private const int timeoutResponse = 10000; 
        private const int timeoutHashchkResponse = 5 * 60 * 1000; // 300sec
        private const int timeoutWebDav = 6 * 60 * 60 * 1000; // 6H

        /// <summary>
        /// SSL認証エラー
        /// プラットフォーム既定の検証結果にエラーがなければ許容する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="certificate"></param>
        /// <param name="chain"></param>
        /// <param name="sslPolicyErrors"></param>
        /// <returns></returns>
        private static bool onRemoteCertificateValidationCallback(
            Object sender,
            X509Certificate certificate,
            X509Chain chain,
            SslPolicyErrors sslPolicyErrors)
        {
            // Any name mismatch, broken chain or missing certificate makes this false, so
            // AuthenticateAsClient throws AuthenticationException and the caller's catch block
            // handles it.
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// User-Agent取得
        /// </summary>
        /// <returns></returns>
        private static string getUserAgent()
        {
            OperatingSystem osInfo = Environment.OSVersion;

            string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // Any OS version not matched below keeps this Windows8.1 string.
            string agent = "Windows8.1, EVROVIO, " + version;

            if (osInfo.Version.Major == 6 && osInfo.Version.Minor == 1) {
                agent = "Windows7, EVROVIO, " + version;
            }
            else if (osInfo.Version.Major == 6 && osInfo.Version.Minor == 3) {
                agent = "Windows8.1, EVROVIO, " + version;
            }
            else if (osInfo.Version.Major == 10 && osInfo.Version.Minor == 0) {
                agent = "Windows10, EVROVIO, " + version;
            }
            return agent;

        }

        private static string getAuthorization()
        {
            // Builds the Basic credential as Base64 of UTF-8 "account:password", e.g. account "a"
            // and password "b" give "a:b", which encodes to "YTpi".
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(string.Format("{0}:{1}",
                    Settings.BasicAuthAccount, Settings.BasicAuthPassword)));
        }

        /// <summary>
        /// 承認前の認証情報取得
        /// </summary>
        /// <returns></returns>
        public static string CallInitAPI()
        {
            string response = "";
            TcpClient client = new TcpClient();
            SslStream sslStream = null;

            // ServerIp must be a literal IP address: IPAddress.Parse throws FormatException on a
            // host name, and the general catch below turns that into the auth-failure message.
            try {
                // タイムアウト処理は一文にまとめている
                if (!client.ConnectAsync(System.Net.IPAddress.Parse(Settings.ServerIp), 443).Wait(timeoutConnect)) {
                    // タイムアウトエラー
                    Messages.Show(Messages.Error.WS003_NotConfirmTimeout);
                    client.Dispose();
                    return "";
                }

                sslStream = new SslStream(client.GetStream(),
                    false, new RemoteCertificateValidationCallback(onRemoteCertificateValidationCallback));
                sslStream.ReadTimeout = timeoutResponse;
                sslStream.WriteTimeout = timeoutResponse;
                // The target name passed here is the IP, so the certificate must be valid for that
                // IP for the callback to see SslPolicyErrors.None.
                sslStream.AuthenticateAsClient(Settings.ServerIp);

                // Field values are inserted without URL encoding. Content-Length uses body.Length,
                // which matches the byte count sent because Encoding.ASCII writes one byte per
                // character.
                string body = "terminal_num=" + Settings.TerminalNum + "&terminal_identification=" + Settings.TerminalIdentification;
                byte[] httpRequest = Encoding.ASCII.GetBytes(String.Format(
                    "POST {0} HTTP/1.1\r\n" +
                    "User-Agent: {1}\r\n" +
                    "Host: {2}\r\n" +
                    "Content-Length: {3}\r\n" +
                    "Connection: close\r\n" +
                    "Content-Type: application/x-www-form-urlencoded\r\n\r\n" + body,
                    initURL,
                    getUserAgent(),
                    Settings.ServerIp,
                    body.Length));

                sslStream.Write(httpRequest);
                sslStream.Flush();

                // sslStream.Read()はサーバ切断がタイムアウトで判定している
                // 最後あたりの挙動なので、応答箇所からはタイムアウトさせていない
                byte[] buf = new byte[1024];
                // The answer is gathered in 1024-byte chunks decoded as ASCII until Read returns
                // 0; a final Read of 0 appends an empty string.
                int size = -1;
                do {
                    // Connection: close is sent, so the server closes the socket after its answer
                    // and the loop ends there; IOException means the read timed out.
                    size = sslStream.Read(buf, 0, buf.Length);
                    response += Encoding.ASCII.GetString(buf, 0, size);
                } while (size != 0);

                // クローズ
                sslStream.Close();
                client.Close();
            }
            catch (IOException e) {
                // 受信タイムアウト
                ApplicationLog.Put("Http CallInitAPIタイムアウト", e);
                Messages.Show(Messages.Error.WS003_NotConfirmTimeout);
                return "";
            }
            catch (Exception e) {
                // その他例外
                ApplicationLog.Put("Http CallInitAPIエラー", e);
                Messages.Show(Messages.Error.WS003_NotConfirmAuthFailure);
                return "";
            }
            finally {
                // クローズ処理が失敗しているかもしれないので
                if (client != null) {
                    client.Dispose();
                }

                // タイムアウトなどで呼ばれない箇所もありうる
                // 定型文が出る場所からはsslStreamが閉じていない
                if (sslStream != null) {
                    sslStream.Dispose();
                }
            }

            // Splitの仕様で、空文字列は入らない
            string[] tmp = response.Split(new string[] { "\r\n\r\n" }, 2, StringSplitOptions.RemoveEmptyEntries);
            // The status line is not examined here; everything after the first blank line is
            // returned as the body, e.g. "HTTP/1.1 200 OK\r\n...\r\n\r\n{...}" returns "{...}".
            if (tmp.Length > 1) {
                // 認証エラーチェックはしない（JSON解析エラーで失敗）
                return tmp[1];
            }

            // Reached when there is no blank-line separator or the body is empty:
            // RemoveEmptyEntries drops an empty second part, leaving one element.
            Messages.Show(Messages.Error.WS003_NotConfirmAuthFailure);
            return "";
        }

        /// <summary>
        /// 承認後の認証情報
        /// </summary>
        /// <returns></returns>
        public static HttpResult CallConfirmSendAPI()
        {
            // Follows the same connection and read pattern as CallInitAPI but shows no messages:
            // connect timeout and any exception, including read timeouts, map to errorNetwork.
            string response = "";
            TcpClient client = new TcpClient();
            SslStream sslStream = null;

            try {
                // タイムアウト処理は一文にまとめている
                if (!client.ConnectAsync(System.Net.IPAddress.Parse(Settings.ServerIp), 443).Wait(timeoutConnect)) {
                    // タイムアウトエラー
                    client.Dispose();
                    return HttpResult.errorNetwork;
                }

                sslStream = new SslStream(client.GetStream(),
                    false, new RemoteCertificateValidationCallback(onRemoteCertificateValidationCallback));
                sslStream.ReadTimeout = timeoutResponse;
                sslStream.WriteTimeout = timeoutResponse;
                sslStream.AuthenticateAsClient(Settings.ServerIp);

                // Sends the same form fields as the init call, now with the Basic Authorization
                // header added.
                string body = "terminal_num=" + Settings.TerminalNum + "&terminal_identification=" + Settings.TerminalIdentification;
                byte[] httpRequest = Encoding.ASCII.GetBytes(String.Format(
                    "POST {0} HTTP/1.1\r\n" +
                    "User-Agent: {1}\r\n" +
                    "Host: {2}\r\n" +
                    "Authorization: Basic {3}\r\n" +
                    "Content-Length: {4}\r\n" +
                    "Connection: close\r\n" +
                    "Content-Type: application/x-www-form-urlencoded\r\n\r\n" + body,
                    confirmSendURL,
                    getUserAgent(),
                    Settings.ServerIp,
                    getAuthorization(),
                    body.Length));

                sslStream.Write(httpRequest);
                sslStream.Flush();

                // sslStream.Read()はサーバ切断がタイムアウトで判定している
                // 最後あたりの挙動なので、応答箇所からはタイムアウトさせていない
                byte[] buf = new byte[1024];
                int size = -1;
                do {
                    size = sslStream.Read(buf, 0, buf.Length);
                    response += Encoding.ASCII.GetString(buf, 0, size);
                } while (size != 0);

                // クローズ
                sslStream.Close();
                client.Close();
            }
            catch (Exception e) {
                // その他例外
                ApplicationLog.Put("Http CallConfirmSendAPIエラー", e);
                return HttpResult.errorNetwork;
            }
            finally {
                // クローズ処理が失敗しているかもしれないので
                if (client != null) {
                    client.Dispose();
                }

                // タイムアウトなどで呼ばれない箇所もありうる
                // 定型文が出る場所からはsslStreamが閉じていない
                if (sslStream != null) {
                    sslStream.Dispose();
                }
            }

            // Splitの仕様で、空文字列は入らない
            string[] tmp = response.Split(new string[] { "\r\n\r\n" }, 2, StringSplitOptions.RemoveEmptyEntries);
            // Pulls the status code from the header block, e.g. "HTTP/1.1 401 Unauthorized" gives
            // group "401". A 401 wins over any result code in the body.
            Regex reg = new Regex("HTTP/1\\.1\\s(\\d+)\\s");
            Match m = reg.Match(tmp.Length > 0 ? tmp[0] : "");
            if (m.Success) {
                // レスポンスコードを判定
                if (m.Groups[1].Value == ((int)HttpStatusCode.Unauthorized).ToString()) {
                    //401 Unauthorized
                    return HttpResult.errorAuth;
                }
            }

            if (tmp.Length > 1) {
                // Replace removes every "result=", so "result=0000" becomes "0000" and succeeds,
                // while "result=9103" gives errorAuth. Any extra text, such as a trailing line
                // break, matches no case and yields errorNetwork.
                string code = tmp[1].Replace("result=", "");
                switch (code) {
                    case resultNormal:
                        return HttpResult.success;
                    case notRegistered:
                    case otherAuth:
                    case mismatchIdentification:
                    case mismatchOS:
                        return HttpResult.errorAuth;
                    default:
                        return HttpResult.errorNetwork;
                }
            }

            return HttpResult.errorNetwork;
        }

        /// <summary>
        /// ハッシュ値の判定
        /// </summary>
        /// <returns></returns>
        public static HttpResult CallHashChkAPI(string fileName, string hash)
        {
            // Sends a file name and its hash and maps the server's result code to an HttpResult.
            // Only the read timeout differs from the other POSTs, giving the server up to 300 s to
            // answer.
            string response = "";
            TcpClient client = new TcpClient();
            SslStream sslStream = null;

            try {
                // タイムアウト処理は一文にまとめている
                if (!client.ConnectAsync(System.Net.IPAddress.Parse(Settings.ServerIp), 443).Wait(timeoutConnect)) {
                    // タイムアウトエラー
                    client.Dispose();
                    return HttpResult.errorNetwork;
                }

                sslStream = new SslStream(client.GetStream(),
                    false, new RemoteCertificateValidationCallback(onRemoteCertificateValidationCallback));
                // The server closes the connection after its answer (Connection: close), which ends
                // the read loop; the long timeout only covers a slow answer.
                sslStream.ReadTimeout = timeoutHashchkResponse;
                sslStream.WriteTimeout = timeoutResponse;
                sslStream.AuthenticateAsClient(Settings.ServerIp);

                // The file name and hash go into the form body as given, without URL encoding.
                string body = "fileName=" + fileName + "&hash=" + hash + "&terminal_identification=" + Settings.TerminalIdentification;
                byte[] httpRequest = Encoding.ASCII.GetBytes(String.Format(
                    "POST {0} HTTP/1.1\r\n" +
                    "User-Agent: {1}\r\n" +
                    "Host: {2}\r\n" +
                    "Authorization: Basic {3}\r\n" +
                    "Content-Length: {4}\r\n" +
                    "Connection: close\r\n" +
                    "Content-Type: application/x-www-form-urlencoded\r\n\r\n" + body,
                    chkURL,
                    getUserAgent(),
                    Settings.ServerIp, 
                    getAuthorization(),
                    body.Length));

                sslStream.Write(httpRequest);
                sslStream.Flush();

                // sslStream.Read()はサーバ切断がタイムアウトで判定している
                // 最後あたりの挙動なので、応答箇所からはタイムアウトさせていない
                byte[] buf = new byte[1024];
                int size = -1;
                do {
                    size = sslStream.Read(buf, 0, buf.Length);
                    response += Encoding.ASCII.GetString(buf, 0, size);
                } while (size != 0);

                // クローズ
                sslStream.Close();
                client.Close();
            }
            catch (Exception e) {
                // その他例外
                ApplicationLog.Put("Http CallHashChkAPIエラー", e);
                return HttpResult.errorNetwork;
            }
            finally {
                // クローズ処理が失敗しているかもしれないので
                if (client != null) {
                    client.Dispose();
                }

                // タイムアウトなどで呼ばれない箇所もありうる
                // 定型文が出る場所からはsslStreamが閉じていない
                if (sslStream != null) {
                    sslStream.Dispose();
                }
            }

            // Splitの仕様で、空文字列は入らない
            string[] tmp = response.Split(new string[] { "\r\n\r\n" }, 2, StringSplitOptions.RemoveEmptyEntries);
            Regex reg = new Regex("HTTP/1\\.1\\s(\\d+)\\s");
            Match m = reg.Match(tmp.Length > 0 ? tmp[0] : "");
            if (m.Success) {
                // レスポンスコードを判定
                if (m.Groups[1].Value == ((int)HttpStatusCode.Unauthorized).ToString()) {
                    //401 Unauthorized
                    return HttpResult.errorAuth;
                }
            }

            if (tmp.Length > 1) {
                string code = tmp[1].Replace("result=", "");
                // Only notRegistered and mismatchIdentification count as auth errors here;
                // otherAuth, mismatchOS and every other code give errorNetwork.
                switch (code) {
                    case resultNormal:
                        return HttpResult.success;
                    case notRegistered:
                    case mismatchIdentification:
                        return HttpResult.errorAuth;
                    default:
                        return HttpResult.errorNetwork;
                }
            }
            return HttpResult.errorNetwork;
        }
        /// <summary>
        /// Uploads a file with an HTTP PUT and maps the status to success, errorAuth or
        /// errorNetwork. Any exception is logged and returns errorNetwork.
        /// </summary>
        public static HttpResult UploadFile(string zipFile)
        {
            // 証明書のバリデーション処理を変更
            System.Net.ServicePointManager.ServerCertificateValidationCallback
                = new RemoteCertificateValidationCallback(onRemoteCertificateValidationCallback);

            string destinationFile = "https://" + Settings.ServerIp + uploadPath + Path.GetFileName(zipFile);
            HttpWebRequest request;
            HttpWebResponse httpWebRes = null;
            System.IO.FileStream fs = null;
            System.IO.Stream reqStrm = null;

            try {
                // HttpWebRequestの作成
                request = (HttpWebRequest)WebRequest.Create(destinationFile);
                request.UserAgent = getUserAgent();
                request.Headers.Add("Authorization", " Basic " + getAuthorization());
                request.Timeout = timeoutWebDav;
                request.Method = WebRequestMethods.Http.Put; // PUTを使用
                request.CachePolicy = new System.Net.Cache.RequestCachePolicy(
                    System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
                // With buffering off, ContentLength must be set before GetRequestStream, which the
                // steps below do in that order.
                request.AllowWriteStreamBuffering = false; // 巨大なファイルのアップロードを可にする

                // リクエストデータを送信する
                fs = new System.IO.FileStream(zipFile, System.IO.FileMode.Open);
                request.ContentLength = fs.Length;

                reqStrm = request.GetRequestStream();
                int readSize = 1024 * 1024; // 1048576バイト
                byte[] readData = new byte[readSize];
                int size = 0;
                // Copies the file in 1 MiB chunks, e.g. a 2.5 MiB file is written as 1 MiB, 1 MiB
                // and 0.5 MiB before Read returns 0.
                while ((size = fs.Read(readData, 0, readSize)) > 0) {
                    // ファイルから読み込んだデータをリクエストストリームに書き込む
                    reqStrm.Write(readData, 0, size);
                }

                // Closing the request stream completes the body, which must happen before
                // GetResponse is called.
                fs.Close();
                reqStrm.Flush();
                reqStrm.Close();

                // HttpWebResponseの取得
                try {
                    httpWebRes = (HttpWebResponse)request.GetResponse();
                }
                catch (WebException e) when (e.Response is HttpWebResponse) {
                    // An error status such as 401 arrives as a WebException carrying the response.
                    httpWebRes = (HttpWebResponse)e.Response;
                }

                // Status codes 200 to 206 count as success, 401 as errorAuth, and every other
                // status as errorNetwork.
                switch (httpWebRes.StatusCode) {
                    case HttpStatusCode.OK:
                    case HttpStatusCode.Created:
                    case HttpStatusCode.Accepted:
                    case HttpStatusCode.NonAuthoritativeInformation:
                    case HttpStatusCode.NoContent:
                    case HttpStatusCode.ResetContent:
                    case HttpStatusCode.PartialContent:
                        httpWebRes.Close();
                        return HttpResult.success;
                    case HttpStatusCode.Unauthorized:
                        httpWebRes.Close();
                        return HttpResult.errorAuth;
                    default:
                        httpWebRes.Close();
                        return HttpResult.errorNetwork;
                }
            }
            catch (Exception e) {
                ApplicationLog.Put("ファイル転送エラー", e);
                return HttpResult.errorNetwork;
            }
            finally {
                // These Dispose calls also cover exits where the Close calls above were skipped;
                // disposing an already closed object does nothing further.
                if (httpWebRes != null) {
                    httpWebRes.Dispose();
                }
                if (fs != null) {
                    fs.Dispose();
                }
                if (reqStrm != null) {
                    reqStrm.Dispose();
                }
            }
        }

        public static bool isNetworkAvailable()
        {
            // This only reports whether some non-loopback, non-tunnel interface is up; it does not
            // contact the server.
            return NetworkInterface.GetIsNetworkAvailable();
        }
    }
}
