/*
 * Computes MD5 digests: raw bytes for a string, and lowercase hex text for a file or a byte array.
 */
using System.Text;
using System.Security.Cryptography;
using System.IO;



namespace UnityGMClient.Network.Utility
{
    public class ALROVIA
    {
        /// <summary>
        /// Encodes the input with Encoding.Default before hashing, so the 16 bytes returned depend
        /// on that encoding.
        /// </summary>
        public  static  byte[] getMd5Hash(string input)
        {
            MD5 md5Hash = MD5.Create();
            return md5Hash.ComputeHash(Encoding.Default.GetBytes(input));
        }

        //计算文件MD5值  
        public static string GetFileMd5String(string filePath)
        {
            // A missing file yields an empty string instead of an exception.
            if(File.Exists(filePath) == false){
                return "";
            }
            StringBuilder sb = new StringBuilder();
            using (MD5 md5 = MD5.Create())
            {
                using (FileStream fileStream = File.OpenRead(filePath))
                {
                    byte[] arrHashValue = md5.ComputeHash(fileStream);
                    foreach (byte b in arrHashValue)
                    {
                        // The x2 format gives two lowercase hex digits per byte, so the 16-byte
                        // digest becomes 32 characters; byte 10 becomes 0a.
                        sb.Append(b.ToString("x2"));
                    }
                    fileStream.Close();
                }
            }
            return sb.ToString();
        }

        public static string GetByteMd5String(byte[] srcArr)
        {
            StringBuilder sb = new StringBuilder();

            // A null array gives an empty string, while an empty array is still hashed and gives a
            // full 32-character result.
            if (srcArr != null)
            {
                using (MD5 md5 = MD5.Create())
                {
                    byte[] arrHashValue = md5.ComputeHash(srcArr);
                    foreach (byte b in arrHashValue)
                    {
                        sb.Append(b.ToString("x2"));
                    }
                }
            }
            return sb.ToString();
        }
    }
}
