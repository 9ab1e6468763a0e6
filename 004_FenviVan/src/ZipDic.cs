/*
 * Loads a binary postal-code dictionary and finds the postal code for a free-form address. It
 * matches the address by prefecture, then city, then town, then block-number, building or floor
 * names, and keeps the candidate that covers the most characters. Open reads the header and then
 * each section in file order, keeping prefecture, county, city, aza, building and floor records in
 * arrays, while town records stay on disk and are read one city at a time. GetZipCode normalizes
 * blanks and drives CityNameSearch, which calls TownNameSearch, which calls AzaNameSearch or
 * BilNameSearch and KaiNameSearch. These methods share the current prefecture, city and town
 * through fields and report candidates to SetMatch. Open must run before any lookup, and the
 * stream must stay open for town lookups.
 */
using System;
using System.IO;
using System.Text;

namespace FenviVan
{
	// 郵便番号辞書クラス
	public class ZipDic: IDisposable
	{
		#region [ 初期情報 ]

		// フィールド長
		private const int KENNAMELEN = 10;		// 都道府県名フィールド長
		private const int GUNNAMELEN = 12;		// 郡名フィールド長
		private const int CITYNAMELEN = 26;	// 市区町村名フィールド長
		private const int TOWNNAMELEN = 32;	// 町域名フィールド長
		private const int AZANAMELEN = 500;	// 字番名フィールド長
		private const int BILNAMELEN = 40;	// ビル名フィールド長
		private const int KAINAMELEN = 10;	// 地階･階層フィールド長

		// 数値型変換比較用
		private const int  MAXPART	=  20;

		// テーブルのタイプ（0 は終端）
		private const int BT_STR = 1;		// 文字データ
		/// <summary>
		/// Entry types stored in BanchiPart.Type; a Type of 0 ends a table.
		/// </summary>
		private const int BT_NUM = 2;		// 数値データ

		#endregion

		#region [ インスタンス生成 ]
		#endregion

		#region [ プロパティ ]
		#endregion

		#region [ パブリックメソッド ]


		// コンストラクタ
		public ZipDic() 
		{
		}

		// 破棄
		void IDisposable.Dispose() 
		{
			// Closing through the explicit interface lets a using block release the file; after
			// this, town records of a city not already cached can no longer be read.
			Close();
		}


		// 郵便番号辞書オープン
		//   fileName	：辞書ファイル名
		public void Open(string fileName) 
		{
			// 郵便番号辞書オープン
			try 
			{
				// The stream stays open after Open returns because ReadTownData reads town records
				// from it on demand.
				dicFileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
				dicReader     = new BinaryReader(dicFileStream);
			} 
			catch(Exception ex) 
			{
				// On failure the stream field is cleared so Close has nothing to close, and the
				// cause's message is appended to the ZipDicException text.
				dicFileStream = null;
				throw new ZipDicException("郵便番号辞書が開けません。" + ex.Message);
			}

			// 辞書情報読み込み
			ReadDicInfo();

			// 県データ読み込み
			ReadKenData();

			// 郡データ読み込み
			ReadGunData();

			// 市町村データ読み込み
			ReadCityData();

			// 町域データの先頭位置をメモ
			townDataOffset = (int)dicFileStream.Position;
			// A newly opened file invalidates any cached towns: with loadTownCityCode at 0, the
			// first town lookup for any nonzero city code reads from disk.
			townRecArray   = null;
			loadTownCityCode = 0;
			// Sections follow each other in the file, so seeking TownDataSize bytes past the start
			// of the town section leaves the reader on the aza section that ReadAzaData expects.
			dicFileStream.Position = townDataOffset + dicInfo.TownDataSize;

			// 字番データ読み込み
			ReadAzaData();

			// ビルデータ読み込み
			ReadBilData();

			// 地階データ読み込み
			ReadKaiData();
    }

		// 住所から郵便番号を検索
		public int GetZipCode(string address) 
		{
			// Builds a copy of the address with every half-width and full-width blank removed,
			// except that one half-width space is kept between two digits that blanks separated;
			// "1 2" stays "1 2" while "東京 都" becomes "東京都".
			StringBuilder	strNewAddress;
			// perSpace records whether the last kept character was a digit and frontStage whether
			// a blank was skipped since then; the first character never gets a space because
			// perSpace starts false.
			bool			perSpace = false;		// 直前の文字が数字
			bool			frontStage = true;		// 直前が空白

			// 住所中の空白を取り除き、
			// 空白で区切られていた数字の間には半角スペースを入れる
			strNewAddress = new StringBuilder();
			for(int i=0;i<address.Length;i++)
			{
				if(address[i] != ' ' && address[i] != '　')
				{
					// Char.IsDigit accepts any Unicode decimal digit, so full-width digits are
					// separated the same way.
					if(Char.IsDigit(address[i]))
					{
						if( perSpace && frontStage)
							strNewAddress.Append(' ');
						
						perSpace = true;
					}
					else
						perSpace = false;

					strNewAddress.Append(address[i]);
					frontStage = false;
				}
				else
					frontStage = true;
			}
			address = strNewAddress.ToString();

			// 一致データ格納用変数クリア
			maxMatchLen    = 0;
			// Resets the best-match state that SetMatch raises; if no candidate is ever offered, 0
			// is returned.
			matchZipCode = 0;

			// 都道府県名から始まるかどうか？
			int kenCode = 1;
			// Prefecture codes run from 1 until GetKenRec returns null past KenDataCount; the
			// first prefecture whose name starts the address limits the search to that prefecture.
			while((currentKenRec = GetKenRec((byte)kenCode)) != null) 
			{
				if(address.StartsWith(currentKenRec.KenName))
				{
					// 完全一致
					if(!CityNameSearch(address, currentKenRec.KenName.Length, false))
						// 曖昧検索
						CityNameSearch(address, currentKenRec.KenName.Length, true);
					// An address that begins with a prefecture name is never matched against other
					// prefectures' cities; exact city matching runs first and fuzzy matching only
					// if no city matched exactly.
					return matchZipCode;
				}
				kenCode++;
			}

			// 都道府県名から始まらない場合は全県の市町村名で検索
			kenCode = 1;
			// Without a prefecture name, each prefecture's cities are tried from position 0, exact
			// then fuzzy, and the scan stops at the first prefecture with any matching city, so
			// later prefectures are not tried even if they would cover more of the address.
			while((currentKenRec = GetKenRec((byte)kenCode)) != null) 
			{
				// 完全一致
				if(CityNameSearch(address, 0, false))
					break;
				// 曖昧検索
				if(CityNameSearch(address, 0, true))
					break;
				kenCode++;
			}

			// 一致した郵便番号を返す
			return matchZipCode;
    }

		// 県レコードを得る
		public KenRec GetKenRec(byte kenCode) 
		{
			// Prefecture codes are 1-based: code 1 is kenRecArray[0], and 0 or a code above
			// KenDataCount returns null.
			if(kenCode <  1 || kenCode > dicInfo.KenDataCount)
				return null;
			return kenRecArray[kenCode-1];
		}

		// 郡レコードを得る
		public GunRec GetGunRec(int index) 
		{
			// County indexes are 0-based positions in gunRecArray, as ReadCityData stores them in
			// CityRec.GunDataIndex.
			if(index < 0 || index >= dicInfo.GunDataCount)
				return null;
			return gunRecArray[index];
		}

