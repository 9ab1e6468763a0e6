/*
 * Holds one flat record of numeric, text and date values, and gives it four jobs: resetting,
 * copying, comparing and binary persistence. The constructor runs Clear, so a new record starts
 * with zeros, empty strings and MyApplication.NullDate rather than nulls and DateTime.MinValue.
 * Eqauls compares field by field. Serialize and Deserialize walk the fields in one fixed sequence
 * through a BinaryWriter and BinaryReader, so the two lists must stay in the same order with
 * matching types. Any added or retyped field has to change all four methods together.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Fine
{
    /// <summary>
    /// ICloneable is met by a shallow copy, and that is enough here because every field is either a
    /// value type (byte, short, int, long, decimal, DateTime) or an immutable string.
    /// </summary>
    public class HANBAIREC : ICloneable
    {
        //--------------------------------------------------
        // メンバ
        //--------------------------------------------------
        public byte tskkbn;
        public byte trdkbn;
        public byte trdtyp;
        public DateTime inphzk;
        public byte grpnum;
        public int  inpnum;
        public short linnum;
        public short antcod;
        public string tskcod;
        public DateTime hizuke;
        public int denpno;
        public byte noukbn;
        public DateTime nouhzk;
        public DateTime snohzk;
        public byte keskbn;
        public short kbncod1;
        public short kbncod2;
        public short stncod;
        public short hskcod;
        public DateTime jchhzk;
        public int jchuno;
        public byte hatkbn;
        public int msecod;
        public short buncod;
        public byte dnpkbn;
        public short binnum;
        public byte datkbn;
        public byte tbnkbn;
        public byte ctruse;
        public byte dentyp;
        public byte sirhpn;
        public short syaban;
        public byte prtflg;
        public byte okrflg;
        public byte sndflg;
        public string optstr;
        public byte meikbn;
        public byte uwknum;
        public string shncod;
        public string shnnam;
        public string kikaku;
        public decimal irisu;
        public int hakosu;
        public decimal barasu;
        public decimal jsuryo;
        public decimal suryo;
        public string tninam;
        public decimal tanka;
        public int kingak;
        public byte szekbn;
        public byte tnkmod;
        public int szegak;
        public int netgak;
        public decimal gtanka;
        public int gkngak;
        public decimal btanka;
        public byte btkmod;
        public string tekiyo;
        public byte kpncod;
        public long idnum;
        public decimal extra;
        public byte nkncod;
        public byte bnkcod;
        public int bango;
        public DateTime kijitu;

        //--------------------------------------------------
        // コンストラクタ
        //--------------------------------------------------
        public HANBAIREC()
        {
            // Calling Clear here leaves no string field null, which matters because
            // BinaryWriter.Write(string) throws ArgumentNullException on a null string.
            Clear();
        }

        //--------------------------------------------------
        // メソッド：　初期化
        //--------------------------------------------------
        public void Clear()
        {
            // The order of assignments in Clear does not matter (msecod and buncod come before
            // hatkbn here, unlike in Serialize); what matters is that every field is reset, so a
            // reused record carries nothing over from earlier data.
            tskkbn = 0;
            trdkbn = 0;
            trdtyp = 0;
            // Date fields are reset to MyApplication.NullDate instead of default(DateTime). Two
            // cleared records therefore compare equal on their dates in Eqauls and write the same
            // eight bytes in Serialize.
            inphzk = MyApplication.NullDate;
            grpnum = 0;
            inpnum = 0;
            linnum = 0;
            antcod = 0;
            tskcod = "";
            hizuke = MyApplication.NullDate;
            denpno = 0;
            noukbn = 0;
            nouhzk = MyApplication.NullDate;
            snohzk = MyApplication.NullDate;
            keskbn = 0;
            kbncod1 = 0;
            kbncod2 = 0;
            stncod = 0;
            hskcod = 0;
            jchhzk = MyApplication.NullDate;
            jchuno = 0;
            msecod = 0;
            buncod = 0;
            hatkbn = 0;
            dnpkbn = 0;
            binnum = 0;
            datkbn = 0;
            tbnkbn = 0;
            ctruse = 0;
            dentyp = 0;
            sirhpn = 0;
            syaban = 0;
            prtflg = 0;
            okrflg = 0;
            sndflg = 0;
            optstr = "";
            meikbn = 0;
            uwknum = 0;
            shncod = "";
            shnnam = "";
            kikaku = "";
            irisu = 0;
            hakosu = 0;
            barasu = 0;
            jsuryo = 0;
            suryo = 0;
            tninam = "";
            tanka = 0;
            kingak = 0;
            szekbn = 0;
            tnkmod = 0;
            szegak = 0;
            netgak = 0;
            gtanka = 0;
            gkngak = 0;
            btanka = 0;
            btkmod = 0;
            tekiyo = "";
            kpncod = 0;
            idnum = 0;
            extra = 0;
            nkncod = 0;
            bnkcod = 0;
            bango = 0;
            kijitu = MyApplication.NullDate;
        }

        //--------------------------------------------------
        // メソッド：　クローン
        //--------------------------------------------------
        public object Clone()
        {
            // MemberwiseClone copies every field value into a new object, so changing a field on
            // the copy never affects the original. The result is typed object and the caller must
            // cast it back to HANBAIREC.
            return (this.MemberwiseClone());
        }

        //--------------------------------------------------
        // メソッド：　比較
        //--------------------------------------------------
        public bool Eqauls(HANBAIREC rhs)
        {
            // Every field is compared with ==, so rhs must not be null or a NullReferenceException
            // is thrown. Strings compare ordinally by content. Decimals compare by numeric value,
            // so 1.0m and 1.00m are equal here even though Serialize writes their different
            // scales. DateTime == compares ticks only and ignores Kind, while ToBinary keeps Kind,
            // so two records that are equal here can still serialize to different bytes.
            if( tskkbn==rhs.tskkbn
                && trdkbn==rhs.trdkbn
                && trdtyp==rhs.trdtyp
                && inphzk==rhs.inphzk
                && grpnum==rhs.grpnum
                && inpnum==rhs.inpnum
                && linnum==rhs.linnum
                && antcod==rhs.antcod
                && tskcod==rhs.tskcod
                && hizuke==rhs.hizuke
                && denpno==rhs.denpno
                && noukbn==rhs.noukbn
                && nouhzk==rhs.nouhzk
                && snohzk==rhs.snohzk
                && keskbn==rhs.keskbn
                && kbncod1==rhs.kbncod1
                && kbncod2==rhs.kbncod2
                && stncod==rhs.stncod
                && hskcod==rhs.hskcod
                && jchhzk==rhs.jchhzk
                && jchuno==rhs.jchuno
                && msecod==rhs.msecod
                && buncod==rhs.buncod
                && hatkbn==rhs.hatkbn
                && dnpkbn==rhs.dnpkbn
                && binnum==rhs.binnum
                && datkbn==rhs.datkbn
                && tbnkbn==rhs.tbnkbn
                && ctruse==rhs.ctruse
                && dentyp==rhs.dentyp
                && sirhpn==rhs.sirhpn
                && syaban==rhs.syaban
                && prtflg==rhs.prtflg
                && okrflg==rhs.okrflg
                && sndflg==rhs.sndflg
                && optstr==rhs.optstr
                && meikbn==rhs.meikbn
                && uwknum==rhs.uwknum
                && shncod==rhs.shncod
                && shnnam==rhs.shnnam
                && kikaku==rhs.kikaku
                && irisu==rhs.irisu
                && hakosu==rhs.hakosu
                && barasu==rhs.barasu
                && jsuryo==rhs.jsuryo
                && suryo==rhs.suryo
                && tninam==rhs.tninam
                && tanka==rhs.tanka
                && kingak==rhs.kingak
                && szekbn==rhs.szekbn
                && tnkmod==rhs.tnkmod
                && szegak==rhs.szegak
                && netgak==rhs.netgak
                && gtanka==rhs.gtanka
                && gkngak==rhs.gkngak
                && btanka==rhs.btanka
                && btkmod==rhs.btkmod
                && tekiyo==rhs.tekiyo
                && kpncod==rhs.kpncod
                && idnum==rhs.idnum
                && extra==rhs.extra
                && nkncod==rhs.nkncod
                && bnkcod==rhs.bnkcod
                && bango==rhs.bango
                && kijitu==rhs.kijitu
                ) {
                return true;
            }

            return false;
        }

        //--------------------------------------------------
        // メソッド：　Serialize
        //--------------------------------------------------
        public void Serialize(BinaryWriter writer)
        {
            // Writes the record as a bare sequence with no header, field names, length or version
            // marker. Deserialize can only rebuild it by reading the same types in the same order.
            // Worked offsets: tskkbn, trdkbn and trdtyp take bytes 0 to 2 and inphzk takes bytes 3
            // to 10, so grpnum sits at byte 11 and inpnum at bytes 12 to 15.
            writer.Write(tskkbn);
            writer.Write(trdkbn);
            writer.Write(trdtyp);
            // ToBinary packs the ticks and the DateTimeKind into one long. For a Local value it
            // stores the UTC-adjusted form, and FromBinary converts it back using the reading
            // machine's current time zone.
            writer.Write(inphzk.ToBinary());
            writer.Write(grpnum);
            writer.Write(inpnum);
            writer.Write(linnum);
            writer.Write(antcod);
            // Strings are written with a 7-bit-encoded length prefix followed by their bytes in
            // the writer's encoding, so their size varies. Every field after the first string
            // therefore has no fixed offset.
            writer.Write(tskcod);
            writer.Write(hizuke.ToBinary());
            writer.Write(denpno);
            writer.Write(noukbn);
            writer.Write(nouhzk.ToBinary());
            writer.Write(snohzk.ToBinary());
            writer.Write(keskbn);
            writer.Write(kbncod1);
            writer.Write(kbncod2);
            writer.Write(stncod);
            writer.Write(hskcod);
            writer.Write(jchhzk.ToBinary());
            writer.Write(jchuno);
            writer.Write(hatkbn);
            writer.Write(msecod);
            writer.Write(buncod);
            writer.Write(dnpkbn);
            writer.Write(binnum);
            writer.Write(datkbn);
            writer.Write(tbnkbn);
            writer.Write(ctruse);
            writer.Write(dentyp);
            writer.Write(sirhpn);
            writer.Write(syaban);
            writer.Write(prtflg);
            writer.Write(okrflg);
            writer.Write(sndflg);
            writer.Write(optstr);
            writer.Write(meikbn);
            writer.Write(uwknum);
            writer.Write(shncod);
            writer.Write(shnnam);
            writer.Write(kikaku);
            // A decimal takes 16 bytes and keeps its scale, so 1.0m and 1.00m produce different
            // bytes.
            writer.Write(irisu);
            writer.Write(hakosu);
            writer.Write(barasu);
            writer.Write(jsuryo);
            writer.Write(suryo);
            writer.Write(tninam);
            writer.Write(tanka);
            writer.Write(kingak);
            writer.Write(szekbn);
            writer.Write(tnkmod);
            writer.Write(szegak);
            writer.Write(netgak);
            writer.Write(gtanka);
            writer.Write(gkngak);
            writer.Write(btanka);
            writer.Write(btkmod);
            writer.Write(tekiyo);
            writer.Write(kpncod);
            writer.Write(idnum);
            writer.Write(extra);
            writer.Write(nkncod);
            writer.Write(bnkcod);
            writer.Write(bango);
            writer.Write(kijitu.ToBinary());
        }

        //--------------------------------------------------
        // メソッド：　Deserialize
        //--------------------------------------------------
        public void Deserialize(BinaryReader reader)
        {
            // Each read must match the writer's type at the same position: ReadByte for byte,
            // ReadInt16 for short, ReadInt32 for int, ReadInt64 for long and ReadDecimal for
            // decimal. One mismatch shifts every later field. Fields are assigned as they are
            // read, so if the stream ends early and EndOfStreamException is thrown, the fields
            // read so far already hold new values and the rest keep their old ones.
            tskkbn = reader.ReadByte();
            trdkbn = reader.ReadByte();
            trdtyp = reader.ReadByte();
            // Rebuilds the date from the long written by ToBinary, restoring both ticks and Kind.
            inphzk = DateTime.FromBinary(reader.ReadInt64());
            grpnum = reader.ReadByte();
            inpnum = reader.ReadInt32();
            linnum = reader.ReadInt16();
            antcod = reader.ReadInt16();
            // ReadString reads the length prefix first and then that many bytes. It needs the
            // reader to use the same encoding the writer used.
            tskcod = reader.ReadString();
            hizuke = DateTime.FromBinary(reader.ReadInt64());
            denpno = reader.ReadInt32();
            noukbn = reader.ReadByte();
            nouhzk = DateTime.FromBinary(reader.ReadInt64());
            snohzk = DateTime.FromBinary(reader.ReadInt64());
            keskbn = reader.ReadByte();
            kbncod1 = reader.ReadInt16();
            kbncod2 = reader.ReadInt16();
            stncod = reader.ReadInt16();
            hskcod = reader.ReadInt16();
            jchhzk = DateTime.FromBinary(reader.ReadInt64());
            jchuno = reader.ReadInt32();
            hatkbn = reader.ReadByte();
            msecod = reader.ReadInt32();
            buncod = reader.ReadInt16();
            dnpkbn = reader.ReadByte();
            binnum = reader.ReadInt16();
            datkbn = reader.ReadByte();
            tbnkbn = reader.ReadByte();
            ctruse = reader.ReadByte();
            dentyp = reader.ReadByte();
            sirhpn = reader.ReadByte();
            syaban = reader.ReadInt16();
            prtflg = reader.ReadByte();
            okrflg = reader.ReadByte();
            sndflg = reader.ReadByte();
            optstr = reader.ReadString();
            meikbn = reader.ReadByte();
            uwknum = reader.ReadByte();
            shncod = reader.ReadString();
            shnnam = reader.ReadString();
            kikaku = reader.ReadString();
            // ReadDecimal consumes the 16 bytes written for irisu, scale included.
            irisu = reader.ReadDecimal();
            hakosu = reader.ReadInt32();
            barasu = reader.ReadDecimal();
            jsuryo = reader.ReadDecimal();
            suryo = reader.ReadDecimal();
            tninam = reader.ReadString();
            tanka = reader.ReadDecimal();
            kingak = reader.ReadInt32();
            szekbn = reader.ReadByte();
            tnkmod = reader.ReadByte();
            szegak = reader.ReadInt32();
            netgak = reader.ReadInt32();
            gtanka = reader.ReadDecimal();
            gkngak = reader.ReadInt32();
            btanka = reader.ReadDecimal();
            btkmod = reader.ReadByte();
            tekiyo = reader.ReadString();
            kpncod = reader.ReadByte();
            // idnum is the only long field, read as eight bytes to match writer.Write(long).
            idnum = reader.ReadInt64();
            extra = reader.ReadDecimal();
            nkncod = reader.ReadByte();
            bnkcod = reader.ReadByte();
            bango = reader.ReadInt32();
            // kijitu is the last value Serialize writes. After this read the reader sits just past
            // this record, so further records written back to back on the same stream can be read
            // by calling Deserialize again.
            kijitu = DateTime.FromBinary(reader.ReadInt64());
        }
    }
}
