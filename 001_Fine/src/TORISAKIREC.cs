/*
 * Holds a flat record of public fields (strings, bytes, shorts, ints, decimals and one DateTime)
 * that can be reset, copied, compared field by field, and written to or read from a binary stream.
 * The constructor runs Clear, so a new record starts with empty strings, zero numbers and krdate
 * taken from MyApplication.NullDate. Serialize and Deserialize walk the fields in the same fixed
 * order with the same widths, so data written by one can be read back by the other only while both
 * lists stay in step. Clone makes a shallow copy, and because every field is a value type or an
 * immutable string, the copy and the source change independently.
 */
using System;
using System.IO;

namespace Fine
{
    /// <summary>
    /// Implements ICloneable, so Clone returns object and callers must cast the result back to
    /// TORISAKIREC.
    /// </summary>
    public class TORISAKIREC : System.ICloneable
    {
        /// <summary>
        /// Each field's declared type sets its width on the stream: byte is 1 byte, short 2, int 4,
        /// decimal 16, and string a length prefix followed by the encoded text. Changing a field's
        /// type therefore changes the binary layout.
        /// </summary>
        public byte tskkbn;
        public string tskcod;
        public string tsscod;
        public short telnum;
        public string tsknam;
        public string shtnam;
        public byte keisyo;
        public string tntnam;
        public int zipcod;
        public string adres1;
        public string adres2;
        public string teleno;
        public string faxno;
        public string email;
        public byte keskbn;
        public byte simkbn;
        public byte sknmon;
        public byte sknkbn;
        public int sknlmt;
        public byte sknhou1;
        public byte sknhou2;
        public short sight;
        public byte tnkmod;
        public byte szecal;
        public byte szetrm;
        public byte szehas;
        public byte btkmod;
        public byte bzehas;
        public byte knghas;
        public byte tnkunt;
        public byte tnkhas;
        public short psncod;
        public short kbncod1;
        public short kbncod2;
        public byte kkkflg1;
        public byte kkkflg2;
        public byte kkkflg3;
        public byte kkkflg4;
        public byte kkkflg5;
        public byte kkkflg6;
        public byte kkkflg7;
        public byte kkkflg8;
        public byte nouform;
        public byte seiform;
        public byte okrform;
        public byte rsvform;
        public short denkbn1;
        public short denkbn2;
        public byte dinkbn;
        public byte sform;
        public short syacod;
        public short buncod;
        public int jcucod;
        public string eosinf;
        public string skscod;
        public short bnkcod;
        public short bbrcod;
        public byte kozkbn;
        public int kozano;
        public string meigui;
        public string biko;
        public byte tnkrnk1;
        public byte tnkrnk2;
        public byte tnkrnk3;
        public byte tnkrnk4;
        /// <summary>
        /// These four decimals are the only 16-byte values in the record. Equality on them compares
        /// numeric value, so 1.0 and 1.00 count as equal even though their scales differ.
        /// </summary>
        public decimal tnkrit1;
        public decimal tnkrit2;
        public decimal tnkrit3;
        public decimal tnkrit4;
        public byte stnzan;
        public string optstr;
        /// <summary>
        /// Stored on the stream as a single Int64 from ToBinary, which keeps the DateTime Kind
        /// together with the ticks.
        /// </summary>
        public DateTime krdate;
        public int zandak;

        /// <summary>
        /// Calling Clear here matters because BinaryWriter.Write(string) throws on null. Starting
        /// every string at "" lets a freshly built record be serialized straight away.
        /// </summary>
        public TORISAKIREC()
        {
            Clear();
        }