		// 市町村レコードを得る
		//   kenCode	:
		//     呼び出し方によって、得られるデータが変わる
		//       GetCityRec(県コード, インデックス)
		//         指定された県の市町村データのインデックス番目の値を取得する
		//       GetCityRec(0, インデックス)
		//         全国データの、インデックス番目の市町村データを取得する
		public CityRec GetCityRec(byte kenCode, int index) 
		{
			int		recStart, recCount;

			// 県指定を処理
			if(kenCode == 0) 
			{
				// Code 0 treats the whole cityRecArray as one range, so index runs over every city
				// in the dictionary.
				recStart = 0;
				recCount = dicInfo.CityDataCount;
			} 
			else 
			{
				KenRec	kenRec = GetKenRec(kenCode);
				if(kenRec == null)
					return null;
				// Otherwise index is relative to the prefecture's slice, which starts at
				// CityDataStart because ReadKenData lays the slices out back to back.
				recStart = kenRec.CityDataStart;
				recCount = kenRec.CityDataCount;
			}
			if (index < 0 || index >= recCount)
				return null;

			// Remembering the record lets a following GetCityRec(cityCode) or GetTownRec for the
			// same city skip the linear scan.
			cachedCityRec = cityRecArray[recStart + index];
			return cachedCityRec;
		}

		// 市町村レコードを得る
		//   cityCode   :   市町村コード
		public CityRec GetCityRec(ushort cityCode) 
		{
			// The cache holds the last city returned by either overload.
			if(cachedCityRec != null && cityCode == cachedCityRec.CityCode)
				return cachedCityRec;

			// 市町村コードから県を求め、その県の市町村データから探す
			byte	kenCode = (byte)(cityCode / 1000);
			KenRec	kenRec = GetKenRec(kenCode);
			if(kenRec != null) 
			{
				// Linear scan over this prefecture's slice only.
				for(int i = 0; i < kenRec.CityDataCount; i++) 
				{
					if(cityRecArray[kenRec.CityDataStart + i].CityCode == cityCode) 
					{
						cachedCityRec = cityRecArray[kenRec.CityDataStart + i];
						return cachedCityRec;
					}
				}
			}
			return null;
		}

		// 指定された市町村の、町域データのインデックス番目の値を取得する
		public TownRec GetTownRec(ushort cityCode, int index) 
		{
			// Towns are only reached through a city known to the dictionary; an unknown code
			// returns null without touching the town cache.
			CityRec	cityRec = GetCityRec(cityCode);
			if(cityRec == null)
				return null;

			// 市町村コードが今までに読んだ市町村コードと異なっていれば
			// 新しく読み込みを行ってキャッシュする
			if(cityCode != loadTownCityCode) 
			{
				// 新しい市町村コードを格納する
				ReadTownData(cityRec);
				// townRecArray holds one city's towns at a time, so alternating between two cities
				// rereads from disk on every switch.
				loadTownCityCode = cityCode;
			}

			// Checked against the city's own town count: the array is sized by the dictionary-wide
			// TownDataCount, and only this city's first entries are filled.
			if(index < 0 || index >= cityRec.TownDataCount)
				return null;

			return townRecArray[index];
		}

		// 字番レコードを得る
		public AzaRec GetAzaRec(TownRec townRec, int index) 
		{
			// AzaDataStart is an absolute index into azaRecArray computed by ReadTownData; index
			// is relative to this town's aza records.
			if(index < 0 || index >= townRec.AzaDataCount)
				return null;
			return azaRecArray[townRec.AzaDataStart + index];
		}

		// ビルレコードを得る
		public BilRec GetBilRec(TownRec townRec, int index) 
		{
			if(index < 0 || index >= townRec.AzaDataCount)
				return null;
			return bilRecArray[townRec.AzaDataStart + index];
		}

		// 地階レコードを得る
		public KaiRec GetKaiRec(BilRec bilRec, int index) 
		{
			// KaiDataStart is the running floor total assigned by ReadBilData, so index is
			// relative to this building's floors.
			if(index < 0 || index >= bilRec.KaiDataCount)
				return null;
			return kaiRecArray[bilRec.KaiDataStart + index];
		}
		#endregion

		#region [ プライベートメソッド ]

		// 辞書を閉じる
		public void Close() 
		{
			// A second call does nothing because the field is cleared; the loaded arrays stay
			// usable, but town data can no longer be read.
			if(dicFileStream != null) 
			{
				dicFileStream.Close();
				dicFileStream = null;
			}
		}


		// 辞書情報読み込み
		private void ReadDicInfo() 
		{
			try 
			{
				// Header layout: 4 skipped bytes, an 8-byte ID, then sixteen little-endian Int32
				// values in the order below, 76 bytes in all; of the sizes, this class uses only
				// TownDataSize, to seek past the town section.
				dicInfo = new DicInfo();

				// ヘッダ先頭の４バイトをスキップ
				dicReader.ReadBytes(4);

				// 辞書ファイルのIDを取得
				dicInfo.FileID = dicReader.ReadBytes(8);

				// 以下、辞書にある情報
				dicInfo.DicVersion     = dicReader.ReadInt32();
				dicInfo.KenDataCount  = dicReader.ReadInt32();
				dicInfo.KenDataSize  = dicReader.ReadInt32();
				dicInfo.GunDataCount  = dicReader.ReadInt32();
				dicInfo.GunDataSize  = dicReader.ReadInt32();
				dicInfo.CityDataCount = dicReader.ReadInt32();
				dicInfo.CityDataSize = dicReader.ReadInt32();
				dicInfo.TownDataCount = dicReader.ReadInt32();
				dicInfo.TownDataSize = dicReader.ReadInt32();
				dicInfo.AzaDataCount  = dicReader.ReadInt32();
				dicInfo.AzaDataSize  = dicReader.ReadInt32();
				dicInfo.BilDataCount  = dicReader.ReadInt32();
				dicInfo.BilDataSize  = dicReader.ReadInt32();
				dicInfo.KaiDataCount  = dicReader.ReadInt32();
				dicInfo.KaiDataSize  = dicReader.ReadInt32();
				dicInfo.MaxTownDataSize = dicReader.ReadInt32();
			} 
			catch(Exception ex) 
			{
				throw new ZipDicException("辞書情報読み込みエラーです。" + ex.Message);
			}
		}


		// 県データ読み込み
		private void ReadKenData() 
		{
			try 
			{
				// Running total of city counts, so each prefecture's cities form a contiguous
				// slice of cityRecArray in prefecture order; with counts 60 and 40, the first two
				// prefectures start at 0 and 60 and the third at 100.
				int cityDataStartInit = 0;
				kenRecArray = new KenRec[dicInfo.KenDataCount];
				// Record layout: code byte, two 3-byte postal codes, 3 skipped bytes, UInt16 city
				// count, kana byte, name length byte, then the Shift_JIS name.
				for(int i = 0; i < dicInfo.KenDataCount; i++) 
				{
					// 県レコード
					KenRec	kenRec = new KenRec();
					// 県コード
					kenRec.KenCode = dicReader.ReadByte();
					// 最小の郵便番号：辞書から3バイト取得しデータを整形
					kenRec.MinZipCode = ConvInt(dicReader.ReadBytes(3));
					// 最大の郵便番号：辞書から3バイト取得しデータを整形
					kenRec.MaxZipCode = ConvInt(dicReader.ReadBytes(3));
					// 意味不明なデータ
					dicReader.ReadBytes(3);

					// 市町村データの開始インデックス
					kenRec.CityDataStart = cityDataStartInit;
					// 市町村データ数
					kenRec.CityDataCount = dicReader.ReadUInt16();
					// 振り仮名
					kenRec.Kana = dicReader.ReadByte();	
					// 県名の文字数
					byte kenNameLen = dicReader.ReadByte();
					// 県名取得
					byte[] kenNameByteBuf = dicReader.ReadBytes(kenNameLen);
					// The length byte counts encoded bytes, not characters; each two-byte
					// Shift_JIS character adds 2 to it.
					kenRec.KenName = sjisEnc.GetString(kenNameByteBuf);

					// 県レコード配列へ県レコードを格納（参照渡しなので、クローンする必要性なし）
					kenRecArray[i] = kenRec;

					cityDataStartInit += kenRec.CityDataCount;
				}
			} 
			catch(Exception ex) 
			{
				throw new ZipDicException("県データ読み込みエラーです。" + ex.Message);
			}
		}


