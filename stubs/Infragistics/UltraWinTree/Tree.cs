// Stand-in for the Infragistics WinForms controls, written for this project from the project's callers.
// Infragistics.Win.UltraWinTree: a tree view whose nodes carry keys, tags and left images.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
	public enum NodeConnectorStyle { Default, None, Dotted, Solid, Dashed, Inset }
	public enum SelectType { Default, None, Single, Extended, SingleAutoDrag, ExtendedAutoDrag }
	public enum SortType { Default, None, Ascending, Descending }

	public class Override
	{
		public DefaultableBoolean HotTracking { get; set; }
		public int ItemHeight { get; set; }
		public SelectType SelectionType { get; set; }
		public SortType Sort { get; set; }
		public Appearance NodeAppearance { get; set; }
	}

	public class NodeEventArgs : EventArgs
	{
		public NodeEventArgs(UltraTreeNode node) { TreeNode = node; }
		public UltraTreeNode TreeNode { get; private set; }
	}
	public delegate void AfterNodeChangedEventHandler(object sender, NodeEventArgs e);

	public class TreeNodesCollection : IEnumerable
	{
		readonly TreeNodeCollection nodes;
		internal TreeNodesCollection(TreeNodeCollection nodes) { this.nodes = nodes; }
		public int Count { get { return nodes.Count; } }
		public UltraTreeNode this[int i] { get { return (UltraTreeNode)nodes[i]; } }
		public UltraTreeNode this[string key] { get { return (UltraTreeNode)nodes[key]; } }
		public UltraTreeNode Add(string key, string text) { UltraTreeNode n = new UltraTreeNode(key, text); nodes.Add(n); return n; }
		public UltraTreeNode Add(string key) { return Add(key, key); }
		public UltraTreeNode Add(UltraTreeNode node) { nodes.Add(node); return node; }
		public void Remove(UltraTreeNode node) { nodes.Remove(node); }
		public void Clear() { nodes.Clear(); }
		public bool Exists(string key) { return nodes.ContainsKey(key); }
		public IEnumerator GetEnumerator() { return nodes.GetEnumerator(); }
	}

	public class NodeImagesCollection : IEnumerable
	{
		readonly UltraTreeNode node;
		readonly List<object> images = new List<object>();
		internal NodeImagesCollection(UltraTreeNode node) { this.node = node; }
		public int Count { get { return images.Count; } }
		public object this[int i] { get { return images[i]; } }
		public void Add(object image) { images.Add(image); node.ShowImage(); }
		public void Clear() { images.Clear(); node.ShowImage(); }
		public IEnumerator GetEnumerator() { return images.GetEnumerator(); }
	}

	public class UltraTreeNode : TreeNode
	{
		public UltraTreeNode() { Nodes = new TreeNodesCollection(base.Nodes); LeftImages = new NodeImagesCollection(this); }
		public UltraTreeNode(string key, string text) : this() { Name = key; Text = text; }
		public string Key { get { return Name; } set { Name = value; } }
		public new TreeNodesCollection Nodes { get; private set; }
		public NodeImagesCollection LeftImages { get; private set; }
		public new UltraTreeNode Parent { get { return base.Parent as UltraTreeNode; } }
		public bool Selected { get { return IsSelected; } set { if (value && TreeView != null) TreeView.SelectedNode = this; } }
		public Override Override { get; } = new Override();

		// The first left image is shown through the tree's image list (index 0 is a blank image).
		internal void ShowImage()
		{
			TreeView tv = TreeView;
			Image img = LeftImages.Count > 0 ? LeftImages[0] as Image : null;
			if (tv == null || img == null) { ImageIndex = SelectedImageIndex = 0; return; }
			if (tv.ImageList == null) { tv.ImageList = new ImageList { ImageSize = new Size(16, 16), ColorDepth = ColorDepth.Depth32Bit }; tv.ImageList.Images.Add(new Bitmap(16, 16)); }
			tv.ImageList.Images.Add(img);
			ImageIndex = SelectedImageIndex = tv.ImageList.Images.Count - 1;
		}
	}

	public class SelectedNodesCollection : IEnumerable
	{
		readonly TreeView tree;
		internal SelectedNodesCollection(TreeView tree) { this.tree = tree; }
		public int Count { get { return tree.SelectedNode == null ? 0 : 1; } }
		/// <summary>
		/// Any index returns the single selected node when there is one; the library throws for an
		/// index at or past Count.
		/// </summary>
		public UltraTreeNode this[int i] { get { if (Count == 0) throw new ArgumentOutOfRangeException("i"); return (UltraTreeNode)tree.SelectedNode; } }
		public IEnumerator GetEnumerator() { return (Count == 0 ? new object[0] : new object[] { tree.SelectedNode }).GetEnumerator(); }
	}

	// The selected node is the active node; SelectedNodes holds it.
	public class UltraTree : TreeView, System.ComponentModel.ISupportInitialize
	{
		public UltraTree()
		{
			Nodes = new TreeNodesCollection(base.Nodes);
			SelectedNodes = new SelectedNodesCollection(this);
			HideSelection = false;
		}
		public new TreeNodesCollection Nodes { get; private set; }
		public SelectedNodesCollection SelectedNodes { get; private set; }
		public Override Override { get; set; } = new Override();
		/// <summary>
		/// Only ShowLines is stored, so Solid, Dashed, Inset and Default all read back as Dotted;
		/// the library returns the style that was set.
		/// </summary>
		public NodeConnectorStyle NodeConnectorStyle { get { return ShowLines ? NodeConnectorStyle.Dotted : NodeConnectorStyle.None; } set { ShowLines = value != NodeConnectorStyle.None; } }
		public bool AllowKeyboardSearch { get; set; }
		public Appearance Appearance { get; set; }
		public UltraTreeNode ActiveNode { get { return SelectedNode as UltraTreeNode; } set { SelectedNode = value; } }
		public event AfterNodeChangedEventHandler AfterActivate;

		public UltraTreeNode GetNodeByKey(string key)
		{
			TreeNode[] found = base.Nodes.Find(key, true);
			return found.Length > 0 ? (UltraTreeNode)found[0] : null;
		}

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);
			if (AfterActivate != null) AfterActivate(this, new NodeEventArgs(e.Node as UltraTreeNode));
		}

		public void BeginInit() { }
		/// <summary>
		/// Only Override.ItemHeight is applied, and only here in EndInit. Sort, SelectionType,
		/// HotTracking and the nodes' own Override have no effect, so nodes keep insertion order
		/// and at most one can be selected, unlike the library's tree.
		/// </summary>
		public void EndInit() { if (Override != null && Override.ItemHeight > 0) ItemHeight = Override.ItemHeight; }
	}
}
