/*
 * Reads the XML, XSL and output paths from the application settings, then either transforms once
 * with no window or opens the main form with those paths filled in. In automatic mode a new
 * Transformer runs Execute a single time and the result is shown in message boxes. A
 * TransformException shows its message, plus its inner exception's message if the user asks for
 * it. In manual mode the paths go to the form through Init before Application.Run, and the form
 * handles every later run.
 */
using System;
using System.Windows.Forms;

namespace XSLTransformer
{
	/// <summary>
	/// 起動元になるクラス
	/// </summary>
	public class EntryPoint
	{
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			// A missing setting leaves its path as an empty string rather than null, so Init and
			// Execute always receive a string.
			string XmlFile="";
			string XslFile="";
			string OutFile="";

			if(System.Configuration.ConfigurationSettings.AppSettings["XMLファイル"] != null)
				XmlFile = System.Configuration.ConfigurationSettings.AppSettings["XMLファイル"];
			if(System.Configuration.ConfigurationSettings.AppSettings["XSLファイル"] != null)
				XslFile = System.Configuration.ConfigurationSettings.AppSettings["XSLファイル"];
			if(System.Configuration.ConfigurationSettings.AppSettings["出力ファイル"] != null)
				OutFile = System.Configuration.ConfigurationSettings.AppSettings["出力ファイル"];

			// Only the value "true", in any letter case, selects automatic mode; an absent key or
			// any other value opens the form.
			if(System.Configuration.ConfigurationSettings.AppSettings["自動処理フラグ"] != null && System.Configuration.ConfigurationSettings.AppSettings["自動処理フラグ"].ToLower() == "true")
			{
				//自動変換処理
				try
				{
					XSLTransformer.Transformer trans = new Transformer();
					trans.Execute(XmlFile , XslFile , OutFile);
					MessageBox.Show("処理完了");
				}
				catch(TransformException ex)
				{
					// With a wrapped cause, the user first sees the summary and chooses Yes to see
					// the inner exception's message.
					if(ex.InnerException != null)
					{
						DialogResult re = MessageBox.Show(ex.Message + "\r\n\r\n詳細を表示しますか？",
							"エラー", MessageBoxButtons.YesNo , MessageBoxIcon.Error);
						if(re == DialogResult.Yes)
						{
							MessageBox.Show(ex.InnerException.Message,
								"エラー", MessageBoxButtons.OK , MessageBoxIcon.Error);
						}
					}
					else
						MessageBox.Show(ex.Message, "エラー" , MessageBoxButtons.OK , MessageBoxIcon.Error);
				}
			}
			else
			{
				//手動変換処理(画面を表示する)
				using(メイン画面 form = new メイン画面())
				{
					form.Init(XmlFile,XslFile,OutFile);
					Application.Run(form);
				}
			}

		}
	}
}