		// 郡データ読み込み
		private void ReadGunData() 
		{
			try 
			{
				// Offsets are measured from the start of the county section because city records
				// name their county by this byte offset, which ReadCityData turns into an array
				// index; ReadGunData must therefore run first.
				long baseFilePos = dicFileStream.Position;
				gunRecArray = new GunRec[dicInfo.GunDataCount];
				for(int i = 0; i < dicInfo.GunDataCount; i++) 
				{
					GunRec gunRec = new GunRec();
					gunRec.GunDataPos = (ushort)(dicFileStream.Position - baseFilePos);
					gunRec.Kana       = dicReader.ReadByte();
					byte	gunNameLen  = dicReader.ReadByte();
					byte[]	gunNameByteBuf  = dicReader.ReadBytes(gunNameLen);
					gunRec.GunName = sjisEnc.GetString(gunNameByteBuf);

					gunRecArray[i] = gunRec;
				}
			} 
			catch (Exception ex) 
			{
				throw new ZipDicException("郡データ読み込みエラーです。" + ex.Message);
			}
		}


		// 市町村データ読み込み
		private void ReadCityData() 
		{
			try 
			{
				cityRecArray = new CityRec[dicInfo.CityDataCount];
				for(int i = 0; i < dicInfo.CityDataCount; i++) 
				{
					CityRec	cityRec = new CityRec();
					cityRec.OptionData = new ushort[2];

					// Record layout: UInt16 city code, three 3-byte postal codes, UInt16 county
					// offset, 3-byte town offset, UInt16 town size and count, two UInt16 option
					// values, kana byte, name length byte and Shift_JIS name.
					cityRec.CityCode    = dicReader.ReadUInt16();
					cityRec.ZipCode     = ConvInt(dicReader.ReadBytes(3));
					cityRec.MinZipCode  = ConvInt(dicReader.ReadBytes(3));
					cityRec.MaxZipCode  = ConvInt(dicReader.ReadBytes(3));
					ushort	gunDataPos    = dicReader.ReadUInt16();
					// TownDataPos is relative to the start of the town section, which Open stores
					// in townDataOffset.
					cityRec.TownDataPos = ConvInt(dicReader.ReadBytes(3));
					cityRec.TownDataSize  = dicReader.ReadUInt16();
					cityRec.TownDataCount = dicReader.ReadUInt16();
					cityRec.OptionData[0] = dicReader.ReadUInt16();
					cityRec.OptionData[1] = dicReader.ReadUInt16();
					cityRec.Kana		    = dicReader.ReadByte();
					byte	cityNameLen   = dicReader.ReadByte();
					byte[]	cityNameByteBuf   = dicReader.ReadBytes(cityNameLen);
					cityRec.CityName = sjisEnc.GetString(cityNameByteBuf);

					// 郡データ番号を求める
					cityRec.GunDataIndex = -1;
					// 0xFFFF skips the county lookup, and an offset matching no county record also
					// leaves GunDataIndex at -1, which GetCityRecWithGunName answers with null.
					if(gunDataPos != 0xFFFF) 
					{
						for(int j = 0; j < gunRecArray.Length; j++) 
						{
							if(gunDataPos == gunRecArray[j].GunDataPos) 
							{
								cityRec.GunDataIndex = (ushort)j;
								break;
							}
						}
					}

					// 市町村レコード配列へ市町村レコードを格納（参照渡しなので、クローンする必要性なし）
					cityRecArray[i] = cityRec;
				}
			} 
				catch(Exception ex) 
			{
				throw new ZipDicException("市町村データ読み込みエラーです。" + ex.Message);
			}
		}


		// 町域データ読み込み
		private void ReadTownData(CityRec cityRec) 
		{
			try 
			{
				dicFileStream.Position = townDataOffset + cityRec.TownDataPos;
				// Sized by the dictionary-wide town count so any city fits; this city's records
				// replace the previous city's from index 0.
				townRecArray = new TownRec[dicInfo.TownDataCount];

				// 前にある町域の字番データ数を合計して開始位置を求める
				int	azaDataStart = 0;
				// Town records vary in length and carry no aza index, so every record before this
				// city's is walked from the section start to sum their aza counts; the sum is this
				// city's first index into azaRecArray.
				dicFileStream.Position = townDataOffset;
				while(dicFileStream.Position < townDataOffset + cityRec.TownDataPos)
				{
					// Skips postal code, SaiKubun and two unread bytes (3 + 1 + 2), adds the aza
					// count, skips kana, then skips the name by its length byte.
					dicReader.ReadBytes(6);
					azaDataStart += dicReader.ReadByte();
					dicReader.ReadByte();
					dicReader.ReadBytes(dicReader.ReadByte());
				}
				// Returns to this city's first town record after the walk.
				dicFileStream.Position = townDataOffset + cityRec.TownDataPos;
				for(int i = 0; i < cityRec.TownDataCount; i++) 
				{
					TownRec townRec = new TownRec();
					// Same layout the walk skipped: 3-byte code, SaiKubun, two skipped bytes, aza
					// count, kana, name length and name.
					townRec.ZipCode      = ConvInt(dicReader.ReadBytes(3));
					townRec.SaiKubun     = dicReader.ReadByte();
					// 意味不明なデータ
					dicReader.ReadUInt16();
					townRec.AzaDataStart = azaDataStart;
					townRec.AzaDataCount = dicReader.ReadByte();
					townRec.Kana		   = dicReader.ReadByte();
					byte	townNameLen = dicReader.ReadByte();
					byte[]	townNameByteBuf = dicReader.ReadBytes(townNameLen);
					townRec.TownName = sjisEnc.GetString(townNameByteBuf);

					townRecArray[i] = townRec;

					// AzaDataStart is counted across the file, continuing from the towns of
					// earlier cities.
					azaDataStart += townRec.AzaDataCount;
				}
			} 
			catch(Exception ex) 
			{
				throw new ZipDicException("町域データ読み込みエラーです。" + ex.Message);
			}
		}


		// 字番データ読み込み
		private void ReadAzaData() 
		{
			try 
			{
				// Aza records follow the town section in file order, so an aza's array index
				// equals the running count ReadTownData computes for its town.
				azaRecArray = new AzaRec[dicInfo.AzaDataCount];
				for(int i = 0; i < dicInfo.AzaDataCount; i++) 
				{
					AzaRec	azaRec = new AzaRec();

					azaRec.ZipCode = ConvInt(dicReader.ReadBytes(3));
					azaRec.Kana		= dicReader.ReadByte();
					// Unlike the other sections, aza names carry a two-byte length.
					ushort azaNameLen = dicReader.ReadUInt16();
					byte[] azaNameByteBuf = dicReader.ReadBytes(azaNameLen);
					azaRec.AzaName = sjisEnc.GetString(azaNameByteBuf);

					azaRecArray[i] = azaRec;
				}
			} 
			catch(Exception ex) 
			{
				throw new ZipDicException("字番データ読み込みエラーです。" + ex.Message);
			}
		}


