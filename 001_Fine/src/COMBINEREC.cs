/*
 * Holds one Combine row as a plain record that can reset, copy, compare and round-trip through a
 * binary stream; Serialize and Deserialize must keep the same field order and types.
 */
using System;
using System.IO;


namespace Fine
{
    public class COMBINEREC : ICloneable
    {
        public string cmbcod;     // 組み合わせKゲN
        public byte linnum;     // 行N
        public string shncod;     //商品KゲN
        public decimal suryo;       //数量
        public byte fixkbn;     //固定区分

        public COMBINEREC()
        {
            Clear();
        }

        /// <summary>
        /// Strings reset to empty rather than null, so Serialize can write a cleared record.
        /// </summary>
        public void Clear()
        {
            cmbcod = "";    // 組み合わせKゲN
            linnum = 0;    // 行N
            shncod = "";     //商品KゲN
            suryo = 0;       //数量
            fixkbn= 0;     //固定区分
        }

        /// <summary>
        /// MemberwiseClone copies every field; the strings are immutable, so changing the clone
        /// leaves this record as it was.
        /// </summary>
        public Object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// True only when all five fields match, with strings compared by value.
        /// </summary>
        public bool Eqauls(COMBINEREC rhs)
        {
            if (cmbcod != rhs.cmbcod)
                return false;
            if (linnum != rhs.linnum)
                return false;
            if (shncod != rhs.shncod)
                return false;

            if (suryo != rhs.suryo)
                return false;
            if (fixkbn != rhs.fixkbn)
                return false;

            return true;
        }

        public void Serialize(System.IO.BinaryWriter writer)
        {
            writer.Write(cmbcod);   // 組み合わせKゲN
            writer.Write(linnum);   // 行N
            writer.Write(shncod);      //商品KゲN
            writer.Write(suryo);        //数量
            writer.Write(fixkbn);       // 固定区分
        }

        /// <summary>
        /// Reads in the exact order Serialize writes: string, byte, string, decimal, byte.
        /// </summary>
        public void Deserialize(System.IO.BinaryReader reader)
        {
            cmbcod = reader.ReadString();    // 組み合わせKゲN
            linnum = reader.ReadByte();     // 行N
            shncod = reader.ReadString();     //商品KゲN
            suryo = reader.ReadDecimal();       //数量
            fixkbn = reader.ReadByte();     // 固定区分
        }
    }
}
