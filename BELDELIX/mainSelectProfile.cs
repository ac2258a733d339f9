/*
 * Lists the profile folders under the roaming application data path as buttons in a two-column
 * grid, and runs a different flow on a click depending on the shared EditFlg mode: play,
 * rename/delete/edit, export to a zip archive, or copy. The Load handler picks the message and
 * whether import is offered, then builds the grid. Modal dialogs exchange their input and results
 * through the static fields of clsBELDELIX.ProfileType (ProfileName, EditFlg, RenameFlg, NewFlg,
 * Platform) and the static Result fields of MessageForm and ProfileForm. Import checks that a zip
 * holds a profile folder, extracts it to a temporary folder, renames it there if needed, then
 * copies it into the profile root. Mouse handlers swap the images of the import and back buttons.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.IO;
using System.IO.Compression;
using Microsoft.VisualBasic.FileIO;


namespace BELDELIX
{
	/// <summary>
	/// プロファイル選択を担うコントロールクラスです。
	/// </summary>
	public partial class mainSelectProfile : FCEAUC
	{
		/// <summary>パネル変更中フラグ</summary>
		private bool bStop = false;

		/// <summary>自身のウィンドウを所有しているMainFormクラスのインスタンス</summary>
		private MainForm mainFm = null;

        // プロファイル設定ファイル
        private ProfileSettings settingProfile = new ProfileSettings();

        /// <summary>コンストラクタ</summary>
        public mainSelectProfile()
		{
			// ParentForm is read in the Load handler rather than here, since the control has not
			// yet been placed on a form while it is being constructed.
			InitializeComponent();
		}

        /// <summary>
        /// コントロールがデザイナで読み込まれたときに実行する処理です。
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">発生したイベント</param>
        private void mainSelectProfile_Load(object sender, EventArgs e)
		{
			// The hosting form must be a MainForm or this cast throws; PlayRun and the click
			// handlers use mainFm to hide, show and swap the screen content.
			mainFm = (MainForm) ParentForm;

            // インポートボタン非表示
            btnImport.Visible = false;
            // The import button and textBox2 start hidden; only the Export branch below makes them
            // visible.
            textBox2.Visible = false;

            // If EditFlg matches none of the four modes, lblMsg keeps its designer text and the
            // list is still built.
            if (EditType.Play == clsBELDELIX.ProfileType.EditFlg)
            {
                lblMsg.Text = BELDELIX.Properties.Resources.Text_SelectProfile1;
            }
            else if (EditType.RenameDelete == clsBELDELIX.ProfileType.EditFlg)
            {
                lblMsg.Text = BELDELIX.Properties.Resources.Text_SelectProfile2;
            }
            else if (EditType.Export == clsBELDELIX.ProfileType.EditFlg)
            {
                lblMsg.Text = BELDELIX.Properties.Resources.Text_SelectProfile3;
                // Import is offered only in Export mode, so importing and exporting share this
                // screen.
                btnImport.Visible = true;
                textBox2.Visible = true;
            }
            else if (EditType.Copy == clsBELDELIX.ProfileType.EditFlg)
            {
                lblMsg.Text = BELDELIX.Properties.Resources.Text_SelectProfile4;
            }

			ShowProfileList();
		}


        /// <summary>
        /// プロファイル一覧表示
        /// </summary>
        private void ShowProfileList()
        {
			// iCol and iRow give the grid cell for the next button; i counts the buttons placed so
			// far.
			int iRow = 0;
            int iCol = 0;

			// Both the controls and the row styles are cleared, because the edit flow calls this
			// method again on the same control and the old rows would otherwise remain.
			tableLayoutPanel1.Controls.Clear();
			tableLayoutPanel1.RowStyles.Clear();

			tableLayoutPanel1.Refresh();

			// プロファイル一覧作成
			string path = Path.Combine(
				Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\fentato\" + Application.ProductName);

			// Any exception during enumeration or settings loading ends the listing silently,
			// keeping the buttons added so far.
			try
			{
				// With no profile root folder, the grid stays empty.
				if (Directory.Exists(path))
				{
					int i = 0;
					// Each top-level subfolder counts as one profile and its folder name is the
					// profile name; the contents are not checked here.
					foreach (string dir in Directory.EnumerateDirectories(path, "*", System.IO.SearchOption.TopDirectoryOnly))
					{
						string profileName = Path.GetFileName(dir);
						// clsSettings takes the folder as a relative path of the form "\name"
						// together with the profile name; the same pattern is used throughout this
						// class.
						string configDir = @"\" + profileName;

						// プロファイル設定読込
						clsSettings.LoadFromXmlFile<ProfileSettings>(ref settingProfile, configDir, profileName);

						// If the target cell is already occupied, the folder is skipped and
						// neither the cell nor the counter advances.
						if (tableLayoutPanel1.GetControlFromPosition(iCol, iRow) == null)
						{
							BELDELIXButton btnProfile = new BELDELIXButton();
							btnProfile.BackColor = Color.Transparent;
							btnProfile.Font = new Font("MS UI Gothic", 16F);
							btnProfile.Dock = DockStyle.Fill;
							// The result of ProfileNameBlaket is used again as a format string
							// that receives the 1-based button number, so the first button gets 1.
							// Braces in the name are doubled so that they stay as they are.
							btnProfile.Text = string.Format(string.Format(BELDELIX.Properties.Resources.ProfileNameBlaket, profileName.Replace("{", "{{").Replace("}", "}}")), (i + 1));
							// Tag keeps the bare folder name; the click handlers read it back
							// instead of the numbered display text.
							btnProfile.Tag = profileName;
							btnProfile.TextAlign = ContentAlignment.TopCenter;
							
							// A Platform value of 2 selects the PC image; every other value
							// selects the other resource image.
							if (settingProfile.Platform == 2)
							{
								btnProfile.Image = BELDELIX.Properties.Resources.PC;
							}
							else
							{
								btnProfile.Image = BELDELIX.Properties.Resources.Switch;
							}
							btnProfile.ImageAlign = ContentAlignment.BottomLeft;
							btnProfile.Click += new System.EventHandler(this.PlayButton_Click);

							// 行高の調整
							tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 80f * (float)Program.Scaling));

							tableLayoutPanel1.Controls.Add(btnProfile, iCol, iRow);
							// The panel grows with the row count up to a cap: row 0 gives (80 +
							// 10) = 90, row 1 gives 170, row 2 gives 250, and from row 3 on it
							// stays at 300, each multiplied by Program.Scaling.
							if (3 <= iRow)
							{
								tableLayoutPanel1.Height = (int)(300f * Program.Scaling);
							}
							else
							{
								tableLayoutPanel1.Height = (int)((80 * (iRow + 1) + 10) * Program.Scaling);
							}

							// 表示位置設定
							if ((i + 1) % 2 == 0)
							{
								// Two buttons fill a row: i = 0 goes to (0,0) and moves to column
								// 1; i = 1 goes to (1,0), and since (1 + 1) % 2 == 0 the next
								// button wraps to (0,1).
								iCol = 0;
								iRow++;
							}
							else
							{
								iCol++;
							}
							// The counter grows only for placed buttons, so the numbers shown on
							// the buttons stay consecutive from 1.
							i++;
						}
					}
				}
				// The panel is repainted and given focus once every folder has been processed.
				tableLayoutPanel1.Refresh();
				tableLayoutPanel1.Focus();
			}
			catch (Exception)
            {
            }
		}


		/// <summary>ゲーム実行</summary>
		/// <param name="_bStopMode">一時停止から呼び出す場合にTrueを指定します</param>
		private void PlayRun(bool _bStopMode)
        {
			// Each pass hides the main form, runs PlayForm modally and acts on its nResult: 1
			// opens the edit menu and plays again in stop mode, 2 and 3 show the main form and
			// return, 4 leaves the loop, and any other value starts another pass.
			while (true)
			{
				mainFm.Hide();

				// bStop is cleared before each play and set again only by results 1 and 2, which
				// lets btnBack_Click resume play in stop mode.
				bStop = false;
				PlayForm playFm = new PlayForm();
				// These static PlayForm flags are set before ShowDialog so they are in place while
				// the form runs.
				PlayForm.bTestMode = false;
                PlayForm.bStopMode = _bStopMode;
                playFm.ShowDialog();
				// nResult is read before Dispose so the result survives the form being released.
				int nResult = playFm.nResult;
				playFm.Dispose();

				// ゲーム中メニュー表示中に編集を選択した場合
				if (1 == nResult)
                {
                    bStop = true;
                    EditMenuForm editMenu = new EditMenuForm();
                    editMenu.bStop = true;
                    editMenu.ShowDialog();
                    editMenu.Dispose();
                    // The next pass starts PlayForm in stop mode after the edit menu closes.
                    _bStopMode = true;
                }
                // ゲーム中メニュー表示中にプロフィール選択を選択した場合
                else if (2 == nResult)
                {
                    // Leaves bStop set, so the back button on this control later calls
                    // PlayRun(true) instead of going to the start screen.
                    bStop = true;
                    // 編集中のパネルセット作成で変わっていてもプレイとして選ぶ
                    clsBELDELIX.ProfileType.EditFlg = EditType.Play;

                    mainFm.Show();
                    return;
                }
                // ゲーム中メニュー表示中にメインメニューを選択した場合
                else if (3 == nResult)
                {
					// A new start screen replaces this control inside the main form before it is
					// shown again.
					UserControl uc = Activator.CreateInstance(typeof(mainStart)) as UserControl;
					mainFm.LoadForm(uc);
					mainFm.Show();
					return;
				}
				// パネルセットがひとつも無い場合
				else if (4 == nResult)
                {
                    // Leaving the loop reaches the mainFm.Show call after it.
                    break;
                }
            }

			mainFm.Show();
		}

		#region === 各種ボタン動作 ===
		/// <summary>
		/// プロフィールボタンクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PlayButton_Click(object sender, EventArgs e)
        {
            // Only the profile buttons built in ShowProfileList use this handler, so the sender's
            // Tag holds a profile folder name.
            BELDELIXButton btn = (BELDELIXButton)sender;

			//編集モードではない場合
			if (EditType.Play == clsBELDELIX.ProfileType.EditFlg)
            {
                // The confirmation shows the numbered button text, while ProfileName takes the
                // bare folder name from Tag.
                DialogResult result = Program.MessageShow(string.Format(BELDELIX.Properties.Resources.MessageBox_SelectPlay, btn.Text), MessageBoxButtons.YesNo);
                if (DialogResult.Yes == result)
                {
                    // ProfileName is set only after Yes, so PlayForm starts with the chosen
                    // profile.
                    clsBELDELIX.ProfileType.ProfileName = btn.Tag.ToString();
                    PlayRun(false);
                }
            }
            // 編集モードの場合
            else if (EditType.RenameDelete == clsBELDELIX.ProfileType.EditFlg)
            {
				// ProfileName is set before the dialogs open so that the rename and delete steps
				// below work on this profile.
				clsBELDELIX.ProfileType.ProfileName = btn.Tag.ToString();

				// --- メッセージを表示 ---
				MessageForm editForm = new MessageForm();
				// MessageForm.Result selects the action after the dialog closes: 3 renames, 2
				// deletes, 1 opens the edit menu, and any other value does nothing.
				UserControl ucMsg = Activator.CreateInstance(typeof(messageProfileEdit)) as UserControl;
				editForm.LoadForm(ucMsg);
				editForm.ShowDialog();

				// 名称変更の場合
				if (MessageForm.Result == 3) 
				{
					// --- 入力画面表示 ---
					ProfileForm renameForm = new ProfileForm();
					// RenameFlg still being true after the dialog is treated below as an accepted
					// rename, with the new name read from ProfileName.
					clsBELDELIX.ProfileType.NewFlg =false;
					clsBELDELIX.ProfileType.RenameFlg = true;
					renameForm.isNameOnly = true;
					UserControl ucs = Activator.CreateInstance(typeof(profileInputName)) as UserControl;
					renameForm.LoadForm(ucs);
					renameForm.ShowDialog();

					// フォルダ名更新に成功しているかどうか
					if (clsBELDELIX.ProfileType.RenameFlg)
					{
						try
						{
							// The old path comes from the button Tag and the new path from
							// ProfileName as left by the input dialog.
							string oldPath = Path.Combine(
								Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\fentato\" + Application.ProductName + @"\" +
								btn.Tag.ToString() );
							string newPath = Path.Combine( 
								Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\fentato\" + Application.ProductName + @"\" +
								clsBELDELIX.ProfileType.ProfileName);

							if (Directory.Exists(oldPath))
							{
								// The folder moves first, so the old settings file is then looked
								// up inside the renamed folder (configDir uses the new name) under
								// its old file name.
								Directory.Move(oldPath, newPath);

								// 作業フォルダ変更
								string configDir = @"\" + clsBELDELIX.ProfileType.ProfileName;

								// 設定ファイルのファイル名を変更
								oldPath = clsSettings.GetSettingPath(configDir, btn.Tag.ToString(), true);
								// A null settings path returns without a message, leaving the
								// folder already renamed.
								if (oldPath == null)
                                {
                                    return;
                                }

								newPath = clsSettings.GetSettingPath(configDir, clsBELDELIX.ProfileType.ProfileName, true);
								if (newPath == null)
                                {
                                    return;
                                }

								// Renames the settings file so its name matches the new folder
								// name.
								File.Move(oldPath, newPath);

                                // 設定ファイルを更新する
                                configDir = @"\" + clsBELDELIX.ProfileType.ProfileName;

                                // This path is only checked for null before the settings are
                                // loaded under the new name.
                                oldPath = clsSettings.GetSettingPath(configDir, clsBELDELIX.ProfileType.ProfileName, true);
                                if (oldPath == null)
                                {
                                    return;
                                }

                                // プロファイル設定読込
                                clsSettings.LoadFromXmlFile<ProfileSettings>(ref settingProfile, configDir, clsBELDELIX.ProfileType.ProfileName);
                                // The stored profile name is updated to match the new folder and
                                // file names before saving.
                                settingProfile.ProfileName = clsBELDELIX.ProfileType.ProfileName;

                                // プロファイル設定保存
                                clsSettings.SaveToXmlFile<ProfileSettings>(settingProfile, configDir, clsBELDELIX.ProfileType.ProfileName);

                                // After the message, a new instance of this control replaces the
                                // current one so the list shows the new name.
                                Program.MessageShow(string.Format(BELDELIX.Properties.Resources.MessageBox_ProfileNameChange, clsBELDELIX.ProfileType.ProfileName), MessageBoxButtons.OK);
                                UserControl ucProfile = Activator.CreateInstance(typeof(mainSelectProfile)) as UserControl;
                                mainFm.LoadForm(ucProfile);
                            }
						}
						catch (Exception)
						{
							// Any IO failure ends the rename silently, with whatever moves already
							// took effect.
							return;
						}
					}
				}
				// 削除の場合
				else if (MessageForm.Result == 2) 
				{
					// tagName formats ProfileName, which was set from the button Tag above.
					string tagName = string.Format(BELDELIX.Properties.Resources.ProfileNameBlaket, clsBELDELIX.ProfileType.ProfileName);
					DialogResult result = Program.MessageShow(string.Format(BELDELIX.Properties.Resources.MessageBox_ProfileDelete1, tagName), MessageBoxButtons.YesNo);
					if (DialogResult.Yes == result)
					{
						// Deleting is recursive and removes the whole profile folder with every
						// file in it.
						string configDir = @"\" + clsBELDELIX.ProfileType.ProfileName;
						string delDir = Path.Combine(
						Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\fentato\" + Application.ProductName + configDir );

						// 指定されたファイルが存在しているかどうか
						try
						{
							if (Directory.Exists(delDir))
							{
								Directory.Delete(delDir, true);

								Program.MessageShow(string.Format(BELDELIX.Properties.Resources.MessageBox_ProfileDelete2, tagName), MessageBoxButtons.OK);
								UserControl uc = Activator.CreateInstance(typeof(mainSelectProfile)) as UserControl;
								// A fresh instance of this control is loaded so the deleted
								// profile disappears from the list.
								mainFm.LoadForm(uc);
							}
						}
						catch (Exception)
						{
							return;
						}
					}
				}
				// 編集の場合
				else if (MessageForm.Result == 1)
				{
					// The main form is hidden during editing, and the list is rebuilt in place
					// afterwards so that name changes show.
					mainFm.Hide();
					EditMenuForm eForm = new EditMenuForm();
					eForm.ShowDialog();

					eForm.Dispose();

					//ファイル名更新
					ShowProfileList();

					mainFm.Show();
				}

				editForm.Dispose();
			}
			// エクスポートの場合
			else if (EditType.Export == clsBELDELIX.ProfileType.EditFlg)
			{
				// Export works on the clicked profile, set in ProfileName before the confirmation.
				clsBELDELIX.ProfileType.ProfileName = btn.Tag.ToString();
				string tagName = string.Format(BELDELIX.Properties.Resources.ProfileNameBlaket, clsBELDELIX.ProfileType.ProfileName);

				// --- メッセージを表示 ---
				DialogResult result = Program.MessageShow(string.Format(BELDELIX.Properties.Resources.MessageBox_ProfileExport1, tagName), MessageBoxButtons.YesNo);
				if (DialogResult.Yes == result)
				{
					// An open-file dialog serves as the save prompt; with CheckFileExists false
					// the user can type the name of a file that does not exist yet.
					OpenFileDialog saveFileDialog1 = new OpenFileDialog();
					saveFileDialog1.FileName = clsBELDELIX.ProfileType.ProfileName + ".fcp";
					saveFileDialog1.Filter = Properties.Resources.OpenFileDialogFilter;
					saveFileDialog1.FilterIndex = 1;
					saveFileDialog1.Title = Properties.Resources.OpenFileDialogTitle1;
					saveFileDialog1.RestoreDirectory = true;
					saveFileDialog1.CheckFileExists = false;
					saveFileDialog1.CheckPathExists = true;
					saveFileDialog1.ValidateNames = false;

					// The dialog reopens only when the target file already exists; after one
					// export attempt, successful or not, the loop ends, and Cancel leaves it.
					while (saveFileDialog1.ShowDialog() == DialogResult.OK)
					{
						try
						{
							string sPath = Path.Combine(
								Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\fentato\" + Application.ProductName
								+ @"\" + clsBELDELIX.ProfileType.ProfileName);

							string distPath = saveFileDialog1.FileName;
							// The extension check is case-sensitive: "set.FCP" becomes
							// "set.FCP.fcp", while "set" becomes "set.fcp".
							if (!Path.GetExtension(saveFileDialog1.FileName).Equals(".fcp"))
							{
								distPath += ".fcp";
							}

							// Existing files are never overwritten; the dialog reopens showing
							// only the file name.
							if (File.Exists(distPath))
							{
								Program.MessageShow(BELDELIX.Properties.Resources.MessageBox_ProfileExportError1, MessageBoxButtons.OK);
								saveFileDialog1.FileName = Path.GetFileName(saveFileDialog1.FileName);
								continue;
							}

							// With includeBaseDirectory true, every entry sits under the profile
							// folder name, which is what the import check looks for: a folder
							// holding a .config file of the same name.
							ZipFile.CreateFromDirectory(sPath, distPath, CompressionLevel.Optimal, true);

							Program.MessageShow(string.Format(BELDELIX.Properties.Resources.MessageBox_ProfileExport2, tagName), MessageBoxButtons.OK);
						}
						catch
						{
							// Any failure shows the error message and then leaves the loop through
							// the break below.
							Program.MessageShow(BELDELIX.Properties.Resources.MessageBox_ProfileExportError2, MessageBoxButtons.OK);
						}
						break;
					}
				}
			}
			// パネルセットコピーの場合
			else if (EditType.Copy == clsBELDELIX.ProfileType.EditFlg)
			{
				// The source name comes from Tag; ProfileName is preset with the formatted copy
				// name so the input dialog can offer it, and the source Platform is passed along.
				string profileName = btn.Tag.ToString();
				string configDir = @"\" + profileName;
				clsBELDELIX.ProfileType.ProfileName = string.Format(BELDELIX.Properties.Resources.Text_ProfileNameCopy, profileName);
				clsSettings.LoadFromXmlFile<ProfileSettings>(ref settingProfile, configDir, profileName);
				clsBELDELIX.ProfileType.Platform = settingProfile.Platform;

				// --- 入力画面表示 ---
				ProfileForm renameForm = new ProfileForm();
				renameForm.isNameOnly = true;
				UserControl ucs = Activator.CreateInstance(typeof(profileInputName)) as UserControl;
				renameForm.LoadForm(ucs);
				renameForm.ShowDialog();

				// Whatever the dialog returned, RenameFlg is cleared and the mode goes back to
				// Play.
				clsBELDELIX.ProfileType.RenameFlg = false;
				clsBELDELIX.ProfileType.EditFlg = EditType.Play;

				// コピー先のプロフィール名が決定したらファイルを移動する
				if (clsBELDELIX.ProfileType.NewFlg)
				{
					// The copy runs only when NewFlg is set and ProfileForm.Result is non-zero.
					if (ProfileForm.Result != 0)
					{
						// 指定フォルダの中身をコピーする

						string destProfileName = clsBELDELIX.ProfileType.ProfileName;
						string destConfigDir = @"\" + destProfileName;

						// プロファイル設定読込
						clsSettings.LoadFromXmlFile<ProfileSettings>(ref settingProfile, configDir, profileName);

						// The source settings are saved under the destination folder with the new
						// profile name before the panel sets are copied.
						settingProfile.ProfileName = destProfileName;

						// プロファイル設定保存
						clsSettings.SaveToXmlFile<ProfileSettings>(settingProfile, destConfigDir, destProfileName);

						// パネル設定のPK値を検出して、付け替える
						copyPanels(profileName, destProfileName);

						// 編集モードを強制的に起動する
						mainFm.Hide();
						// After the copy, the edit menu opens for the new profile while the main
						// form stays hidden.
						EditMenuForm eForm = new EditMenuForm();
						eForm.ShowDialog();
					}
				}

				// Every copy path ends on the start screen, whether or not a copy was made.
				UserControl uc = Activator.CreateInstance(typeof(mainStart)) as UserControl;
				mainFm.LoadForm(uc);
				mainFm.Show();
			}
		}

		/// <summary>
		/// 戻るボタンクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnBack_Click(object sender, EventArgs e)
		{
			// パネル変更中の場合
			if (true == bStop)
			{
				// ゲーム実行を行う
				PlayRun(true);
				// In stop mode, play resumes and the start screen is not loaded.
				return;
			}

			// メインメニューに戻る
			UserControl uc = Activator.CreateInstance(typeof(mainStart)) as UserControl;
			// Otherwise the start screen replaces this control.
			mainFm.LoadForm(uc);
		}


		/// <summary>
		/// 取込ボタンクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnImport_Click(object sender, EventArgs e)
		{
			// --- ファイル選択画面 ---
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			// CheckFileExists true here, unlike export, so only an existing archive can be chosen.
			openFileDialog1.FileName = "";
			openFileDialog1.Filter = Properties.Resources.OpenFileDialogFilter;
			openFileDialog1.FilterIndex = 1;
			openFileDialog1.Title = Properties.Resources.OpenFileDialogTitle2;
			openFileDialog1.RestoreDirectory = true;
			openFileDialog1.CheckFileExists = true;
			openFileDialog1.CheckPathExists = true;

			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// isFcpFileType records whether the archive holds a profile; isRename records
					// whether it is imported under a new name.
					bool isFcpFileType = false;
					bool isRename = false;

					// ################
					// 指定されたファイルがFCPファイルのフォーマットかどうか

					string dirName = null;
					// An archive counts as a profile when some entry's file name equals its folder
					// name plus ".config": an entry "Alpha.config" in folder "Alpha" matches and
					// sets dirName to "Alpha".
					using (ZipArchive ar = ZipFile.OpenRead(openFileDialog1.FileName))
					{
				        foreach (ZipArchiveEntry entry in ar.Entries)
						{
							// dirName is overwritten for each entry, but a non-matching value is
							// never used because the method returns below.
							dirName = Path.GetDirectoryName(entry.FullName);

							// 選択されたプロファイルには設定ファイルが存在すること
							if( entry.Name.Equals(dirName + ".config") && IsProfileFolderName(dirName))
							{
								isFcpFileType = true;
								break;
							}
                        }
                    }

					// The return happens before anything is written to disk.
					if (isFcpFileType == false)
                    {
						Program.MessageShow(Properties.Resources.MessageBox_ProfileImportError1, MessageBoxButtons.OK);
						return;
					}

					string path = Path.Combine(
							Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\fentato\" + Application.ProductName);
					string tagName = string.Format(BELDELIX.Properties.Resources.ProfileNameBlaket, dirName);

					// ################
					// 同名のプロファイルフォルダがあるか確認する
					if (false == Directory.Exists(path + @"\" + dirName) )
					{
						// --- メッセージを表示 ---
						DialogResult result = Program.MessageShow(string.Format(BELDELIX.Properties.Resources.MessageBox_ProfileImport1, tagName), MessageBoxButtons.YesNo);
						if (DialogResult.No == result)
						{
							return;
						}
					}
					else
                    {
						// On a name clash, the user must confirm and then pick a new name in the
						// input dialog.
						DialogResult result = Program.MessageShow(Properties.Resources.MessageBox_ProfileImport2, MessageBoxButtons.YesNo);
						if (DialogResult.No == result)
						{
							return;
						}

						// ################
						//入力画面表示
						ProfileForm renameForm = new ProfileForm();
						// The dialog starts from the archive's folder name; RenameFlg being false
						// afterwards is treated as a cancel.
						clsBELDELIX.ProfileType.NewFlg = false;
						clsBELDELIX.ProfileType.RenameFlg = true;
						clsBELDELIX.ProfileType.ProfileName = dirName;
						renameForm.isNameOnly = true;
						UserControl ucs = Activator.CreateInstance(typeof(profileInputName)) as UserControl;
						renameForm.LoadForm(ucs);
						renameForm.ShowDialog();

						// フォルダ名更新に成功しているかどうか
						if (clsBELDELIX.ProfileType.RenameFlg == false)
						{
							return;
						}
						isRename = true;
					}

					// 一時フォルダを作成する
					string tmpPath = Path.Combine(Path.GetTempPath(), "beldelix");
					if ( false == Directory.Exists(tmpPath))
                    {
						Directory.CreateDirectory(tmpPath);
                    }

					// 一時フォルダからインポートする場合
					string tmpDir = Path.Combine(tmpPath, dirName);
					// An older folder with the same name is removed first, because
					// ExtractToDirectory throws when a file it writes already exists.
					if (Directory.Exists(tmpDir) == true)
                    {
						// 一時フォルダの中身を削除する
						Directory.Delete(tmpDir, true);

					}

					// 取り込みただのファイル読込
					ZipFile.ExtractToDirectory(openFileDialog1.FileName, tmpPath);

					// ################
					// 名称を変更した場合、フォルダ名と設定ファイル名にも反映する
					if (isRename)
					{
						// Renaming happens in the temp folder, so the copy below lands directly
						// under the new name.
						string tmpChangeDir = Path.Combine(tmpPath, clsBELDELIX.ProfileType.ProfileName);

						// フォルダ名を変更する場合、移動先のフォルダがあれば削除する
						if (Directory.Exists(tmpChangeDir))
						{
							// A leftover temp folder with the new name would make Directory.Move
							// fail, so it is deleted first.
							Directory.Delete(tmpChangeDir, true);
						}

						// 名称変更する場合はフォルダ名と設定ファイル名も変更する
						Directory.Move(tmpDir, tmpChangeDir);

						// ファイル名の変更
						string oldCfgPath = Path.Combine(tmpChangeDir, dirName) + ".config";
						// The settings file follows the folder: "Alpha\Alpha.config" becomes
						// "Beta\Beta.config" when renamed to Beta.
						string newCfgPath = Path.Combine(tmpChangeDir, clsBELDELIX.ProfileType.ProfileName) + ".config";

						// 設定ファイル名の変更
						File.Move(oldCfgPath, newCfgPath);

						// From here on, the copy and the messages use the new folder and name.
						tmpDir = tmpChangeDir;
						dirName = clsBELDELIX.ProfileType.ProfileName;
					}

					// CopyDirectory shows the Windows progress and overwrite dialogs. If the user
					// cancels, it throws and the import is reported as failed.
					FileSystem.CopyDirectory(tmpDir, path + @"\" + dirName, UIOption.AllDialogs, UICancelOption.ThrowException);

					// 一時フォルダを削除する
					Directory.Delete(tmpDir, true);

					 // After a rename, the stored profile name inside the settings is updated to
					 // match the new folder.
					 if (isRename)
                    {
						// プロフィール情報を更新する
						string configDir = @"\" + clsBELDELIX.ProfileType.ProfileName;

						// A null settings path returns without a message, although the profile
						// folder has already been copied.
						string oldPath = clsSettings.GetSettingPath(configDir, clsBELDELIX.ProfileType.ProfileName, true);
						if (oldPath == null)
						{
							return;
						}

						// プロファイル設定読込
						clsSettings.LoadFromXmlFile<ProfileSettings>(ref settingProfile, configDir, clsBELDELIX.ProfileType.ProfileName);
						settingProfile.ProfileName = clsBELDELIX.ProfileType.ProfileName;

						// プロファイル設定保存
						clsSettings.SaveToXmlFile<ProfileSettings>(settingProfile, configDir, clsBELDELIX.ProfileType.ProfileName);
					}

					// tagName is rebuilt because dirName may have changed to the new name.
					tagName = string.Format(BELDELIX.Properties.Resources.ProfileNameBlaket, dirName);
					Program.MessageShow(string.Format(BELDELIX.Properties.Resources.MessageBox_ProfileImport3, tagName), MessageBoxButtons.OK);

					// 画面切り替え
					UserControl ucProfile = Activator.CreateInstance(typeof(mainSelectProfile)) as UserControl;
					mainFm.LoadForm(ucProfile);
				}
				catch
				{
					// Any failure lands here, including a zip that cannot be read and a cancel in
					// the Windows copy dialog.
					Program.MessageShow(Properties.Resources.MessageBox_ProfileImportError2, MessageBoxButtons.OK);
				}
			}
		}

		/// <summary>
		/// フォルダ名が単一のプロファイルフォルダ名かどうか
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		private static bool IsProfileFolderName(string name)
		{
			// Empty names and names with invalid file name characters, which include the path
			// separators, are rejected, so nested paths fail.
			if (string.IsNullOrEmpty(name) || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
			{
				return false;
			}
			// Relative segments are rejected here: ".." resolves to the temp folder's parent,
			// whose file name is not "..".
			string full = Path.GetFullPath(Path.Combine(Path.GetTempPath(), name));
			return name.Equals(Path.GetFileName(full));
		}
		#endregion

		#region === ボタンイメージ処理 ===
		/// <summary>
		/// ボタンマウスダウン
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The pressed image is chosen by the button's Name; any other name leaves the image
			// unchanged.
			Bitmap clickImg = null;

			BELDELIXButton btn = (BELDELIXButton)sender;

			if (btn.Name.Equals("btnImport"))
			{
				clickImg = Properties.Resources.icon_profile_manu_import_click;
			}
			else if (btn.Name.Equals("btnBack"))
			{
				clickImg = Properties.Resources.icon_profile_manu_back_click;
			}

			if (clickImg != null)
			{
				btn.BackgroundImage = clickImg;
			}
		}

		/// <summary>
		/// ボタンマウスアップ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void btnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The cursor position is converted to button coordinates to decide between the hover
			// image (released over the button) and the normal one (released outside it).
			Point p = ((Control)sender).PointToClient(Cursor.Position);

			Bitmap norImg = null;

			BELDELIXButton btn = (BELDELIXButton)sender;

			if (btn.Name.Equals("btnImport"))
			{
				if (btn.ClientRectangle.Contains(p))
				{
					norImg = Properties.Resources.icon_profile_manu_import_mouseover;
				}
				else
				{
					norImg = Properties.Resources.icon_profile_manu_import_normal;
				}
			}
			else if (btn.Name.Equals("btnBack"))
			{
				if (btn.ClientRectangle.Contains(p))
				{
					norImg = Properties.Resources.icon_profile_manu_back_mouseover;
				}
				else
				{
					norImg = Properties.Resources.icon_profile_manu_back_normal;
				}
			}

			if (norImg != null)
			{
				btn.BackgroundImage = norImg;
			}
		}


		/// <summary>
		/// ボタンマウスがオーバー
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnMouseEnter(object sender, EventArgs e)
		{
			// Hovering shows the mouseover image for the import and back buttons only.
			Bitmap overImg = null;

			BELDELIXButton btn = (BELDELIXButton) sender;
			
			if ( btn.Name.Equals( "btnImport" ) )
            {
				overImg = Properties.Resources.icon_profile_manu_import_mouseover;
			}
			else if ( btn.Name.Equals( "btnBack" ) )
			{
				overImg = Properties.Resources.icon_profile_manu_back_mouseover;
			}

			if (overImg != null)
            {
				btn.BackgroundImage = overImg;
			}
        }

		/// <summary>
		/// ボタンマウスがリーブ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnMouseLeave(object sender, EventArgs e)
		{
			// Leaving the button restores its normal image.
			Bitmap norImg = null;

			BELDELIXButton btn = (BELDELIXButton)sender;

			if (btn.Name.Equals("btnImport"))
			{
				norImg = Properties.Resources.icon_profile_manu_import_normal;
			}
			else if (btn.Name.Equals("btnBack"))
			{
				norImg = Properties.Resources.icon_profile_manu_back_normal;
			}

			if (norImg != null)
			{
				btn.BackgroundImage = norImg;
			}
		}
		#endregion

		#region == パネルセット移動 ==
		/// <summary>
		/// プロファイルフォルダにコピーする
		/// </summary>
		/// <param name="srcProfileName"></param>
		/// <param name="copyProfileName"></param>
		private void copyPanels(string srcProfileName, string copyProfileName)
        {
			// Only top-level folders whose names start with "PanelSet" are copied, each file being
			// loaded and saved again through clsSettings under a new key; the catch ends the copy
			// silently, leaving whatever was written.
			try
			{
				// コピー先のパスを更新する
				string src = Path.Combine(
					Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\fentato\" + Application.ProductName + @"\" + srcProfileName);
				string dest = Path.Combine(
					Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\fentato\" + Application.ProductName + @"\" + copyProfileName);

				// フォルダの中身をコピーして、PK値にフォルダ名を渡す
				foreach (string dir in Directory.EnumerateDirectories(src, "*", System.IO.SearchOption.TopDirectoryOnly))
				{
					if (Directory.Exists(dir))
					{
						string folder = Path.GetFileName(dir);
						
						// パネル設定ファイルを検索する
						if( folder.StartsWith( "PanelSet" ) )
						{
							// The text after the 8-character "PanelSet" prefix must be an integer,
							// or Parse throws and ends the whole copy.
							int num = int.Parse(folder.Substring( 8 ));
							string pathDir = Path.Combine(dest, folder);
							// フォルダがなければ作成する
							if (!Directory.Exists(pathDir))
							{
								// The destination folder for each panel set is created when it is
								// missing.
								Directory.CreateDirectory(pathDir);
							}

							IEnumerable<string> files;

							// パネルファイルの量だけ回す
							files = (Directory.EnumerateFiles(
								dir, "*", System.IO.SearchOption.TopDirectoryOnly));

							// Source and destination are given to clsSettings as relative
							// "\profile\folder" paths.
							string setSrcPath = @"\" + srcProfileName + @"\" + folder;
							string setDestPath = @"\" + copyProfileName + @"\" + folder;

							string key;
							string bkKey = "";
							foreach (string file in files)
							{
								// 保存時に別PK値になるのを待つ
								PanelSettings settingPanel = new PanelSettings();
								// The key has millisecond resolution; sleeping 1 ms and retrying
								// until it differs from the previous key gives each copied file a
								// distinct name.
								do
								{
									Thread.Sleep(1);
									key = DateTime.Now.ToString("yyyyMMddHHmmssfff");
								}
								while (bkKey == key);
								// The key just used is kept so the next file's key must differ
								// from it.
								bkKey = key;

								// 設定読み込み
								clsSettings.LoadFromXmlFile<PanelSettings>(ref settingPanel, setSrcPath, Path.GetFileNameWithoutExtension(file));

								// 設定保存
								clsSettings.SaveToXmlFile<PanelSettings>(settingPanel, setDestPath, key);
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion
	}
}