		// ビルデータ読み込み
		private void ReadBilData() 
		{
			try 
			{
				bilRecArray = new BilRec[dicInfo.BilDataCount];

				// Each building's floors start where the previous building's ended in kaiRecArray:
				// counts 2 and 3 give starts 0 and 2.
				int	kaiDataStart = 0;
				for(int i = 0; i < dicInfo.BilDataCount; i++) 
				{
					BilRec	bilRec = new BilRec();

					// Record layout: 3-byte code, two skipped bytes, floor count, kana, name
					// length and name.
					bilRec.ZipCode     = ConvInt(dicReader.ReadBytes(3));
					// 意味不明なデータ
					dicReader.ReadUInt16();
					bilRec.KaiDataStart = kaiDataStart;
					bilRec.KaiDataCount = dicReader.ReadByte();
					bilRec.Kana		 = dicReader.ReadByte();
					byte	bilNameLen = dicReader.ReadByte();
					byte[]	bilNameByteBuf = dicReader.ReadBytes(bilNameLen);
					bilRec.BilName = sjisEnc.GetString(bilNameByteBuf);

					bilRecArray[i] = bilRec;

					kaiDataStart += bilRec.KaiDataCount;
				}
			} 
			catch(Exception ex) 
			{
				throw new ZipDicException("ビルデータ読み込みエラーです。" + ex.Message);
			}
		}


		// 地階データ読み込み
		private void ReadKaiData() 
		{
			try 
			{
				kaiRecArray = new KaiRec[dicInfo.KaiDataCount];
				for(int i = 0; i < dicInfo.KaiDataCount; i++) 
				{
					KaiRec	kaiRec = new KaiRec();

					// Record layout: 3-byte code, kana, name length and name.
					kaiRec.ZipCode     = ConvInt(dicReader.ReadBytes(3));
					kaiRec.Kana		 = dicReader.ReadByte();
					byte	kaiNameLen = dicReader.ReadByte();
					byte[]	kaiNameByteBuf = dicReader.ReadBytes(kaiNameLen);
					kaiRec.KaiName = sjisEnc.GetString(kaiNameByteBuf);

					kaiRecArray[i] = kaiRec;
				}
			} 
			catch(Exception ex) 
			{
				throw new ZipDicException("地階データ読み込みエラーです。" + ex.Message);
			}
		}

		// データ整形
		private int ConvInt(byte[] dataByte) 
		{
			// Reads 3 bytes as a little-endian value in the range 0 to 16777215; bytes 0x10, 0x27,
			// 0x00 give 16 + 39*256 = 10000. At end of file ReadBytes returns fewer bytes, the
			// indexing throws, and the calling reader wraps it in a ZipDicException.
			return dataByte[0] + dataByte[1]*0x100 + dataByte[2]*0x10000;
		}


		// 県が決定したあとの市町村名のマッチング
		//   address		：空白を整理した住所文字列
		//   cityNamePos	：対象となる市町村名の進んでいるカウンター数
		//   aimai			：曖昧検索用のフラグ
		private bool CityNameSearch(string address, int cityNamePos, bool aimai) 
		{
			// Tries every city of currentKenRec instead of stopping at the first hit, because
			// SetMatch keeps whichever candidate reaches furthest into the address; the result
			// only tells whether any city matched.
			bool	matchFound = false;

			for(int i = 0; i < currentKenRec.CityDataCount; i++) 
			{
				// currentCityRec is shared state read by TownNameSearch and SetMatch, so it must
				// point at the city under test before they run.
				currentCityRec = cityRecArray[currentKenRec.CityDataStart + i];
				int matchLen;
				if(aimai) 
				{
					// In fuzzy mode matchLen is the count of address characters consumed, which
					// can differ from the name length when characters such as ツ or ケ are skipped
					// or swapped.
					if((matchLen = AimaiComp(currentCityRec.CityName, address, cityNamePos)) == 0)
					{
						currentCityRec = GetCityRecWithGunName(currentCityRec);
						if(currentCityRec == null)
							continue;
						if((matchLen = AimaiComp(currentCityRec.CityName, address, cityNamePos)) == 0)
							continue;
					}
				} 
				else 
				{
					if(String.Compare(currentCityRec.CityName, 0, 
						address, cityNamePos, currentCityRec.CityName.Length) != 0) 
					{
						// A city may be written with its county name in front; the copy from
						// GetCityRecWithGunName carries that longer name and stays in
						// currentCityRec, so the recorded city name and match length include the
						// county.
						currentCityRec = GetCityRecWithGunName(currentCityRec);
						if(currentCityRec == null ||
							String.Compare(currentCityRec.CityName, 0,
							address, cityNamePos, currentCityRec.CityName.Length) != 0) 
						{
							continue;
						}
					}
					matchLen = currentCityRec.CityName.Length;
				}

				// Exact town names are tried first, then fuzzy ones; if neither finds a town, the
				// city's own code is offered with a length ending at the city name, so any longer
				// town match already recorded still wins.
				if(!TownNameSearch(address, cityNamePos + matchLen, false)
					&& !TownNameSearch(address, cityNamePos + matchLen, true)) 
				{
					SetMatch(currentCityRec.ZipCode,
						cityNamePos + currentCityRec.CityName.Length,
						"(以下に掲載がない場合)",
						"", "", "", "");
				}
				// A city counts as matched even when none of its towns did, which keeps GetZipCode
				// from trying fuzzy matching or other prefectures.
				matchFound = true;
			}
			return matchFound;
		}


