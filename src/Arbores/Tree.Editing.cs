using System;
using System.Windows.Forms;

namespace Arbores
{
	public partial class Tree
	{
        /// <summary>
        /// A tree with no file: FilePath stays unset, so Save asks for a name.
        /// </summary>
        public Tree()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

		#region Eventhandlers
		private void btnAddNode_Click(object sender, System.EventArgs e)
		{
            if (this.treeView.SelectedNode != null)
			{
                TreeNode NewNode = this.treeView.SelectedNode.Nodes.Add("");
                this.treeView.SelectedNode.Expand();
                this.treeView.SelectedNode = NewNode;
                this.FileEdited = true;
                this.SynTree.Invalidate();
			}
		}

		private void mniAddBranch_Click(object sender, System.EventArgs e)
		{
            this.btnAddNode_Click(sender, e);
		}

		/// <summary>
		/// The sister follows the selected node under the same mother. The top node has no
		/// mother, so it gets no sister, as in cmnTreeView_Popup.
		/// </summary>
		private void btnAddSibling_Click(object sender, System.EventArgs e)
		{
            TreeNode SelectedNode = this.treeView.SelectedNode;
            if (SelectedNode != null && SelectedNode.Parent != null)
			{
                TreeNode NewNode = new TreeNode("");
                SelectedNode.Parent.Nodes.Insert(SelectedNode.Index + 1, NewNode);
                this.treeView.SelectedNode = NewNode;
                this.FileEdited = true;
                this.SynTree.Invalidate();
			}
		}

		private void mniAddSibling_Click(object sender, System.EventArgs e)
		{
            this.btnAddSibling_Click(sender, e);
		}

		/// <summary>
		/// Removes the selected node with its daughters and selects its mother. The top node stays,
		/// since Tree_Load and cmnTreeView_Popup index Nodes[0].
		/// </summary>
		private void btnDelNode_Click(object sender, System.EventArgs e)
		{
            TreeNode Mother = (this.treeView.SelectedNode == null) ? null : this.treeView.SelectedNode.Parent;
            if (Mother != null)
			{
                this.treeView.SelectedNode.Remove();
                this.treeView.SelectedNode = Mother;
                this.FileEdited = true;
                this.SynTree.Invalidate();
			}
		}

		private void mniDeleteBranch_Click(object sender, System.EventArgs e)
		{
            this.btnDelNode_Click(sender, e);
		}

		private void Tree_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
            if (this.FileEdited && MessageBox.Show(this, "Discard the changes to " + this.Text + "?", "Arbores", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
                e.Cancel = true;
			}
		}
		#endregion
	}
}
