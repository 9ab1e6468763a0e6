/*
 * Holds one product row of 34 public fields, matching the Syohin columns that SyohinMst defines,
 * reads and binds. The constructor runs Clear, so every string starts empty and every number
 * starts at zero, and a new record never holds a null string. Clone gives an independent copy.
 * Eqauls compares two records field by field. Serialize and Deserialize move the record through a
 * binary stream in one fixed field order.
 */
using System;

namespace Fine
{
	public class SYOHINREC : ICloneable
	{
        public string shncod;
        public string shscod;
        public string shacod;
        public string shnnam;
        public string kikaku;
        public string tninam;
        public decimal irisu;
        public byte sbucod;
        public Int16 kbncod1;
        public Int16 kbncod2;
        public byte szekbn;
        public byte zkokbn;
        public string zkoshn;
        public byte syubai;
        public string tskcod;
        public byte stkkbn;
        public byte stkmod;
        public decimal stanka;
        public byte utkkbn;
        public byte utkmod;
        public decimal utanka1;
        public decimal utanka2;
        public decimal utanka3;
        public decimal utanka4;
        public byte btkmod;
        public decimal btanka;
        public byte hackbn;
        public decimal hpoint;
        public decimal hsuryo;
        public string optstr;
        public decimal zikosu1;
        public decimal zikosu2;
        public decimal zikosu3;
        public decimal zikosu4;

		public SYOHINREC()
		{
			// Starting from Clear keeps every string non-null, which Serialize needs because
			// BinaryWriter.Write rejects a null string.
			Clear();
		}

		/// <summary>
		/// SyohinMst.GetRecord also calls this to blank its output record when no row matches. Any
		/// field added to the class must be reset here too, or a missed lookup would leave stale
		/// data in it.
		/// </summary>
		public void Clear()
		{
			shncod = "";
			shscod = "";
			shacod = "";
			shnnam = "";
			kikaku = "";
			tninam = "";
            irisu = 0;
			sbucod = 0;
			kbncod1 = 0;
			kbncod2 = 0;
			szekbn = 0;
			zkokbn = 0;
			zkoshn = "";
			syubai = 0;
			tskcod = "";
			stkkbn = 0;
			stkmod = 0;
			stanka = 0;
			utkkbn = 0;
			utkmod = 0;
			utanka1 = 0;
            utanka2 = 0;
            utanka3 = 0;
            utanka4 = 0;
            btkmod = 0;
            btanka = 0;
            hackbn = 0;
            hpoint = 0;
            hsuryo = 0;
            optstr = "";
            zikosu1 = 0;
            zikosu2 = 0;
            zikosu3 = 0;
            zikosu4 = 0;
		}

		public object Clone()
		{
			// MemberwiseClone makes a shallow copy. Every field is a value type or an immutable
			// string, so the copy shares no mutable state with the original. SyohinReport relies
			// on this when it clones its reused read buffer into a list.
			return this.MemberwiseClone();
		}

		/// <summary>
		/// Returns false at the first field that differs and true only when all 34 match. Strings
		/// compare by value, so two empty strings are equal. Decimals also compare by value, so
		/// 1.0m equals 1.00m. A null rhs throws NullReferenceException on the first field access.
		/// </summary>
		public bool Eqauls(SYOHINREC rhs)
		{
			if (shncod != rhs.shncod)
				return false;
			if (shscod != rhs.shscod)
				return false;
			if (shacod != rhs.shacod)
				return false;
			if (shnnam != rhs.shnnam)
				return false;
			if (kikaku != rhs.kikaku)
				return false;
			if (tninam != rhs.tninam)
				return false;
			if (irisu != rhs.irisu)
				return false;
			if (sbucod != rhs.sbucod)
				return false;
			if (kbncod1 != rhs.kbncod1)
				return false;
			if (kbncod2 != rhs.kbncod2)
				return false;
			if (szekbn != rhs.szekbn)
				return false;
			if (zkokbn != rhs.zkokbn)
				return false;
			if (zkoshn != rhs.zkoshn)
				return false;
			if (syubai != rhs.syubai)
				return false;
			if (tskcod != rhs.tskcod)
				return false;
			if (stkkbn != rhs.stkkbn)
				return false;
			if (stkmod != rhs.stkmod)
				return false;
			if (stanka != rhs.stanka)
				return false;
			if (utkkbn != rhs.utkkbn)
				return false;
			if (utkmod != rhs.utkmod)
				return false;
			if (utanka1 != rhs.utanka1)
				return false;
			if (utanka2 != rhs.utanka2)
				return false;
			if (utanka3 != rhs.utanka3)
				return false;
			if (utanka4 != rhs.utanka4)
				return false;
			if (btkmod != rhs.btkmod)
				return false;
			if (btanka != rhs.btanka)
				return false;
			if (hackbn != rhs.hackbn)
				return false;
			if (hpoint != rhs.hpoint)
				return false;
			if (hsuryo != rhs.hsuryo)
				return false;
			if (optstr != rhs.optstr)
				return false;
			if (zikosu1 != rhs.zikosu1)
				return false;
			if (zikosu2 != rhs.zikosu2)
				return false;
			if (zikosu3 != rhs.zikosu3)
				return false;
			if (zikosu4 != rhs.zikosu4)
				return false;
			return true;
		}

