/*
 * Keeps print settings per document name, so a PrintDocument can get back the printer and page
 * choices made last time. StoreDocumentSettings copies a document's current settings into an
 * in-memory list. Save writes that list as XML, Load replaces it from that XML, and
 * RestoreDocumentSettings applies a matching entry back to a document. Load must run before
 * Restore can find anything. Paper size and source are saved only by kind and name, so Restore
 * matches them against the printer's own lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Xml;

namespace FenviVan
{
	/// <summary>
	/// プリンタ設定とプリントドキュメント設定を保存・復元するためのクラス
	/// printDocumentの設定を保存して利用者が印刷設定を変更しないでもすむ
	/// </summary>
	internal class DocumentSetting
	{
		/// <summary>
		/// Lookup key, compared with ==, so matching is case-sensitive; Store keeps one entry per
		/// name.
		/// </summary>
		public string	   DocumentName;
		public bool		   Color;
		public bool		   Collate;
		public short	   Copies;
		public Duplex	   Duplex;
		public bool		   Landscape;
		public Margins	   Margins;
		public PaperSize   PaperSize;
		public PaperSource PaperSource;
		public PrinterResolution PrinterResolution;
		public string	   PrinterName;
		public bool		   PrintToFile;
	}

	/// <summary>
	/// プリンタ設定とプリントドキュメント設定を保存・復元するためのクラス
	/// printDocumentの設定を保存して利用者が印刷設定を変更しないでもすむ
	/// </summary>
	public class DocumentSettingStore
	{
		/// <summary>
		/// Entries in the order they were added; Load clears and refills the list, Store adds or
		/// updates.
		/// </summary>
		List<DocumentSetting> documentSettings = new List<DocumentSetting>();

		/// <summary>
		/// PrintDocumentの設定を復元する
		/// </summary>
		/// <param name="printDocument">printDocument</param>
		/// <returns>設定が復元されたらtrue</returns>
		public bool RestoreDocumentSettings(PrintDocument printDocument)
		{
			// Only the first entry whose name matches and whose printer is installed is applied;
			// an entry for a printer that is no longer present is skipped and the search goes on.
			PrinterSettings printerSettings = printDocument.PrinterSettings;
			PageSettings    pageSettings    = printDocument.DefaultPageSettings;
			
			//登録されている各ドキュメント設定で以下繰り返し
			foreach (DocumentSetting documentSetting in documentSettings)
			{
				//ドキュメント名が一致していたら
				if (printDocument.DocumentName == documentSetting.DocumentName)
				{
					// プリンタ名が設定と一致するか調べる
					bool flag = false;
					// The entry is used only if its printer name appears among the installed
					// printers, compared ignoring case.
					foreach (string name in PrinterSettings.InstalledPrinters)
					{
						if (String.Compare(name, documentSetting.PrinterName, true) == 0)
						{
							flag = true;
							break;
						}
					}
					
					// The values are written before the paper checks below, so a false return can
					// still leave the document changed.
					if (flag)
					{
						//printDocumentにプリンタ設定を復元する
						printerSettings.Collate       = documentSetting.Collate;
						printerSettings.Copies        = documentSetting.Copies;
						printerSettings.Duplex        = documentSetting.Duplex;
						printerSettings.PrinterName   = documentSetting.PrinterName;
						printerSettings.PrintToFile   = documentSetting.PrintToFile;

						//printDocumentにページ設定を復元する
						pageSettings.Color            = documentSetting.Color;
						pageSettings.Landscape        = documentSetting.Landscape;
						pageSettings.Margins          = documentSetting.Margins;
						pageSettings.PaperSize        = documentSetting.PaperSize;
						pageSettings.PaperSource      = documentSetting.PaperSource;
						pageSettings.PrinterResolution= documentSetting.PrinterResolution;

						//PaperSize、PaperSource、PrinterResolutionのセッターは
						//きびしいので、GetPrinterCaps関数を使ってきちんとした値を復元する
						flag = false;
						// The restored PaperSize and PaperSource only carry RawKind, so they are
						// swapped for the printer's own matching objects.
						// Sizes without a kind of their own (RawKind 0: Mono gives most CUPS sizes this,
						// the first being a 0x0 "Custom") are told apart by their name.
						foreach (PaperSize itemSize in printDocument.PrinterSettings.PaperSizes)
						{
							// Example: a saved RawKind 9 matches the printer's kind-9 size
							// whatever its name, while a saved RawKind 0 matches only a kind-0
							// size with the same PaperName.
							if (itemSize.RawKind == pageSettings.PaperSize.RawKind && (itemSize.RawKind != 0 || itemSize.PaperName == pageSettings.PaperSize.PaperName))
							{
								pageSettings.PaperSize = itemSize;
								flag = true;
								break;
							}
						}
						bool flag1 = false;
						foreach (PaperSource itemSource in printDocument.PrinterSettings.PaperSources)
						{
							// Sources are matched on RawKind alone.
							if (itemSource.RawKind == pageSettings.PaperSource.RawKind)
							{
								pageSettings.PaperSource = itemSource;
								flag1 = true;
								break;
							}
						}
						// True only when a paper size matched and, if the printer lists any
						// sources, a source matched too; a printer with no sources passes on the
						// size alone.
						if (flag == false || (printDocument.PrinterSettings.PaperSources.Count > 0 && flag1 == false))
						{
							return false;
						}
						else
						{
							return true;
						}
					}
				}
			}

			//見つからなければfalse
			return false;
		}

		/// <summary>
		/// PrintDocumentの設定を保存する
		/// </summary>
		/// <param name="printDocument">printDocument</param>
		public void StoreDocumentSettings(PrintDocument printDocument)
		{
			PrinterSettings printerSettings = printDocument.PrinterSettings;
			PageSettings    pageSettings    = printDocument.DefaultPageSettings;

			//登録されている各ドキュメント設定で以下繰り返し
			DocumentSetting current = null;
			foreach (DocumentSetting documentSetting in documentSettings)
			{
				//ドキュメント名が一致していたら
				if (printDocument.DocumentName == documentSetting.DocumentName)
				{
					// 一致したドキュメント設定に上書き保存する
					current = documentSetting;
					break;
				}
			}

			// No entry with this name yet, so a new one is appended; otherwise the first match is
			// overwritten in place.
			if (current == null)
			{
				current = new DocumentSetting();
				current.DocumentName = printDocument.DocumentName;
				documentSettings.Add(current);
			}

			//プリンタ設定を保存
			//※DefaultPageSettingsではねいのかよ（泣）
			//PrinterSettings.DefaultPageSettingsを使えということだすか。
			current.Collate         = printerSettings.Collate;			//以下略
			current.Copies          = printerSettings.Copies;			//以下略
			current.Duplex          = printerSettings.Duplex;			//以下略
			current.PrinterName     = printerSettings.PrinterName;		//以下略
			current.PrintToFile     = printerSettings.PrintToFile;		//以下略

			//ページ設定を保存
			current.Color             = pageSettings.Color;				//以下略
			current.Landscape         = pageSettings.Landscape;			//以下略
			current.Margins           = pageSettings.Margins;			//以下略
			current.PaperSize         = pageSettings.PaperSize;			//以下略
			current.PaperSource       = pageSettings.PaperSource;		//以下略
			current.PrinterResolution = pageSettings.PrinterResolution;	//以下略
		}

		/// <summary>
		/// 各設定ファイルの保存を行います。
		/// フローとしてはPrint要求されてからプリンタダイアログを表示して、
		/// それでOKだったら、ここからStoreDocumentSettingsを呼んだあと、
		/// このメソッドを呼びます。（ファイルIOがアイドリング中に走るのはあまり好きじゃないから）
		/// </summary>
		public void Save(string fileName)
		{
			// Creates the folder if it is missing; a bare file name with no folder part is
			// written to the current folder.
			string directoryName = Path.GetDirectoryName(fileName);
			if (!String.IsNullOrEmpty(directoryName))
				Directory.CreateDirectory(directoryName);
			// Save writes every entry, replacing any existing file of that name.
			using (XmlTextWriter writer = new XmlTextWriter(fileName, new UTF8Encoding()))
			{
				writer.Formatting = Formatting.Indented;
				writer.Indentation = 4;

				// Layout: a ReportSetting root holding one DocumentSetting per entry, each with
				// DocumentName, a PrinterSettings group and a PageSettings group.
				writer.WriteStartElement("ReportSetting");

				// 各プリントドキュメントの設定を順番に保存します
				foreach (DocumentSetting current in documentSettings)
				{
					writer.WriteStartElement("DocumentSetting");

					// ※バイナリ構造体とか使うのまだ怖いから
					writer.WriteElementString("DocumentName", current.DocumentName);

					writer.WriteStartElement("PrinterSettings");
					// Booleans are written with ToString as "True" or "False", the exact text Load
					// compares against.
					writer.WriteElementString("Collate", current.Collate.ToString());
					writer.WriteElementString("Copies", current.Copies.ToString());
					// Duplex is stored as its integer value and cast back on Load.
					writer.WriteElementString("Duplex", ((int)current.Duplex).ToString());
					writer.WriteElementString("PrinterName", current.PrinterName);
					writer.WriteElementString("PrintToFile", current.PrintToFile.ToString());
					writer.WriteEndElement();

					writer.WriteStartElement("PageSettings");
					writer.WriteElementString("Color", current.Color.ToString());
					writer.WriteElementString("Landscape", current.Landscape.ToString());
					writer.WriteStartElement("Margins");
					writer.WriteElementString("Left", current.Margins.Left.ToString());
					writer.WriteElementString("Top", current.Margins.Top.ToString());
					writer.WriteElementString("Right", current.Margins.Right.ToString());
					writer.WriteElementString("Bottom", current.Margins.Bottom.ToString());
					writer.WriteEndElement();
					// Only the name and RawKind of the paper size and the RawKind of the source are
					// saved; the full objects are looked up again on restore.
					writer.WriteElementString("PaperName", current.PaperSize.PaperName);
					writer.WriteElementString("PaperSize", current.PaperSize.RawKind.ToString());
					writer.WriteElementString("PaperSource", current.PaperSource.RawKind.ToString());
					writer.WriteStartElement("PrinterResolution");
					writer.WriteElementString("X", current.PrinterResolution.X.ToString());
					writer.WriteElementString("Y", current.PrinterResolution.Y.ToString());
					writer.WriteEndElement();
					writer.WriteEndElement();

					writer.WriteEndElement();
				}

				writer.WriteEndElement();
			}
		}

		// ファイルから読込を行います
		public void Load(string fileName)
		{
			// 設定を初期化
			documentSettings.Clear();

			// The list is already cleared, so a missing file leaves the store empty, and Restore
			// then returns false for every document.
			if (!File.Exists(fileName))
				return;

			// The entry being filled: created at each DocumentSetting start tag and added to the
			// list at its end tag.
			DocumentSetting documentSetting = null;

			using (XmlTextReader reader = new XmlTextReader(fileName))
			{
				// 外部エンティティを解決しない
				reader.XmlResolver = null;

				while (reader.Read())
				{
					switch (reader.NodeType)
					{
						case XmlNodeType.Element:
							// Elements are matched by name wherever they sit, not by their parent,
							// so names such as Left, X or Y must stay unique within the layout
							// Save writes.
							switch (reader.Name)
							{
								case "DocumentSetting":
									documentSetting = new DocumentSetting();
									// Sub-objects are created up front so the later cases can set
									// their members; PaperSize and PaperSource end up holding only
									// a name and RawKind, which is why Restore swaps in the
									// printer's own objects.
									documentSetting.Margins = new Margins();
									documentSetting.PaperSize = new PaperSize();
									documentSetting.PaperSource = new PaperSource();
									documentSetting.PrinterResolution = new PrinterResolution();
									break;
								case "DocumentName":
									documentSetting.DocumentName = reader.ReadString();
									break;
								case "Collate":
									// Any text other than exactly "True" reads as false.
									documentSetting.Collate = (reader.ReadString().Equals("True"));
									break;
								case "Copies":
									// Parse throws on text that is not a number or does not fit
									// the type, and Load does not catch it.
									documentSetting.Copies = Int16.Parse(reader.ReadString());
									break;
								case "Duplex":
									documentSetting.Duplex = (Duplex)Int32.Parse(reader.ReadString());
									break;
								case "PrinterName":
									documentSetting.PrinterName = reader.ReadString();
									break;
								case "PrintToFile":
									documentSetting.PrintToFile = (reader.ReadString().Equals("True"));
									break;
								case "Color":
									documentSetting.Color = (reader.ReadString().Equals("True"));
									break;
								case "Landscape":
									documentSetting.Landscape = (reader.ReadString().Equals("True"));
									break;
								case "Left":
									documentSetting.Margins.Left = Int32.Parse(reader.ReadString());
									break;
								case "Top":
									documentSetting.Margins.Top = Int32.Parse(reader.ReadString());
									break;
								case "Right":
									documentSetting.Margins.Right = Int32.Parse(reader.ReadString());
									break;
								case "Bottom":
									documentSetting.Margins.Bottom = Int32.Parse(reader.ReadString());
									break;
								case "PaperName":
									documentSetting.PaperSize.PaperName = reader.ReadString();
									break;
								case "PaperSize":
									documentSetting.PaperSize.RawKind = Int32.Parse(reader.ReadString());
									break;
								case "PaperSource":
									documentSetting.PaperSource.RawKind = Int32.Parse(reader.ReadString());
									break;
								case "X":
									documentSetting.PrinterResolution.X = Int32.Parse(reader.ReadString());
									break;
								case "Y":
									documentSetting.PrinterResolution.Y = Int32.Parse(reader.ReadString());
									break;
							}
							break;
						case XmlNodeType.EndElement:
							// The finished entry is added here, and documentSetting is cleared so
							// the next start tag builds a fresh one.
							if (reader.Name == "DocumentSetting")
							{
								documentSettings.Add(documentSetting);
								documentSetting = null;
							}
							break;
					}
				}
			}
		}
	}
}