		// 市町村が決定したあとの町域名のマッチング
		//   address		：空白を整理した住所文字列
		//   townNamePos	：対象となる町域名の進んでいるカウンター数
		//   aimai			：曖昧検索用のフラグ
		private bool TownNameSearch(string address, int townNamePos, bool aimai) 
		{
			bool	matchFound = false;

			// A leading 大字 in the address is skipped, so a town stored without that prefix still
			// compares from the right position.
			if(String.Compare(address, townNamePos, "大字", 0, 2) == 0)
				townNamePos += 2;

			// 市町村コードが今までに読んだ市町村コードと異なっていれば
			// 新しく読み込みを行ってキャッシュする
			if(currentCityRec.CityCode != loadTownCityCode) 
			{
				// Towns are read from disk only when this city differs from the one cached,
				// sharing loadTownCityCode with GetTownRec.
				ReadTownData(currentCityRec);
				loadTownCityCode = currentCityRec.CityCode;
			}

			for(int i = 0; i < currentCityRec.TownDataCount; i++) 
			{
				currentTownRec = townRecArray[i];
				int matchLen;
				if(aimai) 
				{
					if((matchLen = AimaiComp(currentTownRec.TownName, address, townNamePos)) == 0)
						continue;
				} 
				else 
				{
					if(String.Compare(currentTownRec.TownName, 0,
						address, townNamePos, currentTownRec.TownName.Length) != 0) 
					{
						// 市町村コード26101～26111で、町域名が住所の途中にある場合に対応
						if(currentCityRec.CityCode >= 26101 && currentCityRec.CityCode <= 26111 && currentTownRec.SaiKubun == 1)
						{
							// For city codes 26101 to 26111, when the town name is not at the
							// current position but occurs later, the text before it is matched as
							// aza names: the town name is cut from a copy, and banchi text is
							// taken from the copy at tnPos, which is the text that followed the
							// town name.
							const	string	OTHER_PTN = "(その他)";
							int	tnPos = address.IndexOf(currentTownRec.TownName,townNamePos);
							if(tnPos >= 0)
							{
								int relocTownNamePos = tnPos + currentTownRec.TownName.Length;
								string tempAddress = address.Remove(tnPos,currentTownRec.TownName.Length);
								// 字名の検索
								if(!AzaNameSearch(tempAddress,townNamePos,tnPos))
								{
									// A town whose postal code is 0 offers no town-wide fallback
									// and is not counted as found.
									if(currentTownRec.ZipCode == 0)	// その他が０の町域は検出対象外
										continue;
									SetMatch(currentTownRec.ZipCode,
										townNamePos + currentTownRec.TownName.Length,
										currentTownRec.TownName,
										OTHER_PTN,
										"", "", address.Substring(relocTownNamePos));
								}
								matchFound = true;
							}
						}
						continue;
					}
					matchLen = currentTownRec.TownName.Length;
				}

				// banchiPos marks the rest of the address after the town name, recorded with every
				// match. SaiKubun then decides what follows: 0 offers the town's code directly, 1
				// searches aza names, and 2 searches buildings.
				int	banchiPos = townNamePos + matchLen;

				// 一致別によって処理を分ける
				if(currentTownRec.SaiKubun == 0) 
				{
					// 以降に字名等が続かない
					SetMatch(currentTownRec.ZipCode,
						townNamePos + currentTownRec.TownName.Length,
						currentTownRec.TownName,
						"", "", "", address.Substring(banchiPos));
				}
				if(currentTownRec.SaiKubun == 1
					&& !AzaNameSearch(address, townNamePos + matchLen, banchiPos)) 
				{
					const string	OTHER_PTN = "(その他)";
					// Without an aza match, the town's code is offered as (その他) with a length
					// ending at the town name.
					if(currentTownRec.ZipCode == 0)			// その他が０の町域は検出対象外
						continue;
					SetMatch(currentTownRec.ZipCode,
						townNamePos + currentTownRec.TownName.Length,
						currentTownRec.TownName,
						OTHER_PTN,
						"", "", address.Substring(banchiPos));
				}
				// When a floor matches, BilNameSearch reports false for that building, so this
				// fallback is also offered, but its shorter length leaves the floor match in
				// place.
				if(currentTownRec.SaiKubun == 2
					&& !BilNameSearch(address, townNamePos + matchLen, banchiPos)) 
				{
					const string	NO_SEARCH = "(次のビルを除く)";
					SetMatch(currentTownRec.ZipCode,
						townNamePos + currentTownRec.TownName.Length,
						currentTownRec.TownName, NO_SEARCH,
						"", "", address.Substring(banchiPos));
				}
				// Any other SaiKubun value still marks the town as found without offering a code.
				matchFound = true;
			}
			return matchFound;
		}


		// 字名のマッチング
		//   address		：空白を整理した住所文字列
		//   azaNamePos		：対象となる字名の進んでいるカウンター数
		//   banchiPos		：番地判別進みカウンター数
		private bool AzaNameSearch(string address, int azaNamePos, int banchiPos) 
		{
			bool	matchFound = false;

			// Every aza record of the town is checked and each hit offered to SetMatch, with a
			// length running from azaNamePos through the characters AzaCheck consumed.
			for(int i = 0; i < currentTownRec.AzaDataCount; i++) 
			{
				AzaRec	azaRec = azaRecArray[currentTownRec.AzaDataStart + i];
				int azaMatchLen;
				string	azaName = AzaCheck(azaRec, address, azaNamePos, out azaMatchLen);
				if(azaName != null) 
				{
					SetMatch(azaRec.ZipCode, azaNamePos + azaMatchLen,
						currentTownRec.TownName, azaName,
						"", "", address.Substring(banchiPos));
					matchFound = true;
				}
			}
			return matchFound;
		}


		// ビル名のマッチング
		//   address		：空白を整理した住所文字列
		//   bilNamePos		：対象となるビル名の進んでいるカウンター数
		//   banchiPos		：番地判別進みカウンター数
		private bool BilNameSearch(string address, int bilNamePos, int banchiPos) 
		{
			bool	matchFound = false;

			// Building names must match exactly at bilNamePos. A building whose floor matched is
			// recorded by KaiNameSearch and not counted here, while one with no floor match is
			// offered as (地階･階層不明).
			for(int i = 0; i < currentTownRec.AzaDataCount; i++) 
			{
				BilRec	bilRec = bilRecArray[currentTownRec.AzaDataStart + i];
				if(String.Compare(bilRec.BilName, 0, address, bilNamePos, bilRec.BilName.Length) == 0
					&& !KaiNameSearch(bilRec, address, bilNamePos + bilRec.BilName.Length, banchiPos)) 
				{
					const string	KAI_UNKNOWN = "(地階･階層不明)";
					SetMatch(bilRec.ZipCode, bilNamePos + bilRec.BilName.Length,
						currentTownRec.TownName, "", bilRec.BilName, KAI_UNKNOWN,
						address.Substring(banchiPos));
					matchFound = true;
				}
			}
			return matchFound;
		}


		// 地階名のマッチング
		//   address		：空白を整理した住所文字列
		//   kaiNamePos		：対象となる地階名の進んでいるカウンター数
		//   banchiPos		：番地判別進みカウンター数
		private bool KaiNameSearch(BilRec bilRec, string address, int kaiNamePos, int banchiPos) 
		{
			bool	matchFound = false;

			int	dummy;
			// The floor number is parsed from kaiNamePos, just after the building name.
			long	addressVal = GetNumValue(address.Substring(kaiNamePos), out dummy);
			// Floors match by number, not text: the value at kaiNamePos and each floor name go
			// through GetNumValue, so address text "12階" gives 12 and matches floor "12階". With no
			// number there, the value is 0, equal to that of any floor name not starting with a
			// character GetNumValue accepts.
			for(int i = 0; i < bilRec.KaiDataCount; i++) 
			{
				KaiRec	kaiRec = kaiRecArray[bilRec.KaiDataStart + i];
				if(GetNumValue(kaiRec.KaiName, out dummy) == addressVal) 
				{
					// The recorded length adds the floor name's length, not the count of digits
					// consumed in the address.
					SetMatch(kaiRec.ZipCode, kaiNamePos + kaiRec.KaiName.Length,
						currentTownRec.TownName, "", bilRec.BilName, kaiRec.KaiName,
						address.Substring(banchiPos));
					matchFound = true;
				}
			}
			return matchFound;
		}

		// より一致した場合、一致情報を更新する
		// matchLen = 一致したデータの長さ
		// zipCode  = 郵便番号
		private void SetMatch(int zipCode, int matchLen,
			string townName, string azaName, string bilName, string kaiName, string banchi) 
		{
			// Only a strictly longer match replaces the stored one, so among equal lengths the
			// first candidate is kept; prefecture and city names come from the cursor fields at
			// the time of the call.
			if(matchLen > maxMatchLen) 
			{
				maxMatchLen  = matchLen;
				matchZipCode = zipCode;
				matchKenName = currentKenRec.KenName;
				matchCityName= currentCityRec.CityName;
				matchTownName= townName;
				matchAzaName = azaName;
				matchBilName = bilName;
				matchKaiName = kaiName;
				matchBanchi  = banchi;
			}
		}

