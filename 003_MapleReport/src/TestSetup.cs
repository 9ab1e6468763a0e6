using System.Collections.Generic;

namespace MapleReport {
	/// <summary>
	/// テスト値を格納するクラス
	/// </summary>
	class TestValue {
		#region インスタンス変数の宣言
		
		/// <summary>
		/// 変数名
		/// </summary>
		private string name="";
		
		/// <summary>
		/// 値
		/// </summary>
		private string value="";
		
		#endregion
		#region プロパティの宣言
		/// <summary>
		/// 変数名
		/// </summary>
		/// <returns>変数名</returns>
		/// <param name="name">変数名</param>
		public string Name {
			get { return this.name; }
			set { this.name = value; }
		}
		
		/// <summary>
		/// 値
		/// </summary>
		/// <returns>値</returns>
		/// <param name="name">値</param>
		public string Value {
			get { return this.value; }
			set { this.value = value; }
		}
		#endregion
		#region 初期化
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public TestValue() { }
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="name">変数名</param>
		/// <param name="value">値</param>
		public TestValue(string name,string value) {
			// Stores a variable name and the entered text. The test dialog adds one only when the
			// text differs from the variable's OriginValue as a string.
			this.name = name;
			this.value = value;
		}
		#endregion
	}
	
	/// <summary>
	/// テスト設定を格納するクラス
	/// </summary>
	class TestSetup {
		#region インスタンス変数の宣言
		
		/// <summary>
		/// テスト名称
		/// </summary>
		private string name="";
		
		/// <summary>
		/// テストバリューリスト
		/// </summary>
		private List<TestValue> testValueList=new List<TestValue>();
		
		#endregion
		#region プロパティの宣言
		/// <summary>
		/// テスト名称
		/// </summary>
		/// <returns>テスト名称</returns>
		/// <param name="name">テスト名称</param>
		public string Name {
			get { return this.name; }
			set { this.name = value; }
		}

		/// <summary>
		/// テストバリューリスト
		/// </summary>
		/// <returns>テストバリューリスト</returns>
		public List<TestValue> TestValueList { get { return this.testValueList; } }
		#endregion
		#region 初期化
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public TestSetup() { }
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="name">テスト名称</param>
		public TestSetup(string name) {
			// The value list starts empty. It has no setter, so callers change it in place; the
			// test dialog clears and refills it.
			this.name = name;
		}
		#endregion
	}
}
