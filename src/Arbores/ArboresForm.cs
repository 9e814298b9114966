/*
 * Main window of a multiple-document editor in which each child window is a Tree form holding a
 * drawn tree (SynTree). Menu items and toolbar buttons go to shared helpers that create children,
 * open, save, print, preview and export the active child. A timer polls the active child to enable
 * or disable commands. The font, spacing and antialias controls are loaded from a child when it
 * becomes active and are pushed back into it whenever they change. Trees are written as
 * tab-indented lines, and FindParent recovers a parent index from a flat list of leveled items.
 */
namespace Arbores {
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Collections;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Diagnostics;
    using System.IO;

    public partial class ArboresForm : System.Windows.Forms.Form {
        /// <summary>
        /// Counts every child ever created, by New or by opening a file, and is never decremented,
        /// so it only numbers untitled windows and does not count the windows now open.
        /// </summary>
        private int MdiChildCount = 0;
        private string HelpPath;
        /// <summary>
        /// Set only by the one-argument constructor; the parameterless constructor leaves it null.
        /// </summary>
        private string CommandLineArg = null;
        private System.Windows.Forms.MainMenu MainMenu;
        private System.Windows.Forms.MenuItem mniFile;
        private System.Windows.Forms.MenuItem mniNew;
        private System.Windows.Forms.MenuItem mniWindow;
        private System.Windows.Forms.MenuItem mniClose;
        private System.Windows.Forms.MenuItem mniTileH;
        private System.Windows.Forms.MenuItem mniTileV;
        private System.Windows.Forms.MenuItem mniCascade;
        private System.Windows.Forms.MenuItem mniArrangeIcons;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.MenuItem menuItem7;
        private System.Windows.Forms.MenuItem menuItem10;
        private System.Windows.Forms.MenuItem menuItem12;
        private System.Windows.Forms.MenuItem menuItem16;
        private System.Windows.Forms.MenuItem menuItem17;
        private System.Windows.Forms.MenuItem mniOpen;
        private System.Windows.Forms.MenuItem mniSave;
        private System.Windows.Forms.MenuItem mniSaveAs;
        private System.Windows.Forms.MenuItem mniExport;
        private System.Windows.Forms.MenuItem mniPrint;
        private System.Windows.Forms.MenuItem mniPrintPreview;
        private System.Windows.Forms.MenuItem mniExit;
        private System.Windows.Forms.MenuItem mniCloseAll;
        private System.Windows.Forms.MenuItem mniArbores;
        private System.Windows.Forms.MenuItem mniWelreRa;
        
