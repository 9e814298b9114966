/*
 * Tests that drive the Arbores windows through their own controls. Program starts the main form,
 * opens new trees, writes tree files of tab-indented lines and reads private fields by reflection.
 * The tree tests cover saving, opening, help and editing, and the drawing tests read pixels back
 * from exported images and a printed page. Tests run one at a time, and one of them sets a
 * process-wide environment variable that a parallel test would also see.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Arbores;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Arbores.Tests
{
	/// <summary>
	/// Starts the main window as Module.WinMain does and reaches the forms' own controls.
	/// </summary>
	internal static class Program
	{
		public static ArboresForm Start(string CommandLineArg)
		{
			ArboresForm Main = new ArboresForm(CommandLineArg);
			// DoEvents handles the messages queued by showing the window before the test looks at
			// its MDI children.
			Main.Show();
			Application.DoEvents();
			return Main;
		}

		public static Tree NewTree(ArboresForm Main)
		{
			// The new tree becomes the active MDI child, which is how it is found after the click.
			Get<MenuItem>(Main, "mniNew").PerformClick();
			Application.DoEvents();
			return (Tree) Main.ActiveMdiChild;
		}

		public static string TreeFile(string Text)
		{
			// GetTempFileName creates an empty file, which WriteAllText then overwrites; each tab
			// at a line's start puts that node one level deeper.
			string FileName = Path.GetTempFileName();
			File.WriteAllText(FileName, Text);
			return FileName;
		}

		public static T Get<T>(object Form, string Name)
		{
			// The field is looked up on the runtime type by name; a wrong name gives a null
			// FieldInfo and so a NullReferenceException.
			return (T) Form.GetType().GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
		}

		/// <summary>
		/// Types Text into the node box and presses Update, as a user names the selected node.
		/// </summary>
		public static void Name(Tree Tree, string Text)
		{
			Get<TextBox>(Tree, "txtNodeText").Text = Text;
			Get<Button>(Tree, "btnUpdate").PerformClick();
		}
	}

	public class ArboresFormTests
	{
		[Fact]
		public void SettingsReachOnlyTheActiveTreeAndFollowActivation()
		{
			using (ArboresForm Main = Program.Start(""))
			{
				Tree First = Program.NewTree(Main);
				Tree Second = Program.NewTree(Main);
				// Each new tree is numbered, so the second one is titled "New Tree 2".
				Assert.Equal("New Tree 2", Second.Text);
				NumericUpDown VSpace = Program.Get<NumericUpDown>(Main, "numVSpace");
				// The change reaches only the active, second tree; the first keeps the default of
				// 20.
				VSpace.Value = 45;
				Assert.Equal(45F, Second.SynTree.VerticalSpace);
				Assert.Equal(20F, First.SynTree.VerticalSpace);
				// Activating the first tree loads its own spacing back into the shared control.
				First.Activate();
				Application.DoEvents();
				Assert.Same(First, Main.ActiveMdiChild);
				Assert.Equal(20, VSpace.Value);
			}
		}

		[Fact]
		public void SaveWritesTheEditedTreeBackToItsFile()
		{
			// S has daughters NP and VP, and V hangs under VP.
			string FileName = Program.TreeFile("S\n\tNP\n\tVP\n\t\tV\n");
			using (ArboresForm Main = Program.Start(FileName))
			{
				Tree Tree = (Tree) Main.ActiveMdiChild;
				// Nodes[0].Nodes[1].Nodes[0] is V, the daughter of VP.
				Tree.treeView.SelectedNode = Tree.treeView.Nodes[0].Nodes[1].Nodes[0];
				Program.Name(Tree, "sleeps");
				Program.Get<MenuItem>(Main, "mniSave").PerformClick();
				// Save writes one tab per level, so the renamed leaf returns at two tabs.
				Assert.Equal(new[] {"S", "\tNP", "\tVP", "\t\tsleeps"}, File.ReadAllLines(FileName));
				Assert.False(Tree.FileEdited);
				Assert.Equal(Path.GetFileName(FileName), Tree.Text);
			}
		}

		[Fact]
		public void OpenHangsNodesThatClimbBackUnderTheRightMother()
		{
			// After C at three tabs, D at one tab climbs two levels back and becomes a daughter of
			// S.
			using (ArboresForm Main = Program.Start(Program.TreeFile("S\n\tA\n\t\tB\n\t\t\tC\n\tD\n\t\tE\n\tF\n")))
			{
				Tree Tree = (Tree) Main.ActiveMdiChild;
				TreeNode Top = Tree.treeView.Nodes.Cast<TreeNode>().Single();
				Assert.Equal(new[] {"A", "D", "F"}, Top.Nodes.Cast<TreeNode>().Select(Node => Node.Text));
				Assert.Equal("C", Top.Nodes[0].Nodes[0].Nodes[0].Text);
				Assert.Equal("E", Top.Nodes[1].Nodes[0].Text);
				Assert.True(Tree.SavedFile && !Tree.FileEdited);
			}
			using (ArboresForm Main = Program.Start(Program.TreeFile("")))
			{
				// An empty file still yields the single top node.
				Assert.Equal(1, ((Tree) Main.ActiveMdiChild).treeView.GetNodeCount(true));
			}
		}

		[Fact]
		public void HelpContentsHandsTheShippedHelpFileToTheViewer()
		{
			string Record = Path.GetTempFileName();
			// The viewer is a shell script that writes its first argument into Record.
			string Viewer = Program.TreeFile("#!/bin/sh\nprintf '%s' \"$1\" > " + Record + "\n");
			Process.Start("chmod", "+x " + Viewer).WaitForExit();
			Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", Viewer);
			using (ArboresForm Main = Program.Start(""))
			{
				Program.Get<MenuItem>(Main, "mniHelpContents").PerformClick();
				// The viewer runs as a separate process, so this polls up to 50 times at 100 ms,
				// about five seconds.
				for (int Wait = 0; Wait < 50 && new FileInfo(Record).Length == 0; Wait++)
				{
					System.Threading.Thread.Sleep(100);
				}
				string Shown = File.ReadAllText(Record);
				// The help file must lie in the same directory as Arbores.exe.
				Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(Shown), "Arbores.exe")), Shown);
				Assert.Contains("<h1>Arbores</h1>", File.ReadAllText(Shown));
			}
		}
	}

	public class TreeTests
	{
		[Fact]
		public void EditingButtonsAndMenuBuildTheTreeAndMarkItEdited()
		{
			using (ArboresForm Main = Program.Start(""))
			{
				Tree Tree = Program.NewTree(Main);
				Assert.False(Tree.FileEdited);
				// The top node of a new tree is selected, so the new node becomes its daughter,
				// then NP.
				Program.Get<Button>(Tree, "btnAddNode").PerformClick();
				Assert.True(Tree.FileEdited);
				Program.Name(Tree, "NP");
				Program.Get<Button>(Tree, "btnAddSibling").PerformClick();
				Program.Name(Tree, "VP");
				Program.Get<MenuItem>(Tree, "mniAddDaughter").PerformClick();
				Program.Name(Tree, "V");
				Program.Get<MenuItem>(Tree, "mniAddSibling").PerformClick();
				Program.Name(Tree, "NP");
				TreeNode Top = Tree.treeView.Nodes[0];
				Tree.treeView.SelectedNode = Top.Nodes[0];
				// Sister of NP is inserted at index 1, before VP, and is selected.
				Program.Get<Button>(Tree, "btnAddSibling").PerformClick();
				Assert.Same(Top.Nodes[1], Tree.treeView.SelectedNode);
				// Removing that empty node selects its mother, the top node.
				Program.Get<MenuItem>(Tree, "mniRemoveDaughter").PerformClick();
				Assert.Same(Top, Tree.treeView.SelectedNode);
				Assert.Equal(new[] {"NP", "VP"}, Top.Nodes.Cast<TreeNode>().Select(Node => Node.Text));
				Assert.Equal(new[] {"V", "NP"}, Top.Nodes[1].Nodes.Cast<TreeNode>().Select(Node => Node.Text));
				// The last NP, added as a sister, has no daughters.
				Assert.Equal(0, Top.Nodes[1].Nodes[1].GetNodeCount(false));
			}
		}

		[Fact]
		public void TopNodeGetsNoSisterAndStays()
		{
			using (ArboresForm Main = Program.Start(""))
			{
				Tree Tree = Program.NewTree(Main);
				// Both are refused because the top node has no mother, so FileEdited stays false.
				Program.Get<Button>(Tree, "btnAddSibling").PerformClick();
				Program.Get<Button>(Tree, "btnDelNode").PerformClick();
				Assert.Equal(1, Tree.treeView.GetNodeCount(true));
				Assert.False(Tree.FileEdited);
			}
		}

		[Fact]
		public void EditingWithNoNodeSelectedDoesNothingAndEnterMarksTheTreeEdited()
		{
			using (ArboresForm Main = Program.Start(""))
			{
				Tree Tree = Program.NewTree(Main);
				// Both methods are protected on Control, so reflection is the way to simulate a
				// click and a key press.
				MethodInfo OnMouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
				MethodInfo OnKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
				TextBox NodeText = Program.Get<TextBox>(Tree, "txtNodeText");
				// a right-click below the only node clears the selection
				OnMouseDown.Invoke(Tree.treeView, new object[] {new MouseEventArgs(MouseButtons.Right, 1, 5, 100, 0)});
				Assert.Null(Tree.treeView.SelectedNode);
				// With nothing selected, Update leaves the node text empty.
				Program.Name(Tree, "S");
				OnKeyPress.Invoke(NodeText, new object[] {new KeyPressEventArgs('\r')});
				// All three buttons do nothing while no node is selected.
				foreach (string Name in new[] {"btnAddNode", "btnAddSibling", "btnDelNode"})
				{
					Program.Get<Button>(Tree, Name).PerformClick();
				}
				Assert.Equal("", Tree.treeView.Nodes[0].Text);
				Assert.Equal(1, Tree.treeView.GetNodeCount(true));
				Assert.False(Tree.FileEdited);
				// A right-click at y = 5 hits the top node and selects it.
				OnMouseDown.Invoke(Tree.treeView, new object[] {new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)});
				NodeText.Text = "S";
				OnKeyPress.Invoke(NodeText, new object[] {new KeyPressEventArgs('\r')});
				Assert.Equal("S", Tree.treeView.Nodes[0].Text);
				Assert.True(Tree.FileEdited);
			}
		}
	}

	public class SyntacticTreeTests
	{
		/// <summary>
		/// The runs of columns that hold a dark pixel between rows Top and Bottom.
		/// </summary>
		private static List<int[]> Ink(Bitmap Image, int Top, int Bottom)
		{
			// A column counts as dark if any pixel in rows Top to Bottom - 1 has brightness under
			// 0.5; adjacent dark columns merge, so dark columns 3, 4, 5 and 9 give runs {3,5} and
			// {9,9}.
			List<int[]> Runs = new List<int[]>();
			for (int X = 0; X < Image.Width; X++)
			{
				bool Dark = false;
				for (int Y = Top; Y < Bottom && !Dark; Y++)
				{
					Dark = Image.GetPixel(X, Y).GetBrightness() < 0.5;
				}
				if (Dark && Runs.Count > 0 && Runs[Runs.Count - 1][1] == X - 1)
				{
					Runs[Runs.Count - 1][1] = X;
				}
				else if (Dark)
				{
					Runs.Add(new[] {X, X});
				}
			}
			return Runs;
		}

		private static int InkTop(Bitmap Image, int Top, int[] Run)
		{
			// First throws if no row from Top down has ink overlapping the run's columns.
			return Enumerable.Range(Top, Image.Height - Top).First(Y => Ink(Image, Y, Y + 1).Any(R => R[0] <= Run[1] && R[1] >= Run[0]));
		}

		private static float Centre(int[] Run)
		{
			// The midpoint of a run, e.g. {3,5} gives 4.
			return (Run[0] + Run[1]) / 2F;
		}

		[Fact]
		public void DrawingCentresMothersAndSpacesRowsAndLeaves()
		{
			using (ArboresForm Main = Program.Start(Program.TreeFile("S\n\tI\n\tW\n")))
			{
				SyntacticTree Drawing = ((Tree) Main.ActiveMdiChild).SynTree;
				string FileName = Path.GetTempFileName();
				Drawing.ExportImage(FileName, 4);
				using (Bitmap Image = new Bitmap(FileName))
				{
					// Leaves start at border plus word height plus vertical space, so the rows
					// above border plus word height hold only the mother's word.
					int LeafRow = (int) (Drawing.Border + Drawing.WordHeight + Drawing.VerticalSpace);
					List<int[]> Mother = Ink(Image, 0, (int) (Drawing.Border + Drawing.WordHeight));
					// the lines end at the top of the leaf row, so its first rows are left out
					List<int[]> Leaves = Ink(Image, LeafRow + 2, Image.Height);
					Assert.Single(Mother);
					Assert.Equal(2, Leaves.Count);
					Assert.True(Leaves[0][1] - Leaves[0][0] < Leaves[1][1] - Leaves[1][0], "I stands left of W");
					Assert.True(Leaves[1][0] - Leaves[0][1] >= Drawing.HorizontalSpace);
					// The mother's centre must lie within 2 pixels of the midpoint between the two
					// leaves.
					Assert.InRange(Centre(Mother[0]) - (Centre(Leaves[0]) + Centre(Leaves[1])) / 2, -2F, 2F);
					// The tops of W and the mother must lie one word height plus one vertical
					// space apart, within 1.5 pixels.
					Assert.InRange(InkTop(Image, LeafRow + 2, Leaves[1]) - InkTop(Image, 0, Mother[0]) - (Drawing.WordHeight + Drawing.VerticalSpace), -1.5F, 1.5F);
				}
			}
		}

		[Fact]
		public void ExportWritesTheFormatThatTheDialogFilterNames()
		{
			using (ArboresForm Main = Program.Start(""))
			{
				Tree Tree = Program.NewTree(Main);
				// The filter alternates descriptions and patterns, so there are Length / 2
				// entries; FilterIndex is 1-based and entry i's pattern sits at 2i - 1.
				string[] Filter = Program.Get<SaveFileDialog>(Main, "dlgExportImage").Filter.Split('|');
				string FileName = Path.GetTempFileName();
				for (int FilterIndex = 1; FilterIndex <= Filter.Length / 2; FilterIndex++)
				{
					Tree.SynTree.ExportImage(FileName, FilterIndex);
					using (Image Written = Image.FromFile(FileName))
					{
						// The decoder matching the written file's format lists its extensions in
						// upper case, which must contain the filter's pattern.
						ImageCodecInfo Codec = ImageCodecInfo.GetImageDecoders().First(Decoder => Decoder.FormatID == Written.RawFormat.Guid);
						Assert.Contains(Filter[2 * FilterIndex - 1].ToUpper(), Codec.FilenameExtension);
					}
				}
			}
		}

		[Fact]
		public void PrintedTreeStaysWithinTheMargins()
		{
			using (ArboresForm Main = Program.Start(Program.TreeFile("Sentence\n\tthe first long leaf\n\tthe second long leaf\n\tthe third long leaf\n")))
			using (Bitmap Page = new Bitmap(300, 200))
			{
				// Ink must stay within x 50 to 249 and y 40 to 159.
				Rectangle Margins = new Rectangle(50, 40, 200, 120);
				// a page of a hundred pixels an inch, the unit of the margins
				Page.SetResolution(100, 100);
				PrintPageEventArgs Args = new PrintPageEventArgs(Graphics.FromImage(Page), Margins, new Rectangle(0, 0, 300, 200), null);
				Args.Graphics.Clear(Color.White);
				// The print handler is private, so it is called by reflection with a null sender.
				typeof(ArboresForm).GetMethod("PrintDoc_PrintPage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Main, new object[] {null, Args});
				// Disposing the Graphics ends drawing before the pixels are read.
				Args.Graphics.Dispose();
				List<int[]> Columns = Ink(Page, 0, Page.Height);
				Assert.NotEmpty(Columns);
				int[] Rows = Enumerable.Range(0, Page.Height).Where(Y => Ink(Page, Y, Y + 1).Any()).ToArray();
				Assert.True(Columns.First()[0] >= Margins.Left && Columns.Last()[1] < Margins.Right);
				Assert.True(Rows.First() >= Margins.Top && Rows.Last() < Margins.Bottom);
			}
		}
	}
}
