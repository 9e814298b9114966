/*
 * Form that edits a tree in a TreeView on the left and shows a SyntacticTree panel on the right,
 * built over the same node collection. The text box, in-place label editing and drag-and-drop all
 * change the TreeView's nodes directly, then set FileEdited and invalidate SynTree so that it
 * repaints from the changed nodes. Tree_Load creates SynTree, so the handlers that invalidate it
 * depend on the form having loaded first. Collapsing is cancelled, so every node stays expanded.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Arbores
{
	public partial class Tree : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnUpdate;
        public System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.Button btnDelNode;
		private System.Windows.Forms.Button btnAddNode;
		private System.Windows.Forms.TextBox txtNodeText;
		private System.Windows.Forms.Panel DisplayPanel;
		private System.Windows.Forms.Panel toolPanel;
		private System.Windows.Forms.Panel treePanel;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.ContextMenu cmnTreeView;
		private System.Windows.Forms.MenuItem mniEditText;
		private System.Windows.Forms.MenuItem mniAddDaughter;
		private System.Windows.Forms.MenuItem mniRemoveDaughter;
        private System.Windows.Forms.Splitter splitterV;
        private System.Windows.Forms.Button btnAddSibling;
		private System.Windows.Forms.MenuItem mniAddSibling;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
        public string FilePath;
        public bool FileEdited;
        public bool SavedFile;
        public SyntacticTree SynTree;
	
		#region Designer generated code
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// FilePath is stored before InitializeComponent runs, so it is set before any
        /// designer-wired handler can fire.
        /// </summary>
        public Tree(string FileName)
        {
            //
            // Required for Windows Form Designer support
            //
            FilePath = FileName;
            InitializeComponent();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		/// <summary>
		/// The TreeView starts with a single empty root node, and Tree_Load selects it as Nodes[0].
		/// </summary>
		void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Tree));
            this.splitterV = new System.Windows.Forms.Splitter();
            this.treePanel = new System.Windows.Forms.Panel();
            this.treeView = new System.Windows.Forms.TreeView();
            this.cmnTreeView = new System.Windows.Forms.ContextMenu();
            this.mniEditText = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.mniAddDaughter = new System.Windows.Forms.MenuItem();
            this.mniAddSibling = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.mniRemoveDaughter = new System.Windows.Forms.MenuItem();
            this.toolPanel = new System.Windows.Forms.Panel();
            this.btnAddSibling = new System.Windows.Forms.Button();
            this.btnDelNode = new System.Windows.Forms.Button();
            this.btnAddNode = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.txtNodeText = new System.Windows.Forms.TextBox();
            this.DisplayPanel = new System.Windows.Forms.Panel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.treePanel.SuspendLayout();
            this.toolPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitterV
            // 
            this.splitterV.BackColor = System.Drawing.SystemColors.Control;
            this.splitterV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitterV.Location = new System.Drawing.Point(200, 0);
            this.splitterV.MinExtra = 10;
            this.splitterV.MinSize = 10;
            this.splitterV.Name = "splitterV";
            this.splitterV.Size = new System.Drawing.Size(1, 318);
            this.splitterV.TabIndex = 0;
            this.splitterV.TabStop = false;
            // 
            // treePanel
            // 
            this.treePanel.Controls.Add(this.treeView);
            this.treePanel.Controls.Add(this.toolPanel);
            this.treePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.treePanel.Location = new System.Drawing.Point(0, 0);
            this.treePanel.Name = "treePanel";
            this.treePanel.Size = new System.Drawing.Size(200, 318);
            this.treePanel.TabIndex = 2;
            // 
            // treeView
            // 
            this.treeView.AllowDrop = true;
            this.treeView.BackColor = System.Drawing.Color.White;
            this.treeView.ContextMenu = this.cmnTreeView;
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.HideSelection = false;
            this.treeView.ImageIndex = -1;
            this.treeView.ItemHeight = 14;
            this.treeView.LabelEdit = true;
            this.treeView.Location = new System.Drawing.Point(0, 0);
            this.treeView.Name = "treeView";
            this.treeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            new System.Windows.Forms.TreeNode("")});
            this.treeView.SelectedImageIndex = -1;
            this.treeView.ShowPlusMinus = false;
            this.treeView.Size = new System.Drawing.Size(200, 279);
            this.treeView.TabIndex = 2;
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseDown);
            this.treeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView_AfterLabelEdit);
            this.treeView.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_BeforeCollapse);
            this.treeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView_DragDrop);
            this.treeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView_ItemDrag);
            this.treeView.DragOver += new System.Windows.Forms.DragEventHandler(this.treeView_DragOver);
            this.treeView.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeView_DragEnter);
            // 
            // cmnTreeView
            // 
            this.cmnTreeView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniEditText,
            this.menuItem2,
            this.mniAddSibling,
            this.mniAddDaughter,
            this.menuItem3,
            this.mniRemoveDaughter});
            this.cmnTreeView.Popup += new System.EventHandler(this.cmnTreeView_Popup);
            // 
            // mniEditText
            // 
            this.mniEditText.Index = 0;
            this.mniEditText.Text = "Edit Text";
            this.mniEditText.Click += new System.EventHandler(this.mniChangeText_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.Text = "-";
            // 
            // mniAddDaughter
            // 
            this.mniAddDaughter.Index = 3;
            this.mniAddDaughter.Text = "Add Daughter";
            this.mniAddDaughter.Click += new System.EventHandler(this.mniAddBranch_Click);
            // 
            // mniAddSibling
            // 
            this.mniAddSibling.Index = 2;
            this.mniAddSibling.Text = "Add Sister";
            this.mniAddSibling.Click += new System.EventHandler(this.mniAddSibling_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 4;
            this.menuItem3.Text = "-";
            // 
            // mniRemoveDaughter
            // 
            this.mniRemoveDaughter.Index = 5;
            this.mniRemoveDaughter.Text = "Remove Node";
            this.mniRemoveDaughter.Click += new System.EventHandler(this.mniDeleteBranch_Click);
            // 
            // toolPanel
            // 
            this.toolPanel.BackColor = System.Drawing.SystemColors.Control;
            this.toolPanel.Controls.Add(this.btnAddSibling);
            this.toolPanel.Controls.Add(this.btnDelNode);
            this.toolPanel.Controls.Add(this.btnAddNode);
            this.toolPanel.Controls.Add(this.btnUpdate);
            this.toolPanel.Controls.Add(this.txtNodeText);
            this.toolPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolPanel.Location = new System.Drawing.Point(0, 279);
            this.toolPanel.Name = "toolPanel";
            this.toolPanel.Size = new System.Drawing.Size(200, 39);
            this.toolPanel.TabIndex = 4;
            this.toolPanel.Resize += new System.EventHandler(this.toolPanel_Resize);
            // 
            // btnAddSibling
            // 
            this.btnAddSibling.BackColor = System.Drawing.Color.White;
            this.btnAddSibling.Image = ((System.Drawing.Image)(resources.GetObject("btnAddSibling.Image")));
            this.btnAddSibling.Location = new System.Drawing.Point(120, 8);
            this.btnAddSibling.Name = "btnAddSibling";
            this.btnAddSibling.Size = new System.Drawing.Size(24, 23);
            this.btnAddSibling.TabIndex = 4;
            this.btnAddSibling.Click += new System.EventHandler(this.btnAddSibling_Click);
            // 
            // btnDelNode
            // 
            this.btnDelNode.BackColor = System.Drawing.Color.White;
            this.btnDelNode.Image = ((System.Drawing.Image)(resources.GetObject("btnDelNode.Image")));
            this.btnDelNode.Location = new System.Drawing.Point(168, 8);
            this.btnDelNode.Name = "btnDelNode";
            this.btnDelNode.Size = new System.Drawing.Size(24, 23);
            this.btnDelNode.TabIndex = 3;
            this.btnDelNode.Click += new System.EventHandler(this.btnDelNode_Click);
            // 
            // btnAddNode
            // 
            this.btnAddNode.BackColor = System.Drawing.Color.White;
            this.btnAddNode.Image = ((System.Drawing.Image)(resources.GetObject("btnAddNode.Image")));
            this.btnAddNode.Location = new System.Drawing.Point(144, 8);
            this.btnAddNode.Name = "btnAddNode";
            this.btnAddNode.Size = new System.Drawing.Size(24, 23);
            this.btnAddNode.TabIndex = 2;
            this.btnAddNode.Click += new System.EventHandler(this.btnAddNode_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdate.Image")));
            this.btnUpdate.Location = new System.Drawing.Point(88, 8);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(24, 23);
            this.btnUpdate.TabIndex = 1;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // txtNodeText
            // 
            this.txtNodeText.Location = new System.Drawing.Point(8, 8);
            this.txtNodeText.Name = "txtNodeText";
            this.txtNodeText.Size = new System.Drawing.Size(80, 22);
            this.txtNodeText.TabIndex = 0;
            this.txtNodeText.Text = "";
            this.txtNodeText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNodeText_KeyPress);
            // 
            // DisplayPanel
            // 
            this.DisplayPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DisplayPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DisplayPanel.Location = new System.Drawing.Point(201, 0);
            this.DisplayPanel.Name = "DisplayPanel";
            this.DisplayPanel.Size = new System.Drawing.Size(327, 318);
            this.DisplayPanel.TabIndex = 3;
            this.DisplayPanel.Resize += new System.EventHandler(this.DisplayPanel_Resize);
            // 
            // Tree
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(528, 318);
            this.Controls.Add(this.DisplayPanel);
            this.Controls.Add(this.splitterV);
            this.Controls.Add(this.treePanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Tree";
            this.Text = "Tree";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Tree_Closing);
            this.Load += new System.EventHandler(this.Tree_Load);
            this.treePanel.ResumeLayout(false);
            this.toolPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		#region Eventhandlers
		private void Tree_Load(object sender, System.EventArgs e)
		{
            this.treeView.ExpandAll();
            this.treeView.SelectedNode = this.treeView.Nodes[0];
            // SynTree shares treeView.Nodes, so edits made in the view become its data at once and
            // only need a repaint.
            SynTree = new SyntacticTree(this.treeView.Nodes);
            this.DisplayPanel.Controls.Add(SynTree);
            this.toolTip.SetToolTip(this.btnAddSibling, "Add Sister");
            this.toolTip.SetToolTip(this.btnAddNode, "Add Daughter");
            this.toolTip.SetToolTip(this.btnDelNode, "Remove Node");
            this.toolTip.SetToolTip(this.btnUpdate, "Update Text");

            FileEdited = false;
            SavedFile = false;
		}

		private void treeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
            this.txtNodeText.Text = e.Node.Text;
		}

		private void toolPanel_Resize(object sender, System.EventArgs e)
		{
            // Pins the controls to the right edge at offsets 112, 80, 56 and 32. At the designer
            // width of 200 this gives x = 88, 120, 144 and 168, and a text box 80 wide, which
            // matches the initial layout.
            this.btnUpdate.Location = new System.Drawing.Point(this.toolPanel.Width-112,this.btnUpdate.Location.Y);
            this.btnAddSibling.Location=new System.Drawing.Point(this.toolPanel.Width-80, this.btnAddSibling.Location.Y);
            this.btnAddNode.Location	= new System.Drawing.Point(this.toolPanel.Width-56, this.btnAddNode.Location.Y);
            this.btnDelNode.Location	= new System.Drawing.Point(this.toolPanel.Width-32,this.btnDelNode.Location.Y);
            this.txtNodeText.Width		= this.toolPanel.Width -120;
	    }

		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			// A right-click or a drag over empty space leaves no node selected.
			if (this.treeView.SelectedNode != null)
			{
				this.treeView.SelectedNode.Text = this.txtNodeText.Text;
				this.FileEdited = true;
				this.SynTree.Invalidate();
			}
		}

		private void treeView_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
		{
			this.FileEdited =true;
            this.SynTree.Invalidate();
        }

		//no collapsing
		private void treeView_BeforeCollapse(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			e.Cancel = true;
		}

		/// <summary>
		/// A left-button drag moves the node, and a right-button drag copies it.
		/// </summary>
		private void treeView_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				this.DoDragDrop(e.Item, DragDropEffects.Move);
			}
			else if (e.Button == MouseButtons.Right)
			{
				this.DoDragDrop(e.Item, DragDropEffects.Copy);
			}
		}

		private void treeView_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Accepts the effect chosen in treeView_ItemDrag, so the drop receives Move or Copy.
			e.Effect =	e.AllowedEffect;
		}

		private void treeView_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			System.Drawing.Point p = this.treeView.PointToClient(new System.Drawing.Point(e.X, e.Y));
            // Highlights the node under the cursor as the drop target; over empty space this
            // clears the selection.
            this.treeView.SelectedNode = this.treeView.GetNodeAt(p);
		}

		private void treeView_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			TreeNode DropNode;
			TreeNode DragNode;
			System.Drawing.Point p = this.treeView.PointToClient(new System.Drawing.Point(e.X, e.Y));
            DropNode = this.treeView.GetNodeAt(p);
			DragNode = e.Data.GetData(typeof(TreeNode)) as TreeNode;
			// Drops only onto a real node, only with TreeNode data, never onto the dragged node
			// itself, and never into one of its own descendants, which would make the node its own
			// ancestor.
			if (DropNode != null && DragNode != null && !DragNode.Equals(DropNode) && !this.ContainsNode(DragNode, DropNode))
			{
				if (e.Effect == DragDropEffects.Move)
				{
					// The node is detached before it is re-added, because a TreeNode can belong to
					// only one collection at a time.
					DragNode.Remove();
					DropNode.Nodes.Add(DragNode);
				}
				else if (e.Effect == DragDropEffects.Copy)
				{
					// Clone copies the dragged node together with its subtree, so the original
					// stays where it is.
					DropNode.Nodes.Add(DragNode.Clone() as TreeNode);
				}
				DropNode.Expand();
				this.FileEdited =true;
                this.SynTree.Invalidate();
			}
		}

		/// <summary>
		/// Returns true when node1 is a proper ancestor of node2, found by walking up node2's
		/// parents. If node1 is the root and node2 is its grandchild, the second step matches; a
		/// node is not its own ancestor.
		/// </summary>
		private bool ContainsNode(TreeNode node1, TreeNode node2)
		{
			while (node2.Parent != null)
			{
				if (node2.Parent.Equals(node1))
					return true;
				node2 = node2.Parent;
			}
			return false;
		}

		//allow right-click selection of nodes
		//(on MouseDown, since Mono opens the context menu before the button comes up)
		private void treeView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				System.Drawing.Point p = new System.Drawing.Point(e.X, e.Y);
                // GetNodeAt returns null over empty space, which leaves no node selected.
                this.treeView.SelectedNode = this.treeView.GetNodeAt(p);
			}
		}

		private void DisplayPanel_Resize(object sender, System.EventArgs e)
		{
            // The panel is resized before Tree_Load creates SynTree, so the panel redraws it.
            this.DisplayPanel.Invalidate(true);
		}

		private void txtNodeText_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            // Only Enter commits the text, and only when a node is selected.
            if (e.KeyChar == (char)Keys.Enter && this.treeView.SelectedNode != null)
			{
				this.treeView.SelectedNode.Text = this.txtNodeText.Text;
				this.FileEdited = true;
                this.SynTree.Invalidate();
			}
		}

		private void mniChangeText_Click(object sender, System.EventArgs e)
		{
            this.txtNodeText.Focus();
		}

		private void cmnTreeView_Popup(object sender, System.EventArgs e)
		{
            System.Drawing.Point p = this.PointToClient(System.Windows.Forms.Control.MousePosition);
            // The point is in form coordinates, and these match treeView coordinates because
            // treeView and treePanel both sit at (0, 0). A sister can't be added to the first root
            // node.
            if (this.treeView.GetNodeAt(p) == this.treeView.Nodes[0])
			{
                this.mniAddSibling.Enabled = false;
			}
			else
			{
                this.mniAddSibling.Enabled = true;
			}
		}
		#endregion
	}
}
