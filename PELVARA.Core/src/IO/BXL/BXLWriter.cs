/*
 * Encodes text into BXL bytes, the inverse of BXLReader. Output starts with the character count as
 * 31 bits, least significant first. Each character's path in a BXLTree follows, and the tree is
 * updated after every character exactly as the reader updates its own. Bits are packed into each
 * byte from the most significant bit down, and the last byte is padded with zero bits.
 * BXLTreeNode, the slot type BXLTree stores, is also defined here.
 */
using System;
using System.Linq;
using System.Text;

namespace PELVARA.Core.IO.BXL
{
    /// <summary>
    /// value is -1 for interior slots and a byte for leaves; the three links hold slot indices,
    /// with -1 meaning none.
    /// </summary>
    public struct BXLTreeNode
    {
        public long value;
        public long count;
        public int leftChild;
        public int rightChild;
        public int parent;
    }

    public class BXLWriter
    {
        /// <summary>
        /// Entry i is 2 to the power i, for i from 0 to 30.
        /// </summary>
        private int[] m_Powers2;

        public BXLWriter()
        {
            m_Powers2 = new int[31];
            for (var i = 0; i < m_Powers2.Count(); i++)
            {
                m_Powers2[i] = Convert.ToInt32(Math.Pow(2, i));
            }
        }

        /// <summary>
        /// Translates a StringBuilder to a BXL ByteArray.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public byte[] Write(StringBuilder data)
        {

            var tree = new BXLTree();

            // The buffer starts at one byte per character and grows by doubling plus 4 when full,
            // so a zero-length start still grows: 0 becomes 4.
            var buffer = new byte[data.Length];

            var input = data.Length;
            var bit_holder = 0;
            var numBits = 31;
            int i = 0;
            var shiftIdx = 7;
            var operationIdx = 0;
            // Bit 0 of the length is written first, matching BXLReader. Example: empty input
            // writes 31 zero bits, which is three full bytes plus 7 bits, and the remainder is
            // flushed below as a fourth byte.
            while (numBits > 0)
            {
                if ((input & m_Powers2[(31 - numBits)]) != 0)
                {
                    bit_holder |= m_Powers2[shiftIdx];
                }
                shiftIdx--;

                if (shiftIdx < 0)
                {
                    if (operationIdx >= buffer.Length) { Array.Resize(ref buffer, buffer.Length * 2 + 4); }
                    buffer[operationIdx++] = (byte)bit_holder;
                    shiftIdx = 7;
                    bit_holder = 0;
                }
                numBits--;
            }

            foreach (var curChar in data.ToString())
            {
                input = 0;
                // A character is used directly as an index into the 256-entry table; one above 255
                // is written as '?'.
                var curNode = tree.getNodeByValue(curChar > 255 ? '?' : curChar);

                // GetNodeBits returns the leaf's depth and fills input with its path, root edge in
                // the highest bit. Setting numBits to depth minus 1 makes the loop send the root
                // edge first. Example: in a fresh tree 'A' (65) has depth 8 and input 65, emitted
                // as 0,1,0,0,0,0,0,1.
                numBits = (int)GetNodeBits(tree, curNode, ref input, 0) - 1;
                // Bits are added to the left at GetNodeBits as they come.
                tree.increment(curNode);
                // The path was taken before this update, and BXLReader also decodes with the tree
                // as it stood before updating, so both trees change identically.
                tree.CheckNode(curNode);
                while (numBits >= 0)
                {
                    if ((input & m_Powers2[numBits]) != 0)
                    {
                        bit_holder |= m_Powers2[shiftIdx];
                    }
                    shiftIdx--;
                    if (shiftIdx < 0)
                    {
                        if (operationIdx >= buffer.Length) { Array.Resize(ref buffer, buffer.Length * 2 + 4); }
                        buffer[operationIdx++] = (byte)bit_holder;
                        shiftIdx = 7;
                        bit_holder = 0;
                    }
                    numBits--;
                }
            }

            // Flushes a partly filled last byte; its unused low bits stay 0, and the reader
            // ignores them because it stops at the header's length.
            if ((bit_holder > 0) || ((bit_holder == 0) && (shiftIdx < 7)))
            {
                if (operationIdx >= buffer.Length) { Array.Resize(ref buffer, buffer.Length * 2 + 4); }
                buffer[operationIdx++] = (byte)bit_holder;
            }

            // Trims spare capacity so the result holds exactly the bytes written.
            Array.Resize(ref buffer, operationIdx);

            return buffer;
        }

        /// <summary>
        /// Climbs from the node to the root (slot 0), setting bit level of numBits whenever the
        /// node is its parent's right child; level 0 is the edge just above the leaf. Returns the
        /// number of edges climbed, 0 for the root.
        /// </summary>
        private long GetNodeBits(BXLTree tree, int nodeIndex, ref int numBits, long level)
        {
            if (nodeIndex <= 0)
            {
                return 0;
            }
            var parentIndex = tree.getParent(nodeIndex);
            if (tree.getRightIndex(parentIndex) == nodeIndex)
            {
                numBits |= m_Powers2[level];
            }
            return GetNodeBits(tree, parentIndex, ref numBits, level + 1) + 1;
        }
    }
}
