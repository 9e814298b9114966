namespace Arbores {
    public partial class ArboresForm {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ArboresForm));
            this.MainMenu = new System.Windows.Forms.MainMenu();
            this.mniFile = new System.Windows.Forms.MenuItem();
            this.mniNew = new System.Windows.Forms.MenuItem();
            this.mniOpen = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.mniSave = new System.Windows.Forms.MenuItem();
            this.mniSaveAs = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.mniExport = new System.Windows.Forms.MenuItem();
            this.mniPrint = new System.Windows.Forms.MenuItem();
            this.mniPrintPreview = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.mniExit = new System.Windows.Forms.MenuItem();
            this.mniWindow = new System.Windows.Forms.MenuItem();
            this.mniClose = new System.Windows.Forms.MenuItem();
            this.mniCloseAll = new System.Windows.Forms.MenuItem();
            this.menuItem10 = new System.Windows.Forms.MenuItem();
            this.mniTileH = new System.Windows.Forms.MenuItem();
            this.mniTileV = new System.Windows.Forms.MenuItem();
            this.mniCascade = new System.Windows.Forms.MenuItem();
            this.mniArrangeIcons = new System.Windows.Forms.MenuItem();
            this.mniHelp = new System.Windows.Forms.MenuItem();
            this.mniHelpContents = new System.Windows.Forms.MenuItem();
            this.menuItem12 = new System.Windows.Forms.MenuItem();
            this.menuItem16 = new System.Windows.Forms.MenuItem();
            this.menuItem17 = new System.Windows.Forms.MenuItem();
            this.mniArbores = new System.Windows.Forms.MenuItem();
            this.mniWelreRa = new System.Windows.Forms.MenuItem();
            this.tbrToolBar = new System.Windows.Forms.ToolBar();
            this.tbbNew = new System.Windows.Forms.ToolBarButton();
            this.tbbOpen = new System.Windows.Forms.ToolBarButton();
            this.tbbClose = new System.Windows.Forms.ToolBarButton();
            this.tbbSave = new System.Windows.Forms.ToolBarButton();
            this.tbbSeparator1 = new System.Windows.Forms.ToolBarButton();
            this.tbbPrint = new System.Windows.Forms.ToolBarButton();
            this.tbbPrintPreview = new System.Windows.Forms.ToolBarButton();
            this.tbbSeparator2 = new System.Windows.Forms.ToolBarButton();
            this.tbbFont = new System.Windows.Forms.ToolBarButton();
            this.ToolBarImages = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.cmbFontFace = new System.Windows.Forms.ComboBox();
            this.numFontSize = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numVSpace = new System.Windows.Forms.NumericUpDown();
            this.numHSpace = new System.Windows.Forms.NumericUpDown();
            this.chkAntialias = new System.Windows.Forms.CheckBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.stbStatus = new System.Windows.Forms.StatusBar();
            this.sbpIcon = new System.Windows.Forms.StatusBarPanel();
            this.sbpText = new System.Windows.Forms.StatusBarPanel();
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.dlgSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.dlgExportImage = new System.Windows.Forms.SaveFileDialog();
            this.PrintDoc = new System.Drawing.Printing.PrintDocument();
            this.dlgPrint = new System.Windows.Forms.PrintDialog();
            this.dlgPrintPreview = new System.Windows.Forms.PrintPreviewDialog();
            this.tbrToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainMenu
            // 
            this.MainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniFile,
            this.mniWindow,
            this.mniHelp});
            // 
            // mniFile
            // 
            this.mniFile.Index = 0;
            this.mniFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniNew,
            this.mniOpen,
            this.menuItem3,
            this.mniSave,
            this.mniSaveAs,
            this.menuItem6,
            this.mniExport,
            this.mniPrint,
            this.mniPrintPreview,
            this.menuItem7,
            this.mniExit});
            this.mniFile.Text = "&File";
            this.mniFile.Popup += new System.EventHandler(this.mniMenu_Popup);
            // 
            // mniNew
            // 
            this.mniNew.Index = 0;
            this.mniNew.Text = "&New";
            this.mniNew.Click += new System.EventHandler(this.mniNew_Click);
            // 
            // mniOpen
            // 
            this.mniOpen.Index = 1;
            this.mniOpen.Text = "&Open...";
            this.mniOpen.Click += new System.EventHandler(this.mniOpen_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 2;
            this.menuItem3.Text = "-";
            // 
            // mniSave
            // 
            this.mniSave.Index = 3;
            this.mniSave.Text = "&Save";
            this.mniSave.Click += new System.EventHandler(this.mniSave_Click);
            // 
            // mniSaveAs
            // 
            this.mniSaveAs.Index = 4;
            this.mniSaveAs.Text = "Save &As...";
            this.mniSaveAs.Click += new System.EventHandler(this.mniSaveAs_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 5;
            this.menuItem6.Text = "-";
            // 
            // mniExport
            // 
            this.mniExport.Index = 6;
            this.mniExport.Text = "&Export Image...";
            this.mniExport.Click += new System.EventHandler(this.mniExport_Click);
            // 
            // mniPrint
            // 
            this.mniPrint.Index = 7;
            this.mniPrint.Text = "&Print...";
            this.mniPrint.Click += new System.EventHandler(this.mniPrint_Click);
            // 
            // mniPrintPreview
            // 
            this.mniPrintPreview.Index = 8;
            this.mniPrintPreview.Text = "Print Pre&view";
            this.mniPrintPreview.Click += new System.EventHandler(this.mniPrintPreview_Click);
            // 
            // menuItem7
            // 
            this.menuItem7.Index = 9;
            this.menuItem7.Text = "-";
            // 
            // mniExit
            // 
            this.mniExit.Index = 10;
            this.mniExit.Text = "E&xit";
            this.mniExit.Click += new System.EventHandler(this.mniExit_Click);
            // 
            // mniWindow
            // 
            this.mniWindow.Index = 1;
            this.mniWindow.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniClose,
            this.mniCloseAll,
            this.menuItem10,
            this.mniTileH,
            this.mniTileV,
            this.mniCascade,
            this.mniArrangeIcons});
            this.mniWindow.Text = "&Window";
            this.mniWindow.Popup += new System.EventHandler(this.mniMenu_Popup);
            // 
            // mniClose
            // 
            this.mniClose.Index = 0;
            this.mniClose.Text = "&Close";
            this.mniClose.Click += new System.EventHandler(this.mniClose_Click);
            // 
            // mniCloseAll
            // 
            this.mniCloseAll.Index = 1;
            this.mniCloseAll.Text = "Close A&ll";
            this.mniCloseAll.Click += new System.EventHandler(this.mniCloseAll_Click);
            // 
            // menuItem10
            // 
            this.menuItem10.Index = 2;
            this.menuItem10.Text = "-";
            // 
            // mniTileH
            // 
            this.mniTileH.Index = 3;
            this.mniTileH.Text = "Tile &Horizontally";
            this.mniTileH.Click += new System.EventHandler(this.mniTileH_Click);
            // 
            // mniTileV
            // 
            this.mniTileV.Index = 4;
            this.mniTileV.Text = "Tile &Vertically";
            this.mniTileV.Click += new System.EventHandler(this.mniTileV_Click);
            // 
            // mniCascade
            // 
            this.mniCascade.Index = 5;
            this.mniCascade.Text = "C&ascade";
            this.mniCascade.Click += new System.EventHandler(this.mniCascade_Click);
            // 
            // mniArrangeIcons
            // 
            this.mniArrangeIcons.Index = 6;
            this.mniArrangeIcons.Text = "Arrange &Icons";
            this.mniArrangeIcons.Click += new System.EventHandler(this.mniArrangeIcons_Click);
            // 
            // mniHelp
            // 
            this.mniHelp.Index = 2;
            this.mniHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniHelpContents,
            this.menuItem12,
            this.menuItem16,
            this.menuItem17,
            this.mniArbores,
            this.mniWelreRa});
            this.mniHelp.Text = "&Help";
            // 
            // mniHelpContents
            // 
            this.mniHelpContents.Index = 0;
            this.mniHelpContents.Text = "&Contents";
            this.mniHelpContents.Click += new System.EventHandler(this.mniHelpContents_Click);
            // 
            // menuItem12
            // 
            this.menuItem12.Index = 1;
            this.menuItem12.Text = "-";
            // 
            // menuItem16
            // 
            this.menuItem16.Index = 2;
            this.menuItem16.Text = "&About Arbores";
            this.menuItem16.Click += new System.EventHandler(this.mniAbout_Click);
            // 
            // menuItem17
            // 
            this.menuItem17.Index = 3;
            this.menuItem17.Text = "-";
            // 
            // mniArbores
            // 
            this.mniArbores.Index = 4;
            this.mniArbores.Text = "Arbores on the &Web";
            this.mniArbores.Click += new System.EventHandler(this.mniArbores_Click);
            // 
            // mniWelreRa
            // 
            this.mniWelreRa.Index = 5;
            this.mniWelreRa.Text = "&WelreRa on the Web";
            this.mniWelreRa.Click += new System.EventHandler(this.mniWelreRa_Click);
            // 
            // tbrToolBar
            // 
            this.tbrToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbrToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbbNew,
            this.tbbOpen,
            this.tbbClose,
            this.tbbSave,
            this.tbbSeparator1,
            this.tbbPrint,
            this.tbbPrintPreview,
            this.tbbSeparator2,
            this.tbbFont});
            this.tbrToolBar.Controls.Add(this.label1);
            this.tbrToolBar.Controls.Add(this.cmbFontFace);
            this.tbrToolBar.Controls.Add(this.numFontSize);
            this.tbrToolBar.Controls.Add(this.label2);
            this.tbrToolBar.Controls.Add(this.numVSpace);
            this.tbrToolBar.Controls.Add(this.numHSpace);
            this.tbrToolBar.Controls.Add(this.chkAntialias);
            this.tbrToolBar.Controls.Add(this.btnReset);
            this.tbrToolBar.DropDownArrows = true;
            this.tbrToolBar.ImageList = this.ToolBarImages;
            this.tbrToolBar.Location = new System.Drawing.Point(0, 0);
            this.tbrToolBar.Name = "tbrToolBar";
            this.tbrToolBar.ShowToolTips = true;
            this.tbrToolBar.Size = new System.Drawing.Size(792, 28);
            this.tbrToolBar.TabIndex = 0;
            this.tbrToolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbrToolBar_ButtonClick);
            // 
            // tbbNew
            // 
            this.tbbNew.ImageIndex = 0;
            this.tbbNew.ToolTipText = "New";
            // 
            // tbbOpen
            // 
            this.tbbOpen.ImageIndex = 1;
            this.tbbOpen.ToolTipText = "Open";
            // 
            // tbbClose
            // 
            this.tbbClose.ImageIndex = 2;
            this.tbbClose.ToolTipText = "Close";
            // 
            // tbbSave
            // 
            this.tbbSave.ImageIndex = 3;
            this.tbbSave.ToolTipText = "Save";
            // 
            // tbbSeparator1
            // 
            this.tbbSeparator1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbbPrint
            // 
            this.tbbPrint.ImageIndex = 4;
            this.tbbPrint.ToolTipText = "Print";
            // 
            // tbbPrintPreview
            // 
            this.tbbPrintPreview.ImageIndex = 5;
            this.tbbPrintPreview.ToolTipText = "Print Preview";
            // 
            // tbbSeparator2
            // 
            this.tbbSeparator2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbbFont
            // 
            this.tbbFont.ImageIndex = 6;
            this.tbbFont.ToolTipText = "Font";
            // 
            // ToolBarImages
            // 
            this.ToolBarImages.ImageSize = new System.Drawing.Size(16, 16);
            this.ToolBarImages.Images.AddStrip(((System.Drawing.Image)(resources.GetObject("ToolBarImages.ImageStrip"))));
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(190, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Font:";
            // 
            // cmbFontFace
            // 
            this.cmbFontFace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFontFace.Location = new System.Drawing.Point(226, 3);
            this.cmbFontFace.Name = "cmbFontFace";
            this.cmbFontFace.Size = new System.Drawing.Size(160, 21);
            this.cmbFontFace.Sorted = true;
            this.cmbFontFace.TabIndex = 2;
            this.cmbFontFace.SelectedIndexChanged += new System.EventHandler(this.cmbFontFace_SelectedIndexChanged);
            // 
            // numFontSize
            // 
            this.numFontSize.Location = new System.Drawing.Point(390, 3);
            this.numFontSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFontSize.Name = "numFontSize";
            this.numFontSize.Size = new System.Drawing.Size(48, 20);
            this.numFontSize.TabIndex = 3;
            this.numFontSize.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numFontSize.ValueChanged += new System.EventHandler(this.numFontSize_ValueChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(446, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "Spacing (V, H):";
            // 
            // numVSpace
            // 
            this.numVSpace.Location = new System.Drawing.Point(536, 3);
            this.numVSpace.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numVSpace.Name = "numVSpace";
            this.numVSpace.Size = new System.Drawing.Size(48, 20);
            this.numVSpace.TabIndex = 5;
            this.numVSpace.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numVSpace.ValueChanged += new System.EventHandler(this.numVSpace_ValueChanged);
            // 
            // numHSpace
            // 
            this.numHSpace.Location = new System.Drawing.Point(588, 3);
            this.numHSpace.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numHSpace.Name = "numHSpace";
            this.numHSpace.Size = new System.Drawing.Size(48, 20);
            this.numHSpace.TabIndex = 6;
            this.numHSpace.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numHSpace.ValueChanged += new System.EventHandler(this.numHSpace_ValueChanged);
            // 
            // chkAntialias
            // 
            this.chkAntialias.Location = new System.Drawing.Point(646, 3);
            this.chkAntialias.Name = "chkAntialias";
            this.chkAntialias.Size = new System.Drawing.Size(72, 20);
            this.chkAntialias.TabIndex = 7;
            this.chkAntialias.Text = "Antialias";
            this.chkAntialias.CheckedChanged += new System.EventHandler(this.chkAntialias_CheckedChanged);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(722, 2);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(56, 22);
            this.btnReset.TabIndex = 8;
            this.btnReset.Text = "Reset";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // stbStatus
            // 
            this.stbStatus.Location = new System.Drawing.Point(0, 531);
            this.stbStatus.Name = "stbStatus";
            this.stbStatus.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.sbpIcon,
            this.sbpText});
            this.stbStatus.ShowPanels = true;
            this.stbStatus.Size = new System.Drawing.Size(792, 22);
            this.stbStatus.TabIndex = 1;
            this.stbStatus.DrawItem += new System.Windows.Forms.StatusBarDrawItemEventHandler(this.stbStatus_DrawItem);
            // 
            // sbpIcon
            // 
            this.sbpIcon.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.None;
            this.sbpIcon.Style = System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
            this.sbpIcon.Width = 22;
            // 
            // sbpText
            // 
            this.sbpText.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.sbpText.Text = "Ready";
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Enabled = true;
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            // 
            // dlgOpenFile
            // 
            this.dlgOpenFile.Filter = "Tree files (*.txt)|*.txt|All files (*.*)|*.*";
            // 
            // dlgSaveFile
            // 
            this.dlgSaveFile.DefaultExt = "txt";
            this.dlgSaveFile.Filter = "Tree files (*.txt)|*.txt|All files (*.*)|*.*";
            // 
            // dlgExportImage
            // 
            this.dlgExportImage.Filter = "Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|GIF (*.gif)|*.gif|PNG (*.png)|*.png|TIFF (*.tif)|*.tif";
            this.dlgExportImage.Title = "Export Image";
            // 
            // PrintDoc
            // 
            this.PrintDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintDoc_PrintPage);
            // 
            // dlgPrint
            // 
            this.dlgPrint.Document = this.PrintDoc;
            // 
            // dlgPrintPreview
            // 
            this.dlgPrintPreview.Document = this.PrintDoc;
            this.dlgPrintPreview.Name = "dlgPrintPreview";
            // 
            // ArboresForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(792, 553);
            this.Controls.Add(this.stbStatus);
            this.Controls.Add(this.tbrToolBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Menu = this.MainMenu;
            this.Name = "ArboresForm";
            this.Text = "Arbores";
            this.Load += new System.EventHandler(this.ArboresForm_Load);
            this.MdiChildActivate += new System.EventHandler(this.ArboresForm_MdiChildActivate);
            this.tbrToolBar.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
