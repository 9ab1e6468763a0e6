/*
 * Sets up the print-form choices on the OHR/OKR issue dialog, checks the check digit of a
 * ten-digit identification number, and looks up product records through a cache. SetPrintForm
 * reads the company form lists, the current document kind indexes (hdenKind, trdkbn, tskkbn) and
 * the customer record torisakiRec to fill and preselect both form combo boxes. GetSyohinRecord
 * shares syohinRecList as a most-recent-first cache in front of the product master.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using Microsoft.Win32;
using System.Diagnostics.Eventing.Reader;

namespace Fine
{
    /// <summary>
    /// OHR／OKR発行設定クラスです。
    /// </summary>
    public partial class HasseiDialog : Form
    {
        /// <summary>
        /// ＯＨＲ／ＯＫＲフォーム
        /// </summary>
        private void SetPrintForm()
        {
            if (!formComboBox.Visible)
            {
                return;
            }
            // Indexed as [trdkbn][tskkbn]; each cell is the list of company form names for that
            // combination.
            string[][][] mitsumorisho =
            {
                new [] { CompanySetting.mitfrm, CompanySetting.mitfrm },
                new [] { CompanySetting.hchfrm, CompanySetting.jchfrm },
                new [] { (string[]) null, CompanySetting.noufrm }
            };
            formComboBox.Items.Clear();
            formComboBox.Items.Add("印刷しない");
            int i = 0;
            if (CompanySetting.hden[hdenKind].denprt == 1)
            {
                for (int j = 0; j < mitsumorisho[trdkbn][tskkbn].Length; j++)
                {
                    // Empty names are skipped, so combo positions do not match j; index 0 is
                    // always the no-print entry.
                    if (mitsumorisho[trdkbn][tskkbn][j] != string.Empty)
                    {
                        // nouform is one-based, so nouform 2 preselects whatever combo entry came
                        // from j = 1.
                        if (tskkbn == 1 && trdkbn == 2 && j == torisakiRec.nouform - 1)
                        {
                            i = formComboBox.Items.Count;
                        }
                        formComboBox.Items.Add(mitsumorisho[trdkbn][tskkbn][j]);
                    }
                }
                if (tskkbn == 1 && (trdkbn == 0 || trdkbn == 2))
                {
                    // A stored form number of 9 means the form name comes from the customer's
                    // option string, which is appended and preselected.
                    if ((trdkbn == 0 && torisakiRec.rsvform == 9) || (trdkbn == 2 && torisakiRec.nouform == 9))
                    {
                        TorisakiOption torisakiOption = new TorisakiOption(torisakiRec.optstr);
                        i = formComboBox.Items.Count;
                        formComboBox.Items.Add((trdkbn == 0) ? torisakiOption.mitsumoriForm : torisakiOption.nouhinsyoForm);
                    }
                    // With nothing preselected, the first real form is chosen; for trdkbn 2 this
                    // default is not applied, so it stays on no-print.
                    if (trdkbn == 0 && formComboBox.Items.Count > 1 && i == 0)
                    {
                        i = 1;
                    }
                }
                else if (formComboBox.Items.Count > 1 && i == 0)
                {
                    i = 1;
                }
            }
            // When denprt is not 1 the list holds only the no-print entry and index 0 is selected.
            formComboBox.SelectedIndex = i;
            // When okrprt is not 1, formComboBox2 keeps its existing items and selection.
            if (CompanySetting.hden[hdenKind].okrprt == 1)
            {
                formComboBox2.Items.Clear();
                formComboBox2.Items.Add("印刷しない");
                i = 0;
                for (int l = 0; l < CompanySetting.okrfrm.Length; l++)
                {
                    if (CompanySetting.okrfrm[l] != string.Empty)
                    {
                        if (l == torisakiRec.okrform - 1)
                        {
                            i = formComboBox2.Items.Count;
                        }
                        formComboBox2.Items.Add(CompanySetting.okrfrm[l]);
                    }
                }
                if (torisakiRec.okrform == 9)
                {
                    TorisakiOption torisakiOption2 = new TorisakiOption(torisakiRec.optstr);
                    i = formComboBox2.Items.Count;
                    formComboBox2.Items.Add(torisakiOption2.okurijyoForm);
                }
                formComboBox2.SelectedIndex = i;
            }
            // The settings checkbox is usable only when at least one combo selects an actual form.
            settingCheckBox.Enabled = (formComboBox.SelectedIndex > 0 || formComboBox2.SelectedIndex > 0);
        }

        /// <summary>
        /// 個体識別番号
        /// </summary>
        /// <param name="number">個体識別番号</param>
        private static bool CheckCattleID(long number)
        {
            // The lowest digit is the check digit; the next nine digits, read right to left, are
            // weighted 3, 1, 3, and so on. Example: 1234567895 gives weighted sum 95, and (10 - 5)
            // % 10 = 5 matches, so it passes. Digits above the tenth are ignored.
            int value = (int)(number % 10);
            number /= 10L;
            int num = 0;
            for (int i = 0; i < 9; i++)
            {
                int num2 = (int)(number % 10);
                if (i % 2 == 0)
                {
                    num += num2 * 3;
                }
                else
                {
                    num += num2;
                }
                number /= 10L;
            }
            return (10 - num % 10) % 10 == value;
        }

        /// <summary>
        /// 商品コード
        /// </summary>
        /// <param name="shncod">商品コード</param>
        /// <param name="update">更新</param>
        /// <returns>商品情報</returns>
        private SYOHINREC GetSyohinRecord(string shncod, bool update = false)
        {
            // A cached record is returned unless update is set, in which case it is dropped and
            // reloaded from the master.
            foreach (SYOHINREC item in syohinRecList)
            {
                if (item.shncod == shncod)
                {
                    if (update)
                    {
                        syohinRecList.Remove(item);
                        // The loop exits right after Remove, so the list is not enumerated after
                        // it is modified.
                        break;
                    }
                    return item;
                }
            }
            SYOHINREC syohinRec = new SYOHINREC();
            // An empty code or a failed load returns a new record that is not cached.
            if (shncod != string.Empty && syohinMst.GetRecord(syohinRec, shncod))
            {
                // New records go to the front so recent lookups are found first.
                syohinRecList.Insert(0, syohinRec);
            }
            return syohinRec;
        }

        /// <summary>
        /// 後処理
        /// </summary>
        /// <param name="disposing">破棄区分</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, before the base form is
            // released.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
