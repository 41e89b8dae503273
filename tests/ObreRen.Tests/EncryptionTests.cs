/*
 * Checks that Encryption turns text into Base64 that another instance with the same password
 * decrypts, that equal password and salt give repeatable output, and that a different password or
 * salt does not recover the text.
 */
using Xunit;
using ObreRen.Security;

namespace ObreRen.Tests
{
    // ---------------------------------------
    //	暗号化・復号化
    // ---------------------------------------
    public class EncryptionTests
    {
        /// <summary>
        /// A wrong key can throw CryptographicException. Returning null lets the NotEqual
        /// assertions cover both that case and garbage output.
        /// </summary>
        private static string TryDecrypt(Encryption enc, string cipher)
        {
            try
            {
                return enc.DecryptString(cipher);
            }
            catch (System.Security.Cryptography.CryptographicException)
            {
                return null;
            }
        }

        [Fact]
        public void RoundTripsThroughBase64()
        {
            Encryption enc = new Encryption("合言葉");
            string cipher = enc.EncryptString("秘密のテキストabc");
            Assert.NotEmpty(System.Convert.FromBase64String(cipher));
            Assert.Equal("秘密のテキストabc", new Encryption("合言葉").DecryptString(cipher));
        }

        [Fact]
        public void SamePasswordAndSaltGiveSameCipher()
        {
            // Two separate instances produce equal ciphers, so the output is deterministic.
            Assert.Equal(new Encryption("pw").EncryptString("text"), new Encryption("pw").EncryptString("text"));
        }

        [Fact]
        public void OtherPasswordOrSaltDoesNotGiveTextBack()
        {
            string cipher = new Encryption("pw").EncryptString("text of sixteen+");
            Assert.NotEqual("text of sixteen+", TryDecrypt(new Encryption("other"), cipher));

            Encryption salted = new Encryption("pw");
            // Selt changes only the salt, and the password stays "pw".
            salted.Selt = "another salt";
            Assert.NotEqual("text of sixteen+", TryDecrypt(salted, cipher));
        }
    }
}
