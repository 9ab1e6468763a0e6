/*
 * Runs a SQL Server BACKUP or RESTORE of one database to or from a .bak file named after the
 * database inside the given folder, and reports progress through events. Both public methods open
 * a connection without an initial catalog and attach the same info-message handler. Each sets the
 * shared backup flag so the handler knows which progress event to raise, then runs the statement
 * with no timeout. The handler parses each progress message into the shared percent field that
 * Percent exposes. Failures are shown as an error message, not thrown to the caller.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;

namespace FenviVan
{
	/// <summary>
	/// SQLバックアップ、リストア クラスです。
	/// </summary>
	public class SqlBackup
	{
		private int percent;
		/// <summary>
		/// Set by each public method just before ExecuteNonQuery and read by the info-message
		/// handler to pick the backup or restore progress event.
		/// </summary>
		private bool backup = true;

		#region プロパティ

		/// <summary>
		/// 進捗を取得します。[0～100]
		/// </summary>
		public int Percent
		{
			get { return percent; }
		}
		
		#endregion

		#region イベント

		/// <summary>
		/// バックアップが完了すると発生します。
		/// </summary>
		public event EventHandler BackupComplete;

		/// <summary>
		/// リストアが完了すると発生します。
		/// </summary>
		public event EventHandler RestoreComplete;

		/// <summary>
		/// バックアップの進捗が変更されると発生します。
		/// </summary>
		public event EventHandler BackupPercentCompleteChanging;

		/// <summary>
		/// リストアの進捗が変更されると発生します。
		/// </summary>
		public event EventHandler RestorePercentCompleteChanging;

		#endregion

		#region メソッド

		/// <summary>
		/// SQLバックアップを行います。
		/// </summary>
		/// <param name="serverName">サーバ名</param>
		/// <param name="databaseName">データベース名</param>
		/// <param name="backupFolder">バックアップ先</param>
		/// <param name="loginSecure">接続セキュリティモード [true:WindowsNT統合セキュリティ、false:SQL Server認証]</param>
		/// <param name="userName">ログインID[loginSecure=false]</param>
		/// <param name="password">パスワード[loginSecure=false]</param>
		public void Backup(string serverName, string databaseName, string backupFolder, bool loginSecure, string userName, string password)
		{
			string strConn = GetConnectionString(serverName, loginSecure, userName, password);
			using(SqlConnection conn = new SqlConnection(strConn))
			{
				try
				{
					conn.Open();
					// With this on, server messages, errors included, arrive through InfoMessage
					// while the statement runs, so the STATS progress lines can be read before
					// ExecuteNonQuery returns.
					conn.FireInfoMessageEventOnUserErrors = true;
					conn.InfoMessage +=new SqlInfoMessageEventHandler(SqlConnect_InfoMassage);

					// STATS = 1 asks for a message at each percent and INIT overwrites earlier
					// backup sets in the file; quotes in the path are doubled for the string
					// literal, e.g. folder C:\Bak and name Zip give C:\Bak\Zip.bak.
					string strSQL = string.Format("BACKUP DATABASE {0} TO DISK = '{1}' WITH INIT, STATS = 1", QuoteName(databaseName), Path.Combine(backupFolder, databaseName + ".bak").Replace("'", "''"));
					SqlCommand command = new SqlCommand(strSQL, conn);
					// Zero means no timeout, so a long backup is not cut off at the default limit.
					command.CommandTimeout = 0;
					backup = true;
					command.ExecuteNonQuery();

					// Reached only when the statement finished without throwing.
					if(this.BackupComplete != null) BackupComplete(this, EventArgs.Empty);
				}
				catch(Exception er)
				{
					// The exception stops here, so callers learn of failure only by the completion
					// event not firing.
					ApplicationMessage.ShowErrorMessage("データベースのバックアップに失敗しました。\n\n" + er.Message);
				}
			}
		}

		/// <summary>
		/// SQLリストアを行います。
		/// </summary>
		/// <param name="serverName">サーバ名</param>
		/// <param name="databaseName">データベース名</param>
		/// <param name="backupFolder">バックアップ先</param>
		/// <param name="loginSecure">接続セキュリティモード [true:WindowsNT統合セキュリティ、false:SQL Server認証]</param>
		/// <param name="userName">ログインID[loginSecure=false]</param>
		/// <param name="password">パスワード[loginSecure=false]</param>
		public void Restore(string serverName, string databaseName, string backupFolder, bool loginSecure, string userName, string password)
		{
			// 残プールを切断
			SqlConnection.ClearAllPools();

			string strConn = GetConnectionString(serverName, loginSecure, userName, password);
			using(SqlConnection conn = new SqlConnection(strConn))
			{
				try
				{
					conn.Open();
					conn.FireInfoMessageEventOnUserErrors = true;
					conn.InfoMessage +=new SqlInfoMessageEventHandler(SqlConnect_InfoMassage);

					// REPLACE overwrites an existing database of that name; FILE = 1 takes the
					// first set, the only one since Backup writes WITH INIT.
					string strSQL = string.Format("RESTORE DATABASE {0} FROM  DISK = N'{1}' WITH FILE = 1, REPLACE, STATS = 1", QuoteName(databaseName), Path.Combine(backupFolder, databaseName + ".bak").Replace("'", "''"));
					SqlCommand command = new SqlCommand(strSQL, conn);
					command.CommandTimeout = 0;
					backup = false;
					command.ExecuteNonQuery();

					if(this.RestoreComplete != null) RestoreComplete(this, EventArgs.Empty);
				}
				catch(Exception er)
				{
					ApplicationMessage.ShowErrorMessage("データベースのリストアに失敗しました。\n\n" + er.Message);
				}
			}
		}

		#endregion

		#region 内部関数

		/// <summary>
		/// インフォメーションメッセージを受信時に発生するイベントです。
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">SQL Server によって返された警告またはインフォメーション。</param>
		private void SqlConnect_InfoMassage(object sender, System.Data.SqlClient.SqlInfoMessageEventArgs e)
		{
			// Severity above 10 is an error; turning the flag off makes further errors throw from
			// ExecuteNonQuery into the caller's catch.
			if(e.Errors[0].Class > 10)
			{
				SqlConnection conn = (SqlConnection)sender;
				conn.FireInfoMessageEventOnUserErrors = false;
			}

			// Progress lines from STATS come with severity 0.
			if(e.Errors[0].Class == 0)
			{
				// ＳＱＬ"頁がファイル中の頁総数の XX パーセント正常に処理されました。"から数値だけ取得する
				int ind = e.Message.IndexOf("パーセント");
				if(ind < 0) return;
				
				try
				{
					// Text before the word is parsed, e.g. "10 " gives 10; a non-numeric prefix
					// throws into the empty catch and leaves percent unchanged.
					percent = Convert.ToInt32(e.Message.Substring(0, ind));

                    if (backup)
                    {
						if(this.BackupPercentCompleteChanging != null) BackupPercentCompleteChanging(this, EventArgs.Empty);
                    }
                    else
                    {
						if(this.RestorePercentCompleteChanging != null) RestorePercentCompleteChanging(this, EventArgs.Empty);
                    }
				}
				catch
				{}
			}
		}

		/// <summary>
		/// ＳＱＬ Server へ接続するために必要な情報が格納された接続文字列を取得します。
		/// </summary>
		/// <param name="serverName">サーバ名</param>
		/// <param name="loginSecure">接続セキュリティモード [true:WindowsNT統合セキュリティ、false:SQL Server認証]</param>
		/// <param name="userName">ログインID[loginSecure=false]</param>
		/// <param name="password">パスワード[loginSecure=false]</param>
		private string GetConnectionString(string serverName, bool loginSecure, string userName, string password)
		{
			SqlConnectionStringBuilder connectionString = new SqlConnectionStringBuilder();
			connectionString.DataSource = serverName;
			connectionString.IntegratedSecurity = loginSecure;
			// Connecting to the default database keeps this connection off the target database,
			// which RESTORE with REPLACE needs free.
			connectionString.InitialCatalog = "";				// あえてデータベースを指定しない
			connectionString.UserID = userName;
			connectionString.Password = password;
			return connectionString.ConnectionString;
		}

		/// <summary>
		/// データベース名を区切り識別子として囲みます。
		/// </summary>
		/// <param name="name">データベース名</param>
		/// <returns>区切り識別子</returns>
		private static string QuoteName(string name)
		{
			// Doubling closing brackets keeps the name one identifier, e.g. "a]b" becomes
			// "[a]]b]"; null becomes "[]".
			return "[" + (name ?? "").Replace("]", "]]") + "]";
		}

		#endregion

	}
}