		// 市町村レコードに郡名を付け足す
		private CityRec GetCityRecWithGunName(CityRec cityRec) 
		{
			// Returns a new record instead of changing the array entry, so the stored city keeps
			// its plain name; the copy takes its kana from the county, and null means no county.
			if(cityRec.GunDataIndex != -1) 
			{
				GunRec	gunRec = GetGunRec(cityRec.GunDataIndex);
				if(gunRec != null) 
				{
					CityRec	newCityRec = new CityRec();
					newCityRec.OptionData = new ushort[2];

					newCityRec.CityCode    = cityRec.CityCode;
					newCityRec.ZipCode     = cityRec.ZipCode;
					newCityRec.MinZipCode  = cityRec.MinZipCode;
					newCityRec.MaxZipCode  = cityRec.MaxZipCode;
					newCityRec.GunDataIndex= cityRec.GunDataIndex;
					newCityRec.TownDataPos = cityRec.TownDataPos;
					newCityRec.TownDataSize  = cityRec.TownDataSize;
					newCityRec.TownDataCount = cityRec.TownDataCount;
					newCityRec.OptionData[0] = cityRec.OptionData[0];
					newCityRec.OptionData[1] = cityRec.OptionData[1];
					newCityRec.Kana        = gunRec.Kana;
					newCityRec.CityName    = gunRec.GunName + cityRec.CityName;
					return newCityRec;
				}
			}
			return null;
		}

		//-----------------------------------------------
		// 番地のチェック
		// 仕様：
		//   字番名を'､'・'･'で区切り、区切った各部分を数値と文字列のテーブルに分解して
		//   住所の番地部と先頭から比較する。
		//     数値は範囲（～・以上・以下）の大小で判別
		//     文字列は一致で判別。区切り文字列（-・丁目・番地・号・番・線・地割）の位置に
		//     ハイフン、「の」、読点などがあれば、１文字進めて一致とみなす
		// 引数：azaRec  = 字番名所得クラス
		//       address = 住所全体
		//       start   = 比較開始位置（住所全体のうちすでに比較が成功した箇所まで）
		//       azaMatchLen = 比較が成功した長さ（返値）
		private string AzaCheck(AzaRec azaRec, string address, int start, out int azaMatchLen) 
		{
			//-----------------
			// 字番データの番地部を解析しテーブルに保存するための処理
			string[] SepStrings = new string[] {
				"-","丁目","番地","号","番","線","地割",null,
			};

			// One slot beyond MAXPART leaves room for the Type 0 terminator; the entries are used
			// without allocation, so they start zeroed.
			BanchiPart[] banchiTable = new BanchiPart[MAXPART+1];
			char separator = '\0';
			bool dot_mode = false;
			char[] chs={'､','･'};
			int idx = 0;
			// Each '､'- or '･'-separated part of the aza name is an alternative: it is parsed into
			// banchiTable and compared with the address, and the first part that matches to its
			// end is returned.
			while(idx < azaRec.AzaName.Length)
			{
				//'､'か'･'
				int j = azaRec.AzaName.IndexOfAny(chs, idx);

				string part;
				if(j >= 0)
				{
					separator = azaRec.AzaName[j];
					part = azaRec.AzaName.Substring(idx, j-idx);
				}
				else
				{
					part = azaRec.AzaName.Substring(idx);
				}
				// In dot mode SetBanchiTable keeps leading entries from the previous part and
				// overwrites the tail, so aza name "3丁目1･2" builds NUM 3, 丁目, NUM 2 for its second
				// part and matches "3丁目2".
				SetBanchiTable(part, banchiTable, dot_mode);

				//-----------------
				// 字番データと、住所の番地部の比較
				int	ptrAddr	= start;
				int	ptrTable	= 0;

				for(; banchiTable[ptrTable].Type != 0; ptrTable ++)
				{
					if(banchiTable[ptrTable].Type == BT_NUM)
					{
						int		len;
						// A number must be positive and inside the entry's range: entry 1～3
						// accepts "2" and consumes one character, while 0, 4 or no number ends the
						// comparison.
						long	num = GetNumValue(ptrAddr <= address.Length ? address.Substring(ptrAddr) : "", out len);
						if(num == 0 || num < banchiTable[ptrTable].MinVal || num > banchiTable[ptrTable].MaxVal)
						{
							break;
						}
						ptrAddr	+= len;
					}
					else
					{
						// String entries compare only their first Len characters, because Str can
						// hold more of the part than the entry covers.
						if(String.Compare(address, ptrAddr,
							banchiTable[ptrTable].Str, 0, banchiTable[ptrTable].Len) != 0)
						{
							int	k;
							// When the unmatched entry is a separator word, a hyphen, の, ノ or
							// comma in the address stands for it, so "2-5" against 丁目 steps over
							// '-' and goes on; the null at the end of SepStrings stops the search.
							for(k = 0; SepStrings[k] != null; k ++)
							{
								if(String.Compare(banchiTable[ptrTable].Str, 0, SepStrings[k], 0, banchiTable[ptrTable].Len) == 0)
									break;
							}
							if(SepStrings[k] != null && ptrAddr < address.Length)
							{
								// 区切り文字列の位置に区切り記号があれば１文字進めて一致とする
								switch (address[ptrAddr])
								{
									case '-':
									case 'ﾉ':
									case ',':
									case '､':
									case '－':
									case 'の':
									case 'ノ':
									case '，':
									case '、':
										ptrAddr ++;
										// continue reaches the next table entry through the loop
										// increment, so the separator word counts as consumed.
										continue;
								}
							}

							// A word ending in る also matches when the address leaves out that
							// final character.
							if(banchiTable[ptrTable].Len >= 2
								&& banchiTable[ptrTable].Str[banchiTable[ptrTable].StrPos + banchiTable[ptrTable].Len - 1] == 'る'
								&& String.Compare(address, ptrAddr, banchiTable[ptrTable].Str, banchiTable[ptrTable].StrPos, banchiTable[ptrTable].Len - 1) == 0)
							{
								// 末尾の「る」を除いた部分が一致すれば一致とみなす
								ptrAddr	+= banchiTable[ptrTable].Len - 1;
								continue;
							}
							break;
						}
						ptrAddr	+= banchiTable[ptrTable].Len;
					}
				}

				// Reaching the terminator means the whole part matched; azaMatchLen counts the
				// address characters consumed from start.
				if(banchiTable[ptrTable].Type == 0) 
				{
					azaMatchLen	= ptrAddr - start;
					return		part;
				}
				if(j < 0)
				{
					break;
				}
				else
				{
					// 区切り記号の次から次の部分を調べる
					idx			= j + 1;
					// 0xff65 is the half-width '･', so only a part after '･' builds on the
					// previous table; after '､' the table starts again from its first entry.
					dot_mode	= (separator == 0xff65)? true: false;
				}
			}
			// No part matched: null and length 0.
			azaMatchLen	= 0;
			return	null;
		}

