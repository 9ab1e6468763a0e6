using System;

namespace MapleReport {
	/// <summary>
	/// 帳票の設定オプションを格納するクラス
	/// </summary>
	class ReportOption {
		#region インスタンス変数の宣言

		/// <summary>
		/// オプション名
		/// </summary>
		private string name = "";
		
		/// <summary>
		/// 説明
		/// </summary>
		private string explan = "";
		
		/// <summary>
		/// オプションのタイプ
		/// </summary>
		private OptionType type;
		
		/// <summary>
		/// オプション値テキスト
		/// </summary>
		private string[] text;
		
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
		public string Name { get { return this.name; } }
		
		/// <summary>
		/// 説明
		/// </summary>
		/// <returns>説明</returns>
		public string Explan { get { return this.explan; } }
		
		/// <summary>
		/// オプションのタイプ
		/// </summary>
		/// <returns>オプションのタイプ</returns>
		public OptionType Type { get { return this.type; } }
		
		/// <summary>
		/// オプション値テキスト
		/// </summary>
		/// <returns>オプション値テキスト</returns>
		public string[] Text { get { return this.text; } }
		
		/// <summary>
		/// オプション値
		/// </summary>
		/// <returns>オプション値</returns>
		/// <param name="value">オプション値</param>
		public int Value {
			// Value is the only property that can be changed after construction.
			get { return this.value; }
			set { this.value = value; }
		}
		#endregion
		#region 初期化
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="name">オプション名</param>
		/// <param name="explan">説明</param>
		/// <param name="type">オプションのタイプ</param>
		/// <param name="text">オプション値テキスト</param>
		/// <param name="value">オプション値</param>
		public ReportOption(string name,string explan,OptionType type,string[] text,int value) {
			this.name = name;
			this.explan = explan;
			this.type = type;
			// The array is kept by reference. For a Toggle option the dialog uses only Text[0], as
			// the check box caption. For other types each entry becomes a combo item, and the
			// item's index is the value.
			this.text = text;
			this.value = value;
		}
		#endregion
	}
}
