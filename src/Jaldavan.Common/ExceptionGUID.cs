using System;

namespace Jaldavan.Common
{
	/// <summary>
	/// エラーIDを付加したApplicationException。
	/// </summary>
	public class ApplicationExceptionGUID : ApplicationException
	{
		/// <summary>
		/// エラーID
		/// </summary>
		public Guid ErrorID;

		/// <summary>
		/// 既定のコンストラクタ
		/// </summary>
		public ApplicationExceptionGUID() { }

		/// <summary>
		/// エラーIDとメッセージを指定して初期化
		/// </summary>
		/// <param name="ErrorID">エラーID</param>
		/// <param name="message">メッセージ</param>
		public ApplicationExceptionGUID(Guid ErrorID, string message) : base (message) { this.ErrorID = ErrorID; }

		/// <summary>
		/// エラーIDとメッセージと内部例外を指定して初期化
		/// </summary>
		/// <param name="ErrorID">エラーID</param>
		/// <param name="message">メッセージ</param>
		/// <param name="innerException">内部例外</param>
		public ApplicationExceptionGUID(Guid ErrorID, string message, Exception innerException) : base (message, innerException) { this.ErrorID = ErrorID; }
	}
}