        /// <summary>
        /// Resets the record in place and can also be reused to blank an existing instance. A
        /// maintainer who adds a field must also add it here, in Eqauls, in Serialize and in
        /// Deserialize.
        /// </summary>
        public void Clear()
        {
            tskkbn = 0;
            tskcod = "";
            tsscod = "";
            telnum = 0;
            tsknam = "";
            shtnam = "";
            keisyo = 0;
            tntnam = "";
            zipcod = 0;
            adres1 = "";
            adres2 = "";
            teleno = "";
            faxno = "";
            email = "";
            keskbn = 0;
            simkbn = 0;
            sknmon = 0;
            sknkbn = 0;
            sknlmt = 0;
            sknhou1 = 0;
            sknhou2 = 0;
            sight = 0;
            tnkmod = 0;
            szecal = 0;
            szetrm = 0;
            szehas = 0;
            btkmod = 0;
            bzehas = 0;
            knghas = 0;
            tnkunt = 0;
            tnkhas = 0;
            psncod = 0;
            kbncod1 = 0;
            kbncod2 = 0;
            kkkflg1 = 0;
            kkkflg2 = 0;
            kkkflg3 = 0;
            kkkflg4 = 0;
            kkkflg5 = 0;
            kkkflg6 = 0;
            kkkflg7 = 0;
            kkkflg8 = 0;
            nouform = 0;
            seiform = 0;
            okrform = 0;
            rsvform = 0;
            denkbn1 = 0;
            denkbn2 = 0;
            dinkbn = 0;
            sform = 0;
            syacod = 0;
            buncod = 0;
            jcucod = 0;
            eosinf = "";
            skscod = "";
            bnkcod = 0;
            bbrcod = 0;
            kozkbn = 0;
            kozano = 0;
            meigui = "";
            biko = "";
            tnkrnk1 = 0;
            tnkrnk2 = 0;
            tnkrnk3 = 0;
            tnkrnk4 = 0;
            tnkrit1 = 0;
            tnkrit2 = 0;
            tnkrit3 = 0;
            tnkrit4 = 0;
            stnzan = 0;
            optstr = "";
            // FromBinary reads NullDate's tick count as a binary value. Ticks fit in the lower 62
            // bits, so the Kind bits are zero and the result has NullDate's ticks with Kind
            // Unspecified.
            krdate = DateTime.FromBinary(MyApplication.NullDate.Ticks);
            zandak = 0;
        }

        /// <summary>
        /// MemberwiseClone copies every field, which gives a full copy here because no field holds
        /// a mutable reference.
        /// </summary>
        public object Clone()
        {
            return (TORISAKIREC)MemberwiseClone();
        }

        // "=="
        public bool Eqauls(TORISAKIREC rhs)
        {
            // This is a separate method, not an override of Object.Equals, so collections and LINQ
            // that rely on Equals or GetHashCode will not use it. Strings are compared ordinally
            // by value, and DateTime == compares ticks only, ignoring Kind. A null rhs throws
            // NullReferenceException on the first field access.
            if (tskkbn == rhs.tskkbn && tskcod == rhs.tskcod && tsscod == rhs.tsscod && telnum == rhs.telnum && tsknam == rhs.tsknam && shtnam == rhs.shtnam && keisyo == rhs.keisyo && tntnam == rhs.tntnam && zipcod == rhs.zipcod && adres1 == rhs.adres1 && adres2 == rhs.adres2 && teleno == rhs.teleno && faxno == rhs.faxno && email == rhs.email && keskbn == rhs.keskbn && simkbn == rhs.simkbn && sknmon == rhs.sknmon && sknkbn == rhs.sknkbn && sknlmt == rhs.sknlmt && sknhou1 == rhs.sknhou1 && sknhou2 == rhs.sknhou2 && sight == rhs.sight && tnkmod == rhs.tnkmod && szecal == rhs.szecal && szetrm == rhs.szetrm && szehas == rhs.szehas && btkmod == rhs.btkmod && bzehas == rhs.bzehas && knghas == rhs.knghas && tnkunt == rhs.tnkunt && tnkhas == rhs.tnkhas && psncod == rhs.psncod && kbncod1 == rhs.kbncod1 && kbncod2 == rhs.kbncod2 && kkkflg1 == rhs.kkkflg1 && kkkflg2 == rhs.kkkflg2 && kkkflg3 == rhs.kkkflg3 && kkkflg4 == rhs.kkkflg4 && kkkflg5 == rhs.kkkflg5 && kkkflg6 == rhs.kkkflg6 && kkkflg7 == rhs.kkkflg7 && kkkflg8 == rhs.kkkflg8 && nouform == rhs.nouform && seiform == rhs.seiform && okrform == rhs.okrform && rsvform == rhs.rsvform && denkbn1 == rhs.denkbn1 && denkbn2 == rhs.denkbn2 && dinkbn == rhs.dinkbn && sform == rhs.sform && syacod == rhs.syacod && buncod == rhs.buncod && jcucod == rhs.jcucod && eosinf == rhs.eosinf && skscod == rhs.skscod && bnkcod == rhs.bnkcod && bbrcod == rhs.bbrcod && kozkbn == rhs.kozkbn && kozano == rhs.kozano && meigui == rhs.meigui && biko == rhs.biko && tnkrnk1 == rhs.tnkrnk1 && tnkrnk2 == rhs.tnkrnk2 && tnkrnk3 == rhs.tnkrnk3 && tnkrnk4 == rhs.tnkrnk4 && tnkrit1 == rhs.tnkrit1 && tnkrit2 == rhs.tnkrit2 && tnkrit3 == rhs.tnkrit3 && tnkrit4 == rhs.tnkrit4 && stnzan == rhs.stnzan && optstr == rhs.optstr && krdate == rhs.krdate && zandak == rhs.zandak)
                return true;
            // Any single differing field, including a trailing space in a string, makes the whole
            // comparison false.
            return false;
        }

