/*
 * Builds WinForms menus from a Shift_JIS text file of menu definitions. LoadMenu parses the file
 * into a flat list of definitions, where submenu starts and End Menu lines bracket nesting.
 * CreateMenu and CreateContextMenu turn that list into ToolStrip items by recursive descent
 * through CreateSubMenu. ModifyCaption and SetVisible change the stored definitions, so their
 * changes appear only in menus built afterwards. Clicks on leaf items are re-raised through the
 * public Click event, and GetArguments recovers the clicked item's procedure words from its Tag.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;

using FenviVan;

namespace Fine
{
	/// <summary>
	/// ユーザメニュー
	/// </summary>
	public class UserMenu
	{
		/// <summary>
		/// One parsed line. Kind is 0 for a submenu start, 1 for an item, 2 for a separator and 9
		/// for End Menu.
		/// </summary>
		private class MenuDef
		{
			public int Kind = 0;       					// メニュー種別
			public string Caption = "";               	// キャプション
			public string Prompt = "";                 	// 説明
			public string Procedure = "";              	// 手順
			public bool Visible = true;					// メニュー可視属性
		}
		private string title = "";						// タイトル
		private List<MenuDef> menuDefList = new List<MenuDef>();	// メニュー定義リスト

		private ToolStripMenuItem toolStripMenuItem;	// ツールストリップメニュー

		// エラーメッセージ
		private string ERR_NO_MENU_FILE  = "メニューファイルがありません。";
		private string ERR_NO_MENU_ITEM  = "メニュー項目がありません。";
		private string ERR_NO_MENU       = "Menu文 がありません。";
		private string ERR_NO_ENDMENU    = "End Menu文 がありません。";
		private string ERR_SYNTAX        = "メニューの書き方が間違っています。";

		/// <summary>ツールストリップメニュー</summary>
		public ToolStripMenuItem ToolStripMenuItem
		{
			get { return toolStripMenuItem; }
		}

		/// <summary>Clickイベント</summary>
		public event EventHandler Click;

		/// <summary>
		/// メニューの読み込み
		/// </summary>
		/// <param name="fileName">メニューファイル名</param>
		/// <returns>処理結果(true/false)</returns>
		public bool LoadMenu(string fileName)
		{
			// Reloading discards any earlier definitions, even when this load then fails.
			title = string.Empty;
			menuDefList.Clear();
			try {
				if(!File.Exists(fileName)) {
					ApplicationMessage.ShowErrorMessage(ERR_NO_MENU_FILE);
					return false;
				}
				StreamReader reader = new StreamReader(fileName, Encoding.GetEncoding("shift_jis"));
				int lineNo = 0;			// 行番号
				int menuLevel = 0;
				string line = string.Empty;
				string errMessage = string.Empty;
				while(true) {
					line = reader.ReadLine();
					// At end of file lineNo is one past the last line and line is null, so the
					// error text then shows no line content.
					lineNo++;
					if(line == null) {
						if(menuLevel > 0) {
							errMessage = ERR_NO_ENDMENU;
						}
						else if(menuDefList.Count == 0) {
							errMessage = ERR_NO_MENU_ITEM;
						}
						break;
					}
					// An apostrophe starts a comment, so a line that is only a comment ends up
					// empty and is skipped below.
					int p = line.IndexOf('\'');	// コメント開始の印
					if(p >= 0) {
						line = line.Substring(0, p);
					}
					string[] s = line.Split(new char[] { '\'' })[0].Split(new char[] { ',' });
					for(int i = 0; i < s.Length; i++) {
						s[i] = s[i].Trim();
					}
					if(s[0] == string.Empty) {
						continue;
					}
					// The first non-empty line at level 0 always becomes the title, even if it
					// begins with "Menu ".
					if(menuLevel == 0 && title == string.Empty) {
						title = s[0];
						continue;
					}
					MenuDef menuDef = new MenuDef();
					// "Menu Edit(E)" stores the caption "Edit(E)" and opens one more nesting
					// level.
					if(s[0].StartsWith("Menu ", StringComparison.CurrentCultureIgnoreCase)) {
						menuDef.Kind = 0;		// サブーメニュー
						menuDef.Caption = s[0].Substring(5).Trim();
						menuDefList.Add(menuDef);
						menuLevel++;
						continue;
					}
					// After the title, only a Menu line may appear outside every Menu/End Menu
					// pair.
					if(menuLevel == 0) {
						errMessage = ERR_NO_MENU;
						break;
					}
					if(string.Compare(s[0], "Separator", true) == 0) {
						menuDef.Kind = 2;		// セパレータ
						menuDefList.Add(menuDef);
						continue;
					}
					// Only "End Menu" is accepted. "End Foo" stops parsing with a syntax error.
					if(s[0].StartsWith("End ", StringComparison.CurrentCultureIgnoreCase)) {
						if(string.Compare(s[0].Substring(4).Trim(), "Menu", true) != 0) {
							errMessage = ERR_SYNTAX;	// メニューの書き方が間違っています
							break;
						}
						menuDef.Kind = 9;		// End Menu文
						menuDefList.Add(menuDef);
						menuLevel--;
						continue;
					}
					// An item line needs exactly three comma fields (caption, prompt, procedure)
					// with a non-empty procedure. For example, "Open,Open a file,Run open" is
					// accepted, but "Open,Run open" is rejected.
					if(s.Length != 3 || s[2] == string.Empty) {
						errMessage = ERR_SYNTAX;	// メニューの書き方が間違っています
						break;
					}
					menuDef.Kind = 1;			// メニュー項目
					menuDef.Caption = s[0];
					menuDef.Prompt = s[1];
					menuDef.Procedure = s[2];
					menuDefList.Add(menuDef);
				}
				reader.Close();
				if(errMessage != string.Empty) {
					ApplicationMessage.ShowErrorMessage(string.Format("{0}(line={1})\n{2}", errMessage, lineNo, line));
					return false;
				}
				return true;
			}
			catch(Exception e) {
				ApplicationMessage.ShowErrorMessage(e.Message);
				return false;
			}
		}

		/// <summary>
		/// メニュー定義の引数を解析; 区切り文字はスペース
		/// </summary>
		/// <param name="procedure">メニュー定義の手順</param>
		private List<string> GetArguments(string procedure)
		{
			// Splits on spaces, and a double-quoted run is kept as one word. For example, Run "a
			// b" c gives Run, a b, c: the scan stops at the closing quote and i++ skips it. An
			// unclosed quote takes the rest of the string.
			List<string> arguments = new List<string>();
			int i = 0;
			while(i < procedure.Length) {
				int j;
				if(procedure[i] == ' ') {		// 空白を読み飛ばす
					i++;
					continue;
				}
				char c = ' ';
				if(procedure[i] == '"') {		// ダブルクオートで囲まれている
					c = '"';
					i++;
				}
				for(j = i; i < procedure.Length && procedure[i] != c; i++) {
					;
				}
				arguments.Add(procedure.Substring(j, i - j));
				i++;
			}
			return arguments;
		}

		/// <summary>
		/// プロシージャが合致するメニューのキャプションを再定義する
		/// </summary>
		/// <param name="procedure">プロシージャの文字列</param>
		/// <param name="caption">キャプションの文字列</param>
		public bool ModifyCaption(string procedure, string caption)
		{
			// Matching is by prefix and ignores case. The given words must equal the first words
			// of an item's procedure, so "Open" matches "Open file.txt". A request with more words
			// than the item has never reaches j == arguments.Count - 1, so it does not match. Only
			// the first matching item in list order is changed.
			List<string> arguments = GetArguments(procedure);
			for(int i = 0; i < menuDefList.Count; i++) {
				MenuDef def = menuDefList[i];
				if(def.Kind == 1) {
					List<string> args = GetArguments(def.Procedure);
					for(int j = 0; j < args.Count; j++) {
						if(string.Compare(arguments[j], args[j], true) != 0) {
							break;
						}
						if(j == arguments.Count - 1) {
							def.Caption = caption;
							// A renamed item is also made visible again.
							def.Visible = true;
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// プロシージャが合致するメニューの可視フラグを再定義する
		/// </summary>
		/// <param name="procedure">プロシージャの文字列</param>
		/// <param name="visible">可視フラグ</param>
		public bool SetVisible(string procedure, bool visible)
		{
			// Uses the same prefix rule as ModifyCaption.
			List<string> arguments = GetArguments(procedure);
			for(int i = 0; i < menuDefList.Count; i++) {
				MenuDef def = menuDefList[i];
				if(def.Kind == 1) {
					List<string> args = GetArguments(def.Procedure);
					for(int j = 0; j < args.Count; j++) {
						if(string.Compare(arguments[j], args[j], true) != 0) {
							break;
						}
						if(j == arguments.Count - 1) {
							def.Visible = visible;
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// メニューを作成する
		/// </summary>
		public void CreateMenu()
		{
			toolStripMenuItem = new ToolStripMenuItem();
			// Expects a successful LoadMenu. The first definition is taken as the root submenu,
			// and its children start at index 1.
			toolStripMenuItem.Text = menuDefList[0].Caption;
			CreateSubMenu(toolStripMenuItem, 1);
		}

		/// <summary>
		/// コンテキストメニューを作成する
		/// </summary>
		/// <param name="caption">コンテキストメニュウのキャプション</param>
		public ContextMenuStrip CreateContextMenu(string caption)
		{
			// The appended "(" means "Edit" matches a submenu captioned "Edit(E)" but not
			// "Editor". Returns null when no submenu matches.
			caption += "(";
			for(int i = 0; i < menuDefList.Count; i++) {
				if(menuDefList[i].Kind != 0 || !menuDefList[i].Caption.StartsWith(caption)) {
					continue;
				}
				ContextMenuStrip contextMenu = new ContextMenuStrip();
				// The loop stops at this submenu's own End Menu without consuming it, unlike
				// CreateSubMenu, because the result is returned right away.
				i++;
				while(i < menuDefList.Count) {
					MenuDef menuDef1 = menuDefList[i];
					if(menuDef1.Kind == 0) {				// サブメニューの開始
						ToolStripMenuItem menuItem1 = new ToolStripMenuItem();
						menuItem1.Text = menuDefList[i].Caption;
						i = CreateSubMenu(menuItem1, ++i);
						// Hidden submenus are dropped, and so are submenus whose children were all
						// hidden.
						if(menuDef1.Visible && menuItem1.DropDownItems.Count > 0) {
							contextMenu.Items.Add(menuItem1);
						}
					}
					else if(menuDef1.Kind == 1) {			// メニュー項目
						if(menuDef1.Visible) {
							ToolStripMenuItem menuItem1 = new ToolStripMenuItem();
							menuItem1.Text = menuDefList[i].Caption;
							menuItem1.Tag = menuDefList[i];
							menuItem1.Click += new EventHandler(Menu_Click);
							contextMenu.Items.Add(menuItem1);
						}
						i++;
					}
					else if(menuDef1.Kind == 2) {			// セパレータ
						// A separator is skipped when it would come first or follow another
						// separator. A trailing separator can still remain.
						if(contextMenu.Items.Count > 0 && contextMenu.Items[contextMenu.Items.Count - 1].GetType() != typeof(ToolStripSeparator)) {
							ToolStripSeparator separator = new ToolStripSeparator();
							contextMenu.Items.Add(separator);
						}
						i++;
					}
					else if(menuDef1.Kind == 9) {			// メニューの終わり
						break;
					}
				}
				return contextMenu;
			}
			return null;
		}

		/// <summary>
		/// メニュー項目を検索して返す
		/// </summary>
		/// <param name="procedure">手順</param>
		/// <param name="remove">検索して見つかったメニュー項目を削除する場合true</param>
		public ToolStripMenuItem SearchMenuItem(string procedure, bool remove)
		{
			return SearchSubMenuItem(toolStripMenuItem, procedure, remove);
		}

		/// <summary>
		/// メニュー項目の手順引数のリストを返す
		/// </summary>
		/// <returns>手順引数のリスト</returns>
		public List<string> GetArguments(ToolStripMenuItem menuItem)
		{
			// Returns null for items not built from a definition, such as submenu headers.
			if(menuItem.Tag != null && menuItem.Tag.GetType() == typeof(MenuDef)) {
				return GetArguments(((MenuDef)menuItem.Tag).Procedure);
			}
			return null;
		}

		/// <summary>
		/// メニュー選択イベント
		/// </summary>
		private void Menu_Click(object sender, EventArgs e)
		{
			if(Click != null) {
				// The clicked ToolStripMenuItem is passed on as sender, so handlers can call
				// GetArguments on it.
				Click(sender, e);
			}
		}

		/// <summary>
		/// サブメニューを作成する
		/// </summary>
		/// <returns>行のインデックス</returns>
		private int CreateSubMenu(ToolStripMenuItem menuItem, int index)
		{
			// Returns the index just past the End Menu that closes this level. The caller resumes
			// from there, which is how nesting is consumed in one pass.
			while(index < menuDefList.Count) {
				MenuDef menuDef = menuDefList[index];
				if(menuDef.Kind == 0) {				// サブメニューの開始
					ToolStripMenuItem menuItem1 = new ToolStripMenuItem();
					menuItem1.Text = menuDefList[index].Caption;
					// The pre-increment moves past the submenu-start definition before recursing,
					// and the returned index continues past the child's End Menu.
					index = CreateSubMenu(menuItem1, ++index);
					if(menuDef.Visible && menuItem1.DropDownItems.Count > 0) {
						menuItem.DropDownItems.Add(menuItem1);
					}
				}
				else if(menuDef.Kind == 1) {			// メニュー項目
					if(menuDef.Visible) {
						ToolStripMenuItem menuItem1 = new ToolStripMenuItem();
						menuItem1.Text = menuDef.Caption;
						menuItem1.Tag = menuDef;
						menuItem1.Click += new EventHandler(Menu_Click);
						menuItem.DropDownItems.Add(menuItem1);
					}
					index++;
				}
				else if(menuDef.Kind == 2) {			// セパレータ
					if(menuItem.DropDownItems.Count > 0 && menuItem.DropDownItems[menuItem.DropDownItems.Count - 1].GetType() != typeof(ToolStripSeparator)) {
						ToolStripSeparator separator = new ToolStripSeparator();
						menuItem.DropDownItems.Add(separator);
					}
					index++;
				}
				else if(menuDef.Kind == 9) {		// メニューの終わり
					index++;
					break;
				}
			}
			return index;
		}

		/// <summary>
		/// サブメニュー項目を検索して返す
		/// </summary>
		/// <param name="procedure">手順</param>
		/// <param name="remove">検索して見つかったメニュー項目を削除する場合true</param>
		private ToolStripMenuItem SearchSubMenuItem(ToolStripMenuItem menuItem, string procedure, bool remove)
		{
			List<string> arguments = GetArguments(procedure);
			foreach(ToolStripItem item in menuItem.DropDownItems) {
				if(item.GetType() != typeof(ToolStripMenuItem)) {
					continue;
				}
				ToolStripMenuItem menuItem1 = (ToolStripMenuItem)item;
				// Items that have children are searched recursively and are never matched
				// themselves. An empty submenu header is checked as a leaf, but its null Tag makes
				// it fail to match.
				if(menuItem1.DropDownItems.Count > 0) {
					ToolStripMenuItem result = SearchSubMenuItem(menuItem1, procedure, remove);
					if(result != null) {
						return result;
					}
					continue;
				}
				MenuDef menuDef = (MenuDef)menuItem1.Tag;
				if(menuDef != null) {
					List<string> args = GetArguments(menuDef.Procedure);
					for(int i = 0; i < args.Count; i++) {
						// Uses the same case-insensitive prefix rule as ModifyCaption.
						if(string.Compare(arguments[i], args[i], true) != 0) {
							break;
						}
						if(i == arguments.Count - 1) {
							if(remove) {
								// The item is removed from its direct parent. Returning at once
								// keeps the foreach from continuing over the changed collection.
								menuItem.DropDownItems.Remove(menuItem1);
							}
							return menuItem1;
						}
					}
				}
			}
			return null;
		}
	}
}