        private System.Windows.Forms.ToolBar tbrToolBar;
        private System.Windows.Forms.ImageList ToolBarImages;
        private System.Windows.Forms.ToolBarButton tbbNew;
        private System.Windows.Forms.ToolBarButton tbbOpen;
        private System.Windows.Forms.ToolBarButton tbbClose;
        private System.Windows.Forms.ToolBarButton tbbSave;
        private System.Windows.Forms.ToolBarButton tbbSeparator1;
        private System.Windows.Forms.ToolBarButton tbbPrint;
        private System.Windows.Forms.ToolBarButton tbbPrintPreview;
        private System.Windows.Forms.ToolBarButton tbbSeparator2;
        private System.Windows.Forms.ToolBarButton tbbFont;
        private System.Windows.Forms.Timer tmrRefresh;
        private System.Windows.Forms.StatusBar stbStatus;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbFontFace;
        private System.Windows.Forms.CheckBox chkAntialias;
        private System.Windows.Forms.NumericUpDown numVSpace;
        private System.Windows.Forms.NumericUpDown numHSpace;
        private System.Windows.Forms.NumericUpDown numFontSize;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.StatusBarPanel sbpIcon;
        private System.Windows.Forms.StatusBarPanel sbpText;
        private System.Windows.Forms.SaveFileDialog dlgExportImage;
        private System.Windows.Forms.SaveFileDialog dlgSaveFile;
        private System.Windows.Forms.OpenFileDialog dlgOpenFile;
        private System.Windows.Forms.PrintPreviewDialog dlgPrintPreview;
        private System.Windows.Forms.PrintDialog dlgPrint;
        private System.Drawing.Printing.PrintDocument PrintDoc;
        private System.Windows.Forms.MenuItem mniHelp;
        private System.Windows.Forms.MenuItem mniHelpContents;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Keeps the argument before InitializeComponent runs, so the field is already set when the
        /// form's own event handlers first run.
        /// </summary>
        public ArboresForm(string CmdLineArg) {
            CommandLineArg = CmdLineArg;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        public ArboresForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Writes each node's text on its own line, prefixed by one tab per level, then recurses
        /// into its children with Level + 1. The result is a depth-first outline: a root "S" with
        /// children "NP" and "VP" at Level 0 becomes "S", "\tNP", "\tVP". An empty collection
        /// writes nothing.
        /// </summary>
        private void SaveFile(System.IO.StreamWriter TargetFile, TreeNodeCollection TreeNodes, int Level) {
            uint LevelCount;
            TreeNode InnerTreeNode;
            IEnumerator TreeNodesEnumerator = TreeNodes.GetEnumerator();
            // Uses MoveNext before the do-while so that an empty collection never reaches Current.
            if (TreeNodesEnumerator.MoveNext()) {
                do {
                    InnerTreeNode = TreeNodesEnumerator.Current as TreeNode;

                    // Without this check the do-while below would write one tab even at Level 0,
                    // because its body runs before the test.
                    if (0 < Level) {
                        LevelCount = (uint)Level;
                        do {
                            TargetFile.Write('\t');
                            LevelCount -= 1;
                        } while (LevelCount > 0);
                    }
                    TargetFile.WriteLine(InnerTreeNode.Text);
                    // Recurses only when the node has direct children; GetNodeCount(false) counts
                    // direct children only, not the whole subtree.
                    if (InnerTreeNode.GetNodeCount(false) > 0) {
                        SaveFile(TargetFile, InnerTreeNode.Nodes, Level + 1);
                    }
                } while (TreeNodesEnumerator.MoveNext());
            }
        }

        /// <summary>
        /// Returns the index of the nearest earlier item whose Level is exactly one less than the
        /// item at TreeFileItemIndex, or -1 if there is none. For levels [0, 1, 2, 1] and index 3
        /// it looks for level 0, scans indexes 3, 2, 1, 0 and returns 0. A level-0 item looks for
        /// level -1 and gets -1.
        /// </summary>
        private int FindParent(ArrayList TreeFileItems, int TreeFileItemIndex) {
            int i;
            int return_value = -1;
            int LevelToFind;
            int ThisLevel = (TreeFileItems[TreeFileItemIndex] as TreeFileItem).Level;

            // The scan starts at the item itself, which can never match because its own level
            // differs from LevelToFind by one.
            i = TreeFileItemIndex;
            if (TreeFileItemIndex >= 0) {
                LevelToFind = ThisLevel - 1;
                do {
                    if ((TreeFileItems[i] as TreeFileItem).Level == LevelToFind) {
                        // found the parent
                        return_value = i;
                        break;
                    } else {
                        i--;
                    }
                } while (i >= 0);
            }
            return return_value;
        }

        /// <summary>
        /// Opens a child window for a file, titles it with just the file name without the
        /// directory, and returns it so the caller can work with the new window.
        /// </summary>
        private Tree CreateMdiChild(string FileName) {
            Tree NewTree;
            // if the child is maximized, restore it first
            if(this.ActiveMdiChild != null && this.ActiveMdiChild.WindowState == FormWindowState.Maximized) {
                this.ActiveMdiChild.WindowState = FormWindowState.Normal;
            }

            MdiChildCount++;
            NewTree = new Tree(FileName);
            NewTree.MdiParent = this;
            NewTree.Text = Path.GetFileName(FileName);
            NewTree.Show();
            NewTree.WindowState = FormWindowState.Maximized;
            return NewTree;
        }

        /// <summary>
        /// Creates an untitled child named from the running counter. After opening one file and
        /// then choosing New, the title is "New Tree 2", not "New Tree 1".
        /// </summary>
        private void CreateMdiChild() {
            // if the child is maximized, restore it first
            if(this.ActiveMdiChild != null && this.ActiveMdiChild.WindowState == FormWindowState.Maximized) {
                this.ActiveMdiChild.WindowState = FormWindowState.Normal;
            }

            MdiChildCount++;
            Tree NewTree = new Tree();
            NewTree.MdiParent = this;
            NewTree.Text = "New Tree " + MdiChildCount.ToString();
            NewTree.Show();
            NewTree.WindowState = FormWindowState.Maximized;
        }

		/// <summary>
		/// The font handlers rebuild the font from both the face combo and the size box, so
		/// changing either one keeps the other's current value.
		/// </summary>
		private void cmbFontFace_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (this.ActiveMdiChild != null) {
                // if there is no active MdiChild, do not do anything
                Tree target_tree = this.ActiveMdiChild as Tree;
                // Uses the size box's current value, so a change of face keeps the size shown
                // there.
                target_tree.SynTree.Font = new Font(cmbFontFace.SelectedItem as string, (float)this.numFontSize.Value);
                target_tree.SynTree.Invalidate();
            }
		}

