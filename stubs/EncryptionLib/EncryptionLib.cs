// Stand-in for EncryptionLib, the encryption library HWA was built against, which cannot be had
// here. It really encrypts and decrypts: RM is Rijndael and TRIPLE_DES is TripleDES, each with its
// key derived from the password. An encrypted file holds the IV followed by the ciphertext.
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace EncryptionLib
{
    public class XCryptEngine
    {
        public enum AlgorithmType
        {
            RM,
            TRIPLE_DES
        }
    }

    public class EncryptionUtils
    {
        private static readonly byte[] Salt = Encoding.ASCII.GetBytes("EncryptionLib");

        public static void DecryptFile(XCryptEngine.AlgorithmType algorithm, string password, string inFile, string outFile)
        {
            using (SymmetricAlgorithm alg = CreateAlgorithm(algorithm, password))
            using (FileStream input = new FileStream(inFile, FileMode.Open, FileAccess.Read))
            using (FileStream output = new FileStream(outFile, FileMode.Create))
            {
                byte[] iv = new byte[alg.BlockSize / 8];
                input.Read(iv, 0, iv.Length);
                alg.IV = iv;

                using (CryptoStream cs = new CryptoStream(input, alg.CreateDecryptor(), CryptoStreamMode.Read))
                {
                    cs.CopyTo(output);
                }
            }
        }

        public static void EncryptFile(XCryptEngine.AlgorithmType algorithm, string password, string inFile, string outFile)
        {
            using (SymmetricAlgorithm alg = CreateAlgorithm(algorithm, password))
            using (FileStream input = new FileStream(inFile, FileMode.Open, FileAccess.Read))
            using (FileStream output = new FileStream(outFile, FileMode.Create))
            {
                output.Write(alg.IV, 0, alg.IV.Length);

                using (CryptoStream cs = new CryptoStream(output, alg.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    input.CopyTo(cs);
                }
            }
        }

        private static SymmetricAlgorithm CreateAlgorithm(XCryptEngine.AlgorithmType algorithm, string password)
        {
            SymmetricAlgorithm alg = algorithm == XCryptEngine.AlgorithmType.RM
                ? (SymmetricAlgorithm)Rijndael.Create()
                : TripleDES.Create();
            alg.Key = new Rfc2898DeriveBytes(password, Salt, 1000).GetBytes(alg.KeySize / 8);
            return alg;
        }
    }
}
