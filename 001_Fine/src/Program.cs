/*
 * Parses and formats a comma-separated "key:value" option string held as two decimal fields, and
 * starts the Windows Forms application. Main reads the command-line switches first, then calls
 * MyApplication.CheckMultipleStart and exits if it returns false, unless "/M" was given. Only
 * after that does it set the Japanese culture and run MainForm.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace Fine
{
    public class HasseiOption : ICloneable {
		public decimal szerit = 0;
		public decimal rate = 0;
		public HasseiOption(){}
		/// <summary>
		/// Pieces without a colon and keys other than 1 and 2 are ignored, and a non-numeric key or
		/// value throws from Parse; "1:5,2:0.3" gives szerit 5 and rate 0.3.
		/// </summary>
		public HasseiOption(string optionStr){
			foreach(string opts in optionStr.Split(',')){
				int idx = opts.IndexOf(':');
				if(idx >= 0){
					int key = Int32.Parse(opts.Substring(0, idx));
					string val = opts.Substring(idx + 1);
					switch(key){
						case 1:
							this.szerit = Decimal.Parse(val);
							break;
						case 2:
							this.rate = Decimal.Parse(val);
							break;
					}
				}
			}
		}
		/// <summary>
		/// Only nonzero fields are written, so all-zero gives an empty string and the output reads
		/// back through the string constructor; Substring(1) drops the leading comma.
		/// </summary>
		public override string ToString(){
			string str = string.Empty;
			if(this.szerit != 0)
				str += ",1:" + this.szerit.ToString();
			if(this.rate != 0)
				str += ",2:" + this.rate.ToString();
			if(str != string.Empty)
				return str.Substring(1);
			return string.Empty;
		}
		public object Clone(){
			return this.MemberwiseClone();
		}
	}
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            bool marshaling = false;
            foreach(string arg in args){
                // The match ignores case, so "/usub" sets SubFolder to "sub".
                if(arg.StartsWith("/U", true, null))
                    UserSetting.SubFolder = arg.Substring(2);
                if(arg == "/M")
                    marshaling = true;
            }
            if(!marshaling)
                if(! MyApplication.CheckMultipleStart()) return;
			Application.CurrentCulture = new CultureInfo("ja-JP", false);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
