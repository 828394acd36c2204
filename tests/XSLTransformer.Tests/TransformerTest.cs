/*
 * Tests Transformer.Execute, which takes an XML path, an XSL path and an output path. Every test
 * works in its own fresh temp folder, with inputs written by テスト用ファイル. The success case compares
 * the output text. The failure cases check which TransformException.エラーアイテム value is reported and
 * that an inner exception is attached.
 */
using System.IO;
using Xunit;

namespace XSLTransformer.Tests
{
	/// <summary>
	/// Transformer.Executeのテスト
	/// </summary>
	public class TransformerTest
	{
		[Fact]
		public void XSLを適用して出力ファイルに書く()
		{
			string フォルダ = テスト用ファイル.一時フォルダ();
			string 出力 = Path.Combine(フォルダ, "out.txt");

			new Transformer().Execute(テスト用ファイル.書く(フォルダ, "in.xml", テスト用ファイル.XML), テスト用ファイル.書く(フォルダ, "in.xsl", テスト用ファイル.XSL), 出力);

			Assert.Equal("Hello World", File.ReadAllText(出力));
		}

		/// <summary>
		/// Expected mapping: truncated XML gives XMLファイル, a truncated stylesheet or a bad select
		/// expression gives XSLファイル, and an xsl:message with terminate="yes" gives XMLファイL. A
		/// failure while the transform runs is therefore blamed on the XML, not the stylesheet. An
		/// output path inside the missing folder "no" gives 出力ファイル.
		/// </summary>
		[Theory]
		[InlineData("<root>", テスト用ファイル.XSL, "out.txt", TransformException.enumエラーアイテム.XMLファイル)]
		[InlineData(テスト用ファイル.XML, "<xsl:stylesheet", "out.txt", TransformException.enumエラーアイテム.XSLファイル)]
		[InlineData(テスト用ファイル.XML, "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\"><xsl:template match=\"/\"><xsl:value-of select=\"((\"/></xsl:template></xsl:stylesheet>", "out.txt", TransformException.enumエラーアイテム.XSLファイル)]
		[InlineData(テスト用ファイル.XML, "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\"><xsl:template match=\"/\"><xsl:message terminate=\"yes\">stop</xsl:message></xsl:template></xsl:stylesheet>", "out.txt", TransformException.enumエラーアイテム.XMLファイル)]
		[InlineData(テスト用ファイル.XML, テスト用ファイル.XSL, "no/out.txt", TransformException.enumエラーアイテム.出力ファイル)]
		public void 失敗したファイルをエラーアイテムで示す(string XML, string XSL, string 出力, TransformException.enumエラーアイテム エラーアイテム)
		{
			string フォルダ = テスト用ファイル.一時フォルダ();

			// Each case gets its own folder, so files from an earlier case never affect this one.
			TransformException ex = Assert.Throws<TransformException>(() => new Transformer().Execute(テスト用ファイル.書く(フォルダ, "in.xml", XML), テスト用ファイル.書く(フォルダ, "in.xsl", XSL), Path.Combine(フォルダ, 出力)));

			Assert.Equal(エラーアイテム, ex.エラーアイテム);
			Assert.NotNull(ex.InnerException);
		}

		[Fact]
		public void 開けないXMLとXSLもエラーアイテムで示す()
		{
			string フォルダ = テスト用ファイル.一時フォルダ();
			string XML = テスト用ファイル.書く(フォルダ, "in.xml", テスト用ファイル.XML);
			string XSL = テスト用ファイル.書く(フォルダ, "in.xsl", テスト用ファイル.XSL);
			// An empty XML path must be reported as XMLファイル, and a path to a file that was never
			// written as XSLファイル.
			string 出力 = Path.Combine(フォルダ, "out.txt");

			//XMLファイルの設定が空
			Assert.Equal(TransformException.enumエラーアイテム.XMLファイル, Assert.Throws<TransformException>(() => new Transformer().Execute("", XSL, 出力)).エラーアイテム);
			//XSLファイルがない
			Assert.Equal(TransformException.enumエラーアイテム.XSLファイル, Assert.Throws<TransformException>(() => new Transformer().Execute(XML, Path.Combine(フォルダ, "none.xsl"), 出力)).エラーアイテム);
		}
	}
}
