namespace Arbores {
    using System;
    using System.Drawing;
    using System.Collections;
    using System.Windows.Forms;
    using System.IO;

    public partial class ArboresForm {
        private void ArboresForm_Load(object sender, System.EventArgs e) {
            foreach (FontFamily Family in FontFamily.Families) {
                this.cmbFontFace.Items.Add(Family.Name);
            }
            // The help file ships beside the program.
            HelpPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help.html");
            if (File.Exists(CommandLineArg)) {
                OpenFile(CommandLineArg);
            }
        }

        /// <summary>
        /// Under Mono a maximized tree shows a copy of the main menu, made when it was maximized,
        /// which tmrRefresh_Tick does not reach, so each File and Window popup copies the states of
        /// the menu's own items into the items shown.
        /// </summary>
        private void mniMenu_Popup(object sender, System.EventArgs e) {
            MenuItem Shown = sender as MenuItem;
            MenuItem Own = (Shown.Text == this.mniFile.Text) ? this.mniFile : this.mniWindow;
            for (int i = 0; i < Own.MenuItems.Count; i++) {
                Shown.MenuItems[i].Enabled = Own.MenuItems[i].Enabled;
            }
        }

        private void mniHelpContents_Click(object sender, System.EventArgs e) {
            Help.ShowHelp(this, HelpPath);
        }

        private void OpenFile() {
            if (this.dlgOpenFile.ShowDialog() == DialogResult.OK) {
                OpenFile(this.dlgOpenFile.FileName);
            }
        }

        /// <summary>
        /// Reads a file that SaveFile wrote, one TreeFileItem a line with its leading tabs as its
        /// Level, hangs each node under the node that FindParent names and opens the result as a
        /// new tree, saved and unedited.
        /// </summary>
        private void OpenFile(string FileName) {
            string Line;
            TreeFileItem Item;
            ArrayList TreeFileItems = new ArrayList();
            using (StreamReader SourceFile = new StreamReader(FileName)) {
                while ((Line = SourceFile.ReadLine()) != null) {
                    Item = new TreeFileItem();
                    Item.Text = Line.TrimStart('\t');
                    Item.Level = Line.Length - Item.Text.Length;
                    Item.Node.Text = Item.Text;
                    TreeFileItems.Add(Item);
                }
            }
            Tree NewTree = CreateMdiChild(FileName);
            // the loaded nodes take the place of the designer's empty root; an empty file keeps it
            if (TreeFileItems.Count > 0) {
                NewTree.treeView.Nodes.Clear();
            }
            for (int i = 0; i < TreeFileItems.Count; i++) {
                int Parent = FindParent(TreeFileItems, i);
                Item = TreeFileItems[i] as TreeFileItem;
                if (Parent == -1) {
                    NewTree.treeView.Nodes.Add(Item.Node);
                } else {
                    (TreeFileItems[Parent] as TreeFileItem).Node.Nodes.Add(Item.Node);
                }
            }
            NewTree.treeView.ExpandAll();
            NewTree.treeView.SelectedNode = NewTree.treeView.Nodes[0];
            NewTree.SavedFile = true;
            NewTree.SynTree.Invalidate();
        }

        private void SaveFile() {
            if (this.ActiveMdiChild != null && this.dlgSaveFile.ShowDialog() == DialogResult.OK) {
                SaveFile(this.dlgSaveFile.FileName);
            }
        }

        private void SaveFile(string FileName) {
            Tree the_tree = this.ActiveMdiChild as Tree;
            using (StreamWriter TargetFile = new StreamWriter(FileName)) {
                SaveFile(TargetFile, the_tree.treeView.Nodes, 0);
            }
            the_tree.FilePath = FileName;
            the_tree.SavedFile = true;
            the_tree.FileEdited = false;
            // The title shows the file name without its directory.
            the_tree.Text = Path.GetFileName(FileName);
        }
    }
}
