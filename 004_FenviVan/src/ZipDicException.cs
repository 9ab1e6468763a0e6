/*
 * Application exception carrying only a message, for errors while processing the postal code
 * dictionary file.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace FenviVan
{
	/// <summary>
	/// 郵便番号辞書ファイルの処理中で発生したエラーを知らせる例外が発生したとき、
	/// 送出されるクラスです。
	/// </summary>
	public class ZipDicException : System.ApplicationException
	{
		public ZipDicException(string message) : base(message)
		{
		}
	}
}