		private void numFontSize_ValueChanged(object sender, System.EventArgs e) {
            if (this.ActiveMdiChild != null) {
                // if there is no active MdiChild, do not do anything
                Tree target_tree = this.ActiveMdiChild as Tree;
                target_tree.SynTree.Font =
                    new Font(cmbFontFace.SelectedItem as string, (float)numFontSize.Value);
                target_tree.SynTree.Invalidate();
            }
		}

		private void numVSpace_ValueChanged(object sender, System.EventArgs e) {
            if (this.ActiveMdiChild != null) {
                // if there is no active MdiChild, do not do anything
                Tree target_tree = this.ActiveMdiChild as Tree;
                // Spacing values are passed on as floats; the Invalidate that follows makes the
                // tree redraw with the new layout.
                target_tree.SynTree.VerticalSpace = (float)numVSpace.Value;
                target_tree.SynTree.Invalidate();
            }
		}

		private void numHSpace_ValueChanged(object sender, System.EventArgs e) {
            if (this.ActiveMdiChild != null) {
                // if there is no active MdiChild, do not do anything
                Tree target_tree = this.ActiveMdiChild as Tree;
                target_tree.SynTree.HorizontalSpace = (float)numHSpace.Value;
                target_tree.SynTree.Invalidate();
            }
		}

		/// <summary>
		/// Setting these controls raises their changed events, so the reset reaches the active
		/// child through the handlers above, not by writing to the tree directly.
		/// </summary>
		private void btnReset_Click(object sender, System.EventArgs e) {
			// A SelectedIndexChanged event is raised only if the face actually changes, so
			// resetting while "Times New Roman" is already selected leaves the font to the size
			// handler.
			this.cmbFontFace.SelectedItem = "Times New Roman";
            this.numFontSize.Value = 12;
            this.numVSpace.Value = 20;
            this.numHSpace.Value = 30;
		}

		private void chkAntialias_CheckedChanged(object sender, System.EventArgs e) {
            if (this.ActiveMdiChild != null) {
                // if there is no active MdiChild, do not do anything
                Tree target_tree = this.ActiveMdiChild as Tree;
                target_tree.SynTree.Antialias = chkAntialias.Checked;
                target_tree.SynTree.Invalidate();
            }
		}

		/// <summary>
		/// Asks the shell to open a fixed web address with the default handler.
		/// </summary>
		private void mniWelreRa_Click(object sender, System.EventArgs e) {
            Process.Start(new ProcessStartInfo("http://www.vendor.example"));
		}

		private void mniArbores_Click(object sender, System.EventArgs e) {
            Process.Start(new ProcessStartInfo("http://www.author.example/computer/arbores"));
		}

		/// <summary>
		/// Saves straight to the child's existing path when that file exists on disk; otherwise it
		/// falls back to the overload without a path, the same one Save As uses.
		/// </summary>
		private void mniSave_Click(object sender, System.EventArgs e) {
            if (this.ActiveMdiChild != null) {
                // if there is no active MdiChild, do not do anything
                if (System.IO.File.Exists((this.ActiveMdiChild as Tree).FilePath)) {
                    SaveFile((this.ActiveMdiChild as Tree).FilePath);
                } else {
                    SaveFile();
                }
            }
		}

		private void mniSaveAs_Click(object sender, System.EventArgs e) {
            SaveFile();
		}

		private void mniNew_Click(object sender, System.EventArgs e) {
            CreateMdiChild();
		}

        /// <summary>
        /// Closes whichever child is active when the menu is chosen.
        /// </summary>
        private void mniClose_Click(object sender, System.EventArgs e) {
            this.ActiveMdiChild.Close();
        }

