/*
 * Holds one process-wide connection-string builder, filled through write-only static properties,
 * and hands out new SqlConnection objects built from it. Each call returns a separate connection
 * that the caller must close or dispose. Changing the settings later does not alter connections
 * already made.
 */
using System.Data.SqlClient;

namespace FenviVan
{
	/// <summary>
	/// トランザクション管理は対応してません
	/// </summary>
	public class MdoConnection
	{
		static SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();

		/// <summary>
		/// サーバ名
		/// </summary>
		static public string DataSource
		{
			set
			{
				builder.DataSource = value;
			}
		}

		/// <summary>
		/// ユーザ認証方法
		/// </summary>
		static public bool IntegratedSecurity
		{
			set
			{
				builder.IntegratedSecurity = value;
			}
		}

		/// <summary>
		/// 使用DB
		/// </summary>
		static public string InitialCatalog
		{
			set
			{
				builder.InitialCatalog = value;
			}
		}

		/// <summary>
		/// ユーザ名
		/// </summary>
		static public string UserID
		{
			set
			{
				builder.UserID = value;
			}
		}

		/// <summary>
		/// パスワード
		/// </summary>
		static public string Password
		{
			set
			{
				builder.Password = value;
			}
		}

		/// <summary>
		/// 設定済みのConnectionを取得
		/// </summary>
		static public SqlConnection GetOpenedConnection()
		{
			SqlConnection connection = new SqlConnection(builder.ConnectionString);
			// Open throws if the server cannot be reached or the login fails, and the exception
			// goes to the caller.
			connection.Open();
			return connection;
		}

		/// <summary>
		/// 設定済みのConnectionを取得（未オープン）
		/// </summary>
		static public SqlConnection GetConnection()
		{
			SqlConnection connection = new SqlConnection(builder.ConnectionString);
			return connection;
		}
	}
}
