/*
 * Shows the context menu when the form appears, records the user's choice in one result flag, then
 * closes. Before showing it, the caller must set the three slot names and CurrentPanelSet, because
 * the Shown handler reads them to build the panel list and to enable or check items. After the
 * form closes, the caller reads the flags, plus PanelChange, CurrentPanelSet or BasePanelSet. A
 * click on an item closes the form in that item's handler. Dismissing the menu any other way, such
 * as clicking outside it, closes the form with no flag set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BELDELIX
{
    // パネルセットメニュー
    // A small host form that shows its context menu at LocationPT and closes with the choice in
    // one of the is* properties; the edit menu acts on it.
    public partial class EditPopMenuForm : Form
    {
        /// <summary>
        /// True while the menu is open; the edit menu then stops forcing itself topmost.
        /// </summary>
        public static bool bContextMenuOpen = false;

        /// <summary>
        /// Panel grid indexed [panel set - 1, column]. Only the current set's row is read, and
        /// entries may be null.
        /// </summary>
        private PlayPanelForm[,] ppFm;

        public EditPopMenuForm(PlayPanelForm[,] panels)
        {
            InitializeComponent();
            // The grid is held by reference, so the list is built from whatever the grid holds
            // when the form is shown, not when it is constructed.
            this.ppFm = panels;
        }

        /// <summary>
        /// Write-only. It only moves the form, and the menu opens at the form's client origin, so
        /// this point is where the menu appears.
        /// </summary>
        public Point LocationPT
        {
            set { this.Location = value; }
        }
        /// <summary>
        /// Slot names, "PanelSetN" or "" for an unused slot.
        /// </summary>
        public string PanelSet1 { get; set; } = "";
        public string PanelSet2 { get; set; } = "";
        public string PanelSet3 { get; set; } = "";
        /// <summary>
        /// 1-based set number, 1 to 3, compared against each slot to check its base item.
        /// </summary>
        public int BasePanelSet { get; set; }
        /// <summary>
        /// 1-based and must be 1 to 3 before the form is shown, because it selects the grid row. A
        /// value of 0 would index row -1 and throw.
        /// </summary>
        public int CurrentPanelSet { get; set; }
        public bool isPanelList { get; private set; }
        public bool isCurrentChange { get; private set; }
        public bool isBaseChange { get; private set; }
        public bool isCreatePanelSet { get; private set; }
        public bool isCopyPanelSet { get; private set; }
        public bool isDeletePanelSet { get; private set; }
        /// <summary>
        /// Column of the chosen panel in the current set's row.
        /// </summary>
        public int PanelChange { get; private set; }

        private void EditPopMenuForm_Shown(object sender, EventArgs e)
        {
            // パネル一覧(現在のパネルセットの表示中パネル)
            tsmPanelList.DropDownItems.Clear();
            for (int ii = 0; ii < ppFm.GetLength(1); ii++)
            {
                // For example, CurrentPanelSet 2 reads row 1. Null slots and closed panels are
                // skipped.
                PlayPanelForm panel = ppFm[CurrentPanelSet - 1, ii];
                if (null != panel && !panel.bClose)
                {
                    ToolStripMenuItem item = new ToolStripMenuItem(panel.settingPanel.PanelName);
                    // The column goes into Tag so tsmPanel_Click can report it as PanelChange.
                    item.Tag = ii;
                    item.Click += tsmPanel_Click;
                    tsmPanelList.DropDownItems.Add(item);
                }
            }
            // With no open panels the submenu is disabled instead of showing an empty dropdown.
            tsmPanelList.Enabled = (0 < tsmPanelList.DropDownItems.Count);

            // パネルセット(使用中のみ選択可 現在:チェック 基準:チェック)
            string[] sets = { PanelSet1, PanelSet2, PanelSet3 };
            ToolStripMenuItem[] setItems = { tsmPanelSet1, tsmPanelSet2, tsmPanelSet3 };
            ToolStripMenuItem[] baseItems = { tsmBase1, tsmBase2, tsmBase3 };
            int used = 0;
            for (int ii = 0; ii < 3; ii++)
            {
                // The current set counts as used even when its name is empty. For example, names
                // "PanelSet1", "", "" with current 2 enable slots 1 and 2, so used is 2 and Delete
                // stays enabled.
                bool bUse = (0 < sets[ii].Length) || (ii + 1 == CurrentPanelSet);
                setItems[ii].Enabled = bUse;
                setItems[ii].Checked = (ii + 1 == CurrentPanelSet);
                baseItems[ii].Checked = (ii + 1 == BasePanelSet);
                if (bUse)
                {
                    used++;
                }
            }
            // 最後のパネルセットは削除できない
            tsmDelete.Enabled = (1 < used);

            // Opening the menu triggers cmsMenu_Opened, which sets bContextMenuOpen.
            cmsMenu.Show(this, new Point(0, 0));
        }

        private void cmsMenu_Opened(object sender, EventArgs e)
        {
            bContextMenuOpen = true;
        }

        private void cmsMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            bContextMenuOpen = false;
            // 項目のクリックはその処理で閉じる
            if (ToolStripDropDownCloseReason.ItemClicked != e.CloseReason && this.Visible)
            {
                // The Visible check leaves a form that is already hidden alone.
                this.Close();
            }
        }

        private void tsmPanel_Click(object sender, EventArgs e)
        {
            // Tag was set to the panel's column in EditPopMenuForm_Shown.
            PanelChange = (int)((ToolStripMenuItem)sender).Tag;
            isPanelList = true;
            this.Close();
        }

        private void tsmCurrent_Click(object sender, EventArgs e)
        {
            // Any sender other than tsmCurrent1 or tsmCurrent2 maps to set 3.
            int no = (sender == tsmCurrent1) ? 1 : (sender == tsmCurrent2) ? 2 : 3;
            // 表示中のセットは切り替えない
            if (no != CurrentPanelSet)
            {
                // Choosing the set already shown closes the form with no flag set.
                CurrentPanelSet = no;
                isCurrentChange = true;
            }
            this.Close();
        }

        private void tsmBase_Click(object sender, EventArgs e)
        {
            // Unlike the current set, the base flag is set even when the chosen set is already the
            // base.
            BasePanelSet = (sender == tsmBase1) ? 1 : (sender == tsmBase2) ? 2 : 3;
            isBaseChange = true;
            this.Close();
        }

        private void tsmCreate_Click(object sender, EventArgs e)
        {
            // Create, copy and delete report only their flag. No set number is passed back with
            // them.
            isCreatePanelSet = true;
            this.Close();
        }

        private void tsmCopy_Click(object sender, EventArgs e)
        {
            isCopyPanelSet = true;
            this.Close();
        }

        private void tsmDelete_Click(object sender, EventArgs e)
        {
            isDeletePanelSet = true;
            this.Close();
        }
    }
}
