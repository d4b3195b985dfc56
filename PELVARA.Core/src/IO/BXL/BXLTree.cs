/*
 * Holds the adaptive code tree shared by BXLReader and BXLWriter: BXLTreeNode slots linked by
 * index. The tree starts as a complete depth-8 binary tree whose 256 leaves are the byte values in
 * order, so each byte's first code is its own 8 bits, most significant first. Counts go up through
 * increment, and CheckNode then moves a node closer to the root when its count outgrows its
 * parent's, shortening that code. Nodes never change slot; swaps only relink parent and child
 * indices, so the byte-to-slot table filled at construction stays correct.
 */
namespace PELVARA.Core.IO.BXL
{
    public class BXLTree
    {
        private BXLTreeNode[] m_Tree;
        /// <summary>
        /// Maps a byte value from 0 to 255 to the slot of its leaf; written only by CreateNodes.
        /// </summary>
        private int[] m_NodesByRef;

        public BXLTree()
        {
            // A complete depth-8 tree uses 1+2+...+256 = 511 slots, indices 0 to 510.
            m_Tree = new BXLTreeNode[512];
            m_NodesByRef = new int[256];

            for (var i = 0; i < 512; i++)
            {
                // BXLTreeNode is a struct, so these assignments change the array elements in
                // place; -1 marks an interior value or an absent link.
                m_Tree[i].value = -1;
                m_Tree[i].count = 0;
                m_Tree[i].leftChild = -1;
                m_Tree[i].rightChild = -1;
                m_Tree[i].parent = -1;
            }
            long curByte = 0;
            var nodesUsed = 0;
            CreateNodes(0, 0, ref curByte, ref nodesUsed);
        }

        /// <summary>
        /// Returns -1 for interior nodes and the byte value for leaves; BXLReader keeps walking
        /// while this is negative.
        /// </summary>
        public long getValue(int idx)
        {
            return m_Tree[idx].value;
        }

        /// <summary>
        /// There is no range check, so value must be from 0 to 255; BXLWriter ensures this by
        /// mapping higher characters to '?'.
        /// </summary>
        public int getNodeByValue(int value)
        {
            return m_NodesByRef[value];
        }

        public int getParent(int idx)
        {
            return m_Tree[idx].parent;
        }

        public int getLeftIndex(int idx)
        {
            return m_Tree[idx].leftChild;
        }

        public int getRightIndex(int idx)
        {
            return m_Tree[idx].rightChild;
        }

        /// <summary>
        /// Only the given node's count changes here; interior counts are recomputed only inside
        /// CheckNode's swap.
        /// </summary>
        public void increment(int idx, int incr = 1)
        {
            m_Tree[idx].count += incr;
        }

        /// <summary>
        /// Checks if the current node may require swaping.
        /// </summary>
        /// <param name="currentIndex"></param>
        public void CheckNode(int currentIndex)
        {
            if (currentIndex < 0)
            {
                return; // Node does not exist
            }
            var parentIndex = m_Tree[currentIndex].parent;

            // Parent -1 means the root and parent 0 means a child of the root; neither is moved,
            // which guarantees that a grandparent exists below.
            if (parentIndex <= 0)
            {
                // Node has no parent
                return;
            }

            SiblingNode(currentIndex);

            // A swap happens only when the count is strictly greater than the parent's. Example: a
            // leaf raised from 0 to 1 under a parent still at 0 is moved.
            if (m_Tree[currentIndex].count <= m_Tree[parentIndex].count)
            {
                return;
            }

            var branchIdx = m_Tree[parentIndex].parent;
            var otherIdx = SiblingNode(parentIndex);

            // The node takes the parent's place under the grandparent (branchIdx), the parent
            // takes its sibling's place (otherIdx), and that sibling takes the node's old place.
            // The node's code loses one bit, and codes in the sibling's subtree gain one.
            ChangeChild(branchIdx, parentIndex, currentIndex);
            ChangeChild(branchIdx, otherIdx, parentIndex);
            ChangeChild(parentIndex, currentIndex, otherIdx);

            // The parent is summed first because the grandparent's new count uses it.
            m_Tree[parentIndex].count = m_Tree[m_Tree[parentIndex].leftChild].count + m_Tree[m_Tree[parentIndex].rightChild].count;
            m_Tree[branchIdx].count = m_Tree[currentIndex].count + m_Tree[parentIndex].count;

            // All three affected nodes are rechecked with their new links, so one swap can cascade
            // into others higher up.
            CheckNode(parentIndex);
            CheckNode(branchIdx);
            CheckNode(currentIndex);
        }

        /// <summary>
        /// Builds the tree depth first, left before right; nodesUsed hands out the next slot and
        /// curByte the next leaf value, both shared through ref across the recursion. Leaves appear
        /// at level 8 in left-to-right order, so byte 65 gets the path left, right, left, left,
        /// left, left, left, right, matching 01000001.
        /// </summary>
        private void CreateNodes(int nodeIndex, long level, ref long curByte, ref int nodesUsed)
        {
            var interiorIndex = nodeIndex;

            if (level >= 8)
            {
                m_Tree[interiorIndex].value = curByte;
                m_NodesByRef[curByte] = interiorIndex;
                curByte++;
                return;
            }

            nodesUsed++;
            MapNode(interiorIndex, nodesUsed, true);
            CreateNodes(nodesUsed, level + 1, ref curByte, ref nodesUsed);

            nodesUsed++;
            MapNode(interiorIndex, nodesUsed, false);
            CreateNodes(nodesUsed, level + 1, ref curByte, ref nodesUsed);
        }

        private void MapNode(int parentIndex, int childIndex, bool leftSide)
        {
            if (leftSide)
            {
                m_Tree[parentIndex].leftChild = childIndex;
            }
            else
            {
                m_Tree[parentIndex].rightChild = childIndex;
            }
            m_Tree[childIndex].parent = parentIndex;
        }

        /// <summary>
        /// The node must have a parent; returns that parent's other child.
        /// </summary>
        private int SiblingNode(int nodeIndex)
        {
            return (m_Tree[m_Tree[nodeIndex].parent].leftChild == nodeIndex)
                ? m_Tree[m_Tree[nodeIndex].parent].rightChild
                : m_Tree[m_Tree[nodeIndex].parent].leftChild;
        }

        /// <summary>
        /// Replaces oldChildIndex in whichever child slot holds it and re-points the new child's
        /// parent. The old child's parent field is left for a later call to overwrite, as CheckNode
        /// does.
        /// </summary>
        private void ChangeChild(int nodeIndex, int oldChildIndex, int newChildIndex)
        {
            if (m_Tree[nodeIndex].leftChild == oldChildIndex)
            {
                m_Tree[nodeIndex].leftChild = newChildIndex;
            }

            if (m_Tree[nodeIndex].rightChild == oldChildIndex)
            {
                m_Tree[nodeIndex].rightChild = newChildIndex;
            }

            if (newChildIndex >= 0)
            {
                m_Tree[newChildIndex].parent = nodeIndex;
            }

        }
    }
}
