/*
 * Defines the exception the transformer throws. It records which of three inputs failed (the XML
 * file, the XSL file or the output file) next to the error ID and message kept by
 * ApplicationExceptionGUID. The main form reads that item to pick the text box to focus and mark;
 * the entry point uses only the message and the inner exception.
 */
using System;
using Jaldavan.Common;

namespace XSLTransformer
{
	/// <summary>
	/// Transformerで発生する固有の例外
	/// </summary>
	public class TransformException : ApplicationExceptionGUID
	{
		/// <summary>
		/// エラーアイテムの種類
		/// </summary>
		public enum enumエラーアイテム
		{
			/// <summary>XMLファイル(inFile)</summary>
			XMLファイル,
			/// <summary>XSLファイル(xslFile)</summary>
			XSLファイル,
			/// <summary>出力ファイル(outFile)</summary>
			出力ファイル
		}

		/// <summary>
		/// The default constructor leaves this at the enum's first member, XMLファイル.
		/// </summary>
		private enumエラーアイテム _エラーアイテム;
		/// <summary>
		/// エラーアイテム
		/// </summary>
		public enumエラーアイテム エラーアイテム {
			get{
				return _エラーアイテム;
			}
		}


		/// <summary>
		/// 既定のコンストラクタ
		/// </summary>
		public TransformException() {}
		/// <summary>
		/// エラーアイテムとエラーIDとメッセージを指定して初期化
		/// </summary>
		public TransformException(enumエラーアイテム エラーアイテム , Guid ErrorID ,string message) : base ( ErrorID , message)
		{
			// The item is stored only here, and the read-only property exposes it; nothing changes
			// it after construction.
			this._エラーアイテム = エラーアイテム;
			this.ErrorID = ErrorID;
		}
		/// <summary>
		/// エラーアイテムとエラーIDとメッセージと内部例外を指定して初期化
		/// </summary>
		public TransformException(enumエラーアイテム エラーアイテム , Guid ErrorID , string message, Exception innerException) : base (ErrorID , message, innerException)
		{
			this._エラーアイテム = エラーアイテム;
			this.ErrorID = ErrorID;
		}

	}
}