        private void mniTileH_Click(object sender, System.EventArgs e) {
            this.LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void mniTileV_Click(object sender, System.EventArgs e) {
            this.LayoutMdi(MdiLayout.TileVertical);
        }

        private void mniCascade_Click(object sender, System.EventArgs e) {
            this.LayoutMdi(MdiLayout.Cascade);
        }

        private void mniArrangeIcons_Click(object sender, System.EventArgs e) {
            this.LayoutMdi(MdiLayout.ArrangeIcons);
        }

        private void mniAbout_Click(object sender, System.EventArgs e) {
            new About().ShowDialog(this);
        }

		private void mniExit_Click(object sender, System.EventArgs e) {
            this.Close();
		}

		private void mniOpen_Click(object sender, System.EventArgs e) {
			OpenFile();
		}

		/// <summary>
		/// The file dialog appears first, and the export runs only if a child is still active after
		/// it closes. FilterIndex, which is 1-based, tells the export which format was chosen.
		/// </summary>
		private void mniExport_Click(object sender, System.EventArgs e) {
            if (this.dlgExportImage.ShowDialog() == DialogResult.OK && this.ActiveMdiChild != null) {
                (this.ActiveMdiChild as Tree).SynTree.ExportImage(dlgExportImage.FileName, dlgExportImage.FilterIndex);
            }
		}

		private void mniCloseAll_Click(object sender, System.EventArgs e) {
            // Takes the MdiChildren array once before the loop, so children closing during the
            // loop do not change the sequence being walked.
            Form[] c = this.MdiChildren;
            for (int i = 0; i < c.Length;i++) {
                c[i].Close();
            }
		}

		/// <summary>
		/// Runs on each timer tick and recomputes which commands apply, instead of reacting to
		/// every state change. Toolbar buttons are addressed by position: 2 close, 3 save, 5 print,
		/// 6 preview, 8 font.
		/// </summary>
		private void tmrRefresh_Tick(object sender, System.EventArgs e) {
            if (this.ActiveMdiChild != null) {
                this.tbrToolBar.Buttons[2].Enabled = true;
                this.tbrToolBar.Buttons[5].Enabled = true;
                this.tbrToolBar.Buttons[6].Enabled = true;
                this.tbrToolBar.Buttons[8].Enabled = true;
                this.mniClose.Enabled = true;
                // Save stays enabled for a file that has never been saved, even when it is
                // unedited, so a new tree can always be saved once.
                if ((this.ActiveMdiChild as Tree).FileEdited || !(this.ActiveMdiChild as Tree).SavedFile) {
                    // the file has been edited or never saved before
                    this.tbrToolBar.Buttons[3].Enabled = true;
                    this.mniSave.Enabled = true;
                } else {
                    // the file has been saved and not modified since
                    this.tbrToolBar.Buttons[3].Enabled = false;
                    this.mniSave.Enabled = false;
                }
                this.mniCloseAll.Enabled = true;
                this.mniSaveAs.Enabled = true;
                this.mniExport.Enabled = true;
                this.mniPrint.Enabled = true;
                this.mniPrintPreview.Enabled = true;
                this.mniTileV.Enabled = true;
                this.mniTileH.Enabled = true;
                this.mniCascade.Enabled = true;
                this.mniArrangeIcons.Enabled = true;
                this.cmbFontFace.Enabled = true;
                this.numFontSize.Enabled = true;
                this.numVSpace.Enabled = true;
                this.numHSpace.Enabled = true;
                this.btnReset.Enabled = true;
                this.chkAntialias.Enabled = true;
            } else {
                // there is no active MdiChild
                this.tbrToolBar.Buttons[2].Enabled = false;
                this.tbrToolBar.Buttons[3].Enabled = false;
                this.tbrToolBar.Buttons[5].Enabled = false;
                this.tbrToolBar.Buttons[6].Enabled = false;
                this.tbrToolBar.Buttons[8].Enabled = false;
                this.mniClose.Enabled = false;
                this.mniCloseAll.Enabled = false;
                this.mniSave.Enabled = false;
                this.mniSaveAs.Enabled = false;
                this.mniExport.Enabled = false;
                this.mniPrint.Enabled = false;
                this.mniPrintPreview.Enabled = false;
                this.mniTileV.Enabled = false;
                this.mniTileH.Enabled = false;
                this.mniCascade.Enabled = false;
                this.mniArrangeIcons.Enabled = false;
                this.cmbFontFace.Enabled = false;
                this.numFontSize.Enabled = false;
                this.numVSpace.Enabled = false;
                this.numHSpace.Enabled = false;
                this.btnReset.Enabled = false;
                this.chkAntialias.Enabled = false;
            }
		}

		/// <summary>
		/// Copies the newly active child's settings into the shared controls. Each assignment that
		/// changes a value raises that control's changed handler, which writes the value back into
		/// this same child.
		/// </summary>
		private void ArboresForm_MdiChildActivate(object sender, System.EventArgs e) {
            if(this.ActiveMdiChild != null) {
                Tree c = this.ActiveMdiChild as Tree;
                this.numHSpace.Value = new decimal(c.SynTree.HorizontalSpace);
                this.numVSpace.Value = new decimal(c.SynTree.VerticalSpace);
                Font my_font = c.SynTree.Font;
                // Truncates the point size to a whole number, so a 10.5-point font shows as 10,
                // and the size handler then rebuilds the child's font at 10.
                this.numFontSize.Value = new decimal((int)my_font.SizeInPoints);
                // Selects the face by name; this works only if the name is one of the items in the
                // combo.
                this.cmbFontFace.SelectedItem = my_font.Name;
                this.chkAntialias.Checked = c.SynTree.Antialias;
            }
		}

        /// <summary>
        /// Owner-draws only the icon panel, painting image 7 of the toolbar image list at offset
        /// (2, 4) inside the panel; other panels are left alone.
        /// </summary>
        private void stbStatus_DrawItem(object sender, StatusBarDrawItemEventArgs sbdevent) {
            if (sbdevent.Panel == this.sbpIcon) {
                sbdevent.Graphics.DrawImage(ToolBarImages.Images[7], 2, 4);
            }
        }

		/// <summary>
		/// Hands each page-print request to the active child's tree, which draws onto the printer
		/// graphics and sets up the event arguments itself.
		/// </summary>
		private void PrintDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) {
            if (this.ActiveMdiChild != null) {
                (this.ActiveMdiChild as Tree).SynTree.PrintTree(sender, e);
            }
		}

