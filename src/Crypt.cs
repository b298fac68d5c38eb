/*
 * Encrypts strings to Base64 text and decrypts such text back, using Rijndael with a key and IV
 * derived by PBKDF2 from the class's constant password and a constant salt. Both public methods
 * rebuild the same key and IV on every call, so DecryptString reverses EncryptString and the same
 * input always encrypts to the same output. Text is converted with UTF-8 on both sides.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace TelneZo
{
    public class Crypt
    {
        private const string pswd = "PLACEHOLDER_PASSWORD";

        public static string EncryptString(string sourceString)
        {
            // Null in gives null out, before any cipher object is created.
            if (sourceString == null) { return null; }

            //RijndaelManagedオブジェクトの作成
            RijndaelManaged rijndael = new RijndaelManaged();

            //パスワードから共有キーと初期化ベクタを作成
            byte[] key, iv;
            // RijndaelManaged defaults to a 256-bit key and a 128-bit block, so this asks for 32
            // key bytes and 16 IV bytes.
            generateKeyFromPassword(pswd, rijndael.KeySize, out key, rijndael.BlockSize, out iv);
            rijndael.Key = key;
            rijndael.IV = iv;

            //文字列をバイト型配列に変換
            byte[] strBytes = Encoding.UTF8.GetBytes(sourceString);

            //対称暗号化オブジェクトの作成
            ICryptoTransform encryptor = rijndael.CreateEncryptor();
            //バイト型配列を暗号化する
            byte[] encBytes = encryptor.TransformFinalBlock(strBytes, 0, strBytes.Length);
            //閉じる
            encryptor.Dispose();

            //バイト型配列をBase64文字列に変換して返す
            return Convert.ToBase64String(encBytes);
        }

        public static string DecryptString(string sourceString)
        {
            // Invalid Base64 makes FromBase64String throw, and a wrong key or damaged data makes
            // TransformFinalBlock throw; neither is caught here.
            if (sourceString == null) { return null; }

            //RijndaelManagedオブジェクトの作成
            RijndaelManaged rijndael = new System.Security.Cryptography.RijndaelManaged();

            //パスワードから共有キーと初期化ベクタを作成
            byte[] key, iv;
            generateKeyFromPassword(pswd, rijndael.KeySize, out key, rijndael.BlockSize, out iv);
            rijndael.Key = key;
            rijndael.IV = iv;

            //Base64で文字列をバイト型配列に変換する
            byte[] encBytes = Convert.FromBase64String(sourceString);

            //対称暗号化オブジェクトの作成
            System.Security.Cryptography.ICryptoTransform decryptor = rijndael.CreateDecryptor();
            //バイト型配列を復号化する
            //復号化に失敗すると例外が発生
            byte[] strBytes = decryptor.TransformFinalBlock(encBytes, 0, encBytes.Length);
            //閉じる
            decryptor.Dispose();

            //バイト型配列を文字列に戻して返す
            return System.Text.Encoding.UTF8.GetString(strBytes);
        }

        private static void generateKeyFromPassword(string password, int keySize, out byte[] key, int blockSize, out byte[] iv)
        {
            //Salt（ハッシュ値計算時にパスワードに付加する適当な文字列）
            byte[] salt = Encoding.UTF8.GetBytes("PLACEHOLDER_SALT_VALUE");

            //パスワードから共有キーと初期化ベクタを作成
            Rfc2898DeriveBytes deriveBytes = new Rfc2898DeriveBytes(password, salt);
            //反復処理回数は1000回
            //BlockSize=128bit, KeySize=256bitを生成
            deriveBytes.IterationCount = 1000;
            // Consecutive GetBytes calls continue one derived stream, so the IV is the 16 bytes
            // after the 32 key bytes; swapping these two calls would change both values.
            key = deriveBytes.GetBytes(keySize / 8);
            iv = deriveBytes.GetBytes(blockSize / 8);
        }
    }
}
