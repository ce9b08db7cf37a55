// Stand-in for DevComponents AdvTree (namespace DevComponents.AdvTree): a Windows Forms TreeView with
// check boxes whose nodes are Node (a TreeNode). Only the members FrmMain uses; properties that only
// style are kept and not drawn. A TreeView shows a check box on every node, so CheckBoxVisible is
// kept as a setting.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    public enum eSelectionStyle { FullRowSelect }

    public delegate void AdvTreeCellEventHandler(object sender, AdvTreeCellEventArgs e);
    public delegate void TreeNodeMouseEventHandler(object sender, TreeNodeMouseEventArgs e);

    /// <summary>The check-box cell of a node.</summary>
    public class Cell
    {
        public Cell(Node parent) { Parent = parent; }
        public Node Parent { get; }
        public bool Checked { get { return Parent.Checked; } }
    }

    public class AdvTreeCellEventArgs : EventArgs
    {
        public AdvTreeCellEventArgs(Cell cell) { Cell = cell; }
        public Cell Cell { get; }
    }

    public class TreeNodeMouseEventArgs : EventArgs
    {
        public TreeNodeMouseEventArgs(Node node, MouseButtons button) { Node = node; Button = button; }
        public Node Node { get; }
        public MouseButtons Button { get; }
    }

    public class NodeConnector
    {
        public Color LineColor { get; set; }
    }

    public class NodeCollection : IEnumerable
    {
        readonly TreeNodeCollection nodes;

        internal NodeCollection(TreeNodeCollection nodes) { this.nodes = nodes; }

        public int Count { get { return nodes.Count; } }
        public Node this[int index] { get { return (Node)nodes[index]; } }

        /// <summary>Adds a node; one that already belongs to a tree or another node is moved here.</summary>
        public void Add(Node node)
        {
            if (node.Parent != null || node.TreeView != null)
                node.Remove();
            nodes.Add(node);
        }

        public void AddRange(Node[] range)
        {
            foreach (Node node in range)
                Add(node);
        }

        public void Clear() { nodes.Clear(); }

        /// <summary>Enumerates a copy, so the nodes may be moved elsewhere meanwhile.</summary>
        public IEnumerator GetEnumerator()
        {
            Node[] copy = new Node[nodes.Count];
            nodes.CopyTo(copy, 0);
            return copy.GetEnumerator();
        }
    }

    public class Node : TreeNode
    {
        public bool CheckBoxVisible { get; set; }
        public new NodeCollection Nodes { get { return new NodeCollection(base.Nodes); } }

        public bool Expanded
        {
            get { return IsExpanded; }
            set { if (value) Expand(); else Collapse(); }
        }
    }

    public class AdvTree : TreeView, ISupportInitialize
    {
        public AdvTree() { CheckBoxes = true; }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle NodeStyle { get; set; }
        public List<ElementStyle> Styles { get; } = new List<ElementStyle>();
        public NodeConnector NodesConnector { get; set; }
        public eSelectionStyle SelectionBoxStyle { get; set; }
        public bool SelectionPerCell { get; set; }
        public bool DragDropEnabled { get; set; }
        public bool DragDropNodeCopyEnabled { get; set; }
        public new NodeCollection Nodes { get { return new NodeCollection(base.Nodes); } }

        /// <summary>Raised when a node's Checked changes, by code or by a click.</summary>
        public new event AdvTreeCellEventHandler AfterCheck;
        public event TreeNodeMouseEventHandler NodeDoubleClick;

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            if (AfterCheck != null)
                AfterCheck(this, new AdvTreeCellEventArgs(new Cell((Node)e.Node)));
        }

        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseDoubleClick(e);
            if (NodeDoubleClick != null)
                NodeDoubleClick(this, new TreeNodeMouseEventArgs((Node)e.Node, e.Button));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
