/*
 * Dialog that finds tsplayer.exe and stores the chosen path in the tsPlayer setting. Paths come in
 * two ways: a BackgroundWorker scan of every ready fixed drive, or a file the user picks with the
 * browse dialog. Both fill _foundFileNames. The search path turns those paths into SearchResults
 * rows in fileCollection only once the worker completes. A browsed file becomes a row at once. The
 * checkbox delegates and the row-selection handler keep a single row marked selected, and Save
 * writes the first selected row's path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LanleLia
{
    public class frmFindTorrentStream : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox picSearchIcon;
        private System.Windows.Forms.Label lblPCtitle;
        private System.Windows.Forms.PictureBox picBg;
        private System.Windows.Forms.Label lblSubtitle;
        private System.Windows.Forms.Button btnSave;
        private BrightIdeasSoftware.ObjectListView listSearchResults;
        private BrightIdeasSoftware.OLVColumn olvPath;
        private System.Windows.Forms.Button btnSearch;
        private DevExpress.XtraEditors.PanelControl panelSearching;
        private System.Windows.Forms.Label lblBusy;
        private System.Windows.Forms.PictureBox picInfoIcon;
        private System.ComponentModel.BackgroundWorker bgFindFiles;
        private BrightIdeasSoftware.OLVColumn olvCheckbox;
        private System.Windows.Forms.GroupBox grpSearch;
        private System.Windows.Forms.Button btnCancel;
        private DevExpress.XtraEditors.LabelControl lblInstruction;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.OpenFileDialog fileBrowser;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFindTorrentStream));
            this.lblPCtitle = new System.Windows.Forms.Label();
            this.lblSubtitle = new System.Windows.Forms.Label();
            this.panelSearching = new DevExpress.XtraEditors.PanelControl();
            this.lblBusy = new System.Windows.Forms.Label();
            this.picInfoIcon = new System.Windows.Forms.PictureBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.listSearchResults = new BrightIdeasSoftware.ObjectListView();
            this.olvCheckbox = new BrightIdeasSoftware.OLVColumn();
            this.olvPath = new BrightIdeasSoftware.OLVColumn();
            this.btnSave = new System.Windows.Forms.Button();
            this.picSearchIcon = new System.Windows.Forms.PictureBox();
            this.picBg = new System.Windows.Forms.PictureBox();
            this.bgFindFiles = new System.ComponentModel.BackgroundWorker();
            this.grpSearch = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.fileBrowser = new System.Windows.Forms.OpenFileDialog();
            this.lblInstruction = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelSearching)).BeginInit();
            this.panelSearching.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfoIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listSearchResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearchIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBg)).BeginInit();
            this.grpSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPCtitle
            // 
            resources.ApplyResources(this.lblPCtitle, "lblPCtitle");
            this.lblPCtitle.BackColor = System.Drawing.Color.White;
            this.lblPCtitle.Name = "lblPCtitle";
            // 
            // lblSubtitle
            // 
            resources.ApplyResources(this.lblSubtitle, "lblSubtitle");
            this.lblSubtitle.BackColor = System.Drawing.Color.White;
            this.lblSubtitle.ForeColor = System.Drawing.Color.Gray;
            this.lblSubtitle.Name = "lblSubtitle";
            // 
            // panelSearching
            // 
            resources.ApplyResources(this.panelSearching, "panelSearching");
            this.panelSearching.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelSearching.Appearance.BackColor")));
            this.panelSearching.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("panelSearching.Appearance.BorderColor")));
            this.panelSearching.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelSearching.Appearance.GradientMode")));
            this.panelSearching.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelSearching.Appearance.Image")));
            this.panelSearching.Appearance.Options.UseBackColor = true;
            this.panelSearching.Appearance.Options.UseBorderColor = true;
            this.panelSearching.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelSearching.Controls.Add(this.lblBusy);
            this.panelSearching.Controls.Add(this.picInfoIcon);
            this.panelSearching.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.panelSearching.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelSearching.Name = "panelSearching";
            // 
            // lblBusy
            // 
            resources.ApplyResources(this.lblBusy, "lblBusy");
            this.lblBusy.ForeColor = System.Drawing.Color.Black;
            this.lblBusy.Name = "lblBusy";
            // 
            // picInfoIcon
            // 
            resources.ApplyResources(this.picInfoIcon, "picInfoIcon");
            this.picInfoIcon.Image = global::LanleLia.Properties.Resources.ui_progress_bar_indeterminate;
            this.picInfoIcon.Name = "picInfoIcon";
            this.picInfoIcon.TabStop = false;
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // listSearchResults
            // 
            resources.ApplyResources(this.listSearchResults, "listSearchResults");
            this.listSearchResults.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listSearchResults.AllColumns.Add(this.olvCheckbox);
            this.listSearchResults.AllColumns.Add(this.olvPath);
            this.listSearchResults.AlternateRowBackColor = System.Drawing.Color.FromArgb(250, 250, 240);
            this.listSearchResults.BackColor = System.Drawing.SystemColors.Window;
            this.listSearchResults.CheckBoxes = true;
            this.listSearchResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvCheckbox,
            this.olvPath});
            this.listSearchResults.CopySelectionOnControlC = false;
            this.listSearchResults.CopySelectionOnControlCUsesDragSource = false;
            this.listSearchResults.Cursor = System.Windows.Forms.Cursors.Default;
            this.listSearchResults.FullRowSelect = true;
            this.listSearchResults.HideSelection = false;
            this.listSearchResults.MultiSelect = false;
            this.listSearchResults.Name = "listSearchResults";
            this.listSearchResults.OverlayText.Text = resources.GetString("resource.Text");
            this.listSearchResults.SelectAllOnControlA = false;
            this.listSearchResults.SelectColumnsOnRightClick = false;
            this.listSearchResults.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.None;
            this.listSearchResults.ShowFilterMenuOnRightClick = false;
            this.listSearchResults.ShowImagesOnSubItems = true;
            this.listSearchResults.ShowItemToolTips = true;
            this.listSearchResults.UseAlternatingBackColors = true;
            this.listSearchResults.UseCompatibleStateImageBehavior = false;
            this.listSearchResults.UseTranslucentSelection = true;
            this.listSearchResults.View = System.Windows.Forms.View.Details;
            this.listSearchResults.SelectedIndexChanged += new System.EventHandler(this.listSearchResults_SelectedIndexChanged);
            // 
            // olvCheckbox
            // 
            this.olvCheckbox.CheckBoxes = true;
            this.olvCheckbox.Groupable = false;
            resources.ApplyResources(this.olvCheckbox, "olvCheckbox");
            this.olvCheckbox.MaximumWidth = 30;
            this.olvCheckbox.MinimumWidth = 30;
            this.olvCheckbox.Sortable = false;
            // 
            // olvPath
            // 
            this.olvPath.AspectName = "fileName";
            this.olvPath.FillsFreeSpace = true;
            this.olvPath.Groupable = false;
            resources.ApplyResources(this.olvPath, "olvPath");
            this.olvPath.Hideable = false;
            this.olvPath.IsEditable = false;
            this.olvPath.Sortable = false;
            // 
            // btnBrowse
            // 
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // fileBrowser
            // 
            this.fileBrowser.FileName = "tsplayer.exe";
            this.fileBrowser.Filter = "tsplayer.exe|tsplayer.exe";
            this.fileBrowser.FileOk += new System.ComponentModel.CancelEventHandler(this.fileBrowser_FileOk);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // picSearchIcon
            // 
            resources.ApplyResources(this.picSearchIcon, "picSearchIcon");
            this.picSearchIcon.BackColor = System.Drawing.Color.White;
            this.picSearchIcon.Image = global::LanleLia.Properties.Resources.magnifier;
            this.picSearchIcon.Name = "picSearchIcon";
            this.picSearchIcon.TabStop = false;
            // 
            // picBg
            // 
            resources.ApplyResources(this.picBg, "picBg");
            this.picBg.BackColor = System.Drawing.Color.White;
            this.picBg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBg.Name = "picBg";
            this.picBg.TabStop = false;
            // 
            // bgFindFiles
            // 
            this.bgFindFiles.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgFindFiles_DoWork);
            this.bgFindFiles.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgFindFiles_RunWorkerCompleted);
            // 
            // grpSearch
            // 
            resources.ApplyResources(this.grpSearch, "grpSearch");
            this.grpSearch.Controls.Add(this.panelSearching);
            this.grpSearch.Controls.Add(this.btnSearch);
            this.grpSearch.Controls.Add(this.btnBrowse);
            this.grpSearch.Controls.Add(this.listSearchResults);
            this.grpSearch.Name = "grpSearch";
            this.grpSearch.TabStop = false;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblInstruction
            // 
            resources.ApplyResources(this.lblInstruction, "lblInstruction");
            this.lblInstruction.AllowHtmlString = true;
            this.lblInstruction.Name = "lblInstruction";
            // 
            // frmFindTorrentStream
            // 
            this.AcceptButton = this.btnSave;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblInstruction);
            this.Controls.Add(this.lblSubtitle);
            this.Controls.Add(this.picSearchIcon);
            this.Controls.Add(this.lblPCtitle);
            this.Controls.Add(this.picBg);
            this.Controls.Add(this.grpSearch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFindTorrentStream";
            this.Load += new System.EventHandler(this.frmFindTorrentStream_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelSearching)).EndInit();
            this.panelSearching.ResumeLayout(false);
            this.panelSearching.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfoIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listSearchResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearchIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBg)).EndInit();
            this.grpSearch.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// These are the rows bound to the list. The code aims for at most one row with selected
        /// set.
        /// </summary>
        public List<SearchResults> fileCollection = new List<SearchResults>();
        /// <summary>
        /// Holds the raw paths from the scan, plus paths picked by hand. It is also used to skip
        /// duplicates when browsing.
        /// </summary>
        private List<string> _foundFileNames = new List<string>();

        public frmFindTorrentStream()
        {
            InitializeComponent();
        }

        private void fileBrowser_FileOk(object sender, CancelEventArgs e)
        {
            FileDialog openFileDialog = (FileDialog)sender;
            if (!_foundFileNames.Contains(openFileDialog.FileName))
            {
                // Only the first known path starts checked. With nothing found yet, Count is 0 and
                // selected is true. After a search that found two files, a browsed file starts
                // unchecked.
                SearchResults _newResult = new SearchResults { fileName = openFileDialog.FileName, selected = _foundFileNames.Count == 0, addedByUser = true };
                _foundFileNames.Add(openFileDialog.FileName);

                fileCollection.Add(_newResult);
                listSearchResults.SetObjects(fileCollection);

                if (fileCollection.Count > 0) { btnSave.Enabled = true; }
                
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            fileBrowser.ShowDialog(this);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Clears any not-found message from an earlier run so it does not show during the new
            // scan.
            listSearchResults.EmptyListMsg = null;
            btnSave.Enabled = btnSearch.Enabled = false;
            // Starting a search drops all rows, including hand-picked ones. DoWork then clears
            // _foundFileNames too.
            fileCollection.Clear();

            // RunWorkerAsync throws if the worker is already running, hence the IsBusy guard.
            if (!bgFindFiles.IsBusy)
            {
                panelSearching.Visible = true;
                listSearchResults.Enabled = false;
                listSearchResults.SetObjects(new List<SearchResults>());
                Cursor.Current = Cursors.WaitCursor;
                bgFindFiles.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Walks the tree depth first on the worker thread and adds each full path whose file name
        /// matches targetFileName, ignoring case. The two try blocks are separate, so a folder
        /// whose files can't be listed is still descended into. Errors such as denied access are
        /// swallowed, and that part of the tree is skipped.
        /// </summary>
        private void FindFile(string directoryPath, string targetFileName)
        {
            try
            {
                string[] directoryFiles = Directory.GetFiles(directoryPath);

                foreach (string file in directoryFiles)
                {
                    if (Path.GetFileName(file).Equals(targetFileName, StringComparison.OrdinalIgnoreCase))
                    {
                        _foundFileNames.Add(file);
                    }
                }
            }
            catch { }
            
            try
            {
                string[] subDirectories = Directory.GetDirectories(directoryPath);

                foreach (string subDirectory in subDirectories)
                {
                    // Symbolic links to directories are not followed: under Mono they lead in circles.
                    if ((File.GetAttributes(subDirectory) & FileAttributes.ReparsePoint) == 0)
                        FindFile(subDirectory, targetFileName);
                }
            }
            catch { }
        }

        private void bgFindFiles_DoWork(object sender, DoWorkEventArgs e)
        {
            _foundFileNames.Clear();

            // Drives that are not ready are left out, and so is every drive that is not fixed,
            // such as removable or network drives.
            var ready = DriveInfo.GetDrives().Where(s => s.IsReady);
            var drives = ready.Where(s => s.DriveType == DriveType.Fixed);

            foreach (var d in drives) { FindFile(d.RootDirectory.FullName, "tsplayer.exe"); }
        }

        /// <summary>
        /// Runs on the UI thread after the scan. The counter marks only the first path as selected.
        /// For example, found [A, B] gives A selected and B unselected.
        /// </summary>
        private void bgFindFiles_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Cursor.Current = Cursors.Default;
            int i = 0;

            foreach (string s in _foundFileNames)
            {
                i++;
                fileCollection.Add(new SearchResults { fileName = s, selected = i == 1 });
            }

            panelSearching.Visible = false;
            listSearchResults.Enabled = true;
            listSearchResults.SetObjects(fileCollection);
            
            if (fileCollection.Count > 0) { btnSave.Enabled = true; }
            else { listSearchResults.EmptyListMsg = Strings.tsNotFound; }

            btnSearch.Enabled = true;

            // Moves focus to Save, which is also the AcceptButton, so Enter confirms.
            btnSave.Select();
        }

        private void frmFindTorrentStream_Load(object sender, EventArgs e)
        {
            btnSave.Enabled = false;

            // The checkbox column reads and writes each row's selected field, not a separate check
            // state.
            listSearchResults.BooleanCheckStateGetter = delegate(Object rowObject)
            {
                return ((SearchResults)rowObject).selected;
            };

            // Works like a radio button. Any click clears every row and then checks the clicked
            // one, so a checked box can't be unchecked.
            listSearchResults.BooleanCheckStatePutter = delegate(Object rowObject, bool newValue)
            {
                // With exactly one found path, that row simply stays checked.
                if (_foundFileNames.Count == 1) { ((SearchResults)rowObject).selected = true; return true; }

                foreach (SearchResults s in fileCollection) { s.selected = false; }

                ((SearchResults)rowObject).selected = true;

                listSearchResults.SetObjects(fileCollection);
                return true;
            };    
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            btnCancel.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void listSearchResults_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a row by click also makes it the selected row. SetObjects then redraws the
            // checkboxes to match.
            SearchResults _selectedItem = (SearchResults)listSearchResults.SelectedObject;

            if (_selectedItem != null)
            {
                foreach (SearchResults s in fileCollection) { s.selected = false; }

                _selectedItem.selected = true;
            }

            listSearchResults.SetObjects(fileCollection);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The result is OK even when no row is selected, in which case the setting is left
            // unchanged.
            this.DialogResult = DialogResult.OK;

            foreach (SearchResults s in fileCollection)
            {
                if (s.selected)
                {
                    Properties.Settings.Default.tsPlayer = s.fileName;
                    // Save persists the user setting, so the player path survives a restart.
                    Properties.Settings.Default.Save();
                    break;
                }
            }

            Close();
        }
    }
}
