/*
 * Serves rows of a pixel buffer held as one byte array, stored row after row, each row
 * ui32ByteWidth bytes wide. The constructor copies the caller's bytes and throws on a null array
 * or a zero width. GetLine returns a fresh array on each call, padded with zeros when more bytes
 * are asked for than a row holds.
 */
using System;
using System.Runtime.CompilerServices;
using IDRSNET;

namespace IDRSNET
{
	public class CStdLineReader : ILineReader
	{
        protected byte[] m_bPixels;

        protected uint m_ui32LineCount;

        protected uint m_ui32ByteWidth;

        public CStdLineReader(byte[] xPixels, uint ui32LineCount, uint ui32ByteWidth)
		{
            if (xPixels != null && ui32ByteWidth != 0u)
            {
                // Because the bytes are copied, later changes to the caller's array do not reach
                // this reader.
                m_bPixels = new byte[xPixels.Length];
                for (int i = 0; i < xPixels.Length; ++i)
                {
                    m_bPixels[i] = xPixels[i];
                }
                m_ui32LineCount = ui32LineCount;
                m_ui32ByteWidth = ui32ByteWidth;
            }
            else
            {
                throw new CIDRSException("E:\\CI\\LW64_comp\\idrs-idrs15\\iDRSv15\\sources\\IDRSNET\\CStdLineReader.h", 53, ErrorCode.Failure);
            }
		}

        /// <summary>
        /// Leaves the line count at 0, so GetLine throws for every line.
        /// </summary>
        public CStdLineReader()
		{
		}

        public virtual byte[] GetLine(uint ui32Line, uint ui32Bytes)
		{
            if (ui32Line >= this.m_ui32LineCount)
            {
                throw new CIDRSException("E:\\CI\\LW64_comp\\idrs-idrs15\\iDRSv15\\sources\\IDRSNET\\CStdLineReader.h", 81, ErrorCode.Failure);
            }
            uint uiIndex;
            byte[] array = new byte[(int)ui32Bytes];
            uint ui32ByteWidth;

            ui32ByteWidth = this.m_ui32ByteWidth;
            if (ui32Bytes <= ui32ByteWidth)
            {
                Array.Copy(this.m_bPixels, (int)(ui32ByteWidth * ui32Line), array, 0, (int)ui32Bytes);
            }
            else
            {
                // With width 4 and a request for 6 bytes, 4 bytes are copied and indices 4 and 5
                // are set to zero.
                Array.Copy(this.m_bPixels, (int)(ui32ByteWidth * ui32Line), array, 0, (int)ui32ByteWidth);
                uiIndex = this.m_ui32ByteWidth;
                if (uiIndex < ui32Bytes)
                {
                    do
                    {
                        array[uiIndex] = 0;
                        ++uiIndex;
                    }
                    while (uiIndex < ui32Bytes);
                }
            }
            GC.KeepAlive(this);
            return array;
        }
    }
}
