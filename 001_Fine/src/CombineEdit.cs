/*
 * Drives a grid editor for the component lines of one combined product, kept in editRecList with
 * one EDITREC per grid row. The grid never stores data itself: it asks for each cell through
 * CellValueNeeded and writes edits back through CellValueChanged, so editRecList and
 * meisaiGrid.RowCount must be kept equal after every add or remove. SetData fills the list either
 * from the combine table or from sales lines, and SaveData writes it back to the combine table, to
 * a sales-line list, or to both. The usage value picked at construction decides which checkboxes
 * and buttons the bottom panel shows. The list always keeps at least one row, and a blank trailing
 * row is where new lines are typed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

using FenviVan;

namespace Fine
{
    public partial class CombineEdit : UserControl
    {
        /// <summary>
        /// One grid row. A row whose shncod is empty counts as blank and is skipped when saving.
        /// </summary>
        public class EDITREC
        {
            public string shncod = "";
            public long idnum = 0;
            public decimal suryo = 0;

            /// <summary>
            /// Resets the row to blank. The delete command uses this on the last row so the
            /// trailing input row stays in place.
            /// </summary>
            public void Clear()
            {
                shncod = "";
                idnum = 0;
                suryo = 0;
            }
        }

        /// <summary>
        /// 0 shows only the fixkbn checkbox; 1 shows the save-to-master checkbox and the save and
        /// cancel buttons (see CombineEdit_Load). With 1 the grid also uses integral row height.
        /// </summary>
        private int usage = 0;          //0:Fixed 1:Variable
        /// <summary>
        /// fixkbn value as loaded by the last SetData. Modified and SaveData compare the checkbox
        /// with it to tell whether the setting was changed.
        /// </summary>
        private bool fixkbn = false;
        private Font drawFont;
        /// <summary>
        /// Set by any cell edit or row deletion and reset by SetData; SaveData(cmbcod) returns
        /// without writing when it is false and the checkbox is unchanged.
        /// </summary>
        private bool meisaiModified = false;

        private SyohinMst syohinMst = new SyohinMst();
        private CombineMst combineMst = new CombineMst();
        private List<EDITREC> editRecList = new List<EDITREC>();

        /// <summary>
        /// True when grid rows were edited or the fixkbn checkbox no longer matches the loaded
        /// value.
        /// </summary>
        public bool Modified
        {
            get { return meisaiModified || (fixkbnCheckBox.Checked != fixkbn); }
        }

        public CombineEdit(int usage, bool cidinp)
        {
            Initialize(usage, cidinp);
        }

        public CombineEdit()
        {
            Initialize(0, false);
        }

        /// <summary>
        /// Builds the controls and then defines the grid columns. Header and data fields are added
        /// in the same order, so data field indexes 0 to 7 match the cases in the cell handlers
        /// below.
        /// </summary>
        public void Initialize(int usage, bool cidinp)
        {
            InitializeComponent();

            this.usage = usage;     //0:Fixed 1:Variable

            drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11.0f, GraphicsUnit.Point));

            Graphics g = meisaiGrid.CreateGraphics();
            // Width of one character, taken as the width of "MM" minus that of "M" so the padding
            // MeasureString adds cancels out.
            int defaultWidth = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;
            int defaultHeight = (int)g.MeasureString("M", drawFont).Height;
            // Row height is 1.4 times the glyph height; a glyph 15 pixels high gives 21.
            defaultHeight = defaultHeight * 14 / 10;

            bool kkFlag = (CompanySetting.kkkkbn == 1);
            bool irFlag = (CompanySetting.irskbn == 1);

            meisaiGrid.Initialize(defaultWidth, defaultHeight);

            // With usage 1 the control can be sized to whole rows through GetNeedSize.
            meisaiGrid.IntegralHeight = (usage == 1);

            meisaiGrid.AddHeaderNameField("№", true, "H", 0, 0, 4, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "№", 0.5, 0, 3, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.Text, 0, 0, "", ImeMode.NoControl, 0);
            meisaiGrid.AddHeaderField("内訳商品コード", true, "H", 0, 0, 17, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "内訳商品コード", 0.5, 0, 16, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.Text, 0, 0, "", ImeMode.NoControl, 0);
            meisaiGrid.AddHeaderField("内訳商品名", true, "H", 0, 0, 33, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "内訳商品名", 0.5, 0, 32, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.Text, 0, 0, "", ImeMode.NoControl, 0);
            meisaiGrid.AddHeaderField("規格", kkFlag, "H", 0, 0, 17, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "規格", 0.5, 0, 16, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.Text, 16);
            meisaiGrid.AddHeaderField("入数", irFlag, "H", 0, 0, 9, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "入数", 0.5, 0, 8, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.Text, 8);
            meisaiGrid.AddHeaderField("個体識別番号", cidinp, "H", 0, 0, 11, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "個体識別№", 0.5, 0, 10, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.Text, 0);
            meisaiGrid.AddHeaderField("数量", true, "H", 0, 0, 13, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "数量", 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.Text, 0);
            meisaiGrid.AddHeaderField("単位", true, "H", 0, 0, 5, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "単位", 0.5, 0, 4, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.Text, 0);
            // Zero-width column at the end; CellValueNeeded gives it no value.
            meisaiGrid.AddHeaderField("", true, "H", 0, 0, 0, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "", 0, 0, 0, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.Text, 0);

            meisaiGrid.AddDataNameField("№", true, "H", 0, 0, 4, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, typeof(int), 0, 0, 4, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, false, InputType.Text, 0, 0, "", ImeMode.NoControl, 0);
            meisaiGrid.AddDataField("内訳商品コード", true, "H", 0, 0, 17, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(string), 0.2, 0, 16.6, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.Alphanum, 16, 0, "", (ImeMode)CompanySetting.scdime, 2);
            meisaiGrid.AddDataField("内訳商品名", true, "H", 0, 0, 33, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(string), 0.2, 0, 32.6, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.Text, 32);
            meisaiGrid.AddDataField("規格", kkFlag, "H", 0, 0, 17, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(string), 0.2, 0, 16.6, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.Text, 16);
            meisaiGrid.AddDataField("入数", irFlag, "H", 0, 0, 9, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(decimal), 0.2, 0, 8.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.Text, 8, (int)CompanySetting.ipoint, MyApplication.IrisuFormat);
            // Shown only when cidinp is true; values are entered as numbers up to 10 digits and
            // checked by CheckCattleID.
            meisaiGrid.AddDataField("個体識別番号", cidinp, "H", 0, 0, 11, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(decimal), 0.2, 0, 10.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.Numeric, 10, 0, "##########");
            meisaiGrid.AddDataField("数量", true, "H", 0, 0, 13, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(decimal), 0.2, 0, 12.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.Numeric, 12, (int)CompanySetting.qpoint, MyApplication.SuryoFormat);
            meisaiGrid.AddDataField("単位", true, "H", 0, 0, 5, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(string), 0.2, 0, 4.6, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.Text, 4);
            meisaiGrid.AddDataField("", true, "H", 0, 0, 0, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, "", 0, 0, 0, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.Text, 0);

            meisaiGrid.RecalcLayout();

            editRecList.Clear();

            // Pane 3 is the data pane; the cursor starts at row 0, field 0 (the product code).
            meisaiGrid.SetCurrentPosition(3, 0, 0);
        }

        /// <summary>
        /// Grid height for the given number of rows plus the bottom panel, so a host can size the
        /// control to fit.
        /// </summary>
        public Size GetNeedSize(int rows)
        {
            Size size = meisaiGrid.GetNeedSize(0, rows);

            return new Size(size.Width, size.Height + bottomPanel.Height);
        }

        /// <summary>
        /// Loads the stored lines of one combined product in linnum order and replaces any rows
        /// already in the list.
        /// </summary>
        public void SetData(string cmbcod)
        {
            // Single quotes in the code are doubled by EscapeSqlString so the value stays inside
            // the quoted literal.
            string sqlstr = string.Format("select * from combine where cmbcod = '{0}' order by linnum", EscapeSqlString(cmbcod));
            combineMst.OpenSqlDataReader(sqlstr);
            COMBINEREC combineRec = new COMBINEREC();
            editRecList.Clear();
            fixkbn = false;
            while (combineMst.ReadSqlDataReader(combineRec))
            {
                EDITREC editRec = new EDITREC();
                editRec.shncod = combineRec.shncod;
                editRec.suryo = combineRec.suryo;
                editRecList.Add(editRec);
                // Every stored row carries fixkbn, and each row read overwrites this value, so the
                // last row read decides it.
                fixkbn = (combineRec.fixkbn == 1);
            }
            fixkbnCheckBox.Checked = fixkbn;

            // An unknown code gives an empty list; one blank row is added so the grid still has a
            // line to type into.
            if (editRecList.Count == 0)
            {
                editRecList.Add(new EDITREC());
            }
            // The grid row count must match the list, because cell values are fetched by index
            // into editRecList.
            meisaiGrid.RowCount = editRecList.Count;
            meisaiGrid.SetCurrentPosition(3, 0, 0);

            meisaiGrid.Invalidate();
            meisaiModified = false;
        }

        /// <summary>
        /// Adds one row per sales line, carrying code, id number and quantity, then applies the
        /// master's fixkbn setting.
        /// </summary>
        public void SetData(string cmbcod, List<HANBAIREC> hanbaiRecList)
        {
            COMBINEREC combineRec = new COMBINEREC();
            // When the master record is found, the grid and the save-to-master checkbox stay
            // editable only if its fixkbn is 1.
            if (combineMst.GetRecord(combineRec, cmbcod) == true)
            {
                meisaiGrid.Enabled = (combineRec.fixkbn == 1);
                saveMasterCheckBox.Enabled = (combineRec.fixkbn == 1);
            }
            fixkbnCheckBox.Checked = (combineRec.fixkbn == 1);

            foreach (HANBAIREC hanbaiRec in hanbaiRecList)
            {
                EDITREC editRec = new EDITREC();
                editRec.shncod = hanbaiRec.shncod;
                editRec.idnum = hanbaiRec.idnum;
                editRec.suryo = hanbaiRec.suryo;
                editRecList.Add(editRec);
            }

            if (editRecList.Count == 0)
            {
                editRecList.Add(new EDITREC());
            }
            meisaiGrid.RowCount = editRecList.Count;
            meisaiGrid.SetCurrentPosition(3, 0, 0);

            meisaiGrid.Invalidate();
            meisaiModified = false;
            SetSaveButtonEnabled();
        }

        public void SaveData(string cmbcod)
        {
            if (meisaiModified == false && fixkbnCheckBox.Checked == this.fixkbn)
            {
                return;
            }

            byte num = 0;
            foreach (EDITREC editRec in editRecList)
            {
                if (editRec.shncod != string.Empty)
                {
                    COMBINEREC combineRec = new COMBINEREC();
                    combineRec.cmbcod = cmbcod;
                    combineRec.linnum = num++;
                    combineRec.shncod = editRec.shncod;
                    combineRec.suryo = editRec.suryo;
                    combineRec.fixkbn = (byte)(fixkbnCheckBox.Checked ? 1 : 0);

                    // Checks whether a row for this record already exists, to choose between
                    // update and insert; the reader is closed before writing.
                    combineMst.OpenSqlDataReader(combineRec);
                    bool hasRows = combineMst.SqlDataReaderHasRows;
                    combineMst.CloseSqlDataReader();

                    if (hasRows)
                    {
                        combineMst.UpdateRecord(combineRec);
                    }
                    else
                    {
                        combineMst.InsertRecord(combineRec);
                    }
                }
            }

            string sqlstr = string.Format("select * from combine where cmbcod = '{0}' and linnum >= {1} order by linnum", EscapeSqlString(cmbcod), num);
            combineMst.OpenSqlDataReader(sqlstr);
            if (combineMst.SqlDataReaderHasRows == true)
            {
                COMBINEREC combineRec = new COMBINEREC();
                while (combineMst.ReadSqlDataReader(combineRec))
                {
                    combineMst.DeleteRecord(combineRec);
                }
            }
            combineMst.CloseSqlDataReader();
        }

        /// <summary>
        /// Rebuilds hanbaiRecList from the non-blank rows, with name, spec, pack size and unit
        /// taken from the product master, and can also store the rows as the master combination.
        /// </summary>
        public void SaveData(string cmbcod, decimal suryo, List<HANBAIREC> hanbaiRecList)
        {
            // The caller's list is emptied first, so it ends up holding only the rows written
            // here.
            hanbaiRecList.Clear();

            SYOHINREC syohinRec = new SYOHINREC();
            foreach (EDITREC editRec in editRecList)
            {
                if (editRec.shncod != string.Empty)
                {
                    syohinMst.GetRecord(syohinRec, editRec.shncod);

                    HANBAIREC hanbai = new HANBAIREC();
                    hanbai.shncod = editRec.shncod;
                    hanbai.shnnam = syohinRec.shnnam;
                    hanbai.kikaku = syohinRec.kikaku;
                    hanbai.irisu = syohinRec.irisu;
                    hanbai.idnum = editRec.idnum;
                    hanbai.suryo = editRec.suryo;
                    hanbai.tninam = syohinRec.tninam;
                    hanbaiRecList.Add(hanbai);
                }
            }

            // For the master, each quantity is divided by the sales quantity suryo, giving an
            // amount per unit; with suryo 3 a row quantity of 6 becomes 2. The zero check avoids a
            // division by zero.
            if (saveMasterCheckBox.Checked && suryo != 0)
            {
                foreach (EDITREC editRec in editRecList)
                {
                    // Rounded to CompanySetting.qpoint decimal places. The rows in editRecList
                    // keep these divided values after this call.
                    editRec.suryo = MyApplication.Round(editRec.suryo / suryo, CompanySetting.qpoint, 0);
                }
                // This write still happens only if the rows were edited or the fixkbn checkbox
                // changed.
                SaveData(cmbcod);
            }
        }

        /// <summary>
        /// Visibility depends on usage, which is known only after the constructor has run, so it is
        /// applied here.
        /// </summary>
        private void CombineEdit_Load(object sender, EventArgs e)
        {
            fixkbnCheckBox.Visible = (usage == 0);
            saveMasterCheckBox.Visible = (usage == 1);
            saveButton.Visible = (usage == 1);
            cancelButton.Visible = (usage == 1);
            if (usage == 0)
            {
                // In usage 0 the save-to-master checkbox is hidden, so the fixkbn checkbox moves
                // into its place at the left.
                fixkbnCheckBox.Location = saveMasterCheckBox.Location;
            }
        }

        /// <summary>
        /// Supplies cell values on demand: pane 2 shows a 1-based row number, pane 3 shows the
        /// fields of editRecList[e.RowIndex].
        /// </summary>
        private void meisaiGrid_CellValueNeeded(object sender, HyperGridEventArgs e)
        {
            if (e.PaneKind == 2)
            {
                //No
                e.Value = e.RowIndex + 1;
            }
            else if (e.PaneKind == 3)
            {
                EDITREC editRec = editRecList[e.RowIndex];

                SYOHINREC syohinRec = new SYOHINREC();
                // Only spec, pack size and unit need the full product record, so the lookup is
                // skipped for the other fields.
                if (e.FieldIndex == 2 || e.FieldIndex == 3 || e.FieldIndex == 6)
                {
                    syohinMst.GetRecord(syohinRec, editRec.shncod);
                }
                switch (e.FieldIndex)
                {
                case 0:     //商品コード
                    e.Value = editRec.shncod;
                    break;
                case 1:     //商品名
                    e.Value = syohinMst.GetName(editRec.shncod);
                    break;
                case 2:     //規格
                    e.Value = syohinRec.kikaku;
                    break;
                case 3:     //入数
                    e.Value = syohinRec.irisu;
                    break;
                case 4:     //個体識別番号
                    e.Value = (decimal)editRec.idnum;
                    break;
                case 5:     //数量
                    e.Value = editRec.suryo;
                    break;
                case 6:     //単位
                    e.Value = syohinRec.tninam;
                    break;
                }
            }
            return;
        }

        /// <summary>
        /// Rejects a cell value before it is stored; setting e.Cancel keeps the cell in edit mode.
        /// </summary>
        private void meisaiGrid_CellValidating(object sender, HyperGridEventArgs e)
        {
            if (e.PaneKind == 3)
            {
                switch (e.FieldIndex)
                {
                case 0:     //商品コード
                    string value = (string)e.Value;
                    // An empty code is allowed so a row can be left blank.
                    if (value == "")
                    {
                        break;
                    }
                    SYOHINREC syohinRec = new SYOHINREC();
                    if (syohinMst.GetRecord(syohinRec, value) == false)
                    {
                        ApplicationMessage.ShowErrorMessage("この商品コードは登録されていません");
                        e.Cancel = true;
                    }
                    break;
                case 4:     //個体識別番号
                    // The grid gives numeric input as decimal, so it is unboxed to decimal before
                    // the conversion to long.
                    if (CheckCattleID((long)(decimal)e.Value) == false)
                    {
                        ApplicationMessage.ShowErrorMessage("個体識別番号に誤りがあります");
                        e.Cancel = true;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Copies the accepted value into editRecList; any change in any pane marks the rows as
        /// modified.
        /// </summary>
        private void meisaiGrid_CellValueChanged(object sender, HyperGridEventArgs e)
        {
            if (e.PaneKind == 3)
            {
                EDITREC editRec = editRecList[e.RowIndex];
                switch (e.FieldIndex)
                {
                case 0:     //商品コード
                    editRec.shncod = (string)e.Value;
                    // Redrawn so the name, spec, pack size and unit cells show the new product.
                    meisaiGrid.RedrawRow(e.RowIndex);
                    break;
                case 4:     //個体識別番号
                    editRec.idnum = (long)(decimal)e.Value;
                    if (editRec.idnum != 0)
                    {
                        // Keeps IdNumberList as a most-recently-used list with the newest number
                        // first. From [A, B, C], entering C gives index 2, so C is removed and put
                        // in front: [C, A, B]. Index 0 means it is already in front and nothing
                        // moves; -1 means it is new and is only inserted.
                        int n = UserSetting.IdNumberList.IndexOf(editRec.idnum);
                        if (n > 0)
                        {
                            UserSetting.IdNumberList.RemoveAt(n);
                        }
                        if (n != 0)
                        {
                            UserSetting.IdNumberList.Insert(0, editRec.idnum);
                        }
                        // The list is held to 48 entries by dropping the oldest, the last one.
                        if (UserSetting.IdNumberList.Count > 48)
                        {
                            UserSetting.IdNumberList.RemoveAt(UserSetting.IdNumberList.Count - 1);
                        }
                        UserSetting.Modified = true;
                    }
                    break;
                case 5:     //数量
                    editRec.suryo = (decimal)e.Value;
                    break;

                }
            }
            meisaiModified = true;
            SetSaveButtonEnabled();
        }

        /// <summary>
        /// Handles special keys in the data pane: right click opens the row menu, and End or mouse
        /// button X2 opens a lookup dialog for the code or id number field.
        /// </summary>
        private void meisaiGrid_CellFunctionKeyDown(object sender, HyperGridEventArgs e)
        {
            if (e.PaneKind != 3)
            {
                return;
            }
            if (e.KeyCode == Keys.RButton)  //Right mouse click
            {
                editMenu.Show(meisaiGrid, meisaiGrid.PointToClient(Cursor.Position));
                e.Cancel = true;
            }
            else if (e.KeyCode == Keys.End || e.KeyCode == Keys.XButton2)
            {
                if (e.FieldIndex == 0)
                {
                    SyohinForm syohinForm = new SyohinForm(true);
                    if (syohinForm.ShowDialog() == DialogResult.OK)
                    {
                        SYOHINREC syohinRec = syohinForm.SelectedRecord;
                        // The chosen code is returned in e.Value with the key changed to Enter;
                        // return skips the id-number branch.
                        e.Value = syohinRec.shncod;
                        e.KeyCode = Keys.Enter;
                        return;
                    }
                    else
                    {
                        // Cancelled lookup: e.Cancel is set and the cell keeps its value.
                        e.Cancel = true;
                    }
                }
                if (e.FieldIndex == 4)
                {
                    IdNumberSelectDialog dialog = new IdNumberSelectDialog();
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        e.Value = (decimal)dialog.SelectedIdNumber;
                        e.KeyCode = Keys.Enter;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Blocks moving into any field other than the code while the row has no product code, so
        /// quantity or id number cannot be typed on a blank row.
        /// </summary>
        private void meisaiGrid_CellEntering(object sender, HyperGridEventArgs e)
        {
            if (e.PaneKind != 3)
            {
                return;
            }
            HyperGridField dataField = meisaiGrid.DataFields[e.FieldIndex];
            EDITREC editRec = editRecList[e.RowIndex];
            if (e.FieldIndex > 0 && editRec.shncod == string.Empty)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Adds a row only when the last row is not already blank, so there is at most one trailing
        /// blank row.
        /// </summary>
        private void meisaiGrid_NewRowNeeded(object sender, HyperGridEventArgs e)
        {
            if (editRecList.Count > 0 && editRecList[editRecList.Count - 1].shncod == string.Empty)
            {
                return;
            }
            editRecList.Add(new EDITREC());
            meisaiGrid.RowCount = editRecList.Count;
        }

        private void meisaiGrid_CellClick(object sender, HyperGridEventArgs e)
        {
            if (e.KeyCode == Keys.RButton)  //Right mouse click
            {
                editMenu.Show(meisaiGrid, meisaiGrid.PointToClient(Cursor.Position));
                return;
            }
        }

        /// <summary>
        /// Without a current row the menu does not open. On the trailing blank row insert and
        /// delete are disabled, and when that blank row is the only row the menu is not shown at
        /// all.
        /// </summary>
        private void editMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (meisaiGrid.CurrentRowIndex == -1)
            {
                e.Cancel = true;
                return;
            }
            if (meisaiGrid.CurrentRowIndex == editRecList.Count - 1 && editRecList[meisaiGrid.CurrentRowIndex].shncod == string.Empty)
            {
                insertLineMenuItem.Enabled = false;
                deleteLineMenuItem.Enabled = false;
                if (meisaiGrid.CurrentRowIndex == 0)
                {
                    e.Cancel = true;
                }
            }
            else
            {
                insertLineMenuItem.Enabled = true;
                deleteLineMenuItem.Enabled = true;
            }
        }

        /// <summary>
        /// EndEdit first commits any open edit; if it refuses, such as after a failed check,
        /// nothing is changed. The blank row goes in before the current row, and since the index
        /// stays the same the cursor lands on it.
        /// </summary>
        private void insertLineMenuItem_Click(object sender, EventArgs e)
        {
            if (meisaiGrid.EndEdit() == false)
            {
                return;
            }
            editRecList.Insert(meisaiGrid.CurrentRowIndex, new EDITREC());
            meisaiGrid.RowCount = editRecList.Count;
            meisaiGrid.Invalidate();
            meisaiGrid.SetCurrentPosition(3, meisaiGrid.CurrentRowIndex, 0);
            meisaiGrid.BeginEdit();
        }

        private void deleteLineMenuItem_Click(object sender, EventArgs e)
        {
            if (meisaiGrid.EndEdit() == false)
            {
                return;
            }
            // The last row is cleared instead of removed, so the list keeps its trailing row. With
            // 3 rows, deleting row 2 clears it while deleting row 0 leaves 2 rows.
            if (meisaiGrid.CurrentRowIndex == editRecList.Count - 1)
            {
                editRecList[meisaiGrid.CurrentRowIndex].Clear();
            }
            else
            {
                editRecList.RemoveAt(meisaiGrid.CurrentRowIndex);
            }
            meisaiGrid.RowCount = editRecList.Count;
            meisaiGrid.Invalidate();
            meisaiGrid.SetCurrentPosition(3, meisaiGrid.CurrentRowIndex, 0);
            meisaiGrid.BeginEdit();
            meisaiModified = true;
            SetSaveButtonEnabled();
        }

        /// <summary>
        /// Resets to a single blank row and marks the rows modified, so the next SaveData(cmbcod)
        /// deletes every stored line.
        /// </summary>
        private void deleteAllMenuItem_Click(object sender, EventArgs e)
        {
            if (meisaiGrid.EndEdit() == false)
            {
                return;
            }

            editRecList.Clear();
            editRecList.Add(new EDITREC());
            meisaiGrid.RowCount = editRecList.Count;
            meisaiGrid.Invalidate();
            meisaiGrid.SetCurrentPosition(3, 0, 0);
            meisaiGrid.BeginEdit();
            meisaiModified = true;
            SetSaveButtonEnabled();
        }

        /// <summary>
        /// The fixkbn checkbox is shown only while saving to the master is chosen, and choosing it
        /// enables the save button.
        /// </summary>
        private void saveMasterCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            fixkbnCheckBox.Visible = saveMasterCheckBox.Checked;
            SetSaveButtonEnabled();
        }

        /// <summary>
        /// Checks the last digit of the number against the 9 digits above it. Going leftward from
        /// the digit next to the check digit, digits are weighted 3, 1, 3, and so on, and the check
        /// digit must equal (10 - sum mod 10) mod 10. For 1234567895: 9·3+8+7·3+6+5·3+4+3·3+2+1·3 =
        /// 95, 10 - 5 = 5, which matches the last digit. Digits above the tenth are not read.
        /// </summary>
        private static bool CheckCattleID(long number)
        {
            int n = (int)(number % 10);
            number /= 10;

            int sum = 0;
            for (int i = 0; i < 9; i++)
            {
                int m = (int)(number % 10);
                if (i % 2 == 0)
                {
                    sum += m * 3;
                }
                else
                {
                    sum += m;
                }
                number /= 10;
            }

            int c = (10 - (sum % 10)) % 10;
            if (c == n)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Saving is possible once rows were edited, or whenever the master is to be written.
        /// </summary>
        private void SetSaveButtonEnabled()
        {
            saveButton.Enabled = (meisaiModified || saveMasterCheckBox.Checked);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; "a'b"
        /// becomes "a''b". A null value becomes an empty string.
        /// </summary>
        private static string EscapeSqlString(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
