/*
 * A named, tagged tree node whose children are kept in the order they were added.
 */
using System;
using System.Collections.Generic;

namespace Builder.Base.Utils
{
    public class HierarchyNode
    {
        private String name;
        private String tag;
        private List<HierarchyNode> nodes = new List<HierarchyNode>();

        public HierarchyNode(String name, String tag)
        {
            this.name = name;
            this.tag = tag;
        }
        public void Add(HierarchyNode node)
        {
            nodes.Add(node);
        }

        public String Name
        {
            get { return name; }
        }
        public String Tag
        {
            get { return tag; }
        }

        /// <summary>
        /// Returns the node's own list, not a copy, so changes made through it alter this node's
        /// children.
        /// </summary>
        public List<HierarchyNode> Children()
        {
            return nodes;
        }
    } 
}
