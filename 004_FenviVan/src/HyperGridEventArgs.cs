/*
 * Carries the details of one grid event: the pane kind, row, field, key code and value, plus a
 * Cancel flag and a Graphics slot for owner drawing.
 */
using System;
using System.Windows.Forms;

namespace FenviVan
{
    public class HyperGridEventArgs : EventArgs
    {

        public int PaneKind; // Colomn Pane = 1, Row Pane = 2, Data Pane = 3
        public int RowIndex;
        public int FieldIndex;
        public Keys KeyCode;
        public Object Value;

        public bool Cancel;

        // only OwnerDraws event
        public System.Drawing.Graphics Graphics;

        /// <summary>
        /// Cancel starts false and Graphics starts null; a caller that needs either one sets the
        /// public field after construction.
        /// </summary>
        public HyperGridEventArgs(int paneKind, int rowIndex, int fieldIndex, Keys keyCode, object value)
        {
            PaneKind = paneKind;
            RowIndex = rowIndex;
            FieldIndex = fieldIndex;
            KeyCode = keyCode;
            Value = value;
            Cancel = false;
            Graphics = null;
        }
    }
}
