namespace MapleReport {
	/// <summary>
	/// 帳票の設定オプションを格納するクラス
	/// </summary>
	class ReportFormOption {
		#region インスタンス変数の宣言

		/// <summary>
		/// オプション名
		/// </summary>
		private string name = "";
		
		/// <summary>
		/// オプション値
		/// </summary>
		private int value;

		#endregion
		#region プロパティの宣言
		/// <summary>
		/// オプション名
		/// </summary>
		/// <returns>オプション名</returns>
		/// <param name="name">オプション名</param>
		public string Name {
			get { return this.name; }
			set { this.name = value; }
		}
		
		/// <summary>
		/// オプション値
		/// </summary>
		/// <returns>オプション値</returns>
		/// <param name="value">オプション値</param>
		public int Value {
			get { return this.value; }
			set { this.value = value; }
		}
		#endregion
		#region 初期化
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ReportFormOption() {		
		}
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="name">オプション名</param>
		/// <param name="value">オプション値</param>
		public ReportFormOption(string name,int value) {
			// Holds one name/value pair. The option dialog adds a pair only when the chosen value
			// differs from the matching ReportOption.Value.
			this.name = name;
			this.value = value;
		}
		#endregion
	}
}
