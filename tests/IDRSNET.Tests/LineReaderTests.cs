/*
 * Checks that CStdLineReader copies its buffer, pads or cuts each line to the asked length, and
 * rejects bad input.
 */
using IDRSNET;
using Xunit;

namespace IDRSNET.Tests
{
    public class LineReaderTests
    {
        [Fact]
        public void GetLineReadsOwnCopyPadsAndCuts()
        {
            byte[] pixels = { 1, 2, 3, 4, 5, 6, 7, 8 };
            ILineReader reader = new CStdLineReader(pixels, 2, 4);
            pixels[4] = 99;

            Assert.Equal(new byte[] { 5, 6, 7, 8, 0, 0 }, reader.GetLine(1, 6));
            Assert.Equal(new byte[] { 1, 2 }, reader.GetLine(0, 2));
        }

        [Fact]
        public void BadBufferWidthOrLineThrows()
        {
            var nullBuffer = Assert.Throws<CIDRSException>(() => new CStdLineReader(null, 1, 1));
            Assert.Contains(nameof(ErrorCode.Failure), nullBuffer.Message);
            Assert.Throws<CIDRSException>(() => new CStdLineReader(new byte[4], 1, 0));

            var reader = new CStdLineReader(new byte[4], 2, 2);
            Assert.Throws<CIDRSException>(() => reader.GetLine(2, 2));
            Assert.Throws<CIDRSException>(() => new CStdLineReader().GetLine(0, 1));
        }
    }
}
