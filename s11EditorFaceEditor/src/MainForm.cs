/*
 * Drives the main window of a face data editor. It opens, saves and edits one s11FaceFile held in
 * _file, and shows it two ways: as a paged grid of FaceViewPanel thumbnails and as a data grid of
 * addresses, lengths and sizes. Menu, context-menu, button and drag-and-drop handlers call the
 * file's edit methods, refresh only the affected panels and rows through the UpdateImageView and
 * UpdateDataGridView overloads, and add an asterisk to the title. Panels and rows are addressed by
 * position in the file, that is face ID minus _file.StartNumber, and the page shown starts at
 * comboBoxPage.SelectedIndex times Settings.Default.ViewNumber. One FaceEditDialog calls back into
 * the public Change, GetFace and GetCutin methods, and cut-in images come from an optional
 * resource file found in the install directory.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using s11Editor.FaceEditor.Properties;
using s11Editor.Common;
using s11Editor.ResourceEditor;


namespace s11Editor.FaceEditor
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        // データの参照について。
        private s11FaceFile _file;                      // ファイルデータ参照
        /// <summary>
        /// _version and _update go into the title bar and the version dialog.
        /// </summary>
        private string _version;                        // バージョン
        private string _update;                         // 更新日
        /// <summary>
        /// Stays null when GetInstalledResourceFile finds neither resource file; each cut-in getter
        /// then returns null.
        /// </summary>
        private s11ResourceFile _rfile;                 // カットインファイルデータ参照
        /// <summary>
        /// A single editor dialog is shared; OpenPanel makes a new one once the old one has been
        /// closed and disposed.
        /// </summary>
        private FaceEditDialog _editor;                 // フェイス編集ダイアログ参照
        /// <summary>
        /// Size taken just before a minimize or maximize command, so FormClosing can store a
        /// normal-state size when the window is closed while minimized or maximized.
        /// </summary>
        private Size _windowSize;                       // ウィンドウサイズ記憶
        /// <summary>
        /// Set by GetInstalledResourceFile when the PK resource file exists; it moves the cut-in
        /// resource index base from 447 to 500.
        /// </summary>
        private bool _pk;                               // PK
        /// <summary>
        /// True while a face drag is under way over the panel grid; flowLayoutPanel_Paint draws the
        /// insertion marker only while it is set.
        /// </summary>
        private bool _drag;                             // ドラッグフラグ
        /// <summary>
        /// Borderless, half-transparent window showing the dragged face's image next to the cursor;
        /// ShowDragForm creates it and the drag handlers close it when the drag ends.
        /// </summary>
        private Form _dragForm;                         // ドラッグ時画像表示用

        /// <summary>
        /// 初期化コンストラクタ
        /// </summary>
        public MainForm()
        {
            // The designer has to build the controls first, because the lines below set the title
            // and the open dialog's folder on them.
            InitializeComponent();

            _version = "v0.02";
            _update = "2008/09/07";
            this.Text = "TEFE " + _version;

            // The form starts on an empty file object, the same kind that
            // newNToolStripMenuItem_Click builds.
            _file = new s11FaceFile(this);
            _editor = new FaceEditDialog(this);
            
            // GetInstalledResourceFile also sets _pk, so it has to run before the s11ResourceFile
            // arguments are evaluated, where _pk picks 500 or 447.
            FileInfo found = GetInstalledResourceFile();
            if (found != null)
            {
                _rfile = new s11ResourceFile(found.FullName, _pk ? 500 : 447, 62, null);
            }

            String path = DialogRegistry.GetMyLocalDirectory();
            if (path != String.Empty)
            {
                // When a local directory is known, the open dialog starts in its FaceData folder;
                // otherwise the dialog's own default folder is used.
                openFileDialog.InitialDirectory = path + "\\FaceData";
            }
        }

        /// <summary>
        /// 各種メッセージ取得用処理
        /// </summary>
        /// <param name="m">メッセージ情報</param>
        protected override void WndProc(ref Message m)
        {
            // Only WM_SYSCOMMAND is examined, and every message, handled or not, is then passed to
            // base.WndProc so the window keeps its normal behaviour.
            switch(m.Msg)
            {
                case 0x0112: // WM_SYSCOMMAND
                    // The system uses the low four bits of a WM_SYSCOMMAND wParam internally, so
                    // they are masked off before the value is compared with the SC_ codes.
                    int wParam = m.WParam.ToInt32() & 0xFFF0;
                    switch(wParam)
                    {
                        case 0xF020: // SC_MINIMIZE
                        case 0xF030: // SC_MAXIMIZE

                            // The size is captured before base.WndProc runs, that is while the
                            // window still has its size from before the command.
                            _windowSize = this.Size;
                            break;
                    }
                    break;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// 新規作成メニュー処理
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void newNToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing happens when AskSave returns false, so cancelling the save question keeps
            // the current file.
            if (AskSave())
            {
                // The old file object is dropped, the file name in the status bar is cleared, all
                // views are emptied by InitializeAllView, and the base fields are reloaded from
                // the new file.
                _file = new s11FaceFile(this);
                toolStripStatusLabelFileName.Text = "";
                DeleteChangeMark();
                InitializeAllView();
                UpdateProperty();

                // The base tab, with the start ID and face count fields, is shown for the new
                // file.
                tabControl.SelectedTab = tabPageBase;
            }
        }

        /// <summary>
        /// ファイルを開く処理
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void openOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // OpenFile runs only after pending changes have been saved or discarded.
            if (AskSave())
            {
                OpenFile();
            }
        }
        
        /// <summary>
        /// 上書き保存処理
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void saveSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFile();
        }

        /// <summary>
        /// 名前を付けて保存処理
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void saveAsAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveAsFile();
        }
        
        /// <summary>
        /// 閉じる（アプリ終了）メニュー処理
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void exitXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so the menu command also goes through the size saving and
            // the save question there.
            Close();
        }

        /// <summary>
        /// フォームクローズ
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // In the normal state the current size is stored; when minimized or maximized, the
            // size captured in WndProc is stored instead.
            if (WindowState == FormWindowState.Normal)
            {
                Settings.Default.MainWindowSize = this.Size;
            }
            else
            {
                Settings.Default.MainWindowSize = _windowSize;
            }
            // Settings are saved before the save question, so the window size is written even when
            // closing is then cancelled.
            Settings.Default.Save();

            // Cancel in AskSave, or Yes that leaves the changes unsaved, stops the form from
            // closing; No and a saving Yes let it close.
            if (!AskSave())
            {
                e.Cancel = true;
            }
        }

        #region ファイル処理

        /// <summary>
        /// ファイル開く処理
        /// </summary>
        private void OpenFile()
        {
            // SetPlaceBar and RestorePlaceBar bracket the dialog, and both run whether or not the
            // user confirms it.
            DialogRegistry dr = new DialogRegistry();
            dr.SetPlaceBar();

            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                Cursor = Cursors.WaitCursor;
                
                // The file type is decided from the file's first bytes, not from its extension, so
                // a file of another kind is refused with an error message.
                S11FileType type = GetFileType(openFileDialog.FileName);
                
                switch (type)
                {
                    case S11FileType.FACE:
                        OpenFaceFile(openFileDialog.FileName);
                        break;
                    default:
                        MessageBox.Show(this, Resources.NotFaceFile, Resources.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

                // The wait cursor is reset after either branch.
                Cursor = Cursors.Default;
            }
            dr.RestorePlaceBar();
        }

        /// <summary>
        /// ファイルタイプ取得処理
        /// </summary>
        /// <param name="filepath">ファイルパス</param>
        /// <returns>ファイルタイプ</returns>
        private S11FileType GetFileType(String filepath)
        {
            FileInfo file = new FileInfo(filepath);

            // Files of five bytes or fewer are rejected before they are opened, since the
            // signature alone takes five bytes.
            if ((file != null) && (file.Exists) && (file.Length > 5))
            {
                using (FileStream fs = file.OpenRead())
                {
                    byte[] b = new byte[5];
                    if (fs.Read(b, 0, 5) > 0)
                    {
                        // The five bytes are decoded with code page 932 (Shift-JIS) and must read
                        // exactly "FACE@"; any other header gives S11FileType.NONE.
                        String tmp = Encoding.GetEncoding(932).GetString(b);
                        if (tmp == "FACE@")
                        {
                            return S11FileType.FACE;
                        }
                    }
                }
            }

            return S11FileType.NONE;

        }

        /// <summary>
        /// フェイスファイル開く処理
        /// </summary>
        /// <param name="filepath">開くフェイスファイルのパス</param>
        private void OpenFaceFile(String filepath)
        {
            // The constructor is given the path and DllPerform, which moves the status-bar
            // progress bar while the file is read.
            _file = new s11FaceFile(
                filepath, 
                this,
                new ProgressPerform(DllPerform)
            );

            // Once loading is over, the progress bar goes back to zero and the status bar shows
            // the file name without its folder.
            toolStripProgressBar.Value = 0;
            toolStripStatusLabelFileName.Text = Path.GetFileName(filepath);

            // UpdateComboBoxViewNumber selects the first page, which fills the image panels
            // through comboBoxPage_SelectedIndexChanged; the grid and the base fields are then
            // rebuilt in full.
            UpdateComboBoxViewNumber();
            UpdateDataGridView();
            UpdateProperty();

            tabControl.SelectedTab = tabPageImage;
            // The change mark is removed last, because a freshly loaded file has nothing unsaved.
            DeleteChangeMark();
        }

        /// <summary>
        /// プログレスバー更新
        /// </summary>
        /// <param name="value">現在位置</param>
        /// <param name="max">終了位置</param>
        public void DllPerform(int value, int max)
        {
            // プログレスバーの範囲と現在位置を設定する
            toolStripProgressBar.ProgressBar.Maximum = max;
            // Maximum is set before Value so that a value above the old maximum is accepted;
            // ProgressBar throws when Value falls outside the Minimum to Maximum range.
            toolStripProgressBar.ProgressBar.Value = value;
        }

        /// <summary>
        /// 変更時マーク付与
        /// </summary>
        public void AddChangeMark()
        {
            // Only the title's last character is checked, so repeated calls still leave a single
            // mark; for example "TEFE v0.02" becomes "TEFE v0.02 *".
            if (Text.Substring(Text.Length - 1, 1) != "*")
            {
                Text += " *";
            }
        }
        
        /// <summary>
        /// 変更時マーク削除
        /// </summary>
        private void DeleteChangeMark()
        {
            // Two characters are cut, the space and the asterisk that AddChangeMark appended,
            // turning "TEFE v0.02 *" back into "TEFE v0.02".
            if (Text.Substring(Text.Length - 1, 1) == "*")
            {
                Text = Text.Substring(0, Text.Length - 2);
            }
        }

        /// <summary>
        /// ファイル保存処理
        /// </summary>
        private void SaveFile()
        {
            // A file with no path yet goes to Save As so the user can pick one.
            if (_file.FilePath == "")
            {
                SaveAsFile();
                return;
            }

            FileInfo file = new FileInfo(_file.FilePath);

            // When the stored path no longer points to an existing file, Save As is offered
            // instead of writing to that path.
            if (file.Exists)
            {
                // An open editor dialog is closed before the write.
                if (_editor != null && !_editor.IsDisposed)
                {
                    _editor.Close();
                }

                Cursor = Cursors.WaitCursor;
                
                // The image panels and grid are rebuilt only when SaveFile reports success, so
                // they show the data as written; on failure the title keeps its mark.
                if (_file.SaveFile(new ProgressPerform(DllPerform)))
                {
                    DeleteChangeMark();
                    UpdateImageView();
                    UpdateDataGridView();
                }

                // The bar is reset whether or not the save worked.
                toolStripProgressBar.ProgressBar.Value = 0;
                Cursor = Cursors.Default;
            }
            else
            {
                SaveAsFile();
            }
        }

        /// <summary>
        /// 名前を付けて保存処理
        /// </summary>
        private void SaveAsFile()
        {
            // As in SaveFile, the editor dialog is closed first, here even when the user then
            // cancels the dialog.
            if (_editor != null && !_editor.IsDisposed)
            {
                _editor.Close();
            }

            DialogRegistry dr = new DialogRegistry();
            dr.SetPlaceBar();

            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                Cursor = Cursors.WaitCursor;

                // Picking the current path again is handled as a plain save, so SaveFile writes in
                // place.
                if (_file.FilePath == saveFileDialog.FileName)
                {
                    SaveFile();
                }
                else if (_file.SaveFile(saveFileDialog.FileName, new ProgressPerform(DllPerform)))
                {
                    // The new path and file name are taken over only after a successful write, so
                    // a failed Save As leaves the old path, name and mark.
                    _file.FilePath = saveFileDialog.FileName;
                    toolStripStatusLabelFileName.Text = Path.GetFileName(saveFileDialog.FileName);
                    DeleteChangeMark();
                    UpdateImageView();
                    UpdateDataGridView();
                }

                toolStripProgressBar.ProgressBar.Value = 0;
                Cursor = Cursors.Default;
            }
            dr.RestorePlaceBar();
        }

        /// <summary>
        /// 保存確認処理
        /// </summary>
        /// <returns>保存するか</returns>
        private bool AskSave()
        {
            // With no file, or no changes, there is nothing to ask and the caller may go on.
            if (_file != null && _file.AnyChanged)
            {
                // Yes saves, No lets the caller go on without saving, and Cancel stops the caller.
                DialogResult ret = MessageBox.Show(this, Resources.ExitConfirm, Resources.WarningCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (ret == DialogResult.Yes)
                {
                    // The caller goes on only when nothing is left unsaved, so a cancelled Save As
                    // or a failed save keeps the changes.
                    SaveFile();
                    return !_file.AnyChanged;
                }
                else if (ret == DialogResult.Cancel)
                {
                    return false;
                }
            }
            
            return true;
        }
        #endregion

        #region 画像表示イベント

        /// <summary>
        /// 前のページボタンクリック処理
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void buttonPrePage_Click(object sender, EventArgs e)
        {
            // The guard keeps the index from going below the first page; setting SelectedIndex
            // fires comboBoxPage_SelectedIndexChanged, which redraws the panels.
            if (comboBoxPage.SelectedIndex > 0)
            {
                comboBoxPage.SelectedIndex -= 1;
            }
        }

        /// <summary>
        /// 次のページボタンクリック処理
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void buttonNextPage_Click(object sender, EventArgs e)
        {
            // Stops at the last page; nextNToolStripMenuItem_Click also calls this handler with
            // null arguments, which it does not read.
            if (comboBoxPage.SelectedIndex < comboBoxPage.Items.Count - 1)
            {
                comboBoxPage.SelectedIndex += 1;
            }
        }

        /// <summary>
        /// ページ選択コンボボックスの表示項目変更処理
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void comboBoxPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every page change, whether from the buttons, the menu or code that sets
            // SelectedIndex, redraws the whole page and the enabled state of both page buttons.
            UpdateImageView();
        }

        /// <summary>
        /// 画像パネルクリック処理
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void panel_Click(object sender, EventArgs e)
        {
            // The Click comes from the panel's PictureBox, wired up in InitializePanel, so the
            // arguments are mouse arguments and the parent is a FaceViewPanel; only a left click
            // opens the editor.
            MouseEventArgs me = (MouseEventArgs)e;
            if (me.Button == MouseButtons.Left)
            {
                PictureBox pb = (PictureBox)sender;
                FaceViewPanel panel = (FaceViewPanel)pb.Parent;
                OpenPanel(panel.Face);
            }
        }

        /// <summary>
        /// コンボボックスにフェイスの表示番号から算出した項目を追加する処理
        /// </summary>
        private void UpdateComboBoxViewNumber()
        {
            // One entry per page of ViewNumber faces, labelled with the first and last face ID the
            // page can hold; for example StartNumber 2200, 45 faces and ViewNumber 20 give "2200 -
            // 2219", "2220 - 2239" and "2240 - 2259".
            comboBoxPage.Items.Clear();

            for (int i = 0; i < _file.Count; i += Settings.Default.ViewNumber)
            {
                int start = _file.StartNumber + i;
                int end = _file.StartNumber + i + Settings.Default.ViewNumber - 1;
                comboBoxPage.Items.Add(start.ToString() + " - " + end.ToString());
            }

            // With no faces there are no pages, so nothing is selected and the panels are not
            // redrawn.
            if (comboBoxPage.Items.Count > 0)
            {
                comboBoxPage.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// コンボボックスの表示項目を変更する処理
        /// </summary>
        /// <param name="fid">表示項目を切り替えるフェイスのID</param>
        private void SelectPage(int fid)
        {
            // Pages are searched from the first and the first match is selected; for example
            // StartNumber 2200, ViewNumber 20 and fid 2245 give offset 45, which falls in page 2
            // (40 to 59). An ID outside every page leaves the selection as it was.
            for (int i = 0; i < comboBoxPage.Items.Count; i++)
            {
                // Page i holds the faces from ViewNumber * i up to, not including, the next page's
                // start, counted from the start face ID.
                int start = Settings.Default.ViewNumber * i;
                if (start <= fid - _file.StartNumber && fid - _file.StartNumber < start + Settings.Default.ViewNumber)
                {
                    comboBoxPage.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// 表示項目変更時に画像パネルを更新する処理（単一更新用）
        /// </summary>
        /// <param name="id">フェイスID</param>
        private void UpdateImageView(int id)
        {
            // id is a position in the file, not a face ID; callers pass fid minus StartNumber.
            // Panels from that position to the end of the current page are refreshed, because an
            // insert or delete shifts every later face.
            if (_file != null)
            {
                if ((0 <= id) && (id < _file.Count))
                {
                    // start is the file position of the page's first panel, start2 is the panel
                    // index of id on that page, and max is the number of panels the page needs
                    // now; for example ViewNumber 20, page 1 and 35 faces give start 20 and max
                    // 15, and id 27 gives start2 7.
                    int start = Settings.Default.ViewNumber * comboBoxPage.SelectedIndex;
                    int start2 = id - start;
                    int max = Math.Min(Settings.Default.ViewNumber, _file.Count - start);

                    // A negative delta means the page has gained faces and needs new panels; a
                    // positive one means it has lost faces and holds surplus panels.
                    int delta = flowLayoutPanel.Controls.Count - max;

                    if (delta < 0)
                    {
                        // i counts down from 0 to delta + 1, so -delta blank panels are added, and
                        // the loop below fills them.
                        for (int i = 0; i > delta; i--)
                        {
                            flowLayoutPanel.Controls.Add(InitializePanel());
                        }
                    }

                    for (int i = start2; i < max; i++)
                    {
                        Bitmap image = null;
                        if (_file.FaceList[start + i].SmallLImage != null)
                        {
                            image = _file.FaceList[start + i].SmallLImage.GetImage();
                        }

                        FaceViewPanel panel = (FaceViewPanel)flowLayoutPanel.Controls[i];

                        panel.FaceImage = image;
                        panel.Face = _file.FaceList[start + i];
                        panel.FaceID = _file.StartNumber + start + i;
                    }

                    if (delta > 0)
                    {
                        for (int i = 0; i < delta; i++)
                        {
                            // Removing at index max each time works because each removal shifts
                            // the following panels down onto that index.
                            flowLayoutPanel.Controls.RemoveAt(max);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 表示項目変更時に画像パネルを更新する処理（複数更新用）
        /// </summary>
        /// <param name="id1">フェイスID1</param>
        /// <param name="id2">フェイスID2</param>
        private void UpdateImageView(int id1, int id2)
        {
            if (_file != null)
            {
                // Both positions must lie inside the file; their order does not matter, because
                // the smaller one is taken as the first.
                if (id1 >= 0 && id1 < _file.Count && id2 >= 0 && id2 < _file.Count)
                {
                    int start = Settings.Default.ViewNumber * comboBoxPage.SelectedIndex;
                    int first = Math.Min(id1, id2);
                    int last = Math.Max(id1, id2);

                    // The positions become panel indexes on the current page, and every panel
                    // between them, both ends included, is reloaded; the panel count is not
                    // changed, so both positions have to be on the page shown.
                    int start2 = first - start;
                    int end2 = last - start;

                    for (int i = start2; i <= end2; i++)
                    {
                        Bitmap image = null;
                        if (_file.FaceList[start + i].SmallLImage != null)
                        {
                            image = _file.FaceList[start + i].SmallLImage.GetImage();
                        }

                        FaceViewPanel panel = (FaceViewPanel)flowLayoutPanel.Controls[i];

                        panel.FaceImage = image;
                        panel.Face = _file.FaceList[start + i];
                        panel.FaceID = _file.StartNumber + start + i;
                    }
                }
            }
        }


        /// <summary>
        /// 表示項目変更時に画像パネルを更新する処理
        /// </summary>
        private void UpdateImageView()
        {
            if (_file != null)
            {
                // The count label is refreshed here because every page change and every full
                // refresh passes through this method.
                toolStripStatusLabelCount.Text = _file.Count.ToString();

                // Layout is suspended while panels are reused, added and removed, and resumed once
                // at the end.
                flowLayoutPanel.SuspendLayout();

                int start = Settings.Default.ViewNumber * comboBoxPage.SelectedIndex;
                // The last page may be short: with 45 faces and ViewNumber 20, page 2 starts at
                // position 40 and shows 5 panels.
                int max = Math.Min(Settings.Default.ViewNumber, _file.Count - start);

                for (int i = 0; i < max; i++)
                {
                    FaceViewPanel panel = null;
                    Bitmap image = null;
                    if (_file.FaceList[start + i].SmallLImage != null)
                    {
                        image = _file.FaceList[start + i].SmallLImage.GetImage();
                    }

                    // Existing panels are reused and only the missing ones are created; a new
                    // panel is filled before it is added.
                    if (i < flowLayoutPanel.Controls.Count)
                    {
                        panel = (FaceViewPanel)flowLayoutPanel.Controls[i];
                    }
                    else
                    {
                        panel = InitializePanel();
                    }
                    panel.FaceImage = image;
                    panel.Face = _file.FaceList[start + i];
                    panel.FaceID = _file.StartNumber + start + i;
                    if (i >= flowLayoutPanel.Controls.Count)
                    {
                        flowLayoutPanel.Controls.Add(panel);
                    }
                }

                // Surplus panels left over from a fuller page are removed at index max, in the
                // same way as in the single-position overload.
                int delta = flowLayoutPanel.Controls.Count - max;
                if (delta > 0)
                {
                    for (int i = 0; i < delta; i++)
                    {
                        flowLayoutPanel.Controls.RemoveAt(max);
                    }
                }

                flowLayoutPanel.ResumeLayout();
            }

            // Back is disabled on the first page and Next on the last; with a single page both are
            // disabled.
            if (comboBoxPage.SelectedIndex == 0)
            {
                buttonPrePage.Enabled = false;
            }
            else
            {
                buttonPrePage.Enabled = true;
            }

            if (comboBoxPage.SelectedIndex == comboBoxPage.Items.Count - 1)
            {
                buttonNextPage.Enabled = false;
            }
            else
            {
                buttonNextPage.Enabled = true;
            }
        }

        /// <summary>
        /// 表示済みの画像パネルを更新する処理（開始フェイスID更新）
        /// </summary>
        private void UpdateImageViewFaceID()
        {
            if (_file != null)
            {
                // After a new start ID only the ID labels change: panel i gets StartNumber plus
                // the page start plus i, and the images are kept.
                int start = Settings.Default.ViewNumber * comboBoxPage.SelectedIndex;

                for (int i = 0; i < flowLayoutPanel.Controls.Count; i++)
                {
                    FaceViewPanel panel = (FaceViewPanel)flowLayoutPanel.Controls[i];
                    panel.FaceID = _file.StartNumber + start + i;
                }
            }
        }

        /// <summary>
        /// 表示済みの画像パネル全てを未表示に初期化する処理
        /// </summary>
        private void InitializeAllView()
        {
            // Empties the page list, the panels and the grid, and disables Apply and Reset, so the
            // form shows nothing.
            comboBoxPage.Items.Clear();
            flowLayoutPanel.Controls.Clear();
            dataGridView.Rows.Clear();
            buttonApply.Enabled = false;
            buttonReset.Enabled = false;
            toolStripStatusLabelCount.Text = "0";
        }

        /// <summary>
        /// 編集ダイアログをフェイスのデータを読み込ませて開く処理
        /// </summary>
        /// <param name="face">編集ダイアログに読み込ませるフェイス</param>
        private void OpenPanel(s11Face face)
        {
            // A closed editor has been disposed, so a new one is made; otherwise the open one is
            // reused and loaded with the new face. Show is modeless, so the main form stays
            // usable.
            if (_editor.IsDisposed)
            {
                _editor = new FaceEditDialog(this);
            }
            _editor.SetFace(face);
            _editor.Show();
        }

        /// <summary>
        /// 大顔画像の入力画像変更処理
        /// </summary>
        /// <param name="face">対象のフェイス</param>
        /// <param name="newImage">入力画像</param>
        public void ChangeLargeImage(s11Face face, Bitmap newImage)
        {
            // Each image setter marks the title and hands the new image to the file; only the left
            // small image is also pushed into the panels, because that is the image the panels
            // show.
            AddChangeMark();
            _file.ReplaceLargeImage(face, newImage);
        }

        /// <summary>
        /// 右向き小顔画像の入力画像変更処理
        /// </summary>
        /// <param name="face">対象のフェイス</param>
        /// <param name="newImage">入力画像</param>
        public void ChangeSmallRImage(s11Face face, Bitmap newImage)
        {
            AddChangeMark();
            _file.ReplaceSmallRImage(face, newImage);
        }

        /// <summary>
        /// 左向き小顔画像の入力画像変更処理
        /// </summary>
        /// <param name="face">対象のフェイス</param>
        /// <param name="newImage">入力画像</param>
        public void ChangeSmallLImage(s11Face face, Bitmap newImage)
        {
            AddChangeMark();
            _file.ReplaceSmallLImage(face, newImage);
            // Panels are matched on FaceID, so only a panel on the current page that shows this
            // face gets the new image.
            for (int i = 0; i < flowLayoutPanel.Controls.Count; i++)
            {
                FaceViewPanel panel = (FaceViewPanel)flowLayoutPanel.Controls[i];
                if (panel.FaceID == face.FaceID)
                {
                    panel.FaceImage = newImage;
                }
            }
        }

        /// <summary>
        /// 中顔位置の変更処理
        /// </summary>
        /// <param name="face">対象のフェイス</param>
        /// <param name="loc">新しい中顔位置</param>
        public void ChangeMiddlePoint(s11Face face, Point loc)
        {
            // The file records the new middle position and the title is marked; the panels and
            // grid are not touched here.
            _file.ChangeMiddleLocation(face, loc);
            AddChangeMark();
        }

        /// <summary>
        /// カットイン番号の変更処理
        /// </summary>
        /// <param name="face">対象のフェイス</param>
        /// <param name="cid">新しいカットイン番号</param>
        public void ChangeCutin(s11Face face, int cid)
        {
            _file.ChangeCutin(face, cid);
            AddChangeMark();
        }

        /// <summary>
        /// フェイスIDに指定されたフェイスを返す処理
        /// </summary>
        /// <param name="fid">取得するフェイスのID</param>
        /// <returns>取得したフェイス</returns>
        public s11Face GetFace(int fid)
        {
            if (_file != null)
            {
                // Besides finding the face, a successful lookup moves the page list to the face's
                // page, so the panel grid follows it; null is returned when there is no file or no
                // such face.
                s11Face ret = _file.GetFace(fid);

                if (ret != null)
                {
                    SelectPage(fid);

                    return ret;
                }
            }

            return null;
        }

        /// <summary>
        /// ファイル読み込みにて取得した開始フェイスIDを返す処理
        /// </summary>
        /// <returns>開始フェイスID</returns>
        public int GetStartFaceNumber()
        {
            if (_file != null)
            {
                return _file.StartNumber;
            }

            // Returns 0 when no file is loaded.
            return 0;
        }

        /// <summary>
        /// ファイル読み込みにて取得したフェイスIDの最大値を返す処理
        /// </summary>
        /// <returns>フェイスIDの最大値</returns>
        public int GetMaxFaceNumber()
        {
            if (_file != null)
            {
                // The sum is one past the ID of the last entry: StartNumber 2200 with 200 entries
                // in FaceList gives 2400, while the last entry's ID is 2399.
                return _file.StartNumber + _file.FaceList.Length;
            }

            return 0;
        }

        /// <summary>
        /// 画像パネルの初期化処理
        /// </summary>
        /// <param name="face">画像パネルに表示させるフェイス</param>
        private FaceViewPanel InitializePanel(s11Face face)
        {
            // This overload also sets the face and takes the panel's FaceID from it, but sets no
            // image; AddFace uses it for the panel of a new face.
            FaceViewPanel panel = InitializePanel();

            panel.Face = face;
            panel.FaceID = face.FaceID;

            return panel;
        }

        /// <summary>
        /// 画像パネルの初期化処理
        /// </summary>
        private FaceViewPanel InitializePanel()
        {
            FaceViewPanel ret = new FaceViewPanel();

            // Every panel gets the same handlers: a left click on the picture opens the editor, a
            // left press on the label starts a drag, and QueryContinueDrag moves the drag image or
            // cancels the drag.
            ret.PictureBox.Click += new EventHandler(panel_Click);

            ret.FaceLabel.MouseDown += new MouseEventHandler(FaceLabel_MouseDown);
            ret.QueryContinueDrag += new QueryContinueDragEventHandler(panel_QueryContinueDrag);

            // All panels share one context menu; its item handlers find the right-clicked panel
            // through SourceControl.
            ret.ContextMenuStrip = contextMenuStripFace;

            return ret;
        }
  
        #endregion

        #region ドラッグ・アンド・ドロップイベント

        /// <summary>
        /// ドラッグ開始処理
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void FaceLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // _drag is set before the drag starts, so flowLayoutPanel_Paint can draw the
                // insertion marker from the first DragOver on.
                _drag = true;
                Label label = (Label)sender;
                FaceViewPanel panel = (FaceViewPanel)label.Parent;

                ShowDragForm(panel);

                DataObject obj = new DataObject();

                // The drag carries the face twice: as the live s11Face, which
                // flowLayoutPanel_DragDrop treats as a rearrange within the file, and as an
                // s11SerializedFace, which is used when the live object cannot be read.
                s11SerializedFace sface = new s11SerializedFace(panel.Face);
                
                obj.SetData(sface);
                obj.SetData(panel.Face);

                // ドラッグ・アンド・ドロップ操作を開始する
                panel.DoDragDrop(obj, DragDropEffects.All);
                // The drag is over however it ended, so the insert marker goes too.
                _drag = false;
                // DoDragDrop returns only after a drop or a cancel; repainting with _drag false
                // leaves the marker out.
                flowLayoutPanel.Invalidate();
            
                // The drag window may already have been closed by the drop handler or by a
                // right-button cancel, hence the disposed check.
                if (_dragForm != null && !_dragForm.IsDisposed)
                {
                    _dragForm.Close();
                }
            }
        }

        /// <summary>
        /// 画像パネルのドラッグドロップ関連イベントの処理
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void panel_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            // Bit 2 of KeyState is the right mouse button; pressing it during a drag cancels the
            // drag, closes the drag window and removes the marker.
            if ((e.KeyState & 2) == 2)
            {
                e.Action = DragAction.Cancel;

                if (_dragForm != null && !_dragForm.IsDisposed)
                {
                    _dragForm.Close();
                }
                _drag = false;
                flowLayoutPanel.Invalidate();
            }

            if (_drag && _dragForm != null && !_dragForm.IsDisposed)
            {
                // The 64 by 80 drag window is placed 65 and 81 pixels up and left of the cursor,
                // so it spans X - 65 to X - 1 and Y - 81 to Y - 1 and sits just above and left of
                // the pointer.
                _dragForm.Location = new Point(Cursor.Position.X - 65, Cursor.Position.Y - 81);
                _dragForm.Invalidate();
            }
        }

        /// <summary>
        /// パネル描画処理
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void flowLayoutPanel_Paint(object sender, PaintEventArgs e)
        {
            if (_drag)
            {
                // The hit area for a panel is its bounds moved 32 pixels right and widened by 6;
                // for example a panel at X 0 with width 70 is hit from X 32 to 107, and the
                // 2-pixel line is drawn at X 73, just right of the panel.
                Point pt = flowLayoutPanel.PointToClient(Cursor.Position);
                for (int i = 0; i < flowLayoutPanel.Controls.Count; i++)
                {
                    Rectangle rect1 = flowLayoutPanel.Controls[i].Bounds;
                    Rectangle rect2 = new Rectangle(rect1.X + 32, rect1.Y, rect1.Width + 6, rect1.Height);
                    // The first hit draws and returns; InternalDrop and ExternalDrop test the same
                    // rectangle, so the marker and the drop target must be kept in step.
                    if (rect2.Contains(pt))
                    {
                        Graphics g = e.Graphics;

                        // The pen uses the highlight colour at half opacity and is disposed right
                        // after the line is drawn.
                        Pen pen = new Pen(Color.FromArgb(128, SystemColors.Highlight), 2.0f);
                        g.DrawLine(pen, new Point(rect1.X + rect1.Width + 3, rect1.Y), new Point(rect1.X + rect1.Width + 3, rect1.Y + rect1.Height));
                        pen.Dispose();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// パネルドラッグ通過処理
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void flowLayoutPanel_DragOver(object sender, DragEventArgs e)
        {
            // Repainting on every DragOver makes the marker follow the cursor.
            flowLayoutPanel.Invalidate();
        }
        /// <summary>
        /// パネル進入処理
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void flowLayoutPanel_DragEnter(object sender, DragEventArgs e)
        {
            Boolean accept = false;

            // The live s11Face is tried first and accepted as a move; if reading it throws, the
            // serialized face is tried and accepted as a copy.
            if (e.Data.GetDataPresent(typeof(s11Face)))
            {
                try
                {
                    s11Face face = (s11Face)e.Data.GetData(typeof(s11Face));
                    flowLayoutPanel.Invalidate();
                    e.Effect = DragDropEffects.Move;
                    accept = true;
                }
                catch
                {
                    accept = false;
                }
            }

            if (!accept && e.Data.GetDataPresent(typeof(s11SerializedFace)))
            {
                // _drag is set here too, because a drag started in another window never ran
                // FaceLabel_MouseDown, and the marker depends on this flag.
                _drag = true;
                flowLayoutPanel.Invalidate();
                e.Effect = DragDropEffects.Copy;
                accept = true;
            }

            if (!accept)
            {
                // Any other data is refused, so the cursor shows that no drop is possible.
                e.Effect = DragDropEffects.None;
            }

        }
        /// <summary>
        /// パネルドロップ処理
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void flowLayoutPanel_DragDrop(object sender, DragEventArgs e)
        {
            // The marker and the drag window are cleared before the dropped data is handled.
            _drag = false;
            flowLayoutPanel.Invalidate();

            if (_dragForm != null && !_dragForm.IsDisposed)
            {
                _dragForm.Close();
            }

            bool dropped = false;

            // Same order as in DragEnter: a readable live face means a rearrange within the file;
            // otherwise a serialized face is inserted as a new one.
            if (e.Data.GetDataPresent(typeof(s11Face)))
            {
                try
                {
                    s11Face face = (s11Face)e.Data.GetData(typeof(s11Face));
                    dropped = true;
                    InternalDrop(face);
                }
                catch { }
            }

            if (!dropped && e.Data.GetDataPresent(typeof(s11SerializedFace)))
            {
                s11SerializedFace sface = (s11SerializedFace)e.Data.GetData(typeof(s11SerializedFace));
                // GetFace is given 0 here, and ExternalDrop then overwrites the face's ID from the
                // target panel.
                s11Face face = sface.GetFace(0);
                ExternalDrop(face);
            }


        }

        /// <summary>
        /// ドラッグ用ウィンドウの表示処理
        /// </summary>
        /// <param name="panel">表示させる画像パネル</param>
        private void ShowDragForm(FaceViewPanel panel)
        {
            // A new window is made for each drag, owned by this form, with no taskbar entry and no
            // border, topmost, 50% opaque, and showing the panel's face image centred.
            _dragForm = new Form();

            _dragForm.ShowInTaskbar = false;
            _dragForm.TopMost = true;
            _dragForm.FormBorderStyle = FormBorderStyle.None;
            _dragForm.MinimumSize = new Size(64, 80);
            _dragForm.Size = new Size(64, 80);
            _dragForm.BackgroundImageLayout = ImageLayout.Center;
            _dragForm.BackgroundImage = panel.FaceImage;
            _dragForm.Opacity = 0.5d;

            _dragForm.StartPosition = FormStartPosition.Manual;

            // The window first appears over the dragged panel, converted from panel-grid
            // coordinates to screen coordinates; QueryContinueDrag then moves it with the cursor.
            _dragForm.Location = flowLayoutPanel.PointToScreen(panel.Location);
        
            _dragForm.Show(this);
        }


        /// <summary>
        /// 画像パネルのドラッグドロップ処理（内部処理）
        /// </summary>
        /// <param name="face">置き換えを行うフェイス</param>
        private void InternalDrop(s11Face face)
        {
            // The drop target is found with the same rectangle test the marker uses; the panel it
            // hits is where the face is moved.
            Point pt = flowLayoutPanel.PointToClient(Cursor.Position);
            for (int i = 0; i < flowLayoutPanel.Controls.Count; i++)
            {
                Rectangle rect1 = flowLayoutPanel.Controls[i].Bounds;
                Rectangle rect2 = new Rectangle(rect1.X + 32, rect1.Y, rect1.Width + 6, rect1.Height);
                if (rect2.Contains(pt))
                {
                    FaceViewPanel panel = (FaceViewPanel)flowLayoutPanel.Controls[i];
                    // start is the panel index of the dragged face on this page, found from the ID
                    // gap; for example dropping face 2228 on panel 3, which shows 2223, gives
                    // start 8.
                    int start = i + (face.FaceID - panel.FaceID);
                    // The views take positions in the file, so the page's first position is added.
                    int page = Settings.Default.ViewNumber * comboBoxPage.SelectedIndex;

                    // On success both positions and all those between them are refreshed, because
                    // the rearrange can shift every face in that range; with page start 20 the
                    // example refreshes positions 23 to 28.
                    if (_file.Rearrange(face.FaceID, panel.FaceID))
                    {
                        UpdateImageView(page + i, page + start);
                        UpdateDataGridView(page + Math.Min(i, start), page + Math.Max(i, start));
                        AddChangeMark();
                    }
                }
            }
        }

        /// <summary>
        /// 画像パネルのドラッグドロップ処理（外部処理）
        /// </summary>
        /// <param name="face">置き換えを行うフェイス</param>
        private void ExternalDrop(s11Face face)
        {
            Point pt = flowLayoutPanel.PointToClient(Cursor.Position);
            for (int i = 0; i < flowLayoutPanel.Controls.Count; i++)
            {
                Rectangle rect1 = flowLayoutPanel.Controls[i].Bounds;
                Rectangle rect2 = new Rectangle(rect1.X + 32, rect1.Y, rect1.Width + 6, rect1.Height);
                if (rect2.Contains(pt))
                {
                    FaceViewPanel panel = (FaceViewPanel)flowLayoutPanel.Controls[i];
                    // The dropped face goes right after the target panel: its ID becomes the
                    // panel's ID plus one, and it is inserted at that ID.
                    face.FaceID = panel.FaceID + 1;
                    InsertFace(face, panel.FaceID + 1);
                    AddChangeMark();
                }
            }
        }

        #endregion

        #region データ一覧更新処理

        /// <summary>
        /// データ一覧全てを更新処理
        /// </summary>
        private void UpdateDataGridView()
        {
            // Rebuilds every row. Each row has 16 cells in the designer's column order: ID, type,
            // cut-in number, then four cells each for the large, right small and left small images
            // (address, length, colour bits, size), then the middle position.
            string[] values;
            dataGridView.Rows.Clear();
            for (int i = 0; i < _file.Count; i++)
            {
                int fid = _file.StartNumber + i;
                values = new string[] { 
                    fid.ToString(), 
                    _file.FaceList[i].Type.ToString(),
                    _file.FaceList[i].CutinNumber.ToString(),
                    "","","","","","","","","","","","",
                    _file.FaceList[i].MiddleLocation.X.ToString() + ", " + _file.FaceList[i].MiddleLocation.Y.ToString()
                };
                // Address and length are written in lower-case hex, for example 4096 as "1000";
                // the size is width x height, and a missing image leaves its four cells empty.
                if (_file.FaceList[i].LargeImage != null)
                {
                    values[3] = _file.FaceList[i].LargeImage.StartAddress.ToString("x");
                    values[4] = _file.FaceList[i].LargeImage.Length.ToString("x");
                    values[5] = _file.FaceList[i].LargeImage.ColorBit.ToString();
                    values[6] = _file.FaceList[i].LargeImage.Size.Width.ToString() + "x" +
                        _file.FaceList[i].LargeImage.Size.Height.ToString();
                }
                if (_file.FaceList[i].SmallRImage != null)
                {
                    values[7] = _file.FaceList[i].SmallRImage.StartAddress.ToString("x");
                    values[8] = _file.FaceList[i].SmallRImage.Length.ToString("x");
                    values[9] = _file.FaceList[i].SmallRImage.ColorBit.ToString();
                    values[10] = _file.FaceList[i].SmallRImage.Size.Width.ToString() + "x" +
                        _file.FaceList[i].SmallRImage.Size.Height.ToString();
                }
                if (_file.FaceList[i].SmallLImage != null)
                {
                    values[11] = _file.FaceList[i].SmallLImage.StartAddress.ToString("x");
                    values[12] = _file.FaceList[i].SmallLImage.Length.ToString("x");
                    values[13] = _file.FaceList[i].SmallLImage.ColorBit.ToString();
                    values[14] = _file.FaceList[i].SmallLImage.Size.Width.ToString() + "x" +
                        _file.FaceList[i].SmallLImage.Size.Height.ToString();
                }
                dataGridView.Rows.Add(values);
            }
        }

        /// <summary>
        /// データ一覧の全ての行のフェイスIDを更新する処理（開始フェイスID更新）
        /// </summary>
        private void UpdateDataGridViewFaceID()
        {
            // Only column 0 is rewritten, with StartNumber plus the row index.
            for (int i = 0; i < dataGridView.RowCount; i++)
            {
                int fid = _file.StartNumber + i;
                dataGridView.Rows[i].Cells[0].Value = fid.ToString();
            }
        }

        /// <summary>
        /// データ一覧を更新処理（単一更新用）
        /// </summary>
        /// <param name="id">フェイスID</param>
        private void UpdateDataGridView(int id)
        {
            // Used after insert and delete. The row count is first made equal to the face count,
            // by adding blank rows or removing rows from the end; then every row from position id
            // to the last is rewritten, since all later faces have shifted.
            int delta = dataGridView.Rows.Count - _file.Count;

            if (delta < 0)
            {
                for (int i = 0; i > delta; i--)
                {
                    dataGridView.Rows.Add();
                }
            }

            if (delta > 0)
            {
                for (int i = 0; i < delta; i++)
                {
                    dataGridView.Rows.RemoveAt(dataGridView.Rows.Count - 1);
                }
            }
            UpdateDataGridView(id, _file.Count - 1);
        }
        /// <summary>
        /// データ一覧を更新処理（複数更新用）
        /// </summary>
        /// <param name="id1">フェイスID1</param>
        /// <param name="id2">フェイスID2</param>
        private void UpdateDataGridView(int id1, int id2)
        {
            // id1 and id2 are positions, with id1 not above id2; every row in that range, both
            // ends included, is rewritten in full, and empty strings clear the cells of a missing
            // image so no old values remain.
            for (int i = id1; i <= id2; i++)
            {
                int fid = i + _file.StartNumber;
                dataGridView.Rows[i].Cells[0].Value = fid.ToString();
                dataGridView.Rows[i].Cells[1].Value = _file.FaceList[i].Type.ToString();
                dataGridView.Rows[i].Cells[2].Value = _file.FaceList[i].CutinNumber.ToString();
                dataGridView.Rows[i].Cells[15].Value = _file.FaceList[i].MiddleLocation.X.ToString() + ", " + _file.FaceList[i].MiddleLocation.Y.ToString();

                if (_file.FaceList[i].LargeImage != null)
                {
                    dataGridView.Rows[i].Cells[3].Value = _file.FaceList[i].LargeImage.StartAddress.ToString("x");
                    dataGridView.Rows[i].Cells[4].Value = _file.FaceList[i].LargeImage.Length.ToString("x");
                    dataGridView.Rows[i].Cells[5].Value = _file.FaceList[i].LargeImage.ColorBit.ToString();
                    dataGridView.Rows[i].Cells[6].Value = _file.FaceList[i].LargeImage.Size.Width.ToString() + "x" +
                        _file.FaceList[i].LargeImage.Size.Height.ToString();
                }
                else
                {
                    dataGridView.Rows[i].Cells[3].Value = "";
                    dataGridView.Rows[i].Cells[4].Value = "";
                    dataGridView.Rows[i].Cells[5].Value = "";
                    dataGridView.Rows[i].Cells[6].Value = "";
                }
                if (_file.FaceList[i].SmallRImage != null)
                {
                    dataGridView.Rows[i].Cells[7].Value = _file.FaceList[i].SmallRImage.StartAddress.ToString("x");
                    dataGridView.Rows[i].Cells[8].Value = _file.FaceList[i].SmallRImage.Length.ToString("x");
                    dataGridView.Rows[i].Cells[9].Value = _file.FaceList[i].SmallRImage.ColorBit.ToString();
                    dataGridView.Rows[i].Cells[10].Value = _file.FaceList[i].SmallRImage.Size.Width.ToString() + "x" +
                        _file.FaceList[i].SmallRImage.Size.Height.ToString();
                }
                else
                {
                    dataGridView.Rows[i].Cells[7].Value = "";
                    dataGridView.Rows[i].Cells[8].Value = "";
                    dataGridView.Rows[i].Cells[9].Value = "";
                    dataGridView.Rows[i].Cells[10].Value = "";
                }
                if (_file.FaceList[i].SmallLImage != null)
                {
                    dataGridView.Rows[i].Cells[11].Value = _file.FaceList[i].SmallLImage.StartAddress.ToString("x");
                    dataGridView.Rows[i].Cells[12].Value = _file.FaceList[i].SmallLImage.Length.ToString("x");
                    dataGridView.Rows[i].Cells[13].Value = _file.FaceList[i].SmallLImage.ColorBit.ToString();
                    dataGridView.Rows[i].Cells[14].Value = _file.FaceList[i].SmallLImage.Size.Width.ToString() + "x" +
                        _file.FaceList[i].SmallLImage.Size.Height.ToString();
                }
                else
                {
                    dataGridView.Rows[i].Cells[11].Value = "";
                    dataGridView.Rows[i].Cells[12].Value = "";
                    dataGridView.Rows[i].Cells[13].Value = "";
                    dataGridView.Rows[i].Cells[14].Value = "";
                }
            }
        }

        /// <summary>
        /// データ一覧に特定のフェイスのデータを追加処理
        /// </summary>
        /// <param name="fid">追加するフェイスのフェイスID</param>
        private void AddFaceToList(int fid)
        {
            // The row is appended at the end of the grid, to match AddFace's new last face; here
            // the size is read from the Bitmap itself rather than from the Size property.
            s11Face face = _file.GetFace(fid);
            string[] values = new string[] { 
                    fid.ToString(), 
                    face.Type.ToString(),
                    face.CutinNumber.ToString(),
                    "","","","","","","","","","","","",
                    face.MiddleLocation.X.ToString() + ", " + face.MiddleLocation.Y.ToString()
                };
            if (face.LargeImage.Image != null)
            {
                values[3] = face.LargeImage.StartAddress.ToString("x");
                values[4] = face.LargeImage.Length.ToString("x");
                values[5] = face.LargeImage.ColorBit.ToString();
                values[6] = face.LargeImage.Image.Width.ToString() + "x" +
                    face.LargeImage.Image.Height.ToString();
            }
            if (face.SmallRImage.Image != null)
            {
                values[7] = face.SmallRImage.StartAddress.ToString("x");
                values[8] = face.SmallRImage.Length.ToString("x");
                values[9] = face.SmallRImage.ColorBit.ToString();
                values[10] = face.SmallRImage.Image.Width.ToString() + "x" +
                    face.SmallRImage.Image.Height.ToString();
            }
            if (face.SmallLImage.Image != null)
            {
                values[11] = face.SmallLImage.StartAddress.ToString("x");
                values[12] = face.SmallLImage.Length.ToString("x");
                values[13] = face.SmallLImage.ColorBit.ToString();
                values[14] = face.SmallLImage.Image.Width.ToString() + "x" +
                    face.SmallLImage.Image.Height.ToString();
            }
               
               
            dataGridView.Rows.Add(values);
        }

        #endregion

        #region ファイル基準処理

        /// <summary>
        /// 読み込み枚数の設定値変更処理
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void numericUpDownFaceCount_ValueChanged(object sender, EventArgs e)
        {
            // Any change to either field enables Apply and Reset; UpdateProperty disables them
            // again after it sets the values.
            buttonApply.Enabled = true;
            buttonReset.Enabled = true;
        }

        /// <summary>
        /// 開始フェイスIDの設定値変更処理
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void numericUpDownInitialFaceID_ValueChanged(object sender, EventArgs e)
        {
            buttonApply.Enabled = true;
            buttonReset.Enabled = true;
        }
        
        /// <summary>
        /// 適用ボタンクリック処理
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            // A new start ID renumbers the faces, so only the panel ID labels, the grid ID cells,
            // the page labels and the editor are refreshed.
            if (_file.StartNumber != (int)numericUpDownInitialFaceID.Value)
            {
                _file.SetStartID((int)numericUpDownInitialFaceID.Value);
                UpdateImageViewFaceID();
                UpdateDataGridViewFaceID();
                // The page list names the IDs, so it is rebuilt, keeping the current page.
                int sel = comboBoxPage.SelectedIndex;
                UpdateComboBoxViewNumber();
                comboBoxPage.SelectedIndex = sel;
                AddChangeMark();

                if (_editor != null && !_editor.IsDisposed)
                {
                    // An open editor is told to refresh its face ID.
                    _editor.UpdateFaceID();
                }       
            }

            // The face count field is handed to the file as Max only when it differs.
            if (_file.Max != (int)numericUpDownFaceCount.Value)
            {
                _file.Max = (int)numericUpDownFaceCount.Value;
            }

            // Both buttons stay disabled until a field changes again.
            buttonApply.Enabled = false;
            buttonReset.Enabled = false;
        }

        /// <summary>
        /// 取消ボタンクリック処理
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            // Reset discards the edits by reloading both fields from the file.
            UpdateProperty();
        }

        /// <summary>
        /// 編集対象ファイルの設定基準表示を更新する処理
        /// </summary>
        private void UpdateProperty()
        {
            // NumericUpDown throws when a value lies outside its range, so StartNumber has to be
            // within 0 to 2399 and Max within 1 to 10000, the designer's limits. Setting the
            // values fires ValueChanged, which enables the buttons, so they are disabled
            // afterwards.
            numericUpDownInitialFaceID.Value = _file.StartNumber;
            numericUpDownFaceCount.Value = _file.Max;

            buttonApply.Enabled = false;
            buttonReset.Enabled = false;
        }

        /// <summary>
        /// 基準カットインファイルのパスを返す処理
        /// </summary>
        /// <returns>基準カットインファイルのパス</returns>
        private FileInfo GetInstalledResourceFile()
        {
            // Looks in the Media folder of the install directory; the PK file wins when both
            // exist, and _pk is set only in that case.
            string path = DialogRegistry.GetInstallDirectory();

            if (path != String.Empty)
            {
                FileInfo pk = new FileInfo(path + @"\Media\san11pkres.bin");
                FileInfo nm = new FileInfo(path + @"\Media\san11res.bin");

                // PKカットインファイルが存在したら
                if (pk.Exists)
                {
                    _pk = true;
                    // PKのファイルを返す。
                    return pk;
                }
                // 通常カットインファイルが存在したら
                else if(nm.Exists)
                {
                    // 通常のファイルを返す。
                    return nm;
                }
                // どちらもなかった場合NULLを返す
            }
            // null when there is no install directory or neither file exists.
            return null;
        }

        #endregion

        #region コンテキストメニューイベント

        /// <summary>
        /// コンテキストメニュー(フェイス編集部)展開時処理
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void contextMenuStripFace_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            IDataObject iData = Clipboard.GetDataObject();

            // Paste and insert-paste are offered only when the clipboard holds a serialized face.
            // A null data object (Mono, with an empty clipboard) holds no face.
            pasteVToolStripMenuItem.Enabled = iData != null && iData.GetDataPresent(typeof(s11SerializedFace));
            importMToolStripMenuItem.Enabled = iData != null && iData.GetDataPresent(typeof(s11SerializedFace));
        }

        #endregion
        
        #region メニューバー処理

        /// <summary>
        /// 編集（E）メニュー展開時処理
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void editEToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Add Face is offered only while the image tab is shown.
            if (tabControl.SelectedTab == tabPageImage)
            {
                addFaceAToolStripMenuItem.Enabled = true;
            }
            else
            {
                addFaceAToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// フェイス追加（A）メニュー処理
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void addFaceAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Edit menu, the face panel menu and the empty-area menu all add a face through
            // AddFace.
            AddFace();
        }

        /// <summary>
        /// 追加（A）メニュー処理
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void addAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddFace();
        }

        /// <summary>
        /// 追加（A）メニュー処理
        /// </summary>
        /// <param name="sender">イベント生成元コントロール</param>
        /// <param name="e">イベント引数</param>
        private void addAToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            AddFace();
        }

        #endregion

        #region コンテキストメニュー処理

        /// <summary>
        /// 挿入（I）メニュー処理
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void insertIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The item's Owner is the shared face menu and its SourceControl is the right-clicked
            // panel; each handler in this region reads the face ID this way and passes it on.
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            ContextMenuStrip stripMenu = (ContextMenuStrip)(item.Owner);
            FaceViewPanel panel = (FaceViewPanel)stripMenu.SourceControl;

            InsertFace(panel.FaceID);
        }

        /// <summary>
        /// 削除（D）メニュー処理
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void deleteDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            ContextMenuStrip stripMenu = (ContextMenuStrip)(item.Owner);
            FaceViewPanel panel = (FaceViewPanel)stripMenu.SourceControl;

            DeleteFace(panel.FaceID);
        }

        /// <summary>
        /// 初期化（C）メニュー処理
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void clearCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            ContextMenuStrip stripMenu = (ContextMenuStrip)(item.Owner);
            FaceViewPanel panel = (FaceViewPanel)stripMenu.SourceControl;

            ClearFace(panel.FaceID);
        }

        /// <summary>
        /// コピー（C）メニュー処理
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void copyCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            ContextMenuStrip stripMenu = (ContextMenuStrip)(item.Owner);
            FaceViewPanel panel = (FaceViewPanel)stripMenu.SourceControl;

            CopyFace(panel.FaceID);
        }

        /// <summary>
        /// 貼り付け（V）メニュー処理
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void pasteVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            ContextMenuStrip stripMenu = (ContextMenuStrip)(item.Owner);
            FaceViewPanel panel = (FaceViewPanel)stripMenu.SourceControl;

            PasteFace(panel.FaceID);
        }

        /// <summary>
        /// 挿入貼り付け（M）メニュー処理
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void importMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            ContextMenuStrip stripMenu = (ContextMenuStrip)(item.Owner);
            FaceViewPanel panel = (FaceViewPanel)stripMenu.SourceControl;

            PasteInsertFace(panel.FaceID);
        }

        #endregion

        #region フェイスデータ処理

        /// <summary>
        /// フェイス追加処理
        /// </summary>
        private void AddFace()
        {
            // A null result from the file adds nothing. Otherwise the new face gets a panel and a
            // grid row at the end, the page list is rebuilt, the last page is selected so the new
            // face is in view, and the editor opens on it.
            s11Face face = _file.AddFace();
            if (face != null)
            {
                FaceViewPanel panel = InitializePanel(face);
                flowLayoutPanel.Controls.Add(panel);

                AddFaceToList(face.FaceID);

                toolStripStatusLabelCount.Text = _file.Count.ToString();

                UpdateComboBoxViewNumber();
                comboBoxPage.SelectedIndex = comboBoxPage.Items.Count - 1;
                AddChangeMark();

                OpenPanel(face);
            }
        }
        
        /// <summary>
        /// フェイス挿入処理
        /// </summary>
        /// <param name="fid">挿入するフェイスのフェイスID</param>
        private void InsertFace(int fid)
        {
            s11Face face = _file.InsertFace(fid);
            if (face != null)
            {
                // Positions from the insert point on are refreshed in both views, because the
                // insert shifts them; the page list is rebuilt for the new count and the current
                // page is kept.
                UpdateImageView(fid - _file.StartNumber);
                UpdateDataGridView(fid - _file.StartNumber);
                
                toolStripStatusLabelCount.Text = _file.Count.ToString();
                int sel = comboBoxPage.SelectedIndex;

                UpdateComboBoxViewNumber();
                comboBoxPage.SelectedIndex = sel;
                AddChangeMark();

                // When the editor shows the face with the next ID up, it is reloaded with the face
                // now at fid.
                if (!_editor.IsDisposed && fid == _editor.FaceID - 1)
                {
                    _editor.SetFace(_file.GetFace(fid));
                }
            }
        }
        
        /// <summary>
        /// フェイス挿入処理
        /// </summary>
        /// <param name="face">挿入するフェイス</param>
        /// <param name="fid">挿入するフェイスのフェイスID</param>
        private void InsertFace(s11Face face, int fid)
        {
            // Same refresh as the other overload; this one is used for external drops and
            // insert-paste, where the face comes from outside the file.
            if (_file.InsertFace(face, fid))
            {
                UpdateImageView(fid - _file.StartNumber);
                UpdateDataGridView(fid - _file.StartNumber);

                toolStripStatusLabelCount.Text = _file.Count.ToString();
                int sel = comboBoxPage.SelectedIndex;

                UpdateComboBoxViewNumber();
                comboBoxPage.SelectedIndex = sel;
                AddChangeMark();

                if (!_editor.IsDisposed && fid == _editor.FaceID - 1)
                {
                    _editor.SetFace(_file.GetFace(fid));
                }
            }
        }

        /// <summary>
        /// フェイス初期化処理
        /// </summary>
        /// <param name="fid">初期化を行うフェイスのフェイスID</param>
        public void ClearFace(int fid)
        {
            // With DeleteConfirm set, any answer but Yes leaves the face as it is.
            if (Settings.Default.DeleteConfirm)
            {
                DialogResult ret = MessageBox.Show(this, Resources.ClearConfirm, Resources.WarningCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

                if (ret != DialogResult.Yes)
                {
                    return;
                }
            }

            if (_file.ClearFace(fid))
            {
                // Only the cleared face's position changes, so a single panel and a single row are
                // refreshed.
                int sel = fid - _file.StartNumber;
                UpdateImageView(sel, sel);
                UpdateDataGridView(sel, sel);
                
                AddChangeMark();

                // The editor is reloaded only when it shows the cleared face.
                if (!_editor.IsDisposed && fid == _editor.FaceID)
                {
                    _editor.SetFace(_file.GetFace(fid));
                }
            }
        }

        /// <summary>
        /// フェイス削除処理
        /// </summary>
        /// <param name="fid">削除を行うフェイスのフェイスID</param>
        private void DeleteFace(int fid)
        {
            if (Settings.Default.DeleteConfirm)
            {
                DialogResult ret = MessageBox.Show(this, Resources.DeleteConfirm, Resources.WarningCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

                if (ret != DialogResult.Yes)
                {
                    return;
                }
            }
            
            // A delete shifts every later face, so panels and rows from its position on are
            // refreshed, and the row count shrinks.
            if (_file.DeleteFace(fid))
            {
                UpdateImageView(fid - _file.StartNumber);
                UpdateDataGridView(fid - _file.StartNumber);
                toolStripStatusLabelCount.Text = _file.Count.ToString();
                int sel = comboBoxPage.SelectedIndex;
                UpdateComboBoxViewNumber();
                // The page list may lose its last page; for example ViewNumber 20 gives 3 pages
                // for 41 faces but 2 pages after a delete, so a selection of page 2 moves to page
                // 1.
                if (sel < comboBoxPage.Items.Count)
                {
                    comboBoxPage.SelectedIndex = sel;
                }
                else
                {
                    comboBoxPage.SelectedIndex = comboBoxPage.Items.Count - 1;
                }
                AddChangeMark();

                // If the editor is open on the deleted ID, it is loaded with whatever face now has
                // that ID.
                if (!_editor.IsDisposed && fid == _editor.FaceID)
                {
                    _editor.SetFace(_file.GetFace(fid));
                }
            }
        }

        /// <summary>
        /// フェイスコピー処理
        /// </summary>
        /// <param name="fid">コピーを行うフェイスのフェイスID</param>
        private void CopyFace(int fid)
        {
            s11Face face = _file.GetFace(fid);

            s11SerializedFace sface = new s11SerializedFace(face);
            // The face goes into a DataObject, as for a drag, so that its format is offered.
            DataObject obj = new DataObject();
            obj.SetData(sface);

            // Passing false to SetDataObject means the data is not kept on the clipboard after the
            // application exits.
            Clipboard.SetDataObject(obj, false);
        }

        /// <summary>
        /// フェイス貼付処理
        /// </summary>
        /// <param name="fid">貼付を行うフェイスのフェイスID</param>
        private void PasteFace(int fid)
        {
            // A paste overwrites the target, so under DeleteConfirm it asks first, as clear and
            // delete do.
            if (Settings.Default.DeleteConfirm)
            {
                DialogResult ret = MessageBox.Show(this, Resources.PasteConfirm, Resources.WarningCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

                if (ret != DialogResult.Yes)
                {
                    return;
                }
            }

            IDataObject iData = Clipboard.GetDataObject();
            if (iData.GetDataPresent(typeof(s11SerializedFace)))
            {
                s11SerializedFace sface = (s11SerializedFace)iData.GetData(typeof(s11SerializedFace));
                // The serialized face is turned into a face carrying the target's ID, which then
                // replaces the face at fid; only that one position is refreshed.
                s11Face face = sface.GetFace(fid);

                if (_file.ReplaceFace(face, fid))
                {
                    int start = fid - _file.StartNumber;
                    UpdateImageView(start, start);
                    UpdateDataGridView(start, start);
                    AddChangeMark();

                    if (!_editor.IsDisposed && fid == _editor.FaceID)
                    {
                        _editor.SetFace(_file.GetFace(fid));
                    }
                }
            }
        }
        
        /// <summary>
        /// フェイス貼付処理
        /// </summary>
        /// <param name="fid">貼付を行うフェイスのフェイスID</param>
        private void PasteInsertFace(int fid)
        {
            // No confirmation is asked here.
            IDataObject iData = Clipboard.GetDataObject();
            if (iData.GetDataPresent(typeof(s11SerializedFace)))
            {
                s11SerializedFace sface = (s11SerializedFace)iData.GetData(typeof(s11SerializedFace));
                // Insert-paste goes through InsertFace, which also rebuilds the page list,
                // keeping the current page.
                InsertFace(sface.GetFace(fid), fid);
            }
        }

        #endregion

        #region カットインデータ取得処理

        /// <summary>
        /// フェイスのカットインデータを取得する処理
        /// </summary>
        /// <param name="cid">表示を行うカットインのカットインID</param>
        /// <returns>取得したカットインデータ</returns>
        public Bitmap GetCutin(int cid)
        {
            // Cut-in cid is resource number 447 + cid, or 500 + cid with the PK file; for example
            // cid 3 reads resource 450, or 503.
            if (_rfile != null)
            {
                int start = 447;
                
                if (_pk)
                {
                    start = 500;
                }

                s11ImageResource image = _rfile.GetImageResource(start + cid);
                if (image != null)
                {
                    // The image at index 0 of the resource is returned; null comes back when there
                    // is no resource file or no such resource.
                    return image.GetImage(0);
                }
            }
            return null;
        }

        /// <summary>
        /// フェイスのカットインサムネイルデータを取得する処理
        /// </summary>
        /// <param name="cid">表示を行うカットインのカットインID</param>
        /// <returns>取得したカットインデータ</returns>
        public Bitmap GetCutinThumbnail(int cid)
        {
            if (_rfile != null)
            {
                int start = 447;

                if (_pk)
                {
                    start = 500;
                }

                s11ImageResource image = _rfile.GetImageResource(start + cid);
                if (image != null)
                {
                    // Same lookup as GetCutin, returned as a 128 by 128 thumbnail.
                    return image.GetThumbnail(new Size(128, 128));
                }
            }
            return null;
        }

        /// <summary>
        /// カットインのサムネイルリストを返す処理
        /// </summary>
        /// <returns>カットインのサムネイルリスト</returns>
        public Bitmap[] GetCutinList()
        {
            if (_rfile != null)
            {
                int start = 447;

                if (_pk)
                {
                    start = 500;
                }

                // One slot per resource in the file; slot i holds a 64 by 64 thumbnail of resource
                // base + i, or null if that resource is missing.
                Bitmap[] ret = new Bitmap[_rfile.Count];
                for (int i = 0; i < _rfile.Count; i++)
                {
                    s11ImageResource image = _rfile.GetImageResource(start + i);
                    if (image != null)
                    {
                        ret[i] = image.GetThumbnail(new Size(64, 64));
                    }
                }

                return ret;
            }

            return null;
        }

        #endregion

        #region その他メニュー処理

        /// <summary>
        /// オプションメニュー処理
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void optionOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OptionDialog od = new OptionDialog();

            // Only an OK result changes ViewNumber; the page list is then rebuilt and goes back to
            // the first page.
            if (od.ShowDialog(this) == DialogResult.OK)
            {
                Settings.Default.ViewNumber = od.ImageCount;
                UpdateComboBoxViewNumber();
            }
        }

        /// <summary>
        /// バージョンメニュー処理
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void versionVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the same name and version as the title bar, plus the update date.
            VersionDialog vd = new VersionDialog("TEFE " + _version, "Update " + _update);
            vd.ShowDialog(this);
        }

        /// <summary>
        /// 表示（V）メニュー展開時処理
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void viewVToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Previous and Next are enabled only on the image tab, where the pages are shown.
            if (tabControl.SelectedTab == tabPageImage)
            {
                lastLToolStripMenuItem.Enabled = true;
                nextNToolStripMenuItem.Enabled = true;
            }
            else
            {
                lastLToolStripMenuItem.Enabled = false;
                nextNToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// 前へ（L）メニュー処理
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void lastLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The button handlers ignore their arguments, so null is passed and the same bounds
            // checks apply.
            this.buttonPrePage_Click(null, null);
        }

        /// <summary>
        /// 次へ（N）メニュー処理
        /// </summary>
        /// <param name="sender">イベント生成元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void nextNToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.buttonNextPage_Click(null, null);
        }

        #endregion
    }
}
