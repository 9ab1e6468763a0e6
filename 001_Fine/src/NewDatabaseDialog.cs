/*
 * A Windows Forms dialog that collects a company name, SQL Server instance, database name,
 * authentication mode and start date, then creates a new database with its tables and an initial
 * system record. The constructor fills the server list from the SqlClient data source enumerator,
 * and every input change calls EnableOKButton, so OK is usable only when the required fields are
 * filled. On OK, credentials go into UserSetting and CreateDatabase saves a per-company .ini file.
 * It then runs CREATE DATABASE on a connection with no catalog, creates the tables over a second
 * connection bound to the new database, and inserts the system record. Each failure after the .ini
 * is saved deletes it, and any false result sets the dialog result to No.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
	/// <summary>
	/// 新しいデータベースの作成ダイアログクラス
	/// </summary>
	public class NewDatabaseDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Virtual-key codes read with GetKeyState in CreateDatabase; GetKeyState returns a
		/// negative value while a key is held down.
		/// </summary>
		private const int VK_NONCONVERT = 0x1D;
		private const int VK_INSERT = 0x2D;

		/// <summary>
		/// キーの状態を取得する
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		private static extern short GetKeyState(int nVirtKey);

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label companyNameLabel;
		private System.Windows.Forms.TextBox companyNameTextBox;
		private System.Windows.Forms.Label serverNameLabel;
		private System.Windows.Forms.ComboBox serverNameComboBox;
		private System.Windows.Forms.TextBox databaseNameTextBox;
		private System.Windows.Forms.Label databaseNameLabel;
		private System.Windows.Forms.TextBox userIDTextBox;
		private System.Windows.Forms.Label userIDLabel;
		private System.Windows.Forms.TextBox passwordTextBox;
		private System.Windows.Forms.Label passwordLabel;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Label beginDateLabel;
		private System.Windows.Forms.DateTimePicker beginDateTimePicker;
		private System.Windows.Forms.CheckBox oldVersionCheckBox;
		private System.Windows.Forms.Label authenticationModeLabel;
		private System.Windows.Forms.RadioButton authenticationModeRadioButton1;
		private System.Windows.Forms.RadioButton authenticationModeRadioButton2;
		private System.Windows.Forms.CheckBox clusteredIndexCheckBox;

		/// <summary>
		/// 新しいデータベースの作成ダイアログクラスのコンストラクタ
		/// </summary>
		public NewDatabaseDialog()
		{
			// ウインドウを初期化します。
			InitializeComponent();
			companyNameTextBox.Text = "新しい会社";
			databaseNameTextBox.Text = "Fine";
			// Handlers are already wired by InitializeComponent, so this raises CheckedChanged,
			// which enables the user ID and password controls.
			authenticationModeRadioButton2.Checked = true;
			userIDTextBox.Text = "sa";
			// サーバー名コンボボックスにSQL-Serverのリストを入れる。　注）SQL-Browserは起動しておくこと
			serverNameComboBox.Items.Clear();
			System.Data.Common.DbProviderFactory providerFactory = System.Data.Common.DbProviderFactories.GetFactory("System.Data.SqlClient");
			// If the factory cannot enumerate, the combo box stays empty and its Text stays "", so
			// OK remains disabled.
			if (providerFactory.CanCreateDataSourceEnumerator)
			{
				System.Data.Common.DbDataSourceEnumerator dataSourceEnumerator = providerFactory.CreateDataSourceEnumerator();
				if (dataSourceEnumerator != null)
				{
					DataTable dbInstance;
					try
					{
						// Each returned row has ServerName and InstanceName columns; a default
						// instance has an InstanceName that is DBNull or empty.
						dbInstance = dataSourceEnumerator.GetDataSources();
					}
					catch (NotImplementedException)	// Mono's SqlClient cannot enumerate servers: none is listed
					{
						dbInstance = new DataTable();
					}
					for (int rowIndex = 0; rowIndex < dbInstance.Rows.Count; rowIndex++)
					{
						DataRow dataRow = dbInstance.Rows[rowIndex];
						String serverName = (String)dataRow["ServerName"];
						if (dataRow["InstanceName"].GetType() != typeof(System.DBNull))	// InstanceNameカラムの値がヌル値でない時
						{
							String instanceName = (String)dataRow["InstanceName"];
							if (instanceName != "")	// InstanceNameカラムの値が空文字でないときは、サーバー名とつなげる
							{
								// For example, ServerName "HOST" with InstanceName "SQLEXPRESS"
								// becomes "HOST\SQLEXPRESS", the form SqlConnection expects as a
								// data source.
								serverName += "\\" + instanceName;
							}
						}
						serverNameComboBox.Items.Add(serverName);
					}
					if (serverNameComboBox.Items.Count == 0)	// SQL-Serverが一つも見つからない時
					{
						ApplicationMessage.ShowErrorMessage("SQL-Serverが見つかりません。SQL-SERVERおよびSQL-BROWSER起動しているか確認して下さい。");
						// Without Shift the constructor returns early, skipping SelectedIndex and
						// EnableOKButton; OK was already disabled by the TextChanged call from
						// setting the company name, because the server text is empty.
						if ((ModifierKeys & Keys.Shift) != Keys.Shift)	// シフトキーが押されていなければ
						{
							return;
						}
						// With Shift held, a local SQLEXPRESS instance on this machine is offered
						// as a fallback entry.
						serverNameComboBox.Items.Add(Environment.MachineName + "\\SQLEXPRESS");
					}
					// Selecting an item sets the combo box Text and raises TextChanged, which
					// enables OK when the other fields are filled.
					serverNameComboBox.SelectedIndex = 0;
				}
			}
			EnableOKButton();
		}

		/// <summary>
		/// 会社名テキストボックスの値が変わったときの処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void companyNameTextBox_TextChanged(object sender, EventArgs e)
		{
			EnableOKButton();
		}

		/// <summary>
		/// サーバーコンボボックスをクリックしたときの処理(クラス化インデックスの設定画面表示)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void serverNameComboBox_Click(object sender, EventArgs e)
		{
			// Shift-click lets a server name not in the list be typed and reveals the
			// clustered-index option, whose value is passed to every CreateTable call.
			if ((ModifierKeys & Keys.Shift) == Keys.Shift)	// シフトキーが押されていれば
			{
				serverNameComboBox.DropDownStyle = ComboBoxStyle.DropDown;	// コンボボックスを編集可能にする
				clusteredIndexCheckBox.Visible = true;	// クラス化インデックスを指定できるようにする
			}
		}

		/// <summary>
		/// サーバーコンボボックスの値が変わったときの処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void serverNameComboBox_TextChanged(object sender, EventArgs e)
		{
			EnableOKButton();
		}

		/// <summary>
		/// データベーステキストボックスの値が変わったときの処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void databaseNameTextBox_TextChanged(object sender, EventArgs e)
		{
			EnableOKButton();
		}
		
		/// <summary>
		/// ラジオボタンをクリックしたときの処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void authenticationModeRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			// Both radio buttons share this handler, so it runs for each of them on a switch; the
			// result depends only on button 2.
			userIDLabel.Enabled = authenticationModeRadioButton2.Checked;
			userIDTextBox.Enabled = authenticationModeRadioButton2.Checked;
			passwordLabel.Enabled = authenticationModeRadioButton2.Checked;
			passwordTextBox.Enabled = authenticationModeRadioButton2.Checked;
			EnableOKButton();
		}

		/// <summary>
		/// ユーザーIDテキストボックスの値が変わったときの処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void userIDTextBox_TextChanged(object sender, EventArgs e)
		{
			EnableOKButton();
		}

		/// <summary>
		/// バージョン５のデータをインポートするが変化したときの処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void oldVersionCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// When V5 data is imported, krdate is stored as NullDate, so the start date has no
			// effect and is disabled.
			beginDateLabel.Enabled = !oldVersionCheckBox.Checked;
			beginDateTimePicker.Enabled = !oldVersionCheckBox.Checked;
		}

		/// <summary>
		/// OKボタンをクリックしたときの処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void okButton_Click(object sender, EventArgs e)
		{
			UserSetting.CompanyName = companyNameTextBox.Text;
			// AuthenticationMode must be set before CreateDatabase, because GetConnectionString
			// reads it: 0 means integrated, 1 means SQL Server authentication.
			UserSetting.AuthenticationMode = !authenticationModeRadioButton1.Checked	// ラジオボタン１がチェックされていないなら
												? 1									// SQL Server認証
												: 0;								// 統合認証
			UserSetting.UserID = authenticationModeRadioButton1.Checked ? "" : userIDTextBox.Text;
			UserSetting.Password = authenticationModeRadioButton1.Checked ? "" : passwordTextBox.Text;
			UserSetting.Modified = true;
			// okButton has DialogResult.OK from the designer, so the dialog closes with OK unless
			// it is replaced by No here.
			if (CreateDatabase() == false)	// エラーが発生したなら
			{
				DialogResult = DialogResult.No;	// このフォームの戻り値はリジェクトにする
				return;
			}
		}

		/// <summary>
		/// OKボタンのイネーブルを設定する
		/// </summary>
		private void EnableOKButton()
		{
			// Only empty strings are rejected, so text made of spaces passes. The password is
			// never required.
			if	(companyNameTextBox.Text != "" &&// 会社名テキストボックスの値に実質的な文字があり
				serverNameComboBox.Text != "" &&// サーバー名コンボボックスの値に実質的な文字があり
				databaseNameTextBox.Text != "" &&// データベース名テキストボックスの値に実質的な文字があり
				(authenticationModeRadioButton1.Checked ||// 認証モードラジオボタン1がチェックされているか、ユーザーIDテキストボックスの値に実質的な文字があり
				userIDTextBox.Text != ""))
			{
				okButton.Enabled = true;	// OKボタンを使用許可にする
			}
			else		// いずれかがトゥルーでないなら
			{
				okButton.Enabled = false;	// OKボタンを使用禁止にする
			}
		}

		/// <summary>
		/// データベースを作成する
		/// </summary>
		private bool CreateDatabase()
		{
			bool newDatabase = false;
			// ユーザー設定ファイルのファイルフルパスを取得する
			String userSettingFilePath = Path.Combine(UserSetting.ApplicationFolder, companyNameTextBox.Text + ".ini");
			if (File.Exists(userSettingFilePath))// ユーザー設定ファイルが存在するなら
			{
				ApplicationMessage.ShowErrorMessage("この会社は登録済みです。");
				// Continuing requires both keys to be held at once (both states negative);
				// newDatabase then makes the existing database be dropped before it is created
				// again.
				if	((GetKeyState(VK_NONCONVERT) >= 0) ||	// 無変換キーと
					 (GetKeyState(VK_INSERT) >= 0))		// インサートキーが同時に押されていない時は(問題解決用)
				{
					return false;		// 何もしないで抜ける
				}
				newDatabase = true;
			}
			// Declining here returns before any file or database is touched.
			if (ApplicationMessage.ConfirmExecution("データベースを作成していいですか？", MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return false;
			}

			// アプリケーションフォルダを生成する
			Directory.CreateDirectory(UserSetting.ApplicationFolder);
			
			// 会社設定の設定をデフォルトにリセットする
			CompanySetting.SetDefault();
			// 会社設定の変更フラグを立てる
			CompanySetting.ServerName = serverNameComboBox.Text;
			CompanySetting.DatabaseName = databaseNameTextBox.Text;
			CompanySetting.Modified = true;
			// The settings file is written before any SQL runs; each later catch deletes it so a
			// failed creation leaves no registered company.
			if (CompanySetting.Save(userSettingFilePath) == false)	// 保存できなかったら
			{
				return false;
			}

			// データベースを作成する
			using (SqlConnection connection = new SqlConnection(GetConnectionString(false)))
			{
				try
				{
					connection.Open();
					if (newDatabase)	// フラグが立っていたら、データベースを削除することで画面で処理をしなくても新規にテーブルが作成される
					{
						// The name is bracket-quoted so that spaces or brackets in the user's text
						// stay inside one identifier.
						SqlCommand command = new SqlCommand("DROP DATABASE " + QuoteIdentifier(databaseNameTextBox.Text), connection);
						command.ExecuteNonQuery();
					}
					SqlCommand command2 = new SqlCommand(String.Format("CREATE DATABASE {0} COLLATE Japanese_CI_AS", QuoteIdentifier(databaseNameTextBox.Text)), connection);
					command2.ExecuteNonQuery();
				}
				catch(Exception exception)
				{
					File.Delete(userSettingFilePath);
					ApplicationMessage.ShowErrorMessage("データベースの作成に失敗しました。\n\n" + exception.Message);
					return false;
				}
			}

			// テーブルを作成する
			using (SqlConnection connection2 = new SqlConnection(GetConnectionString(true)))
			{
				// The checkbox is only visible after a Shift-click on the server box; otherwise it
				// stays unchecked and false is passed.
				bool clusteredIndex = clusteredIndexCheckBox.Checked;
				try
				{
					connection2.Open();
					// Tables are created one by one on the same open connection; an exception
					// stops the remaining ones and goes to the catch below.
					SystemMst.CreateTable(connection2, clusteredIndex);
					AccountMst.CreateTable(connection2, clusteredIndex);
					KubunMst.CreateTable(connection2, clusteredIndex);
					BankMst.CreateTable(connection2, clusteredIndex);
					BranchMst.CreateTable(connection2, clusteredIndex);
					TorisakiMst.CreateTable(connection2, clusteredIndex);
					SitenMst.CreateTable(connection2, clusteredIndex);
					HassosakiMst.CreateTable(connection2, clusteredIndex);
					SyohinMst.CreateTable(connection2, clusteredIndex);
					TokusyoMst.CreateTable(connection2, clusteredIndex);
					CombineMst.CreateTable(connection2, clusteredIndex);
					JhczanMst.CreateTable(connection2, clusteredIndex);
					AzukariMst.CreateTable(connection2, clusteredIndex);
					KikanDat.CreateTable(connection2, clusteredIndex);
					HanbaiDat.CreateTable(connection2, clusteredIndex);
				}
				catch(Exception exception)
				{
					// Only the .ini file is removed; the database created above stays on the
					// server.
					File.Delete(userSettingFilePath);
					ApplicationMessage.ShowErrorMessage("テーブルの作成に失敗しました。\n\n" + exception.Message);
					return false;
				}
			}
			
			// システム設定を作成する
			try
			{
				// InsertRecord receives no connection argument, so these shared MdoConnection
				// settings are set first, matching GetConnectionString(true).
				MdoConnection.DataSource = serverNameComboBox.Text;
				MdoConnection.IntegratedSecurity = UserSetting.AuthenticationMode == 0;	// 統合認証？
				MdoConnection.InitialCatalog = databaseNameTextBox.Text;
				MdoConnection.UserID = UserSetting.AuthenticationMode == 0 ? "" : userIDTextBox.Text;
				MdoConnection.Password = UserSetting.AuthenticationMode == 0 ? "" : passwordTextBox.Text;
				SYSTEMREC systemRec = new SYSTEMREC();
				systemRec.syskbn = "SAL7";
				systemRec.syamei = companyNameTextBox.Text;
				systemRec.kisgap = 101;
				systemRec.kmtgap = 1231;
				// A start date of the first of a month stores the last day of the previous month,
				// because one day is subtracted from the picked date.
				systemRec.krdate = oldVersionCheckBox.Checked
									? MyApplication.NullDate															// V5からのインポートの時はnull値
									: beginDateTimePicker.Value.Date.AddDays(-1);	// V5からのインポートではない時は入力した日付の前日を代入
				// The other date fields start from the same value as krdate, so all of them are
				// NullDate for a V5 import.
				systemRec.tndate1 = systemRec.krdate;
				systemRec.tndate2 = systemRec.krdate;
				systemRec.jhzhzk1 = systemRec.krdate;
				systemRec.jhzhzk2 = systemRec.krdate;
				systemRec.azzhzk = systemRec.krdate;
				systemRec.dmodate = MyApplication.NullDate;
				systemRec.delhzk = MyApplication.NullDate;
				systemRec.delmon = 1;
				SystemMst systemMst = new SystemMst();
				systemMst.InsertRecord(systemRec);
			}
			catch(Exception exception)
			{
				File.Delete(userSettingFilePath);
				ApplicationMessage.ShowErrorMessage("システム設定に失敗しました。\n\n" + exception.Message);
				return false;
			}
			ApplicationMessage.ShowInfomation("新規データベースが作成されました。");
			return true;
		}

		/// <summary>
		/// SQLの識別子を角かっこで囲む
		/// </summary>
		/// <param name="identifier">識別子</param>
		/// <returns>囲まれた識別子</returns>
		private static String QuoteIdentifier(String identifier)
		{
			// Closing brackets are doubled so the identifier cannot end early: "a]b" becomes
			// "[a]]b]".
			return "[" + identifier.Replace("]", "]]") + "]";
		}

		/// <summary>
		/// DBの接続文字列を取得する
		/// </summary>
		/// <param name="setInitialCatalog">init catalogを加えるかどうか</param>
		/// <returns>DBの接続文字列</returns>
		private String GetConnectionString(bool setInitialCatalog)
		{
			SqlConnectionStringBuilder sqlConnectionStringBuilder = new SqlConnectionStringBuilder();
			sqlConnectionStringBuilder.DataSource = serverNameComboBox.Text;
			sqlConnectionStringBuilder.IntegratedSecurity = UserSetting.AuthenticationMode == 0;	// 0:統合認証、1:SQL Server認証
			// false gives an empty catalog for CREATE DATABASE; true targets the newly created
			// database for the table creation.
			sqlConnectionStringBuilder.InitialCatalog = setInitialCatalog ? databaseNameTextBox.Text : "";
			// Under integrated authentication the user ID and password are blanked, so typed
			// credentials are not put into the string.
			sqlConnectionStringBuilder.UserID = UserSetting.AuthenticationMode == 0 ? "" : userIDTextBox.Text;
			sqlConnectionStringBuilder.Password = UserSetting.AuthenticationMode == 0 ? "" : passwordTextBox.Text;
			return sqlConnectionStringBuilder.ConnectionString;
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is only disposed on an explicit Dispose call, not from a finalizer.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナサポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.companyNameLabel = new System.Windows.Forms.Label();
			this.companyNameTextBox = new System.Windows.Forms.TextBox();
			this.serverNameLabel = new System.Windows.Forms.Label();
			this.serverNameComboBox = new System.Windows.Forms.ComboBox();
			this.databaseNameTextBox = new System.Windows.Forms.TextBox();
			this.databaseNameLabel = new System.Windows.Forms.Label();
			this.userIDTextBox = new System.Windows.Forms.TextBox();
			this.userIDLabel = new System.Windows.Forms.Label();
			this.passwordTextBox = new System.Windows.Forms.TextBox();
			this.passwordLabel = new System.Windows.Forms.Label();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.beginDateLabel = new System.Windows.Forms.Label();
			this.beginDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.oldVersionCheckBox = new System.Windows.Forms.CheckBox();
			this.authenticationModeLabel = new System.Windows.Forms.Label();
			this.authenticationModeRadioButton1 = new System.Windows.Forms.RadioButton();
			this.authenticationModeRadioButton2 = new System.Windows.Forms.RadioButton();
			this.clusteredIndexCheckBox = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// companyNameLabel
			// 
			this.companyNameLabel.AutoSize = true;
			this.companyNameLabel.Location = new System.Drawing.Point(16, 19);
			this.companyNameLabel.Name = "companyNameLabel";
			this.companyNameLabel.Size = new System.Drawing.Size(52, 15);
			this.companyNameLabel.TabIndex = 0;
			this.companyNameLabel.Text = "会社名";
			// 
			// companyNameTextBox
			// 
			this.companyNameTextBox.Location = new System.Drawing.Point(112, 16);
			this.companyNameTextBox.Name = "companyNameTextBox";
			this.companyNameTextBox.Size = new System.Drawing.Size(362, 22);
			this.companyNameTextBox.TabIndex = 1;
			this.companyNameTextBox.TextChanged += new System.EventHandler(this.companyNameTextBox_TextChanged);
			// 
			// serverNameLabel
			// 
			this.serverNameLabel.AutoSize = true;
			this.serverNameLabel.Location = new System.Drawing.Point(16, 59);
			this.serverNameLabel.Name = "serverNameLabel";
			this.serverNameLabel.Size = new System.Drawing.Size(71, 15);
			this.serverNameLabel.TabIndex = 2;
			this.serverNameLabel.Text = "サーバー名";
			// 
			// serverNameComboBox
			// 
			this.serverNameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.serverNameComboBox.FormattingEnabled = true;
			this.serverNameComboBox.Location = new System.Drawing.Point(112, 56);
			this.serverNameComboBox.Name = "serverNameComboBox";
			this.serverNameComboBox.Size = new System.Drawing.Size(362, 23);
			this.serverNameComboBox.TabIndex = 3;
			this.serverNameComboBox.TextChanged += new System.EventHandler(this.serverNameComboBox_TextChanged);
			this.serverNameComboBox.Click += new System.EventHandler(this.serverNameComboBox_Click);
			// 
			// databaseNameTextBox
			// 
			this.databaseNameTextBox.Location = new System.Drawing.Point(112, 96);
			this.databaseNameTextBox.Name = "databaseNameTextBox";
			this.databaseNameTextBox.Size = new System.Drawing.Size(362, 22);
			this.databaseNameTextBox.TabIndex = 5;
			this.databaseNameTextBox.TextChanged += new System.EventHandler(this.databaseNameTextBox_TextChanged);
			// 
			// databaseNameLabel
			// 
			this.databaseNameLabel.AutoSize = true;
			this.databaseNameLabel.Location = new System.Drawing.Point(16, 99);
			this.databaseNameLabel.Name = "databaseNameLabel";
			this.databaseNameLabel.Size = new System.Drawing.Size(91, 15);
			this.databaseNameLabel.TabIndex = 4;
			this.databaseNameLabel.Text = "データベース名";
			// 
			// userIDTextBox
			// 
			this.userIDTextBox.Location = new System.Drawing.Point(112, 176);
			this.userIDTextBox.Name = "userIDTextBox";
			this.userIDTextBox.Size = new System.Drawing.Size(362, 22);
			this.userIDTextBox.TabIndex = 10;
			this.userIDTextBox.TextChanged += new System.EventHandler(this.userIDTextBox_TextChanged);
			// 
			// userIDLabel
			// 
			this.userIDLabel.AutoSize = true;
			this.userIDLabel.Location = new System.Drawing.Point(16, 179);
			this.userIDLabel.Name = "userIDLabel";
			this.userIDLabel.Size = new System.Drawing.Size(89, 15);
			this.userIDLabel.TabIndex = 9;
			this.userIDLabel.Text = "DBユーザーID";
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.Location = new System.Drawing.Point(112, 216);
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.PasswordChar = '*';
			this.passwordTextBox.Size = new System.Drawing.Size(362, 22);
			this.passwordTextBox.TabIndex = 12;
			// 
			// passwordLabel
			// 
			this.passwordLabel.AutoSize = true;
			this.passwordLabel.Location = new System.Drawing.Point(16, 219);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Size = new System.Drawing.Size(84, 15);
			this.passwordLabel.TabIndex = 11;
			this.passwordLabel.Text = "DBパスワード";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(249, 331);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(72, 28);
			this.cancelButton.TabIndex = 17;
			this.cancelButton.Text = "中止";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(171, 331);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(72, 28);
			this.okButton.TabIndex = 16;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// beginDateLabel
			// 
			this.beginDateLabel.AutoSize = true;
			this.beginDateLabel.Location = new System.Drawing.Point(16, 299);
			this.beginDateLabel.Name = "beginDateLabel";
			this.beginDateLabel.Size = new System.Drawing.Size(82, 15);
			this.beginDateLabel.TabIndex = 14;
			this.beginDateLabel.Text = "開始年月日";
			// 
			// beginDateTimePicker
			// 
			this.beginDateTimePicker.Location = new System.Drawing.Point(112, 295);
			this.beginDateTimePicker.Name = "beginDateTimePicker";
			this.beginDateTimePicker.Size = new System.Drawing.Size(146, 22);
			this.beginDateTimePicker.TabIndex = 15;
			// 
			// oldVersionCheckBox
			// 
			this.oldVersionCheckBox.AutoSize = true;
			this.oldVersionCheckBox.Location = new System.Drawing.Point(19, 259);
			this.oldVersionCheckBox.Name = "oldVersionCheckBox";
			this.oldVersionCheckBox.Size = new System.Drawing.Size(230, 19);
			this.oldVersionCheckBox.TabIndex = 13;
			this.oldVersionCheckBox.Text = "バージョン５のデータをインポートする";
			this.oldVersionCheckBox.UseVisualStyleBackColor = true;
			this.oldVersionCheckBox.CheckedChanged += new System.EventHandler(this.oldVersionCheckBox_CheckedChanged);
			// 
			// authenticationModeLabel
			// 
			this.authenticationModeLabel.AutoSize = true;
			this.authenticationModeLabel.Location = new System.Drawing.Point(16, 139);
			this.authenticationModeLabel.Name = "authenticationModeLabel";
			this.authenticationModeLabel.Size = new System.Drawing.Size(71, 15);
			this.authenticationModeLabel.TabIndex = 6;
			this.authenticationModeLabel.Text = "認証モード";
			// 
			// authenticationModeRadioButton1
			// 
			this.authenticationModeRadioButton1.AutoSize = true;
			this.authenticationModeRadioButton1.Location = new System.Drawing.Point(112, 137);
			this.authenticationModeRadioButton1.Name = "authenticationModeRadioButton1";
			this.authenticationModeRadioButton1.Size = new System.Drawing.Size(109, 19);
			this.authenticationModeRadioButton1.TabIndex = 7;
			this.authenticationModeRadioButton1.TabStop = true;
			this.authenticationModeRadioButton1.Text = "Windows認証";
			this.authenticationModeRadioButton1.UseVisualStyleBackColor = true;
			this.authenticationModeRadioButton1.CheckedChanged += new System.EventHandler(this.authenticationModeRadioButton_CheckedChanged);
			// 
			// authenticationModeRadioButton2
			// 
			this.authenticationModeRadioButton2.AutoSize = true;
			this.authenticationModeRadioButton2.Location = new System.Drawing.Point(226, 137);
			this.authenticationModeRadioButton2.Name = "authenticationModeRadioButton2";
			this.authenticationModeRadioButton2.Size = new System.Drawing.Size(130, 19);
			this.authenticationModeRadioButton2.TabIndex = 8;
			this.authenticationModeRadioButton2.TabStop = true;
			this.authenticationModeRadioButton2.Text = "SQL Server認証";
			this.authenticationModeRadioButton2.UseVisualStyleBackColor = true;
			this.authenticationModeRadioButton2.CheckedChanged += new System.EventHandler(this.authenticationModeRadioButton_CheckedChanged);
			// 
			// clusteredIndexCheckBox
			// 
			this.clusteredIndexCheckBox.AutoSize = true;
			this.clusteredIndexCheckBox.Location = new System.Drawing.Point(338, 259);
			this.clusteredIndexCheckBox.Name = "clusteredIndexCheckBox";
			this.clusteredIndexCheckBox.Size = new System.Drawing.Size(136, 19);
			this.clusteredIndexCheckBox.TabIndex = 18;
			this.clusteredIndexCheckBox.Text = "クラス化インデックス";
			this.clusteredIndexCheckBox.UseVisualStyleBackColor = true;
			this.clusteredIndexCheckBox.Visible = false;
			// 
			// NewDatabaseDialog
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(492, 369);
			this.Controls.Add(this.clusteredIndexCheckBox);
			this.Controls.Add(this.authenticationModeRadioButton2);
			this.Controls.Add(this.authenticationModeRadioButton1);
			this.Controls.Add(this.authenticationModeLabel);
			this.Controls.Add(this.oldVersionCheckBox);
			this.Controls.Add(this.beginDateTimePicker);
			this.Controls.Add(this.beginDateLabel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.passwordTextBox);
			this.Controls.Add(this.passwordLabel);
			this.Controls.Add(this.userIDTextBox);
			this.Controls.Add(this.userIDLabel);
			this.Controls.Add(this.databaseNameTextBox);
			this.Controls.Add(this.databaseNameLabel);
			this.Controls.Add(this.serverNameComboBox);
			this.Controls.Add(this.serverNameLabel);
			this.Controls.Add(this.companyNameTextBox);
			this.Controls.Add(this.companyNameLabel);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewDatabaseDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "新しいデータベースの作成";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
