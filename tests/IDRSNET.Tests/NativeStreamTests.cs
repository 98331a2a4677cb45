/*
 * Drives CSystemStreamHelper over a native CStream through the System.IO.Stream calls.
 */
using System.IO;
using IDRSNET;
using Xunit;

namespace IDRSNET.Tests
{
    public unsafe class NativeStreamTests
    {
        [Fact]
        public void WritesSeeksAndReadsBackTheNativeStream()
        {
            using var stream = new CSystemStreamHelper(IDRS.CStream.Create());
            stream.Write(new byte[] { 9, 1, 2, 3, 9 }, 1, 3);
            Assert.Equal(3, stream.Length);
            Assert.Equal(3, stream.Position);

            stream.Position = 1;
            var buffer = new byte[4];
            // Only the bytes 2 and 3 remain past position 1, so two of the three asked are read,
            // into buffer[1] and buffer[2].
            Assert.Equal(2, stream.Read(buffer, 1, 3));
            Assert.Equal(new byte[] { 0, 2, 3, 0 }, buffer);

            Assert.Equal(1, stream.Seek(-2, SeekOrigin.End));
            stream.SetLength(5);
            // Seeking gives 3 - 2 = 1, and growing to 5 adds zeros past the written bytes, which
            // are read from position 1.
            Assert.Equal(new byte[] { 2, 3, 0, 0 }, ReadAll(stream));
        }

        private static byte[] ReadAll(Stream stream)
        {
            var result = new MemoryStream();
            stream.CopyTo(result);
            return result.ToArray();
        }
    }
}
