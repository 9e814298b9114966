using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Arbores
{
	public partial class SyntacticTree
	{
		#region Designer generated code
		private void InitializeComponent()
		{
			// 
			// SyntacticTree
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Font = new System.Drawing.Font("Times New Roman", 12F);
			this.Name = "SyntacticTree";
			this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.UserPaint | System.Windows.Forms.ControlStyles.DoubleBuffer | System.Windows.Forms.ControlStyles.ResizeRedraw, true);
			this.VerticalSpace = 20F;
			this.HorizontalSpace = 30F;
			this.Border = 10F;
			this.WordHeight = this.Font.Height;
		}
		#endregion
		#region Drawing
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			DrawTree(e.Graphics, true);
		}

		/// <summary>
		/// Draws the whole tree into an image of its own size and saves it in the format that the
		/// 1-based FilterIndex of the export dialog names: BMP, JPEG, GIF, PNG or TIFF.
		/// </summary>
		public void ExportImage(string FileName, int FilterIndex)
		{
			ImageFormat[] Formats = {ImageFormat.Bmp, ImageFormat.Jpeg, ImageFormat.Gif, ImageFormat.Png, ImageFormat.Tiff};
			SizeF TreeSize;
			using (Bitmap Measure = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(Measure))
			{
				TreeSize = DrawTree(g, false);
			}
			using (Bitmap Image = new Bitmap((int)Math.Ceiling(TreeSize.Width), (int)Math.Ceiling(TreeSize.Height)))
			{
				using (Graphics g = Graphics.FromImage(Image))
				{
					g.Clear(Color.White);
					DrawTree(g, true);
				}
				Image.Save(FileName, Formats[FilterIndex - 1]);
			}
		}

		/// <summary>
		/// Draws the tree at the top left of the margins, shrunk where it is larger, so that it
		/// fits on one page. The page is drawn in points, in which Mono places text and lines
		/// alike; the margins come in hundredths of an inch.
		/// </summary>
		public void PrintTree(object sender, PrintPageEventArgs e)
		{
			e.Graphics.PageUnit = GraphicsUnit.Point;
			SizeF TreeSize = DrawTree(e.Graphics, false);
			float Scale = Math.Min(1F, Math.Min(0.72F * e.MarginBounds.Width / TreeSize.Width, 0.72F * e.MarginBounds.Height / TreeSize.Height));
			e.Graphics.TranslateTransform(0.72F * e.MarginBounds.Left, 0.72F * e.MarginBounds.Top);
			e.Graphics.ScaleTransform(Scale, Scale);
			DrawTree(e.Graphics, true);
		}

		/// <summary>
		/// Lays the tree out in g's units and, when Draw is set, draws it with its top left corner
		/// at g's origin. The leaves stand left to right, HorizontalSpace apart, each mother is
		/// centred over its first and last daughters, and each level is a row WordHeight high,
		/// VerticalSpace below the one above. Returns the size of the whole tree, Border included.
		/// </summary>
		private SizeF DrawTree(Graphics g, bool Draw)
		{
			ArrayList STree = CreateSyntacticTree();
			ArrayList Hierarchy = GetHierarchy();
			float Left = Border;
			float Right = 0;
			float Shift = 0;

			this.WordHeight = this.Font.GetHeight(g);
			foreach (TreeNode EndNode in GetEndNodes())
			{
				float Width = g.MeasureString(EndNode.Text, this.Font).Width;
				FindSTreeNode(STree, EndNode).X = Left + Width / 2;
				Left = Left + Width + HorizontalSpace;
			}
			// From the lowest level up, so that the daughters are placed before their mother.
			for (int I = Hierarchy.Count - 1; I >= 0; I--)
			{
				foreach (TreeNode Node in (ArrayList) Hierarchy[I])
				{
					SyntacticTreeNode STreeNode = FindSTreeNode(STree, Node);
					if (STreeNode.Nodes.Count > 0)
					{
						STreeNode.X = (((SyntacticTreeNode) STreeNode.Nodes[0]).X + ((SyntacticTreeNode) STreeNode.Nodes[STreeNode.Nodes.Count - 1]).X) / 2;
					}
				}
			}
			// A mother wider than her daughters may stand out to the left; the tree moves right.
			foreach (SyntacticTreeNode STreeNode in GetAllSTreeNodes(STree))
			{
				float Width = g.MeasureString(STreeNode.Text, this.Font).Width;
				Shift = Math.Max(Shift, Border - (STreeNode.X - Width / 2));
				Right = Math.Max(Right, STreeNode.X + Width / 2);
			}
			if (Draw)
			{
				g.SmoothingMode = Antialias ? System.Drawing.Drawing2D.SmoothingMode.AntiAlias : System.Drawing.Drawing2D.SmoothingMode.None;
				g.TextRenderingHint = Antialias ? System.Drawing.Text.TextRenderingHint.AntiAlias : System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
				foreach (SyntacticTreeNode STreeNode in GetAllSTreeNodes(STree))
				{
					float Top = Border + (FindDepth(STreeNode.CorrespondingNode) - 1) * (WordHeight + VerticalSpace);
					float Width = g.MeasureString(STreeNode.Text, this.Font).Width;
					g.DrawString(STreeNode.Text, this.Font, Brushes.Black, Shift + STreeNode.X - Width / 2, Top);
					foreach (SyntacticTreeNode Daughter in STreeNode.Nodes)
					{
						g.DrawLine(Pens.Black, Shift + STreeNode.X, Top + WordHeight, Shift + Daughter.X, Top + WordHeight + VerticalSpace);
					}
				}
			}
			return new SizeF(Shift + Right + Border, 2 * Border + GetChildNodeDepth() * (WordHeight + VerticalSpace) - VerticalSpace);
		}
		#endregion
	}
}