        /// <summary>
        /// Dispatches on the button's position in the toolbar, so reordering the buttons changes
        /// which action each one runs. Positions 4 and 7 do nothing.
        /// </summary>
        private void tbrToolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e) {
            switch (tbrToolBar.Buttons.IndexOf(e.Button))
            {
                case 0:
                    CreateMdiChild();
                    break;
                case 1:
                    OpenFile();
                    break;
                case 2:
                    if (this.ActiveMdiChild != null) {
                        this.ActiveMdiChild.Close();
                    }
                    break;
                // Unlike the Save menu item, this always goes to the overload without a path, even
                // when the child already has a file.
                case 3:
                    SaveFile();
                    break;
                case 4:
                    break;
                case 5:
                    // Sets the document name before the dialog so the print job is listed under
                    // the child's title.
                    if (this.ActiveMdiChild != null) {  // there is an active child window
                        Tree the_tree = this.ActiveMdiChild as Tree;
                        PrintDoc.DocumentName = the_tree.Text;
                        if (this.dlgPrint.ShowDialog() == DialogResult.OK) {
                            PrintDoc.Print();   // if print button is clicked
                            // just need to invalidate the tree for it to get redrawn
                            the_tree.SynTree.Invalidate();
                        }
                    }
                    break;
                case 6:
                    if (this.ActiveMdiChild != null) {  // there is an active child window
                        Tree the_tree = this.ActiveMdiChild as Tree;
                        // Sizes the preview's client area to match the tree control before it is
                        // shown.
                        this.dlgPrintPreview.ClientSize = the_tree.SynTree.Size;
                        PrintDoc.DocumentName = the_tree.Text;
                        // show print preview
                        this.dlgPrintPreview.ShowDialog();
                        // refresh the tree
                        // just need to invalidate the tree for it to get redrawn
                        the_tree.SynTree.Invalidate();
                    }
                    break;
                case 7:
                    break;
                case 8:
                    // The font button only moves keyboard focus to the face combo and changes no
                    // setting itself.
                    this.cmbFontFace.Focus();
                    break;
                default:
                    break;
            }
        }

		/// <summary>
		/// Does the same as toolbar position 6: the preview is sized to the tree and titled after
		/// the child, and the tree is invalidated once the modal preview closes.
		/// </summary>
		private void mniPrintPreview_Click(object sender, System.EventArgs e) {
            if (this.ActiveMdiChild != null) {  // there is an active child window
                Tree the_tree = this.ActiveMdiChild as Tree;
                this.dlgPrintPreview.ClientSize = the_tree.SynTree.Size;
                PrintDoc.DocumentName = the_tree.Text;
                // show print preview
                this.dlgPrintPreview.ShowDialog();
                // refresh the tree
                // just need to invalidate the tree for it to get redrawn
                the_tree.SynTree.Invalidate();
            }
		}

		/// <summary>
		/// Does the same as toolbar position 5: it prints only when the print dialog returns OK,
		/// and the tree is repainted only in that case.
		/// </summary>
		private void mniPrint_Click(object sender, System.EventArgs e) {
            if (this.ActiveMdiChild != null) {  // there is an active child window
                Tree the_tree = this.ActiveMdiChild as Tree;
                PrintDoc.DocumentName = the_tree.Text;
                if (this.dlgPrint.ShowDialog() == DialogResult.OK) {
                    PrintDoc.Print();   // if print button is clicked
                    // just need to invalidate the tree for it to get redrawn
                    the_tree.SynTree.Invalidate();
                }
            }
		}
	}
}
