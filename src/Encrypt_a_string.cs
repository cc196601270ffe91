using System;

namespace PCBMaker
{
    public class Encrypt_a_string
    {
        public enum EncryptionAlgorithm { Rc2 }

        public class Encryptor
        {
            public byte[] IV;
            public Encryptor(EncryptionAlgorithm algorithm, string password) { throw new NotImplementedException(); } // Licence: the check at start and Activate License run, and refuse
            public string Encrypt(string text) { throw new NotImplementedException(); } // Licence: the check at start and Activate License run, and refuse
        }

        public class Decryptor
        {
            public Decryptor(EncryptionAlgorithm algorithm, byte[] iv) { throw new NotImplementedException(); } // Licence: the check at start and Activate License run, and refuse
            public string Decrypt(string text, string password) { throw new NotImplementedException(); } // Licence: the check at start and Activate License run, and refuse
        }
    }
}
