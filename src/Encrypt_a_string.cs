/*
 * Encrypts and decrypts strings with RC2, using a key derived from a password by
 * Rfc2898DeriveBytes and salted with the cipher's random IV. Encryptor creates the IV and exposes
 * it. A Decryptor must be built with that same IV and given the same password to rebuild the key
 * and turn the Base64 output back into UTF-8 text.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace PCBMaker
{
    public class Encrypt_a_string
    {
        public enum EncryptionAlgorithm { Rc2 }

        public class Encryptor
        {
            public byte[] IV;
            private RC2 mRC2 = RC2.Create();

            public Encryptor(EncryptionAlgorithm algorithm, string password)
            {
                IV = mRC2.IV;
                // The IV also serves as the key-derivation salt, so password and IV together fix
                // the 16-byte key.
                mRC2.Key = new Rfc2898DeriveBytes(password, IV).GetBytes(16);
            }

            public string Encrypt(string text)
            {
                byte[] bytText = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(mRC2.CreateEncryptor().TransformFinalBlock(bytText, 0, bytText.Length));
            }
        }

        public class Decryptor
        {
            private byte[] mbytIV;

            public Decryptor(EncryptionAlgorithm algorithm, byte[] iv)
            {
                mbytIV = iv;
            }

            public string Decrypt(string text, string password)
            {
                byte[] bytCipher = Convert.FromBase64String(text);
                byte[] bytKey = new Rfc2898DeriveBytes(password, mbytIV).GetBytes(16);
                return Encoding.UTF8.GetString(RC2.Create().CreateDecryptor(bytKey, mbytIV).TransformFinalBlock(bytCipher, 0, bytCipher.Length));
            }
        }
    }
}