		//-----------------------------------------------
		// 字名を解析する。
		// 引数：str      = 字名
		//       BanchiTable = 番地情報テーブル
		//       DotMode     = 地番の後半部検索を行っている場合はtrue
		private void SetBanchiTable(string str, BanchiPart[] BanchiTable, bool DotMode) 
		{
			const	string	MATCH_CHOME = "丁目";
			const	string	MATCH_BANCHI= "番地";

			int	strlen = str.Length;
			// A part that is just 丁目 or 番地 means any number followed by that word; the range
			// starts at 0, but AzaCheck rejects 0, so a positive number such as "3丁目" is required.
			if(str == MATCH_CHOME || str == MATCH_BANCHI) 
			{
				BanchiTable[0].Type = BT_NUM;
				BanchiTable[0].Str = null;
				BanchiTable[0].MinVal = 0;
				BanchiTable[0].MaxVal = Int32.MaxValue;
				BanchiTable[1].Type = BT_STR;
				BanchiTable[1].Str = str;
				BanchiTable[1].Len = MATCH_CHOME.Length;
				BanchiTable[2].Type = 0;
				return;
			}

			if(str == "大字") 
			{
				// "大字"を生成
				BanchiTable[0].Type = BT_STR;
				BanchiTable[0].Str = str;
				BanchiTable[0].Len = 0;
				BanchiTable[1].Type = 0;
				return;
			}

			int p;
			int i = 0;

			// In dot mode the fill position walks back from the terminator to the last entry above
			// index 0 of the same kind as the new part's first character (digit for NUM, otherwise
			// STR); if none is found, filling starts at 0.
			if (DotMode)
			{
				for(p = 0; BanchiTable[p].Type != 0; p ++)
					;
				if(p > 0)
				{
					for(p --; p > 0; p --)
					{
						if(Char.IsDigit(str[0]))
						{
							if(BanchiTable[p].Type == BT_NUM)
								break;
						}
						else if(BanchiTable[p].Type == BT_STR)
							break;
					}
				}
			}
			else
			{
				p = 0;
			}

			// Entries alternate between digit runs (NUM) and non-digit runs (STR), at most MAXPART
			// of them.
			while(p < MAXPART && i < strlen)
			{
				char	ch = '\0';
				
				if(Char.IsDigit(str[i]))
				{
					// 数値の取得
					int	val = 0;
					while(i < strlen && Char.IsDigit(ch = str[i]))
					{
						val	= val*10 + ch-'0';
						i ++;
					}

					// A lone number gets MinVal equal to MaxVal, so "7" accepts only 7.
					BanchiTable[p].Type	= BT_NUM;
					BanchiTable[p].Str	= null;
					BanchiTable[p].MinVal = val;
					int	j;

					// 数値とチルダの間の文字を飛ばす
					for(j = i; j < strlen; j ++)
					{
						ch = str[j];
						// Text between a number and '～' is skipped, but a digit ends the search
						// first, so in "3丁目1" the 3 stays a single value and 丁目 becomes the next
						// string entry.
						if(ch == '～' || Char.IsDigit(ch))
							break;
					}
					// A range "1～3" sets MaxVal 3 and resumes after the upper number; "5～" with no
					// upper number sets MaxVal to Int32.MaxValue.
					if(ch == '～')
					{
						j ++;

						// 数値の取得
						for( ; j < strlen; j ++)
						{
							ch = str[j];
							if(Char.IsDigit(ch))
								break;
						}

						if(j < strlen)
						{
							val = 0;
							for(i = j; i < strlen; i ++)
							{
								ch = str[i];
								if(!Char.IsDigit(ch))
									break;
								val = val*10 + ch-'0';
							}
						}
						else
						{
							val	= Int32.MaxValue;
							i = j;
						}
					}
					BanchiTable[p].MaxVal = val;
				}
				else
				{
					// 文字列の取得
					BanchiTable[p].Type	= BT_STR;
					// Str keeps the rest of the part, while Len counts only the characters up to
					// the next digit.
					BanchiTable[p].Str	= str.Substring(i);
					int	j = i;

					// 数値を飛ばす
					for( ; i < strlen; i ++)
					{
						ch = str[i];
						if(Char.IsDigit(ch))
							break;
					}
					BanchiTable[p].Len	= i - j;
					BanchiTable[p].MinVal = 0;
					BanchiTable[p].MaxVal = 0;

					// 「以上」「以下」の処理
					if(p > 0 && BanchiTable[p-1].Type == BT_NUM
						&& BanchiTable[p].Len >= 2
												&& String.Compare(BanchiTable[p].Str,BanchiTable[p].Len-2,"以上",0,2) == 0)
					{
						// 以上 or 以下 ending a string that follows a number opens that number's
						// range: "5以上" gives 5 to Int32.MaxValue and "10以下" gives 0 to 10; when
						// the word is the whole entry, p-- lets the next entry overwrite it.
						BanchiTable[p-1].MaxVal	= Int32.MaxValue;
						if(BanchiTable[p].Len == 2)
						{
							p --;
						}
						else
						{
							BanchiTable[p].Len -= 2;
						}
					}
					else if(p > 0 && BanchiTable[p-1].Type == BT_NUM
						&& BanchiTable[p].Len >= 2
						&& String.Compare(BanchiTable[p].Str, BanchiTable[p].Len-2, "以下", 0, 2) == 0)
					{
						BanchiTable[p-1].MinVal	= 0;
						if(BanchiTable[p].Len == 2)
						{
							p --;
						}
						else
						{
							BanchiTable[p].Len -= 2;
						}
					}
				}
				p ++;
			}
			// Type 0 ends the table for AzaCheck and for a later dot-mode call.
			BanchiTable[p].Type	= 0;
		}

		//-----------------------------------------------
		// 漢数字を数値化するための処理
		private	struct	Table
		{
			/// <summary>
			/// One lookup entry for GetNumValue: a character and its value; values of 10 and above
			/// act as multipliers.
			/// </summary>
			public char kanji;
			public int	num;
			public int	keta;

			public Table(char kanji, int num, int keta)
			{
				this.kanji	= kanji;
				this.num		= num;
				this.keta		= keta;
			}
		}

		// 数値取得
		private int GetNumValue(string src, out int len) 
		{
			// TBL_SIZE equals the number of entries in the table below.
			const	int	TBL_SIZE	= 39;
			Table[]	table		=
						{
							new Table('0', 0,  1),
							new Table('1', 1,  0),
							new Table('2', 2,  0),
							new Table('3', 3,  0),
							new Table('4', 4,  0),
							new Table('5', 5,  0),
							new Table('6', 6,  0),
							new Table('7', 7,  0),
							new Table('8', 8,  0),
							new Table('9', 9,  0),
							new Table('０',0,  0),
							new Table('１',1,  0),
							new Table('２',2,  0),
							new Table('３',3,  0),
							new Table('４',4,  0),
							new Table('５',5,  0),
							new Table('６',6,  0),
							new Table('７',7,  0),
							new Table('８',8,  0),
							new Table('９',9,  0),
							new Table('〇',0,  0),
							new Table('一',1,  0),
							new Table('二',2,  0),
							new Table('三',3,  0),
							new Table('四',4,  0),
							new Table('五',5,  0),
							new Table('六',6,  0),
							new Table('七',7,  0),
							new Table('八',8,  0),
							new Table('九',9,  0),
							new Table('零',0,  0),
							new Table('壱',1,  0),
							new Table('弐',2,  0),
							new Table('参',3,  0),
							new Table('伍',5,  0),
							new Table('十',10, 1),
							new Table('拾',10, 1),
							new Table('百',100, 2),
							new Table('千',1000,3),
						};
			int	number	= 0;
			int	value	= 0;
			int valueBuff = 0;
			int i;
			// Parses the leading run of ASCII, full-width and kanji digits and the multipliers 十,
			// 拾, 百 and 千, stopping at the first other character; len reports the characters
			// consumed. Digits build valueBuff positionally, and a multiplier adds valueBuff, or 1
			// when no digit precedes it, times its value to the total.
			for(i = 0; i < src.Length; i ++)
			{
				char	ch = src[i];
				int		j;
				for(j = 0; j < TBL_SIZE && table[j].kanji != ch; j ++)
					;
				if(j >= TBL_SIZE)
					break;

				if(table[j].num < 10)
				{
					valueBuff = valueBuff*10 + table[j].num;
					number ++;
				}
				else
				{
					if(valueBuff == 0)
					{
						valueBuff = 1;
					}
					// "二十三" adds 2*10 = 20 here and 3 after the loop, giving 23; "十五" gives 1*10 +
					// 5 = 15, "百二" gives 102 and "12" gives 12.
					value	+= valueBuff*table[j].num;
					valueBuff = 0;
					number = 0;
				}
			}
			// Digits after the last multiplier are added only here; an empty or non-numeric string
			// returns 0 with len 0.
			if(number > 0)
			{
				value += valueBuff;
			}
			len = i;
			return	value;
		}

