/*
 * Encrypts and decrypts strings with Rijndael, using a key and IV derived from the held password
 * and salt by PBKDF2 with 1000 iterations. Both directions rebuild the key and IV on every call
 * from the current Password and Selt values. A string therefore decrypts only with the same pair
 * that encrypted it. Plain text travels as UTF-8 bytes and cipher text as Base64.
 */
using System;
using System.Text;

namespace ObreRen.Security
{
    // ----------------------------
    //	暗号化解読クラス
    // ----------------------------
    public class Encryption
    {
        private string s_password;
        private string s_salt;

        /// <summary>
        /// Sets a built-in default password and salt; the one-argument constructor replaces only
        /// the password and keeps the same default salt.
        /// </summary>
        public Encryption() {
            s_password = "<password>";
            s_salt = "<salt>";
        }
        public Encryption(string password) {
            s_password = password;
            s_salt = "<salt>";
        }

        public string Password {
            set { s_password = value; }
            get { return s_password; }
        }
        public string Selt {
            set { s_salt = value; }
            get { return s_salt; }
        }

        // ----------------------
        //	文字列
        //	 - 初期設定したパスワードで暗号化し、Base64規格の文字列で返す。
        // ----------------------
        public string EncryptString(string sourceString) {
            // ---------------------------
            // 暗号化文字列生成
            // ---------------------------
            // Rijndaelを使用して暗号化する
            System.Security.Cryptography.RijndaelManaged rijndael =
                new System.Security.Cryptography.RijndaelManaged();
            // 共通鍵を生成
            byte[] key = null, iv = null;
            // With RijndaelManaged's default sizes of a 256-bit key and a 128-bit block, this asks
            // for a 32-byte key and a 16-byte IV.
            _GenerateKeyFromPassword(rijndael.KeySize, out key,
                rijndael.BlockSize, out iv);
            rijndael.Key = key;
            rijndael.IV = iv;

            //文字列をバイト型配列に変換する
            System.Text.Encoding encoding = System.Text.Encoding.UTF8;
            byte[] strBytes = encoding.GetBytes(sourceString);

            //対称暗号化オブジェクトの作成
            System.Security.Cryptography.ICryptoTransform encryptor =
                rijndael.CreateEncryptor();
            //バイト型配列を暗号化する
            byte[] encBytes = encryptor.TransformFinalBlock(strBytes, 0, strBytes.Length);
            // The default padding fills the data to whole 16-byte blocks. So 5 UTF-8 bytes encrypt
            // to 16 bytes (24 Base64 characters), and 16 bytes encrypt to 32.
            encryptor.Dispose();

            //バイト型配列を、Base64で符号化された文字列に変換する
            return Convert.ToBase64String(encBytes);
        }

        // -----------------------
        //	文字列
        //		 - 初期設定したパスワードで復号化し、結果を文字列で返す。
        //		sourceString: Base64規格の文字列
        // -----------------------
        public string DecryptString(string sourceString)
        {
            // ---------------------------
            // 共通鍵を生成（文字列を復号化）
            // ---------------------------
            //Rijndaelを使用して復号化する
            System.Security.Cryptography.RijndaelManaged rijndael =
                new System.Security.Cryptography.RijndaelManaged();
            // 共通鍵を生成
            byte[] key = null, iv = null;

            // This must produce the same key and IV as EncryptString did, which holds only while
            // Password and Selt are unchanged between the two calls.
            _GenerateKeyFromPassword(rijndael.KeySize, out key,
                rijndael.BlockSize, out iv);
            rijndael.Key = key;
            rijndael.IV = iv;

            //Base64で符号化された文字列をバイト型配列に戻す
            byte[] strBytes = Convert.FromBase64String(sourceString);

            //対象暗号化オブジェクトの作成
            System.Security.Cryptography.ICryptoTransform decryptor =
                rijndael.CreateDecryptor();
            // バイト型配列を復号化する
            byte[] desBytes = decryptor.TransformFinalBlock(strBytes, 0, strBytes.Length);
            decryptor.Dispose();

            // <---------------------------
            // 文字列生成
            // <---------------------------
            // 取替え文字列
            System.Text.Encoding encoding = System.Text.Encoding.UTF8;

            //バイト型配列を文字列に変換して返す
            return encoding.GetString(desBytes);
        }

        // ----------------------------------
        //	共通鍵を生成
        //	概略：
        //		passwordを元に、keyとiVを生成する。
        //		passwordから生成されるkeyとIVは、常に同じでなければならない。
        // ----------------------------------
        private void _GenerateKeyFromPassword(int keySize,
                out byte[] key, int blockSize, out byte[] iv)
        {
            // The salt string becomes bytes as UTF-8; changing that encoding or the iteration
            // count below changes every derived key.
            byte[] salt = System.Text.Encoding.UTF8.GetBytes(s_salt);

            System.Security.Cryptography.Rfc2898DeriveBytes rfc2898 =
                new System.Security.Cryptography.Rfc2898DeriveBytes(s_password, salt);
            rfc2898.IterationCount = 1000;

            // Key bytes are drawn before IV bytes from one derived stream. Swapping these two
            // calls changes both values, and existing strings would no longer decrypt.
            key = rfc2898.GetBytes(keySize / 8);
            iv = rfc2898.GetBytes(blockSize / 8);
        }
    }
}
