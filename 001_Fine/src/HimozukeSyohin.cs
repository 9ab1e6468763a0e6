/*
 * Groups product codes (shncod) under a shared zkoshn code read from the Syohin table, keeping the
 * groups sorted by zkoshn. Create must run before any lookup; until then every lookup finds no
 * group. Lookups return either the code plus its grouped codes, or an SQL condition matching all
 * of them.
 */
using System;
using System.Collections.Generic;

namespace Fine
{
    /// <summary>
    /// ひも付き商品管理クラス。
    /// </summary>
    class HimozukeSyohin
    {
        private class Himozuke
        {
            public string zkoshn;
            public List<string> shncodList;

            public Himozuke(string zkoshn)
            {
                this.zkoshn = zkoshn;
                this.shncodList = new List<string>();
            }
        }

        /// <summary>
        /// Kept in ascending String.Compare order of zkoshn with at most one entry per zkoshn.
        /// </summary>
        private List<Himozuke> himozukeList = new List<Himozuke>();

        /// <summary>
        /// ひも付き商品リストを作成する（既存のリストがあれば削除される）。
        /// </summary>
        public void Create()
        {
            // Calling Create again rebuilds the list from scratch.
            this.himozukeList.Clear();

            SyohinMst syohinMst = new SyohinMst();
            SYOHINREC syohinRec = new SYOHINREC();

            syohinMst.OpenSqlDataReader("select * from Syohin where zkoshn <> ''");
            while (syohinMst.ReadSqlDataReader(syohinRec))
            {
                // Rows whose zkoshn is their own shncod are skipped because the lookups always add
                // zkoshn themselves.
                if (syohinRec.zkoshn != syohinRec.shncod)
                {
                    int i;
                    // Finds the first group whose key is not less than zkoshn. With groups
                    // ["A","C"], "B" stops at 1 and a new group is inserted there, while "C" stops
                    // at 1 and is appended to the existing group.
                    for (i = 0; i < this.himozukeList.Count; i++)
                        if (string.Compare(syohinRec.zkoshn, this.himozukeList[i].zkoshn) <= 0)
                            break;

                    // i 位置へ挿入
                    if (i == this.himozukeList.Count ||
                        string.Compare(syohinRec.zkoshn, this.himozukeList[i].zkoshn) != 0)
                        this.himozukeList.Insert(i, new Himozuke(syohinRec.zkoshn));

                    this.himozukeList[i].shncodList.Add(syohinRec.shncod);
                }
            }
        }

        /// <summary>
        /// ひも付き商品リストから取得する。
        /// </summary>
        public List<string> GetSyohinList(string zkoshn)
        {
            // The result always starts with zkoshn itself, even when no group exists.
            List<string> ret = new List<string>();
            ret.Add(zkoshn);

            foreach (Himozuke h in this.himozukeList)
            {
                if (zkoshn == h.zkoshn)
                {
                    ret.AddRange(h.shncodList);
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// リストから取得したひも付き商品と商品コードを抽出条件として使用できる文字列を返す。
        /// </summary>
        public string GetSyohinCondition(string zkoshn)
        {
            // With a group [Y,Z] for "X" the result is "(shncod = 'X' or shncod = 'Y' or shncod =
            // 'Z')"; without a group it is "shncod = 'X'", with no parentheses.
            foreach (Himozuke h in this.himozukeList)
            {
                if (zkoshn == h.zkoshn)
                {
                    string ret = string.Format("(shncod = '{0}'", EscapeSql(zkoshn));
                    foreach (string w in h.shncodList)
                        ret += string.Format(" or shncod = '{0}'", EscapeSql(w));
                    ret += ")";
                    return ret;
                }
            }
            return string.Format("shncod = '{0}'", EscapeSql(zkoshn));
        }

        // SQL文字列リテラル用に単一引用符をエスケープする
        private static string EscapeSql(string value)
        {
            // Doubles each single quote, so "O'B" becomes "O''B"; null is returned unchanged, and
            // string.Format then renders it as empty.
            return (value == null) ? value : value.Replace("'", "''");
        }
    }
}
