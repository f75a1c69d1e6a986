/*
 * Checks the MD5 helpers on a string, a byte array, empty and null input, and a temporary file. A
 * null array or a missing file gives an empty string instead of an exception.
 */
using System.IO;
using System.Text;
using UnityGMClient.Network.Utility;
using Xunit;

namespace UnityGMClient.Tests
{
    /// <summary>
    /// The MD5 helpers.
    /// </summary>
    public class AlroviaTests
    {
        [Fact]
        public void HashesStringBytesAndFile()
        {
            // MD5("abc") = 900150983cd24fb0d6963f7d28e17f72
            Assert.Equal(new byte[] { 0x90, 0x01, 0x50, 0x98, 0x3c, 0xd2, 0x4f, 0xb0, 0xd6, 0x96, 0x3f, 0x7d, 0x28, 0xe1, 0x7f, 0x72 }, ALROVIA.getMd5Hash("abc"));
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", ALROVIA.GetByteMd5String(Encoding.ASCII.GetBytes("abc")));
            // Empty input still gives the digest of zero bytes, unlike null input.
            Assert.Equal("d41d8cd98f00b204e9800998ecf8427e", ALROVIA.GetByteMd5String(new byte[0]));
            Assert.Equal("", ALROVIA.GetByteMd5String(null));

            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, "abc");
                Assert.Equal("900150983cd24fb0d6963f7d28e17f72", ALROVIA.GetFileMd5String(path));
            }
            finally
            {
                File.Delete(path);
            }
            // The file was deleted in finally, so this checks the missing-file case.
            Assert.Equal("", ALROVIA.GetFileMd5String(path));
        }
    }
}
