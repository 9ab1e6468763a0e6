// Part of the SQL Server stand-in (see Program.cs): writes the TDS token stream that goes back to
// the client (ENVCHANGE, LOGINACK, COLMETADATA, ROW, DONE, ERROR/INFO, RETURNSTATUS) and cuts it
// into TDS packets.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
	/// <summary>One result column as the client sees it: a SQL Server type and how its values are written.</summary>
	class TdsColumn
	{
		public string Name;
		public byte Type;          // TDS type byte (INTN, DECIMALN, BIGVARCHAR, ...)
		public int Length;         // fixed length (INTN/DATETIMN/...) or maximum length in bytes
		public byte Precision, Scale;
	}

	class TdsWriter
	{
		public const byte INTN = 0x26, BITN = 0x68, FLTN = 0x6D, DATETIMN = 0x6F, DECIMALN = 0x6A,
			BIGVARCHAR = 0xA7, BIGCHAR = 0xAF, NVARCHAR = 0xE7, BIGVARBINARY = 0xA5;
		public const ushort DONE_MORE = 0x01, DONE_ERROR = 0x02, DONE_INXACT = 0x04, DONE_COUNT = 0x10, DONE_ATTN = 0x20;
		public const byte TOKEN_DONE = 0xFD, TOKEN_DONEPROC = 0xFE, TOKEN_DONEINPROC = 0xFF;

		/// <summary>Japanese_CI_AS: LCID 0x0411 with the ignore-case flag, sort id 0.</summary>
		public static readonly byte[] Collation = { 0x11, 0x04, 0x10, 0x00, 0x00 };
		public static readonly Encoding Cp932;

		static TdsWriter()
		{
			Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
			Cp932 = Encoding.GetEncoding(932);
		}

		readonly MemoryStream buf = new MemoryStream();
		readonly Stream stream;
		readonly short spid;
		byte packetId;
		public int PacketSize = 4096;

		public TdsWriter(Stream stream, short spid)
		{
			this.stream = stream;
			this.spid = spid;
		}

		public void U8(int v) { buf.WriteByte((byte)v); }
		public void U16(int v) { U8(v); U8(v >> 8); }
		public void U16BE(int v) { U8(v >> 8); U8(v); }
		public void I32(int v) { U16(v); U16(v >> 16); }
		public void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
		public void Bytes(byte[] b) { buf.Write(b, 0, b.Length); }
		public void BVarChar(string s) { U8(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
		public void UsVarChar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

		/// <summary>Writes a token whose body starts with its own USHORT length.</summary>
		void Token(byte token, Action body)
		{
			U8(token);
			long at = buf.Position;
			U16(0);
			body();
			long end = buf.Position;
			buf.Position = at;
			U16((int)(end - at - 2));
			buf.Position = end;
		}

		public void EnvChange(int type, byte[] newValue, byte[] oldValue)
		{
			Token(0xE3, () => { U8(type); U8(newValue.Length); Bytes(newValue); U8(oldValue.Length); Bytes(oldValue); });
		}

		public void EnvChange(int type, string newValue, string oldValue)
		{
			Token(0xE3, () => { U8(type); BVarChar(newValue); BVarChar(oldValue); });
		}

		public void LoginAck()
		{
			Token(0xAD, () =>
			{
				U8(1);                                  // SQL_TSQL
				Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });   // TDS 7.4
				BVarChar("Microsoft SQL Server");
				Bytes(new byte[] { 15, 0, 0x07, 0xD0 });        // 15.0.2000
			});
		}

		/// <summary>ERROR (class 11 and up) or INFO token.</summary>
		public void Message(int number, int cls, string text, int state = 1)
		{
			Token(cls > 10 ? (byte)0xAA : (byte)0xAB, () =>
			{
				I32(number); U8(state); U8(cls);
				UsVarChar(text); BVarChar("localhost"); BVarChar(""); I32(1);
			});
		}

		public void Done(byte token, ushort status, int curCmd, long count)
		{
			U8(token); U16(status); U16(curCmd); I64(count);
		}

		public void ReturnStatus(int value) { U8(0x79); I32(value); }

		public void ColMetadata(TdsColumn[] cols)
		{
			U8(0x81);
			U16(cols.Length);
			foreach (TdsColumn c in cols)
			{
				I32(0);          // user type
				U16(0x0001);     // nullable
				U8(c.Type);
				switch (c.Type)
				{
					case DECIMALN: U8(c.Length); U8(c.Precision); U8(c.Scale); break;
					case BIGVARCHAR: case BIGCHAR: case NVARCHAR: U16(c.Length); Bytes(Collation); break;
					case BIGVARBINARY: U16(c.Length); break;
					default: U8(c.Length); break;
				}
				BVarChar(c.Name);
			}
		}

		public void Row(TdsColumn[] cols, object[] values)
		{
			U8(0xD1);
			for (int i = 0; i < cols.Length; i++) Value(cols[i], values[i]);
		}

		void Value(TdsColumn c, object v)
		{
			bool isNull = v == null || v is DBNull;
			switch (c.Type)
			{
				case BIGVARCHAR: case BIGCHAR: case NVARCHAR: case BIGVARBINARY:
					if (isNull) { U16(0xFFFF); return; }
					byte[] b = v as byte[] ?? (c.Type == NVARCHAR ? Encoding.Unicode : Cp932).GetBytes(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
					if (b.Length > 8000) Array.Resize(ref b, 8000);
					U16(b.Length); Bytes(b);
					return;
			}
			if (isNull) { U8(0); return; }
			switch (c.Type)
			{
				case INTN:
					long n = Convert.ToInt64(v);
					U8(c.Length);
					for (int i = 0; i < c.Length; i++) U8((int)(n >> (8 * i)));
					break;
				case BITN: U8(1); U8(Convert.ToBoolean(v) ? 1 : 0); break;
				case FLTN: U8(8); I64(BitConverter.DoubleToInt64Bits(Convert.ToDouble(v))); break;
				case DATETIMN: DateTimeValue(c.Length, Convert.ToDateTime(v)); break;
				case DECIMALN: DecimalValue(c, Convert.ToDecimal(v)); break;
			}
		}

		void DateTimeValue(int length, DateTime d)
		{
			DateTime epoch = new DateTime(1900, 1, 1);
			U8(length);
			if (length == 4)
			{
				// smalldatetime: days since 1900-01-01 and minutes since midnight, rounded to the minute
				long minutes = (long)Math.Round((d - epoch).TotalMinutes, MidpointRounding.AwayFromZero);
				U16((int)(minutes / 1440)); U16((int)(minutes % 1440));
			}
			else
			{
				// datetime: days since 1900-01-01 and 1/300 seconds since midnight
				long ticks = (long)Math.Round((d - epoch).TotalMilliseconds * 0.3, MidpointRounding.AwayFromZero);
				long days = (long)Math.Floor(ticks / (300.0 * 86400));
				I32((int)days); I32((int)(ticks - days * 300L * 86400));
			}
		}

		void DecimalValue(TdsColumn c, decimal v)
		{
			v = Math.Round(v, Math.Min((int)c.Scale, 28), MidpointRounding.AwayFromZero);
			int[] bits = decimal.GetBits(v);
			var m = ((System.Numerics.BigInteger)(uint)bits[2] << 64) | ((System.Numerics.BigInteger)(uint)bits[1] << 32) | (uint)bits[0];
			m *= System.Numerics.BigInteger.Pow(10, c.Scale - ((bits[3] >> 16) & 0xFF));
			byte[] mag = m.ToByteArray(isUnsigned: true, isBigEndian: false);
			U8(c.Length);
			U8(v < 0 ? 0 : 1);
			for (int i = 0; i < c.Length - 1; i++) U8(i < mag.Length ? mag[i] : 0);
		}

		/// <summary>Bytes used by a DECIMALN value of the given precision, sign byte included.</summary>
		public static int DecimalLength(int precision)
		{
			return precision <= 9 ? 5 : precision <= 19 ? 9 : precision <= 28 ? 13 : 17;
		}

		/// <summary>Sends what is written so far as packets of the given type; the last one ends the message when eom is set.</summary>
		public void Send(byte type = 0x04, bool eom = true)
		{
			byte[] data = buf.ToArray();
			buf.SetLength(0);
			int max = PacketSize - 8, pos = 0;
			do
			{
				int len = Math.Min(max, data.Length - pos);
				bool last = pos + len == data.Length;
				byte[] header = { type, (byte)(last && eom ? 1 : 0), (byte)((len + 8) >> 8), (byte)(len + 8), (byte)(spid >> 8), (byte)spid, ++packetId, 0 };
				stream.Write(header, 0, 8);
				stream.Write(data, pos, len);
				pos += len;
			} while (pos < data.Length);
			stream.Flush();
		}
	}
}
