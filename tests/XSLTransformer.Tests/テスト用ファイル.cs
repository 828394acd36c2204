/*
 * Shared test inputs: a small XML and a text-output stylesheet that together produce "Hello
 * World". It also provides a new temp folder per call and a file writer that returns the path, so
 * writes can nest inside call arguments.
 */
using System.IO;

namespace XSLTransformer.Tests
{
	/// <summary>
	/// テストで使うXML・XSLファイルを一時フォルダに作る
	/// </summary>
	internal static class テスト用ファイル
	{
		/// <summary>小さなXML</summary>
		internal const string XML = "<root><name>World</name></root>";

		/// <summary>XMLからHello Worldを出力するXSL</summary>
		internal const string XSL = "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\"><xsl:output method=\"text\"/>"
			+ "<xsl:template match=\"/\">Hello <xsl:value-of select=\"root/name\"/></xsl:template></xsl:stylesheet>";

		/// <summary>
		/// 新しい一時フォルダを作る
		/// </summary>
		internal static string 一時フォルダ()
		{
			// The random name gives each call a separate folder; nothing deletes it afterwards.
			string フォルダ = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(フォルダ);
			return フォルダ;
		}

		/// <summary>
		/// フォルダにファイルを書き、そのパスを返す
		/// </summary>
		internal static string 書く(string フォルダ, string 名前, string 内容)
		{
			string パス = Path.Combine(フォルダ, 名前);
			// Overwrites any existing file of the same name.
			File.WriteAllText(パス, 内容);
			return パス;
		}
	}
}
