/*
 * One node of the mirror tree built by SyntacticTree, linked back to its source TreeNode and never
 * left with a null child list.
 */
using System;
using System.Collections;
using System.Windows.Forms;
namespace Arbores
{
	public class SyntacticTreeNode
	{
        public float X;
        public String Text;
        public ArrayList Nodes;
        public TreeNode CorrespondingNode;
    
        public SyntacticTreeNode()
    {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Nodes = new ArrayList();
            this.CorrespondingNode = new TreeNode();
            Text = "";
            X = 0;
        }
    }
}
