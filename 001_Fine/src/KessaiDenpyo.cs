/*
 * Keeps one settlement voucher in memory as a header record, a list of detail records and three
 * totals, and writes it to the hanbai table. Clear starts a blank voucher and Load reads an
 * existing one through hanbaiDat; both end by copying the header into oldHeaderRec, which
 * IsHeaderModified compares against. MeisaiInsert and MeisaiDelete edit the detail list, and
 * CalcTotal refills the totals from it. Save checks the header, writes every non-empty line under
 * the header's key fields inside a transaction, then deletes the records the larger-reader query
 * returns for the header.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using FenviVan;

namespace Fine
{
    public class KessaiDenpyo
	{
		/// <summary>
		/// True while the voucher has not been stored yet; Save then assigns inpnum, may refresh
		/// denpno and sets antcod.
		/// </summary>
		private bool newData = false;
		private HANBAIREC headerRec;
		/// <summary>
		/// Copy of the header taken at the end of Clear and Load, read only by IsHeaderModified.
		/// </summary>
		private HANBAIREC oldHeaderRec;
		private int kessai = 0;
		private int chosei = 0;
		private int goukei = 0;
		private List<HANBAIREC> meisaiRecList = new List<HANBAIREC>();
		private HanbaiDat hanbaiDat = new HanbaiDat();
		/// <summary>
		/// Voucher number last issued by Clear, Load or SetDenpyoNum; comparing the header's denpno
		/// with it tells whether the number is still the issued one.
		/// </summary>
		private int newdno;

		public HANBAIREC HeaderRec
		{
			get
			{
				return this.headerRec;
			}
		}

		public int MeisaiCount
		{
			get
			{
				return this.meisaiRecList.Count;
			}
		}

		public List<HANBAIREC> MeisaiRecList
		{
			get
			{
				return this.meisaiRecList;
			}
		}

		public int Kessai { get { return this.kessai; } set { this.kessai = value; } }
		public int Chosei { get { return this.chosei; } set { this.chosei = value; } }
		public int Goukei { get { return this.goukei; } set { this.goukei = value; } }

		public KessaiDenpyo()
		{
			// Passes the six key columns to hanbaiDat before Load, Save or UpdateRecord opens any
			// reader on it.
			hanbaiDat.CreateSelectCommandString(new string[] { "tskkbn", "trdkbn", "trdtyp", "inphzk", "grpnum", "inpnum" });
		}

		public void Clear(byte tskkbn, DateTime inphzk, byte grpnum, DateTime hizuke)
		{
			this.newData = true;

			this.headerRec = new HANBAIREC();
			this.headerRec.tskkbn = tskkbn;
			this.headerRec.trdkbn = (int)MyApplication.TradeKind.KESSAI;
			this.headerRec.trdtyp = 0;
			this.headerRec.inphzk = inphzk;
			this.headerRec.grpnum = grpnum;
			this.headerRec.hizuke = hizuke;
			// GetNewDenpyoNum reads tskkbn, trdkbn, trdtyp and tskcod from headerRec, so those
			// must be set before this call; tskcod holds whatever a new HANBAIREC starts with.
			this.headerRec.denpno = this.newdno = GetNewDenpyoNum();

			this.meisaiRecList.Clear();
			this.kessai = 0;
			this.chosei = 0;
			this.goukei = 0;
			this.oldHeaderRec = (HANBAIREC)this.headerRec.Clone();
		}

		public void Load(HANBAIREC keyRec, bool newData, byte tskkbn, DateTime inphzk, byte grpnum, DateTime hizuke)
		{
			// Clear resets the details and totals and builds a header from keyRec's fields, which
			// stays in place when the query returns no rows.
			this.Clear(keyRec.tskkbn, keyRec.inphzk, keyRec.grpnum, keyRec.hizuke);
			this.newData = newData;

			this.hanbaiDat.OpenSqlDataReader(OpenSqlDataReaderMode.ExecuteSameReader, 0, keyRec);

			if (this.hanbaiDat.SqlDataReaderHasRows)
			{
				// rec is reused for every row, so each row is cloned; the first row becomes the
				// header and is also kept as the first detail line.
				this.headerRec = null;

				HANBAIREC rec = new HANBAIREC();

				while (this.hanbaiDat.ReadSqlDataReader(rec))
				{
					if (this.headerRec == null) this.headerRec = (HANBAIREC)rec.Clone();

					this.meisaiRecList.Add((HANBAIREC)rec.Clone());
				}
			}

			this.hanbaiDat.CloseSqlDataReader();

			// Reusing a loaded voucher as a new one: the key fields take the passed input date,
			// group and date, inpnum and linnum drop to 0 for Save to reassign, and a fresh number
			// is issued with the loaded tskcod.
			if (newData)
			{
				this.headerRec.inphzk = inphzk;
				this.headerRec.grpnum = grpnum;
				this.headerRec.inpnum = 0;
				this.headerRec.linnum = 0;
				this.headerRec.hizuke = hizuke;
				this.headerRec.denpno = this.newdno = GetNewDenpyoNum();
			}

			this.oldHeaderRec = (HANBAIREC)this.headerRec.Clone();
		}

		public bool Save()
		{
			// These checks run before the transaction opens, so a failed check returns false
			// without touching the database. A date more than 300 days from today only asks for
			// confirmation; any answer but Yes stops the save.
			if (this.headerRec.tskcod == string.Empty)
			{
				ApplicationMessage.ShowErrorMessage(MyApplication.GetTorisakiKindName(this.headerRec.tskkbn) + "コードが設定されていません");
				return false;
			}
			else if (this.headerRec.hizuke == MyApplication.NullDate)
			{
				ApplicationMessage.ShowErrorMessage(MyApplication.GetTradeName(this.headerRec.tskkbn, this.headerRec.trdkbn) + "日が設定されていません");
				return false;
			}
			else if (this.headerRec.hizuke < DateTime.Today.AddDays(-300.0) || this.headerRec.hizuke > DateTime.Today.AddDays(300.0))
			{
				if (ApplicationMessage.ConfirmExecution(MyApplication.GetTradeName(this.headerRec.tskkbn, this.headerRec.trdkbn) + "日が正常な期間内ではありません。いいですか？", System.Windows.Forms.MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
				{
					return false;
				}
			}

			System.Data.SqlClient.SqlTransaction tran = MdoConnection.GetOpenedConnection().BeginTransaction();
			short linum = 0;
			HANBAIREC rec;

			if (this.newData)
			{
				// Takes the highest inpnum already used for the same kind, trade, type, input date
				// and group and adds one: a top row with 4 gives 5, and no row gives 1.
				string sql = string.Format("select top 1 * from hanbai where tskkbn = {0} and trdkbn = {1} and trdtyp = {2} and inphzk = '{3}' and grpnum = {4} order by inpnum desc", this.headerRec.tskkbn, this.headerRec.trdkbn, this.headerRec.trdtyp, this.headerRec.inphzk.ToShortDateString(), this.headerRec.grpnum);

				this.hanbaiDat.OpenSqlDataReader(sql);

				if (this.hanbaiDat.SqlDataReaderHasRows)
				{
					HANBAIREC workRec = new HANBAIREC();
					this.hanbaiDat.ReadSqlDataReader(workRec);
					this.headerRec.inpnum = (short)(workRec.inpnum + 1);
				}
				else
				{
					this.headerRec.inpnum = 1;
				}

				this.hanbaiDat.CloseSqlDataReader();

				// The number is fetched again only while it is still the one issued by Clear or
				// Load; a number set in its place is kept.
				if (this.headerRec.denpno == this.newdno)
					this.headerRec.denpno = this.GetNewDenpyoNum();

				this.headerRec.antcod = MyApplication.LoginAccount.actcod;
			}

			// Only non-empty lines are written, numbered from 0 without gaps and with the header's
			// key fields copied onto each: lines [filled, empty, filled] are stored as 0 and 1. A
			// failed write rolls back and returns false.
			linum = 0;

			for (int i = 0; i < this.meisaiRecList.Count; i++)
			{
                if (!IsMeisaiEmpty(i))
                {
                    HANBAIREC recMei = this.meisaiRecList[i];
                    MyApplication.CopyHanbaiHeader(recMei, this.headerRec);
                    recMei.linnum = linum;

                    linum += 1;
                    if (!this.UpdateRecord(recMei))
                    {
                        tran.Rollback();
                        return false;
                    }
                }
			}

			// The header's linnum now holds the count of lines written, 2 in the example above;
			// each record the larger-reader query returns for this header is deleted before the
			// commit.
			this.headerRec.linnum = linum;

			this.hanbaiDat.OpenSqlDataReader(OpenSqlDataReaderMode.ExecuteLargerReader, 0, this.headerRec);

			if (this.hanbaiDat.SqlDataReaderHasRows)
			{
				rec = new HANBAIREC();

				while (this.hanbaiDat.ReadSqlDataReader(rec))
				{
					this.hanbaiDat.DeleteRecord(rec);
				}
			}
			this.hanbaiDat.CloseSqlDataReader();

			tran.Commit();
			return true;
		}

		public bool MeisaiInsert(int index)
		{
			// Inserts a blank record; List.Insert accepts an index from 0 to MeisaiCount.
			HANBAIREC rec = new HANBAIREC();

			this.meisaiRecList.Insert(index, rec);
			return true;
		}

		public bool MeisaiDelete(int index)
		{
			this.meisaiRecList.RemoveAt(index);
			return true;
		}

		public void CalcTotal()
		{
			// Example with chobgn 0: lines with nkncod 3 for 1000 and nkncod 6 for 200 give kessai
			// 1000, chosei 200 and goukei 1200.
			this.kessai = 0;
			this.chosei = 0;

			for (int i = 0; i < this.meisaiRecList.Count; i++)
			{
				HANBAIREC rec = this.meisaiRecList[i];

				// Lines with a payment code below chobgn (6 when it is 0) count as settlement; the
				// rest count as adjustment. The grand total is the sum of both.
				if (rec.nkncod < (CompanySetting.chobgn == 0 ? 6 : CompanySetting.chobgn))
				{
					this.kessai += rec.kingak;
				}
				else
				{
					this.chosei += rec.kingak;
				}
			}

			this.goukei = this.kessai + this.chosei;
		}

		public bool IsHeaderModified()
		{
			// Compares fifteen header fields with the snapshot; a change in any other field is not
			// reported.
			if (this.headerRec.tskkbn == this.oldHeaderRec.tskkbn &&
				this.headerRec.trdkbn == this.oldHeaderRec.trdkbn &&
				this.headerRec.trdtyp == this.oldHeaderRec.trdtyp &&
				this.headerRec.inphzk == this.oldHeaderRec.inphzk &&
				this.headerRec.grpnum == this.oldHeaderRec.grpnum &&
				this.headerRec.inpnum == this.oldHeaderRec.inpnum &&
				this.headerRec.linnum == this.oldHeaderRec.linnum &&
				this.headerRec.antcod == this.oldHeaderRec.antcod &&
				this.headerRec.tskcod == this.oldHeaderRec.tskcod &&
				this.headerRec.hizuke == this.oldHeaderRec.hizuke &&
				this.headerRec.denpno == this.oldHeaderRec.denpno &&
				this.headerRec.stncod == this.oldHeaderRec.stncod &&
				this.headerRec.jchhzk == this.oldHeaderRec.jchhzk &&
				this.headerRec.hatkbn == this.oldHeaderRec.hatkbn &&
				this.headerRec.jchuno == this.oldHeaderRec.jchuno)
			{
				return false;
			}

			return true;
		}

		public bool IsDenpyoEmpty()
		{
			// A voucher with no lines, or with only empty lines, counts as empty.
			for (int i = 0; i < this.meisaiRecList.Count; i++)
			{
				if (!this.IsMeisaiEmpty(i)) return false;
			}

			return true;
		}

		public bool IsMeisaiEmpty(int index)
		{
			// -1 stands for the last line; an index still out of range, including -1 on an empty
			// list, counts as empty.
			if (index == -1)
			{
				index = this.meisaiRecList.Count - 1;
			}

			if (index < 0 || index >= this.meisaiRecList.Count) return true;

			HANBAIREC rec = this.meisaiRecList[index];

            // A line is filled once any of these six fields differs from its default.
            if (rec.nkncod != 0 || rec.bnkcod != 0 || rec.bango != 0 || rec.kijitu != MyApplication.NullDate || rec.kingak != 0 || rec.shnnam != string.Empty)
            {
                return false;
			}
            return true;
		}

		public bool SetDenpyoNum(bool recalc)
		{
			// recalc fetches a fresh number first; the result is true only when the header's
			// number changed.
			if (recalc) this.newdno = GetNewDenpyoNum();

			if (this.headerRec.denpno != this.newdno)
			{
				this.headerRec.denpno = this.newdno;
				return true;
			}

			return false;
		}

		private int GetNewDenpyoNum()
		{
			return MyApplication.GetNewDenpyoNum(this.headerRec.tskkbn, this.headerRec.trdkbn, this.headerRec.trdtyp, this.headerRec.tskcod);
		}

		private bool UpdateRecord(HANBAIREC hanbaiRec)
		{
			// Looks the record up by its key to choose between update and insert; the reader is
			// closed before either write, and the write's result goes back to Save.
			this.hanbaiDat.OpenSqlDataReader(hanbaiRec);

			bool exist = this.hanbaiDat.SqlDataReaderHasRows;
			this.hanbaiDat.CloseSqlDataReader();

			if (exist)
			{
				return this.hanbaiDat.UpdateRecord(hanbaiRec);
			}
			else
			{
				return this.hanbaiDat.InsertRecord(hanbaiRec);
			}
		}
	}
}