		//-----------------------------------------------
		// 曖昧区別比較
		//   data1 を data2 の start 位置から比較する。
		//   曖昧文字は同一視し、「つ」「が」「の」の類は片側にだけあっても読み飛ばす。
		//   一致した場合は data2 側で一致した文字数を、一致しない場合は 0 を返す。
		private int AimaiComp(string data1, string data2, int start) 
		{
			int	id1, id2;
			int	len1, len2;
			int	i	= 0;
			int	p	= start;

			// Walks data1 to its end, and running out of data2 first is a mismatch. Equal
			// characters advance both sides, characters in the same GetAimaiMoji group count as
			// equal, and a character from groups 1 to 3 (the つ, が and の groups) may be skipped on
			// either side.
			while(i < data1.Length)
			{
				if(p >= data2.Length)
				{
					return	0;
				}
				if(data1[i] == data2[p])
				{
					i++;
					p++;
				}
				else
				{
					GetAimaiMoji(data1, i, out id1, out len1);
					GetAimaiMoji(data2, p, out id2, out len2);
					if(id1 != 0 && id1 == id2)
					{
						i += len1;
						p += len2;
					}
					else
					{
						// data1 may drop such a character only when it is not its last one:
						// comparing 三ツ木 with 三木 skips ツ and returns 2, while a name ending in ノ
						// still needs a counterpart in data2.
						if(id1 >= 1 && id1 <= 3 &&  i+len1 < data1.Length)
						{
							i += len1;
						}
						else
						{
							if(id2 >= 1 && id2 <= 3)
							{
								p += len2;
							}
							else
							{
								return 0;
							}
						}
					}
				}
			}

			// The count is of data2 characters, so callers use it to advance through the address.
			return p - start;
		}

		// 曖昧文字を所得
		private void GetAimaiMoji(string address, int start, out int code, out int length) 
		{
			// 曖昧文字定義 46 パターン
			char[][]	Aimai = new char[46][]
								{
									new char[]{ 'つ', 'っ', 'ツ', 'ッ', 'ﾂ', 'ｯ'},
									new char[]{'が','ガ', 'ケ', 'ヶ', 'ｹ'             },
									new char[]{'の', 'ノ', '乃', '之', 'ﾉ'            },
									new char[]{'澗',       'ま', 'マ', 'ﾏ'           },
									new char[]{'鰺','鯵'                              },
									new char[]{'鶯','鴬'                              },
									new char[]{'蠣','蛎'                              },
									new char[]{'攪','撹'                              },
									new char[]{'竈','竃',                    '釜'     },
									new char[]{'灌','潅'                              },
									new char[]{'諫','諌'                              },
									new char[]{'頸','頚'                              },
									new char[]{'礦','砿'                              },
									new char[]{'蘂','蕊'                              },
									new char[]{'靱','靭'                              },
									new char[]{'賤','賎'                              },
									new char[]{'壺','壷'                              },
									new char[]{'礪','砺'                              },
									new char[]{'檮','梼'                              },
									new char[]{'濤','涛'                              },
									new char[]{'邇','迩'                              },
									new char[]{'蠅','蝿'                              },
									new char[]{'檜','桧'                              },
									new char[]{'儘','侭'                              },
									new char[]{'藪','薮'                              },
									new char[]{'籠','篭'                              },
									new char[]{'靫','靭'                              },
									new char[]{'澤','沢'                              },
									new char[]{'龍','竜'                              },
									new char[]{'條','条'                              },
									new char[]{'糟','粕'                              },
									new char[]{'葦','芦'                              },
									new char[]{'溪','渓'                              },
									new char[]{'淵','渕'                              },
									new char[]{'舘','館'                              },
									new char[]{'峯','峰'                              },
									new char[]{'曾','曽'                              },
									new char[]{'櫻','桜'                              },
									new char[]{'佛','仏'                              },
									new char[]{'槇','槙'                              },
									new char[]{'禰','祢'                              },
									new char[]{'冨','富'                              },
									new char[]{'苅','刈'                              },
									new char[]{'齊','斉'                              },
									new char[]{'斎','斉'                              },
									new char[]{'齋','斉'                              }
								};

			// 半角カタカナの「ｶﾞ」チェック
			if(address.Length >= start + 2 && address[start] == '\uFF76' && address[start+1] == '\uFF9E') 
			{
				// Half-width カ followed by the half-width voiced mark is two characters treated as
				// one member of the が group, code 2.
				code	= 2;
				length	= 2;
				return;
			}

			// Past the end of the string there is no character, so code 0 means no group.
			if(address.Length <= start) 
			{
				code	= 0;
				length	= 0;
				return;
			}
			char	ch	= address[start];
			// The code is the group's 1-based row number, and the first row holding the character
			// wins; 0 means the character is in no group, and any single-character match has
			// length 1.
			for(int i = 0; i < Aimai.GetLength(0); i ++)
				for(int j = 0; j < Aimai[i].GetLength(0); j ++)
					if(ch == Aimai[i][j]) 
					{
						code	= i+1;
						length	= 1;
						return;
					}
			code	= 0;
			length	= 0;
		}
		#endregion

		#region [ プライベート変数 ]

		private System.Text.Encoding	sjisEnc = System.Text.Encoding.GetEncoding("Shift_JIS");
		/// <summary>
		/// Created by Open and read again by ReadTownData until Close.
		/// </summary>
		private FileStream		dicFileStream  = null;
		private BinaryReader	dicReader      = null;
		private DicInfo			dicInfo        = null;
		/// <summary>
		/// Filled once by Open. Cities are grouped by prefecture through KenRec.CityDataStart, and
		/// aza and floor records are reached through the running starts in TownRec and BilRec.
		/// </summary>
		private KenRec[]		kenRecArray    = null;
		private GunRec[]		gunRecArray    = null;
		private CityRec[]		cityRecArray   = null;
		/// <summary>
		/// Holds only the towns of the city named by loadTownCityCode.
		/// </summary>
		private TownRec[]		townRecArray   = null;
		private AzaRec[]		azaRecArray    = null;
		private BilRec[]		bilRecArray    = null;
		private KaiRec[]		kaiRecArray    = null;
		/// <summary>
		/// Absolute file position of the first town record; TownDataPos values are relative to it.
		/// </summary>
		private int				townDataOffset  = 0;
		/// <summary>
		/// Last city returned by either GetCityRec overload.
		/// </summary>
		private CityRec			cachedCityRec  = null;
		/// <summary>
		/// City code whose towns are in townRecArray; 0 means none loaded.
		/// </summary>
		private ushort			loadTownCityCode = 0;
		/// <summary>
		/// Search cursor: GetZipCode sets the prefecture, CityNameSearch the city and
		/// TownNameSearch the town, and the deeper searches and SetMatch read them, so these
		/// methods only work in that nesting.
		/// </summary>
		private KenRec	currentKenRec  = null;
		private CityRec	currentCityRec = null;
		private TownRec	currentTownRec = null;
		/// <summary>
		/// Best candidate of the current GetZipCode call, written only by SetMatch; maxMatchLen
		/// counts the normalized address characters it covers.
		/// </summary>
		private	int		maxMatchLen    = 0;
		private	int		matchZipCode = 0;
		private string	matchKenName = null;
		private string	matchCityName= null;
		private string	matchTownName= null;
		private string	matchAzaName = null;
		private string	matchBilName = null;
		private string	matchKaiName = null;
		private string	matchBanchi  = null;
		#endregion

	}
}
