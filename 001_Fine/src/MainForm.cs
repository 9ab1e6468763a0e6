using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using FenviVan;
using System.Text;
using System.Collections.Generic;

namespace Fine
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        private bool loggedin = false;

        private MdiClientDraw mdiClientDraw;

        private Prg026Form[] motchoDialog = new Prg026Form[2];

        private ToolButtonDef[] toolButtonDefes;

        private class ToolButtonDef
        {
            public ToolStripButton Button;

            public int Action;

            public string Procedure;

            public ToolButtonDef(ToolStripButton button, int action, string procedure)
            {
                Button = button;
                Action = action;
                Procedure = procedure;
            }
        }

        public MainForm()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

            toolButtonDefes = new ToolButtonDef[]
            {
                new ToolButtonDef(uriageDenpyoButton, 0, "0 001 5"),
                new ToolButtonDef(siireDenpyoButton, 0, "0 001 4"),
                new ToolButtonDef(nyukinDenpyoButton, 0, "0 002 1"),
                new ToolButtonDef(siharaiDenpyoButton, 0, "0 002 0"),
                new ToolButtonDef(tokuisaiUriageButton, 0, "0 003 1"),
                new ToolButtonDef(hibetuUriageButton, 0, "0 003 3"),
                new ToolButtonDef(mitsumoriDenpyoButton, 0, "0 001 1"),
                new ToolButtonDef(juchuDenpyoButton, 0, "0 001 3"),
                new ToolButtonDef(hatchuDenpyoButton, 0, "0 001 2"),
                new ToolButtonDef(kakouDenpyoButton, 0, "0 004"),
                new ToolButtonDef(syukkaKanriButton, 1, "出荷管理"),
                new ToolButtonDef(urikakeKanriButton, 1, "売掛金管理"),
                new ToolButtonDef(kaikakeKanriButton, 1, "買掛金管理"),
                new ToolButtonDef(syohinKanriButton, 1, "商品管理"),
                new ToolButtonDef(uriageKanriButton, 1, "売上管理"),
                new ToolButtonDef(siireKanriButton, 1, "仕入管理"),
                new ToolButtonDef(juchuKanriButton, 1, "受注管理"),
                new ToolButtonDef(kokyakuKanriButton, 0, "0 071 1"),
                new ToolButtonDef(masterButton, 1, "マスタ保守"),
                new ToolButtonDef(backupButton, 0, "0 191")
            };
        }

        public void ShowDenpyoForm(byte tskkbn, byte trdkbn)
        {
            // The procedure key is "0 001 n" with n = trdkbn * 2 + tskkbn, so for example trdkbn 2
            // and tskkbn 1 give "0 001 5", the sales slip entry also bound to uriageDenpyoButton.
            ToolStripMenuItem menu = MyApplication.UserMenu.SearchMenuItem(string.Format("0 001 {0}", trdkbn * 2 + tskkbn), false);
            if (menu == null)
            {
                return;
            }
            // Child forms are matched by reference equality of Tag with the menu item's Tag, so at
            // most one slip window exists per menu entry; a match is reused and gets the clipped
            // slip duplicated into it.
            foreach (Form childForm in this.MdiChildren)
            {
                if (childForm.Tag == menu.Tag)
                {
                    childForm.Activate();
					((Prg001Form)childForm).DuplicateClipedDenpyo();
                    return;
                }
            }
            // Arguments 0 and 1 are dropped and the rest are passed to the form. Fewer than two
            // arguments opens nothing, and no message is shown.
            List<string> arguments = MyApplication.UserMenu.GetArguments(menu);
            if (arguments != null && arguments.Count >= 2)
            {
                string[] argument = new string[arguments.Count - 2];
                for (int i = 2; i < arguments.Count; i++)
                {
                    argument[i - 2] = arguments[i];
                }
                Prg001Form childForm = new Prg001Form(argument);
                childForm.Tag = menu.Tag;
                childForm.MdiParent = this;
                childForm.WindowState = FormWindowState.Maximized;
                childForm.Show();
				childForm.DuplicateClipedDenpyo();
            }
        }

        public void ShowMotcho(byte tskkbn, string tskcod)
        {
            ToolStripMenuItem menu = MyApplication.UserMenu.SearchMenuItem(string.Format("0 026 {0}", tskkbn), false);
            if (menu == null)
            {
                return;
            }
            // One dialog is kept per tskkbn slot, so tskkbn must be 0 or 1 or the array index
            // throws. A disposed dialog counts as closed and is recreated.
            if (motchoDialog[tskkbn] != null && !motchoDialog[tskkbn].IsDisposed)
            {
                motchoDialog[tskkbn].Activate();
                motchoDialog[tskkbn].SetTorisakiCode(tskcod);
            }
            else
            {
                List<string> arguments = MyApplication.UserMenu.GetArguments(menu);
                if (arguments != null && arguments.Count >= 2)
                {
                    string[] argument = new string[arguments.Count - 2];
                    for (int i = 2; i < arguments.Count; i++)
                    {
                        argument[i - 2] = arguments[i];
                    }
                    // This ledger window is shown without an MDI parent, unlike the other child
                    // forms.
                    motchoDialog[tskkbn] = new Prg026Form(argument, true, tskcod);
                    motchoDialog[tskkbn].Show();
                }
            }
        }

		public void ShowPDFForm(byte tskkbn, byte trdkbn)
		{
			// PDF windows use a string tag "PDF" + (trdkbn * 2 + tskkbn), which never collides
			// with the menu-item tags the other child forms carry.
			string tag = string.Format("PDF{0}", trdkbn * 2 + tskkbn);

			foreach (Form childForm in this.MdiChildren)
			{
				if (childForm.Tag is string && (string)childForm.Tag == tag)
				{
					childForm.Activate();
					((Prg017Form)childForm).Recalc();
					return;
				}
			}

			string[] argument = new string[] { (trdkbn * 2 + tskkbn).ToString() };
			Prg017Form childForm2 = new Prg017Form(argument);
			childForm2.Tag = tag;
			childForm2.MdiParent = this;
			childForm2.WindowState = FormWindowState.Maximized;
			childForm2.Show();
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			// The form stays hidden while the dictionary, company selection and login run; any
			// failure there calls Application.Exit before loggedin is set, so the closing handlers
			// skip the exit dialog and the settings save.
			this.Visible = false;
			string dicFileName = Path.Combine(Application.StartupPath, "MsZip.Dic");
			try
			{
				MyApplication.ZipDic.Open(dicFileName);
			}
			catch (Exception ex)
			{
				ApplicationMessage.ShowErrorMessage(ex.Message);
				Application.Exit();
				return;
			}

			if (!MyApplication.SelectCompany())
			{
				Application.Exit();
				return;
			}

			if (!MyApplication.UserLogin())
			{
				Application.Exit();
				return;
			}

			if (MyApplication.LoginAccount.actcod != 0)
			{
				loginUserMenu.Text = "利用者:" + MyApplication.LoginAccount.actnam + " ▼";
				loginUserMenu.Visible = true;
			}

			this.Text = MyApplication.MainFormTitle;
			this.Visible = true;

			mdiClientDraw = new MdiClientDraw(this);
			if (File.Exists(UserSetting.BackgroundFile))
			{
				mdiClientDraw.ImageFileName = UserSetting.BackgroundFile;
			}
			else
			{
				mdiClientDraw.ImageFileName = MyApplication.GetApplicationFileFullName("Background.jpg");
			}
			mdiClientDraw.Title = UserSetting.CompanyName + "販売管理システム";

			SetUserMenu();

            MyApplication.LoadDocumentSettingStore();

			// A null krdate in the system record marks a database that never imported the older
			// version's backup; cancelling the folder dialog just skips the import, and it is
			// asked again on the next start.
			if (MyApplication.SystemRec.krdate == MyApplication.NullDate)
			{
				// バージョン５からアップデートしたが退避データを読み込んでいない

				FolderBrowserDialog dlg = new FolderBrowserDialog();
				dlg.Description = "バージョン５の退避データのあるフォルダを選んで下さい";
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					OldVersion oldVersion = new OldVersion();
					oldVersion.Import(dlg.SelectedPath);
				}
			}

			// An unset quaday is given a fixed default date here; the value is assigned in memory
			// and written out when settings are saved on exit.
			if (CompanySetting.quaday == MyApplication.NullDate)
			{
				CompanySetting.quaday = new DateTime(2023, 10, 1);
			}

			// プログラムフォルダのメッセージテンプレートを出力フォルダにコピー
			if (MyApplication.PDFAttachMailEnabled)
			{
				// Templates are copied only when absent, so user edits in the output folder are
				// never overwritten. A missing source file makes File.Copy throw out of Load.
				foreach (string fileName in new string[] { "請求書送付のご案内.mtp", "売上伝票送付のご案内.mtp", "見積書送付のご案内.mtp" })
				{
					string spath = Path.Combine(Application.StartupPath, fileName);
					string epath = Path.Combine(UserSetting.ApplicationFolder, fileName);
					if (!File.Exists(epath))
					{
						File.Copy(spath, epath);
					}
				}
			}
            // One-time move for this edition: when hsofrm[0] is empty, every okrfrm entry is moved
            // into hsofrm and okrfrm is blanked. After that hsofrm[0] is normally non-empty, so
            // the move is not repeated. Modified marks the settings for saving.
            if (MyApplication.SpecialEdition == SpecialEdition.NORDENO && CompanySetting.hsofrm[0] == string.Empty)
            {
                for (int i = 0; i < CompanySetting.hsofrm.Length; i++)
                {
                    CompanySetting.hsofrm[i] = CompanySetting.okrfrm[i];
                    CompanySetting.okrfrm[i] = ""; 
                }
                CompanySetting.Modified = true;
            }

			// Set last, so the close handlers treat any earlier exit as an unfinished start-up.
			loggedin = true;
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Without this guard, cancelling company selection would still show the exit
			// confirmation.
			if (!loggedin)	// 会社選択がキャンセルされた場合
			{
				return;
			}

			ExitDialog exitDialog = new ExitDialog();
			if (exitDialog.ShowDialog() != DialogResult.OK)
			{
				e.Cancel = true;
				return;
			}
		}

		private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (!loggedin)	// 会社選択がキャンセルされた場合
			{
				return;
			}

			// 終了時自動退避
			if (UserSetting.ExitBackup)
			{
				BackupDialog dlg = new BackupDialog();
				dlg.ShowDialog();
			}

			// Settings are saved after the optional exit backup, and only when start-up completed.
			UserSetting.Save();
			CompanySetting.Save(MyApplication.GetCompanyFileFullName());

            MyApplication.SaveDocumentSettingStore();
		}

		private void changeUserMenu_Click(object sender, EventArgs e)
		{
			if (MyApplication.UserLogin())
			{
				loginUserMenu.Text = "利用者:" + MyApplication.LoginAccount.actnam + " ▼";
				// Account code 0 hides the user menu, the same rule Load applies; the settings
				// menu follows the new user's admin flag.
				loginUserMenu.Visible = MyApplication.LoginAccount.actcod != 0;
				settingMenu.Visible = MyApplication.LoginAccountIsAdmin;
			}
		}

        /// <summary>
        /// Toolbar buttons with Action 1 pop up a context menu built from a named menu group,
        /// placed under the button.
        /// </summary>
        private void ShowButtonMenu(object sender, EventArgs e)
        {
            foreach (ToolButtonDef defintion in toolButtonDefes)
            {
                if (defintion.Action == 1 && defintion.Button == sender)
                {
                    ContextMenuStrip menu = MyApplication.UserMenu.CreateContextMenu(defintion.Procedure);
                    if (menu != null)
                    {
                        menu.Show(toolStrip, ((ToolStripButton)sender).Bounds.Left, ((ToolStripButton)sender).Bounds.Bottom);
                    }
                    break;
                }
            }
        }

		private void ShowChildForm(object sender, EventArgs e)
		{
            foreach (ToolButtonDef defintion in toolButtonDefes)
            {
                if (defintion.Action == 0 && defintion.Button == sender)
                {
                    // A toolbar click is translated into the matching user-menu item, so buttons
                    // and menu items share one dispatch path below. A button whose procedure is
                    // not in the user menu does nothing.
                    sender = MyApplication.UserMenu.SearchMenuItem(defintion.Procedure, false);
                    if (sender == null)
                    {
                        return;
                    }
                    break;
                }
            }

            // Senders that are neither a mapped button nor a menu item stop here; a menu item with
            // no Tag is also ignored.
            if (sender.GetType() != typeof(ToolStripMenuItem))
			{
				return;
			}
			ToolStripMenuItem menu = (ToolStripMenuItem)sender;
			if (menu.Tag == null)
			{
				return;
			}
			foreach (Form childForm in this.MdiChildren)
			{
				if (childForm.Tag == menu.Tag)
				{
					// Clicking the entry for the window already in front starts a new slip in
					// Prg001/Prg002 forms; for other forms it does nothing. Any other match is
					// only brought to the front.
					if (childForm == this.ActiveMdiChild)
					{
						if (childForm is Prg001Form)
						{
							((Prg001Form)childForm).EditNewDenpyo();
						}
                        if (childForm is Prg002Form)
                        {
                            ((Prg002Form)childForm).EditNewDenpyo();
                        }
					}
					else
					{
						childForm.Activate();
					}
					return;
				}
			}
			List<string> arguments = MyApplication.UserMenu.GetArguments(menu);
			if (arguments != null && arguments.Count >= 2)
			{
				string[] argument = new string[arguments.Count - 2];
				for (int i = 2; i < arguments.Count; i++)
				{
					argument[i - 2] = arguments[i];
				}
				Form childForm = null;
				// arguments[1] is the program number and picks the form or action. Cases that do
				// not set childForm run as modal dialogs or one-shot imports/exports, and nothing
				// is shown afterwards. Unknown numbers do nothing.
				switch (arguments[1])
				{
					case "001": childForm = new Prg001Form(argument); break;
					case "002": childForm = new Prg002Form(argument); break;
					case "003": childForm = new Prg003Form(argument); break;
					case "018": childForm = new Prg018Form(argument); break;
					case "021": childForm = new Prg021Form(argument); break;
					case "022": childForm = new Prg022Form(argument); break;
					case "023": childForm = new Prg023Form(argument); break;
					case "024": childForm = new Prg024Form(argument); break;
					case "025": childForm = new Prg025Form(argument); break;
					case "026": childForm = new Prg026Form(argument); break;
					case "027": childForm = new Prg027Form(argument); break;
					case "028": childForm = new Prg028Form(argument); break;
					case "029": childForm = new Prg029Form(argument); break;
					case "031": childForm = new Prg031Form(argument); break;
					case "041": childForm = new Prg041Form(argument); break;
					case "042": childForm = new Prg042Form(argument); break;
					case "043": childForm = new Prg043Form(argument); break;
					case "045": childForm = new Prg045Form(argument); break;
					case "046": childForm = new Prg046Form(argument); break;
					case "047": childForm = new Prg047Form(argument); break;
					case "048": childForm = new Prg048Form(argument); break;
					case "051": childForm = new Prg051Form(menu.Text, argument); break;
					case "052": childForm = new Prg052Form(argument); break;
					case "071": childForm = new Prg071Form(argument); break;
					case "081": childForm = new Prg081Form(argument); break;
					case "082": childForm = new Prg082Form(argument); break;
					case "083": childForm = new Prg083Form(argument); break;
					case "084": childForm = new Prg084Form(argument); break;
					case "085": childForm = new Prg085Form(argument); break;
					case "086": childForm = new Prg086Form(argument); break;
					case "088": childForm = new Prg088Form(argument); break;
					case "101": childForm = new AccountForm(argument); break;
					case "102": childForm = new KubunForm(argument); break;
					case "103": childForm = new TorisakiForm(argument); break;
					case "104": childForm = new SyohinForm(); break;
					case "105": childForm = new BankForm(argument); break;

					case "181":			// マスタ退避
					case "182":			// マスタ復元
					case "183":			// データ退避
					case "184":			// データ復元
						{
							string fileName = "";
							byte tag = 0;
							bool zc = false;
							if (argument.Length > 0)
							{
								foreach (string str in argument)
								{
									if (str.Length > 2 && str.StartsWith("/F", true, null))
									{
										fileName = str.Substring(2);
									}
									if (str.Length > 2 && str.StartsWith("/G", true, null))
									{
										tag = byte.Parse(str.Substring(2));
									}
									if (string.Compare(str, "/ZC", true) == 0)
									{
										zc = true;
									}
								}
							}
							Disperser dsp = new Disperser();
							if (arguments[1] == "181")
							{
								dsp.SaveMaster(fileName);
							}
							if (arguments[1] == "182")
							{
								dsp.LoadMaster(fileName);
							}
							if (arguments[1] == "183")
							{
								dsp.SaveData(fileName);
							}
							if (arguments[1] == "184")
							{
								dsp.LoadData(fileName, tag, zc);
							}
						}
						break;
					case "191":
						BackupDialog backupDialog = new BackupDialog();
						backupDialog.ShowDialog();
						break;
					case "192":
						RestoreDialog restoreDialog = new RestoreDialog();
						restoreDialog.ShowDialog();
						break;
					case "193":
						UpdateDialog updateDialog = new UpdateDialog();
						updateDialog.ShowDialog();
						break;
					case "194":
						ReductDialog reductDialog = new ReductDialog();
						reductDialog.ShowDialog();
						break;
					case "197":
						FormOptionDialog dialog = new FormOptionDialog(argument);
						dialog.ShowDialog();
						break;
					case "199":
						DisableModifyDialog disableModifyDialog = new DisableModifyDialog();
						disableModifyDialog.ShowDialog();
						break;
					case "221":
						Orders orders1 = new Orders();
						// Only the first argument is checked for /F; without it the fixed default
						// path is used: Data.txt at the root of the system drive (under Mono, of the file system).
						orders1.ImportRental(argument.Length > 0 && argument[0].Length > 2 && argument[0].StartsWith("/F", true, null) ? argument[0].Substring(2) : Environment.OSVersion.Platform == PlatformID.Unix ? "/Data.txt" : @"c:\Data.txt");
						break;
					case "222":
						Orders orders2 = new Orders();
						orders2.ImportAskul();
						break;
					case "223":
						Orders orders3 = new Orders();
						orders3.ImportAskulNyukin();
						break;
					case "224":
						Orders orders4 = new Orders();
						orders4.RentalCodeChange();
						break;

					case "501": childForm = new Prg501Form(argument); break;
					case "502": childForm = new Prg502Form(argument); break;
					case "503": childForm = new Prg503Form(argument); break;
					case "504": childForm = new Prg504Form(argument); break;
					case "505": childForm = new Prg505Form(argument); break;
					case "506":
						Prg506 prg506 = new Prg506(argument);
						prg506.Export();
						break;
					case "507": childForm = new Prg507Form(argument); break;
					case "508": childForm = new Prg508Form(argument); break;
					case "509": childForm = new Prg509Form(argument); break;
					case "510":
						Prg510 prg510 = new Prg510(argument);
						prg510.Export();
						break;
					case "511": childForm = new Prg511Form(argument); break;
					case "512":
						Prg512 prg512 = new Prg512();
						prg512.Import(menu.Text, argument);
						break;
					case "513":
						Prg513 prg513 = new Prg513();
						prg513.Import(menu.Text, argument);
						break;
					case "514":
						Prg514 prg514 = new Prg514(argument);
						prg514.Export();
						break;
					case "515": childForm = new Prg515Form(argument); break;
					case "516": childForm = new Prg516Form(argument); break;
					case "517":
						Prg517 prg517 = new Prg517(argument);
						prg517.Export();
						break;
					case "518": childForm = new Prg518Form(argument); break;
					case "519": childForm = new Prg519Form(argument); break;
					case "520": childForm = new Prg520Form(argument); break;
					case "521": childForm = new Prg521Form(argument); break;
					case "522": childForm = new Prg522Form(argument); break;
					case "523":
						Prg523 prg523 = new Prg523(menu.Text, argument);
						prg523.Import();
						break;
					case "524": childForm = new Prg524Form(argument); break;
					case "525": childForm = new Prg525Form(argument); break;
					case "526": childForm = new Prg526Form(argument); break;
					case "527":
						Prg527 prg527 = new Prg527(argument);
						prg527.Import();
						break;
					case "528": childForm = new Prg528Form(argument); break;
					case "529": childForm = new Prg529Form(argument); break;
					case "530": childForm = new Prg530Form(argument); break;
				}
				if (childForm != null)
				{
					childForm.Tag = menu.Tag;
					childForm.MdiParent = this;
					childForm.WindowState = FormWindowState.Maximized;
					childForm.Show();
				}
			}
		}

		private void fileMenu_DropDownOpening(object sender, EventArgs e)
		{
			// Shift held while opening the File menu reveals the tax recalculation tool; the
			// test-data item is always hidden.
			bool shift = ((Control.ModifierKeys & Keys.Shift) == Keys.Shift);
			createTestDataMenu.Visible = false;
			dataMainteMenuItem.Visible = shift;
		}

		private void createTestDataMenu_Click(object sender, EventArgs e)
		{
			ApplicationMessage.ConfirmExecution("テストデータを作成しますか？", MessageBoxButtons.YesNo);
		}

		/// <summary>
		/// Maintenance tool: recalculates included consumption tax on every sales slip in a date
		/// range and saves each slip. The menu item only shows when Shift is held while the File
		/// menu opens.
		/// </summary>
		private void dataMainteMenuItem_Click(object sender, EventArgs e)
		{
            // Fixed at 1, matching tskkbn = 1 in the query; the same value indexes the period
            // condition pane and the saved bgnday/endday below.
            byte tskkbn = 1;

			ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);
			conditionWnd.AddPane(new ConditionPaneKikan(tskkbn, 6));

			ConditionDialog conditionDialog = new ConditionDialog("売上伝票内税再計算の条件設定", conditionWnd);
			if (conditionDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			// Conditions must be saved before bgnday/endday are read, or the previously stored
			// period would be used.
			conditionWnd.SaveConditions();

            DateTime fday = MyApplication.Conditions.bgnday[tskkbn, 6];
            DateTime tday = MyApplication.Conditions.endday[tskkbn, 6];

            if (ApplicationMessage.ConfirmExecution(string.Format("{0}～{1}の売上伝票の内税消費税を再計算します。いいですか？", fday.ToShortDateString(), tday.ToShortDateString()), MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}

			TorisakiMst torisakiMst = new TorisakiMst();
			HanbaiDat hanbaiDat = new HanbaiDat();
			HasseiDenpyo denpyo = new HasseiDenpyo();

			TORISAKIREC TORISAKIREC = new TORISAKIREC();
			// Only header rows (linnum = 0) with tskkbn 1 and trdkbn 2 in the chosen date range
			// are selected; each header drives one slip reload. The ordering by customer, input
			// date and input number fixes the update order.
			string sql = string.Format("select * from hanbai where hizuke >= '{0}' and hizuke <= '{1}' and tskkbn = 1 and trdkbn = 2 and linnum = 0 order by tskcod, inphzk, inpnum", fday.ToShortDateString(), tday.ToShortDateString());
			hanbaiDat.OpenSqlDataReader(sql);

			// The progress maximum is the row count of the same SQL, so both passes below run the
			// bar from 0 up to that count.
			ProgressDialog pd = new ProgressDialog(this.Text, 0, MdoTable.GetSelRecordCount(sql));
			pd.Start();

			pd.Value = 0;
			// All matching header rows are copied into memory first and the reader is closed
			// before any slip is reloaded and saved, so the save pass never runs while the data
			// reader is open. Clone is needed because the same HANBAIREC instance is refilled on
			// every read.
			List<HANBAIREC> list = new List<HANBAIREC>();
			HANBAIREC hanbaiRec = new HANBAIREC();
			int iCount = 0;
			while (hanbaiDat.ReadSqlDataReader(hanbaiRec))
			{
				list.Add((HANBAIREC)hanbaiRec.Clone());
				iCount++;
				pd.Value++;
			}
			hanbaiDat.CloseSqlDataReader();

			pd.Value = 0;
			iCount = 0;
			for (int i = 0; i < list.Count; i++)
			{
				hanbaiRec = list[i];
                // The slip is reloaded through the header's inphzk, grpnum and hizuke, so all of
                // its lines are recalculated together, not only the header row read above.
                denpyo.Load(hanbaiRec, false, tskkbn, 2, 0, hanbaiRec.inphzk, hanbaiRec.grpnum, hanbaiRec.hizuke);
				torisakiMst.GetRecord(TORISAKIREC, tskkbn, hanbaiRec.tskcod);
				// Customers with tax-calc mode 0, 3 or 4 are forced to mode 1 when the slip
				// header's keskbn is 1; any other mode is passed through unchanged even when
				// keskbn is 1.
				byte szecal = (TORISAKIREC.szecal == 0 || TORISAKIREC.szecal == 3 || TORISAKIREC.szecal == 4) && denpyo.HeaderRec.keskbn == 1 ? (byte)1 : TORISAKIREC.szecal;
				// The company-wide kzecal is likewise forced to 1 only when it is 0 and the slip's
				// keskbn is 1.
				byte kzecal = ((CompanySetting.kzecal == 0) && (denpyo.HeaderRec.keskbn == 1)) ? (byte)1 : CompanySetting.kzecal;
				denpyo.CalcTotal(szecal, kzecal, TORISAKIREC.szehas, true, true);
				denpyo.Save();
				iCount++;
				pd.Value++;
			}
			pd.UpperMessage = string.Format("{0}件更新しました", iCount);
			pd.WaitClose();
		}

		private void exitMenu_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void viewMenu_DropDownOpening(object sender, EventArgs e)
		{
			// Window entries added last time carry the Tag "MDI" and are removed first. i--
			// compensates for RemoveAt shifting the later items down.
			for (int i = 0; i < viewMenu.DropDownItems.Count; i++)
			{
				if (viewMenu.DropDownItems[i] is ToolStripMenuItem)
				{
					ToolStripMenuItem item = (ToolStripMenuItem)viewMenu.DropDownItems[i];
					if (item.Tag is string && (string)item.Tag == "MDI")
					{
						viewMenu.DropDownItems.RemoveAt(i);
						i--;
					}
				}
			}
			foreach (Form childForm in this.MdiChildren)
			{
				ToolStripMenuItem item = new ToolStripMenuItem(childForm.Text, null, new EventHandler(openMDIChildren_Click));
				item.Tag = "MDI";
				viewMenu.DropDownItems.Add(item);
			}
		}

		private void openMDIChildren_Click(object sender, EventArgs e)
		{
			foreach (Form childForm in this.MdiChildren)
			{
				// Windows are found by caption, so when several windows share a caption the first
				// one wins.
				if (childForm.Text == ((ToolStripMenuItem)sender).Text)
				{
					childForm.Activate();
					return;
				}
			}
		}

		private void tileHorizontalViewMenu_Click(object sender, EventArgs e)
		{
			this.LayoutMdi(MdiLayout.TileHorizontal);
		}

		private void tileVerticalViewMenu_Click(object sender, EventArgs e)
		{
			this.LayoutMdi(MdiLayout.TileVertical);
		}

		private void cascadeViewMenu_Click(object sender, EventArgs e)
		{
			this.LayoutMdi(MdiLayout.Cascade);
		}

		private void changeBackgroundMenuItem_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();

			// ダイアログの設定
			openFileDialog.FileName = UserSetting.BackgroundFile;
			openFileDialog.Filter = "JPEGﾌｧｲﾙ (*.jpg)|*.jpg|BITMAPﾌｧｲﾙ (*.bmp)|*.bmp|GIFﾌｧｲﾙ (*.gif)|*.gif|全てのﾌｧｲﾙ (*.*)|*.*||";
			openFileDialog.FilterIndex = 1;
			openFileDialog.Title = "画像ファイルを選択してください";
			openFileDialog.RestoreDirectory = true;

			// ダイアログの表示
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				mdiClientDraw.ImageFileName = openFileDialog.FileName;
				UserSetting.BackgroundFile = openFileDialog.FileName;
				UserSetting.Modified = true;
			}
		}

		private void systemSettingMenu_Click(object sender, EventArgs e)
		{
			SystemSettingDialog systemSettingDialog = new SystemSettingDialog();
			if (systemSettingDialog.ShowDialog(this) == DialogResult.OK)
			{
				UserSetting.Save();
				CompanySetting.Save(MyApplication.GetCompanyFileFullName());
				MyApplication.SaveSystemRecord();
				SetMenuItemVisible();
				MyApplication.PrintHatchingBrush = (CompanySetting.amiprt == 0) ? Brushes.White : Brushes.LightGray;
				Report.WhitePen = (CompanySetting.keiprt == 0);
			}
			else
			{
				// A cancelled dialog may already have changed the in-memory settings, so they are
				// reloaded from the file. snmlen 0, or a file version below 11, gets the default
				// of 40.
				if (CompanySetting.Modified)
				{	// 変更前の設定を読み直す
					CompanySetting.Load(MyApplication.GetCompanyFileFullName());
					if (CompanySetting.snmlen == 0 || CompanySetting.FileVersion < 11)
                    {
						CompanySetting.snmlen = 40;
                    }
				}
			}
		}

		private void reportSettingMenuItem_DropDownOpening(object sender, EventArgs e)
		{
			// Rebuilt on every opening so it follows the current layout names; empty names are
			// skipped.
			reportSettingMenuItem.DropDownItems.Clear();
			foreach (string member in CompanySetting.kkkfrm)
			{
				if (member != string.Empty)
				{
					reportSettingMenuItem.DropDownItems.Add(member, null, kokyakuFormSettingMenuItem_Click);
				}
			}
			reportSettingMenuItem.DropDownItems.Add(new ToolStripSeparator());
			foreach (string member in CompanySetting.prcfrm)
			{
				if (member != string.Empty)
				{
					reportSettingMenuItem.DropDownItems.Add(member, null, syohinLabelFormSettingMenuItem_Click);
				}
			}
		}

		private void kokyakuFormSettingMenuItem_Click(object sender, EventArgs e)
		{
			KokyakuKanriLayoutForm kokyakuKanriLayoutForm = new KokyakuKanriLayoutForm(((ToolStripDropDownItem)sender).Text);
			kokyakuKanriLayoutForm.ShowDialog();
		}

		private void syohinLabelFormSettingMenuItem_Click(object sender, EventArgs e)
		{
			SyohinLabelLayoutForm syohinLabelLayoutForm = new SyohinLabelLayoutForm(((ToolStripDropDownItem)sender).Text);
			syohinLabelLayoutForm.ShowDialog();
		}

		private void companySettingMenu_Click(object sender, EventArgs e)
		{
			Process.Start(UserSetting.ApplicationFolder);
		}

		private void userSettingMenu_Click(object sender, EventArgs e)
		{
			Process.Start(UserSetting.UserSettingFolder);
		}

		private void manualMenuItem_Click(object sender, EventArgs e)
		{
			Process.Start(Path.Combine(Application.StartupPath, "Manual", "index.html"));
		}

		private void licenceInfoMenuItem_Click(object sender, EventArgs e)
		{
			LicenceInfoDialog dialog = new LicenceInfoDialog();
			dialog.ShowDialog();
		}

		private void databaseIfnoMenuItem_Click(object sender, EventArgs e)
		{
			DatabaseInfoDialog dialog = new DatabaseInfoDialog();
			dialog.ShowDialog();
		}

		private void aboutMenuItem_Click(object sender, EventArgs e)
		{
			AboutDialog dialog = new AboutDialog();
			dialog.ShowDialog();
		}

		private void SetUserMenu()
		{
			if (!MyApplication.LoadUserMenu())
			{
				Application.Exit();
				return;
			}

			// Every user-menu click is routed through ShowChildForm, the same path as the toolbar
			// buttons.
			MyApplication.UserMenu.Click += new EventHandler(this.ShowChildForm);

            #region 得意先名称変更
            // Slots 0–12 of kidnam rename "0 102 n" menus. An empty name, or a slot 0–10 that
            // repeats slot 11 or 12, hides its entry.
            for (int i = 0; i < 13; i++)
            {
                string str = CompanySetting.kidnam[i];
                if (str == string.Empty ||
                    (i < 11 &&
                        (str == CompanySetting.kidnam[11] ||
                        str == CompanySetting.kidnam[12])))
                {
                    MyApplication.UserMenu.SetVisible(string.Format("0 102 {0}", i), false);
                }
                else
                {
                    MyApplication.UserMenu.ModifyCaption(string.Format("0 102 {0}", i), str);
                }
            }
			#endregion 得意先名称変更

			SetMenuItemVisible();
            MyApplication.PrintHatchingBrush = (CompanySetting.amiprt == 0) ? Brushes.White : Brushes.LightGray;
            Report.WhitePen = (CompanySetting.keiprt == 0);

            // EOSのメニュー項目は未契約なら表示しない
            if (!MyApplication.EosEnabled)
            {
                // Menu groups 080–089 are hidden without the EOS option, and groups 060–069
                // without the jhczan option; these must be set before CreateMenu builds the menu.
                for (int menuID = 80; menuID < 90; menuID++)
                {
                    MyApplication.UserMenu.SetVisible(string.Format("0 {0:000}", menuID), false);
                }
            }

			if (!MyApplication.JhczanEnabled)
			{
				for (int menuID = 60; menuID < 70; menuID++)
				{
					MyApplication.UserMenu.SetVisible(string.Format("0 {0:000}", menuID), false);
				}
			}

            MyApplication.UserMenu.CreateMenu();
			// Inserted at index 1, so the user menu sits right after the File menu.
			menuStrip.Items.Insert(1, MyApplication.UserMenu.ToolStripMenuItem);

			// The account menu is moved into the settings menu just below system settings.
			ToolStripMenuItem accountMenu = MyApplication.UserMenu.SearchMenuItem("0 101", true);
			if (accountMenu != null)
			{
                settingMenu.DropDownItems.Insert(1, accountMenu);
			}
			settingMenu.Visible = MyApplication.LoginAccountIsAdmin;

            // Buttons whose target is absent from the user menu are removed from the toolbar, not
            // just hidden. Shipping management also needs EOS. Buttons hidden in the designer
            // become visible when their target exists.
            foreach(ToolButtonDef defintion in toolButtonDefes)
            {
                if (defintion.Action == 0)
                {
                    if (MyApplication.UserMenu.SearchMenuItem(defintion.Procedure, false) == null)
                    {
                        toolStrip.Items.Remove(defintion.Button);
                    }
                    else
                    {
                        defintion.Button.Visible = true;
                    }
                }
                else
                {
                    if (MyApplication.UserMenu.CreateContextMenu(defintion.Procedure) == null || (defintion.Procedure == "出荷管理" && !MyApplication.EosEnabled))
                    {
                        toolStrip.Items.Remove(defintion.Button);
                    }
                    else
                    {
                        defintion.Button.Visible = true;
                    }
                }
            }
		}

		private void SetMenuItemVisible()
		{
			MyApplication.UserMenu.SetVisible("0 046", (CompanySetting.hden[5].cidinp == 1));
			MyApplication.UserMenu.SetVisible("0 047", (CompanySetting.hden[5].cidinp == 1));

			// 振替集計請求書オプション未契約の場合にメニュー非表示
			MyApplication.UserMenu.SetVisible("0 031 1", MyApplication.FurikaeSeikyuEnabled);
			MyApplication.UserMenu.SetVisible("0 031 3", MyApplication.FurikaeSeikyuEnabled);
			MyApplication.UserMenu.SetVisible("0 105", MyApplication.FurikaeSeikyuEnabled);     // 銀行マスタ
        }

        /// <summary>
        /// Reads a fixed-width Shift_JIS field, stopping at the first zero byte and trimming
        /// trailing spaces. ReadBytes may return fewer than length bytes at end of stream, and the
        /// loop would then index past the buffer.
        /// </summary>
        private string ReadString(BinaryReader br, int length)
        {
            byte[] buffer = br.ReadBytes(length);
            for (int i = 0; i < length; i++)
            {
                if (buffer[i] == 0)
                {
                    length = i;
                    break;
                }
            }
            return Encoding.GetEncoding("Shift_JIS").GetString(buffer, 0, length).TrimEnd();
        }

        /// <summary>
        /// Keeps the digits only and drops every other character, for example "123-4567" gives
        /// 1234567. An input with no digits gives 0, and a very long digit run overflows int
        /// without any check.
        /// </summary>
        private int ReadZipCode(BinaryReader br, int length)
        {
            string str = ReadString(br, length);
            int i = 0;
            foreach (char ch in str)
            {
                if (ch >= '0' && ch <= '9')
                {
                    i = i * 10 + (ch - '0');
                }
            }
            return i;
        }
    }
}
