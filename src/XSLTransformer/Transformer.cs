/*
 * Applies an XSL stylesheet to an XML file and writes the result to an output file, turning each
 * failure into a TransformException. Execute works in four steps: load the XML, load the XSL,
 * compile the stylesheet, then write the transform output. Each step catches its own exceptions
 * and tags them with the matching input and a fixed GUID, so the caller can tell the causes apart.
 */
using System;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.IO;

namespace XSLTransformer
{
	/// <summary>
	/// XMLファイルをXSLファイルを適用して、アウトプットファイルを出力するクラス
	/// </summary>
	public class Transformer
	{
		/// <summary>
		/// XMLファイルをXSLファイルを適用して、アウトプットファイルを出力
		/// </summary>
		/// <param name="XmlFile">XMLファイルパス</param>
		/// <param name="XslFile">XSLファイルパス</param>
		/// <param name="OutFile">出力ファイルパス</param>
		public void Execute(string XmlFile, string XslFile, string OutFile)
		{
			XPathDocument xpathDoc = null;

			try
			{
				// XmlException is caught first because it means malformed content. IOException
				// next covers a file that cannot be read, such as one locked by another process.
				// Exception last covers the rest, such as an empty or bad path.
				xpathDoc = new XPathDocument(new StreamReader(XmlFile));
			}
			catch(System.Xml.XmlException ex)
			{
				//XMLエラー
				throw new TransformException(TransformException.enumエラーアイテム.XMLファイル ,new Guid("{6EE10DC6-289B-41eb-B63E-0F00B9F4A660}") , "XMLファイルの読み込みに失敗しました。\nファイルが正しくないかもしれません。" , ex );
			}
			catch(System.IO.IOException ex)
			{
				//XMLエラー
				throw new TransformException(TransformException.enumエラーアイテム.XMLファイル ,new Guid("{FCC8DF05-0C5E-4ccc-974D-2D89D42070BF}") , "XMLファイルの読み込みに失敗しました。\nファイルが開かれているかもしれません。" , ex);
			}
			catch(Exception ex)
			{
				//XMLエラー(パスが空、アクセスできないなど)
				throw new TransformException(TransformException.enumエラーアイテム.XMLファイル ,new Guid("{B8E8E43D-D434-4ba1-A91C-031A668FB1E7}") , "XMLファイルを開くことができませんでした。" , ex);
			}

			XPathDocument xslDoc = null;
			try
			{
				// XSL load failures are split only into malformed XML and everything else.
				xslDoc = new XPathDocument(new StreamReader(XslFile));
			}
			catch(System.Xml.XmlException ex)
			{
				//XSLエラー
				throw new TransformException(TransformException.enumエラーアイテム.XSLファイル ,new Guid("{ABB0F817-8EA2-4521-9821-2427B9D1CB05}") , "XSLファイルの読み込みに失敗しました。" , ex );
			}
			catch(Exception ex)
			{
				//XSLエラー(ファイルがない、開かれている、パスが空など)
				throw new TransformException(TransformException.enumエラーアイテム.XSLファイル ,new Guid("{8BFDA7D4-9AEE-45c5-A06C-D439E8439199}") , "XSLファイルを開くことができませんでした。" , ex);
			}

			XslTransform xslt = new XslTransform();

			try
			{
				// Only XsltCompileException is wrapped here; any other exception from Load reaches
				// the caller as it is.
				xslt.Load(xslDoc , null , null);
			}
			catch(System.Xml.Xsl.XsltCompileException ex)
			{
				//XSLエラー
				throw new TransformException(TransformException.enumエラーアイテム.XSLファイル , new Guid("{58EBE12C-AB92-4fb4-B50E-5EE354A3703C}"),"指定されたXSLファイルは正しい形式になっていませんでした。" ,ex );
			}



			try
			{
				// The writer is opened with append false before the transform runs, so an existing
				// output file is replaced. It is also created or cut to empty even when the
				// transform then fails.
				using(System.IO.StreamWriter writer = new StreamWriter(OutFile, false))
				{
					try
					{
						// A runtime XSLT failure is tagged with the XML file item, so the form
						// marks the XML text box.
						xslt.Transform( xpathDoc , null , writer , null);
					}
					catch(XsltException ex)
					{
						//XSLエラー
						throw new TransformException(TransformException.enumエラーアイテム.XMLファイル , new Guid("{B7E8D4E6-30A5-432c-8569-B8EC886732FF}"), "指定されたXMLとXSLでは正しい変換が行えませんでした。" , ex);
					}
					finally
					{
						writer.Close();
					}
				}
			}
			catch(TransformException)
			{
				// This rethrows the wrapper built above unchanged, so the catch below does not
				// wrap it again as an output-file error.
				throw;
			}
			catch(Exception ex)
			{
				// This catches anything else from opening or writing the output, such as a bad
				// path, a missing folder or no access.
				throw new TransformException(TransformException.enumエラーアイテム.出力ファイル ,new Guid("{A2B042CD-70DA-410c-BCCC-C6D93C41A3D8}"), "アウトプットファイルを開くことができませんでした。" , ex);
			}
		}
	}
}