		/// <summary>
		/// Writes the fields in declaration order. BinaryWriter length-prefixes each string, and
		/// writes a decimal in 16 bytes, an Int16 in two and a byte in one. Deserialize must read
		/// in exactly this order with the same types, so a new field goes into both methods at the
		/// same position.
		/// </summary>
		public void Serialize(System.IO.BinaryWriter writer)
		{
            writer.Write(shncod);
            writer.Write(shscod);
            writer.Write(shacod);
            writer.Write(shnnam);
            writer.Write(kikaku);
            writer.Write(tninam);
            writer.Write(irisu);
            writer.Write(sbucod);
            writer.Write(kbncod1);
            writer.Write(kbncod2);
            writer.Write(szekbn);
            writer.Write(zkokbn);
            writer.Write(zkoshn);
            writer.Write(syubai);
            writer.Write(tskcod);
            writer.Write(stkkbn);
            writer.Write(stkmod);
            writer.Write(stanka);
            writer.Write(utkkbn);
            writer.Write(utkmod);
            writer.Write(utanka1);
            writer.Write(utanka2);
            writer.Write(utanka3);
            writer.Write(utanka4);
            writer.Write(btkmod);
            writer.Write(btanka);
            writer.Write(hackbn);
            writer.Write(hpoint);
            writer.Write(hsuryo);
            writer.Write(optstr);
            writer.Write(zikosu1);
            writer.Write(zikosu2);
            writer.Write(zikosu3);
            writer.Write(zikosu4);
        }

		/// <summary>
		/// Overwrites every field from the stream. If the stream ends early, BinaryReader throws
		/// EndOfStreamException, and the fields already read stay changed.
		/// </summary>
		public void Deserialize(System.IO.BinaryReader reader)
		{
            shncod = reader.ReadString();
            shscod = reader.ReadString();
            shacod = reader.ReadString();
            shnnam = reader.ReadString();
            kikaku = reader.ReadString();
            tninam = reader.ReadString();
            irisu = reader.ReadDecimal();
            sbucod = reader.ReadByte();
            kbncod1 = reader.ReadInt16();
            kbncod2 = reader.ReadInt16();
            szekbn = reader.ReadByte();
            zkokbn = reader.ReadByte();
            zkoshn = reader.ReadString();
            syubai = reader.ReadByte();
            tskcod = reader.ReadString();
            stkkbn = reader.ReadByte();
            stkmod = reader.ReadByte();
            stanka = reader.ReadDecimal();
            utkkbn = reader.ReadByte();
            utkmod = reader.ReadByte();
            utanka1 = reader.ReadDecimal();
            utanka2 = reader.ReadDecimal();
            utanka3 = reader.ReadDecimal();
            utanka4 = reader.ReadDecimal();
            btkmod = reader.ReadByte();
            btanka = reader.ReadDecimal();
            hackbn = reader.ReadByte();
            hpoint = reader.ReadDecimal();
            hsuryo = reader.ReadDecimal();
            optstr = reader.ReadString();
            zikosu1 = reader.ReadDecimal();
            zikosu2 = reader.ReadDecimal();
            zikosu3 = reader.ReadDecimal();
            zikosu4 = reader.ReadDecimal();
        }
    }
}