        // バイナリライタ
        public void Serialize(BinaryWriter writer)
        {
            // The write order here is the file format, and Deserialize must read in exactly this
            // order. A string goes out with a 7-bit-encoded length prefix. For example, "ABC" in
            // UTF-8 takes 1 prefix byte plus 3 text bytes, and the prefix stays one byte until the
            // encoded text exceeds 127 bytes.
            writer.Write(tskkbn);
            // Throws ArgumentNullException if tskcod is null. The same applies to every string
            // field, since only Clear and Deserialize guarantee non-null values.
            writer.Write(tskcod);
            writer.Write(tsscod);
            writer.Write(telnum);
            writer.Write(tsknam);
            writer.Write(shtnam);
            writer.Write(keisyo);
            writer.Write(tntnam);
            writer.Write(zipcod);
            writer.Write(adres1);
            writer.Write(adres2);
            writer.Write(teleno);
            writer.Write(faxno);
            writer.Write(email);
            writer.Write(keskbn);
            writer.Write(simkbn);
            writer.Write(sknmon);
            writer.Write(sknkbn);
            writer.Write(sknlmt);
            writer.Write(sknhou1);
            writer.Write(sknhou2);
            writer.Write(sight);
            writer.Write(tnkmod);
            writer.Write(szecal);
            writer.Write(szetrm);
            writer.Write(szehas);
            writer.Write(btkmod);
            writer.Write(bzehas);
            writer.Write(knghas);
            writer.Write(tnkunt);
            writer.Write(tnkhas);
            writer.Write(psncod);
            writer.Write(kbncod1);
            writer.Write(kbncod2);
            writer.Write(kkkflg1);
            writer.Write(kkkflg2);
            writer.Write(kkkflg3);
            writer.Write(kkkflg4);
            writer.Write(kkkflg5);
            writer.Write(kkkflg6);
            writer.Write(kkkflg7);
            writer.Write(kkkflg8);
            writer.Write(nouform);
            writer.Write(seiform);
            writer.Write(okrform);
            writer.Write(rsvform);
            writer.Write(denkbn1);
            writer.Write(denkbn2);
            writer.Write(dinkbn);
            writer.Write(sform);
            writer.Write(syacod);
            writer.Write(buncod);
            writer.Write(jcucod);
            writer.Write(eosinf);
            writer.Write(skscod);
            writer.Write(bnkcod);
            writer.Write(bbrcod);
            writer.Write(kozkbn);
            writer.Write(kozano);
            writer.Write(meigui);
            writer.Write(biko);
            writer.Write(tnkrnk1);
            writer.Write(tnkrnk2);
            writer.Write(tnkrnk3);
            writer.Write(tnkrnk4);
            // Each decimal is written as 16 bytes, which keeps the scale so that the value read
            // back is identical.
            writer.Write(tnkrit1);
            writer.Write(tnkrit2);
            writer.Write(tnkrit3);
            writer.Write(tnkrit4);
            writer.Write(stnzan);
            writer.Write(optstr);
            // Writing ToBinary rather than Ticks keeps the Kind. The reader reverses this with
            // DateTime.FromBinary.
            writer.Write(krdate.ToBinary());
            // zandak is the last field. After it the writer is positioned for whatever the caller
            // writes next, such as another record.
            writer.Write(zandak);
        }
        // バイナリリーダ
        public void Deserialize(BinaryReader reader)
        {
            // Reads fields one after another in Serialize's order, each with a reader method of
            // the matching width. If the order or a type drifts between the two methods, every
            // later field is read from the wrong bytes. Fields are assigned as they are read, so
            // an EndOfStreamException partway through leaves the earlier fields overwritten and
            // the later ones unchanged.
            tskkbn = reader.ReadByte();
            // ReadString consumes the length prefix and then that many bytes, decoded with the
            // reader's encoding. This must match the encoding the writer used.
            tskcod = reader.ReadString();
            tsscod = reader.ReadString();
            telnum = reader.ReadInt16();
            tsknam = reader.ReadString();
            shtnam = reader.ReadString();
            keisyo = reader.ReadByte();
            tntnam = reader.ReadString();
            zipcod = reader.ReadInt32();
            adres1 = reader.ReadString();
            adres2 = reader.ReadString();
            teleno = reader.ReadString();
            faxno = reader.ReadString();
            email = reader.ReadString();
            keskbn = reader.ReadByte();
            simkbn = reader.ReadByte();
            sknmon = reader.ReadByte();
            sknkbn = reader.ReadByte();
            sknlmt = reader.ReadInt32();
            sknhou1 = reader.ReadByte();
            sknhou2 = reader.ReadByte();
            sight = reader.ReadInt16();
            tnkmod = reader.ReadByte();
            szecal = reader.ReadByte();
            szetrm = reader.ReadByte();
            szehas = reader.ReadByte();
            btkmod = reader.ReadByte();
            bzehas = reader.ReadByte();
            knghas = reader.ReadByte();
            tnkunt = reader.ReadByte();
            tnkhas = reader.ReadByte();
            psncod = reader.ReadInt16();
            kbncod1 = reader.ReadInt16();
            kbncod2 = reader.ReadInt16();
            kkkflg1 = reader.ReadByte();
            kkkflg2 = reader.ReadByte();
            kkkflg3 = reader.ReadByte();
            kkkflg4 = reader.ReadByte();
            kkkflg5 = reader.ReadByte();
            kkkflg6 = reader.ReadByte();
            kkkflg7 = reader.ReadByte();
            kkkflg8 = reader.ReadByte();
            nouform = reader.ReadByte();
            seiform = reader.ReadByte();
            okrform = reader.ReadByte();
            rsvform = reader.ReadByte();
            denkbn1 = reader.ReadInt16();
            denkbn2 = reader.ReadInt16();
            dinkbn = reader.ReadByte();
            sform = reader.ReadByte();
            syacod = reader.ReadInt16();
            buncod = reader.ReadInt16();
            jcucod = reader.ReadInt32();
            eosinf = reader.ReadString();
            skscod = reader.ReadString();
            bnkcod = reader.ReadInt16();
            bbrcod = reader.ReadInt16();
            kozkbn = reader.ReadByte();
            kozano = reader.ReadInt32();
            meigui = reader.ReadString();
            biko = reader.ReadString();
            tnkrnk1 = reader.ReadByte();
            tnkrnk2 = reader.ReadByte();
            tnkrnk3 = reader.ReadByte();
            tnkrnk4 = reader.ReadByte();
            // ReadDecimal consumes 16 bytes, matching writer.Write(decimal).
            tnkrit1 = reader.ReadDecimal();
            tnkrit2 = reader.ReadDecimal();
            tnkrit3 = reader.ReadDecimal();
            tnkrit4 = reader.ReadDecimal();
            stnzan = reader.ReadByte();
            optstr = reader.ReadString();
            // Restores both ticks and Kind from the 8 bytes written by ToBinary. A value written
            // with Kind Local is converted back into local time on the reading machine.
            krdate = DateTime.FromBinary(reader.ReadInt64());
            // Once zandak is read, the reader sits at the first byte after this record, so the
            // caller can call Deserialize again on the next record in the stream.
            zandak = reader.ReadInt32();
        }

    }
}
