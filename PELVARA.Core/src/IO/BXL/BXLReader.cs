/*
 * Decodes BXL data into text using an adaptive prefix-code tree. A 31-bit length header comes
 * first. Each character is then found by walking a fresh BXLTree from its root, one bit per
 * branch, until a leaf holding a byte value is reached. After every character the leaf's count is
 * raised and the tree is rebalanced in the same order BXLWriter uses, so encoder and decoder keep
 * identical trees. NextBit supplies the bits through three cursor fields, which every Read call
 * resets.
 */
using System;
using System.Linq;
using System.Text;

namespace PELVARA.Core.IO.BXL
{
    public class BXLReader
    {
        /// <summary>
        /// Single-bit masks where entry i is 2 to the power i; NextBit uses entries 0 to 7 to test
        /// bits within a byte, and Read uses them to set bits of the decoded length.
        /// </summary>
        private readonly int[] m_Powers2;

        private byte[] m_Data;

        public BXLReader()
        {
            m_Powers2 = new int[30];
            for (var i = 0; i < m_Powers2.Count(); i++)
            {
                m_Powers2[i] = Convert.ToInt32(Math.Pow(2, i));
            }
        }

        /// <summary>
        /// The extension is checked case-insensitively, so ".BXL" passes, and it is checked before
        /// existence, so a missing file with a wrong extension reports the extension error. The
        /// whole file is loaded into memory before decoding.
        /// </summary>
        public StringBuilder Read(string fullpath)
        {
            if (!String.Equals(System.IO.Path.GetExtension(fullpath), ".bxl", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Invalid file extension");
            }

            if (!System.IO.File.Exists(fullpath))
            {
                throw new Exception("File does not exist");
            }

            var data = System.IO.File.ReadAllBytes(fullpath);
            return Read(data);
        }

        public StringBuilder Read(byte[] data)
        {
            var tree = new BXLTree();

            // The data and bit cursor live in fields because NextBit reads them; resetting them
            // here lets one instance decode several inputs in turn.
            m_Data = data;

            var decodedDataSize = 0;

            m_CurrentByte = 0;
            // -1 makes the first NextBit call load byte 0.
            m_CurrentBitIndex = -1;
            m_CurrentByteIndex = 0;

            // Header: the decoded length, least significant bit first, one bit per NextBit call.
            // Example: first bits 1, 0, 1 followed by zeros give 5.
            for (var i = 0; i < 31; i++)
            {
                if (NextBit() != 0)
                {
                    decodedDataSize |= m_Powers2[i];
                }
            }

            // Each character costs at least one bit, so the capacity is capped at the input's bit
            // count; a corrupt header claiming a huge length cannot force a huge allocation up
            // front. Example: 10 input bytes cap it at 80.
            var output = new StringBuilder((int)Math.Min(decodedDataSize, (long)m_Data.Count() * 8));

            // Decoding stops once the header's length is reached.
            while (output.Length < decodedDataSize)
            {
                // Every character starts at the root, index 0. Interior nodes hold -1 and leaves
                // hold 0 to 255, so the walk ends at a leaf; a 0 bit goes left and a 1 bit goes
                // right.
                var nodeIndex = 0;
                while (tree.getValue(nodeIndex) < 0)
                {
                    if (NextBit() == 0)
                    {
                        nodeIndex = tree.getLeftIndex(nodeIndex);
                    }
                    else
                    {
                        nodeIndex = tree.getRightIndex(nodeIndex);
                    }
                }

                // The leaf's byte becomes the character. Raising its count and then calling
                // CheckNode must happen after decoding and in this order, mirroring
                // BXLWriter.Write; otherwise the trees diverge and later bits decode to the wrong
                // characters.
                output.Append((char)tree.getValue(nodeIndex));
                tree.increment(nodeIndex);
                tree.CheckNode(nodeIndex);
            }

            return output;
        }

        private long m_CurrentByte;
        private long m_CurrentBitIndex;
        private long m_CurrentByteIndex;

        /// <summary>
        /// Bits come from each byte most significant first, index 7 down to 0. A set bit returns
        /// its weight rather than 1, for example 32 at index 5; the only caller compares the result
        /// with 0. Reading past the last byte throws.
        /// </summary>
        private long NextBit()
        {
            if (m_CurrentBitIndex < 0 && m_Data != null)
            {
                if (m_CurrentByteIndex >= m_Data.Count())
                {
                    throw new Exception("Unexpected end of data");
                }
                m_CurrentByte = m_Data[m_CurrentByteIndex];
                m_CurrentBitIndex = 7;
                m_CurrentByteIndex++;
            }
            var retVal = m_CurrentByte & m_Powers2[m_CurrentBitIndex];
            m_CurrentBitIndex--;
            return retVal;
        }
    }
}
