/*
 * Queries the structure of a WinForms TreeNodeCollection held in SyntacticTreeNodeCollection, and
 * can mirror it as a tree of SyntacticTreeNode objects. Each public method starts a depth-first
 * recursion at that collection through a private overload that visits the nodes in order and
 * descends into any node with children. GetHierarchy calls GetChildNodeDepth to size its per-level
 * lists, and FindDepth calls GetHierarchy, so every query walks the whole tree again. The
 * collection must come through the one-argument constructor before any query, because the
 * parameterless constructor leaves it unset.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Arbores
{
	public partial class SyntacticTree : Panel
	{
		#region Variables
		/// <summary>
		/// Holds the caller's collection, not a copy. The Tree form passes treeView.Nodes, so edits
		/// made in the view show up in the next query.
		/// </summary>
		public System.Windows.Forms.TreeNodeCollection SyntacticTreeNodeCollection;
	    
		public float HorizontalSpace;
		public float VerticalSpace;
		public float WordHeight;
		public float Border;
		public bool Antialias;
		
		#endregion
		#region SyntacticTree
		public SyntacticTree(System.Windows.Forms.TreeNodeCollection TreeNodes)
		{
			this.SyntacticTreeNodeCollection = TreeNodes;
			InitializeComponent();
		}
		public SyntacticTree()
		{
			InitializeComponent();
		}
		#endregion
		#region Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}
		#endregion
		#region Methods
		public int  GetChildNodeDepth()
		{
			return GetChildNodeDepth(SyntacticTreeNodeCollection, 0);
		}
	
		/// <summary>
		/// Counts levels below CurrentNodeCollection starting from ParentLevel. A leaf scores
		/// ParentLevel + 1, and a parent scores the result of its deepest child. For a root with
		/// two leaf daughters, the root recurses with ParentLevel 1 and each leaf gives 2, so the
		/// result is 2. An empty collection gives 0.
		/// </summary>
		private int  GetChildNodeDepth(TreeNodeCollection CurrentNodeCollection, int ParentLevel)
		{
			int Result;
		
			System.Collections.IEnumerator myEnumerator = CurrentNodeCollection.GetEnumerator();
			Result = 0;
			if (myEnumerator.MoveNext())
				do 
			{
				int CurrentResult;
				TreeNode CurrentNode = (TreeNode) myEnumerator.Current;
				if (CurrentNode.GetNodeCount(false) > 0) 
				{
					CurrentResult = GetChildNodeDepth(CurrentNode.Nodes, ParentLevel + 1);
					if (Result <= CurrentResult) 
					{
						Result = CurrentResult;
					}
				}
				else 
				{
					if (Result <= ParentLevel) 
					{
						Result = ParentLevel + 1;
					}
				}
			}
			while (myEnumerator.MoveNext());
			return Result;
		}
	
		public ArrayList GetEndNodes()
		{
			return GetEndNodes(SyntacticTreeNodeCollection);
		}
	
		/// <summary>
		/// Collects the leaves of the subtree from left to right, because each child's leaves are
		/// appended before the next sibling is visited.
		/// </summary>
		private ArrayList GetEndNodes(TreeNodeCollection CurrentNodeCollection)
		{
			TreeNode CurrentNode;
			System.Collections.IEnumerator myEnumerator;
			ArrayList Result = new ArrayList();
		
			myEnumerator = CurrentNodeCollection.GetEnumerator();
			if (myEnumerator.MoveNext())
				do 
			{
				CurrentNode = (TreeNode) myEnumerator.Current;
				if (CurrentNode.GetNodeCount(false) > 0) 
				{
					Result.AddRange(GetEndNodes(CurrentNode.Nodes));
				}
				else 
				{
					Result.Add(CurrentNode);
				}
			}
			while (myEnumerator.MoveNext());
			return Result;
		}
	
		public ArrayList GetHierarchy()
		{
			int I;
		
			ArrayList Result = new ArrayList();
			I = 0;
			// One list per level must exist before the walk, because the recursion indexes
			// Hierarchy[ParentLevel] directly. The depth is recomputed on every pass of this loop.
			if (0 < GetChildNodeDepth()) 
			{
				do 
				{
					Result.Add(new ArrayList());
					I = I + 1;
				}
				while (I < GetChildNodeDepth());
			}
			// Result[k] ends up holding the nodes at level k + 1 in depth-first pre-order; for
			// example, Result[0] holds the top-level nodes.
			return GetHierarchy(SyntacticTreeNodeCollection, 0, Result);
		}
	
		private ArrayList GetHierarchy(TreeNodeCollection CurrentNodeCollection, int ParentLevel, ArrayList Hierarchy)
		{
			TreeNode CurrentNode;
			System.Collections.IEnumerator myEnumerator = CurrentNodeCollection.GetEnumerator();
			if (myEnumerator.MoveNext())
				do 
			{
				CurrentNode = (TreeNode) myEnumerator.Current;
				((ArrayList) Hierarchy[ParentLevel]).Add(CurrentNode);
				if (CurrentNode.GetNodeCount(false) > 0) 
				{
					GetHierarchy(CurrentNode.Nodes, ParentLevel + 1, Hierarchy);
				}
			}
			while (myEnumerator.MoveNext());
			return Hierarchy;
		}
	
		public int FindDepth(TreeNode Node)
		{
			return FindDepth(GetHierarchy(), Node);
		}
	
		/// <summary>
		/// Gives the 1-based level of Node, or 0 when no level list contains it. A top-level node
		/// gives 1.
		/// </summary>
		private int FindDepth(ArrayList Hierarchy, TreeNode Node)
		{
			int I;
		
			int Result = 0;
			I = 0;
			if (0 < Hierarchy.Count) 
			{
				do 
				{
					if (((ArrayList) Hierarchy[I]).Contains(Node)) 
					{
						Result = I + 1;
					}
					I = I + 1;
				}
				while (I < Hierarchy.Count);
			}
			return Result;
		}
	
		public ArrayList CreateSyntacticTree()
		{
			return CreateSyntacticTree(SyntacticTreeNodeCollection, new System.Collections.ArrayList());
		}
	
		/// <summary>
		/// Builds the mirror tree recursively and copies Text at build time, so label changes made
		/// later need a new call to show up. X keeps its default of 0.
		/// </summary>
		private ArrayList CreateSyntacticTree(TreeNodeCollection CurrentNodeCollection, ArrayList OutputArrayList)
		{
			SyntacticTreeNode TempTreeNode;
			System.Windows.Forms.TreeNode SourceTreeNode;
			
			System.Collections.IEnumerator myEnumerator = CurrentNodeCollection.GetEnumerator();
			if (myEnumerator.MoveNext())
				do 
			{
				SourceTreeNode = (TreeNode) myEnumerator.Current;
				TempTreeNode = new SyntacticTreeNode();
				TempTreeNode.CorrespondingNode = SourceTreeNode;
				TempTreeNode.Text = SourceTreeNode.Text;
				if (SourceTreeNode.GetNodeCount(false) > 0) 
				{
					TempTreeNode.Nodes = CreateSyntacticTree(SourceTreeNode.Nodes, new System.Collections.ArrayList());
				}
				OutputArrayList.Add(TempTreeNode);
			}
			while (myEnumerator.MoveNext());
			return OutputArrayList;
		}
	
		/// <summary>
		/// Scans every mirror node in pre-order and keeps the last one whose CorrespondingNode
		/// equals Node. With no match it returns a new empty SyntacticTreeNode rather than null.
		/// </summary>
		private SyntacticTreeNode FindSTreeNode(ArrayList STree, TreeNode Node)
		{
			System.Collections.IEnumerator myEnumerator;
			SyntacticTreeNode CurrentSTreeNode;
			SyntacticTreeNode Result = new SyntacticTreeNode();
			
			myEnumerator = GetAllSTreeNodes(STree).GetEnumerator();
			if (myEnumerator.MoveNext())
				do 
			{
				CurrentSTreeNode = (SyntacticTreeNode) myEnumerator.Current;
				if (CurrentSTreeNode.CorrespondingNode.Equals(Node)) 
				{
					Result = CurrentSTreeNode;
				}
			}
			while (myEnumerator.MoveNext());
			return Result;
		}
	
		/// <summary>
		/// Flattens the mirror tree in pre-order, with each parent before its descendants. The
		/// Nodes.Count check works because the SyntacticTreeNode constructor sets Nodes to an empty
		/// list.
		/// </summary>
		private ArrayList GetAllSTreeNodes(ArrayList STree)
		{
			SyntacticTreeNode sTreeNode;
			ArrayList Result;
			System.Collections.IEnumerator myEnumerator = STree.GetEnumerator();
			Result = new ArrayList();
			if (myEnumerator.MoveNext())
				do 
			{
				sTreeNode = (SyntacticTreeNode) myEnumerator.Current;
				Result.Add(sTreeNode);
				if (sTreeNode.Nodes.Count > 0) 
				{
					Result.AddRange(GetAllSTreeNodes(sTreeNode.Nodes));
				}
			}
			while (myEnumerator.MoveNext());
			return Result;
		}
		#endregion
	}
}
