/*
 * WinForms tests of メイン画面 and About, kept in one class so their windows never open at once. One
 * helper clicks a button while a 100 ms timer answers every new dialog with Yes and records each
 * dialog's title. Another helper reads the form's private ErrorProvider through reflection. Tests
 * call Init with paths, Show the form, click, then check the dialog titles, the field errors and
 * the output file.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace XSLTransformer.Tests
{
	/// <summary>
	/// メイン画面とAboutのテスト(画面を同時に二つ出さないよう一つのクラスにまとめる)
	/// </summary>
	public class メイン画面Test
	{
		/// <summary>
		/// ボタンをクリックし、出たメッセージボックスの見出しを記録して「はい」で答える
		/// </summary>
		private static List<string> クリックして答える(Form 画面, string ボタン名)
		{
			List<string> 見出し = new List<string>();
			// This is the WinForms timer, so Tick runs on the UI thread. Its messages are still
			// pumped inside the modal box that PerformClick opens, which lets it answer that box.
			using(Timer timer = new Timer())
			{
				timer.Interval = 100;
				timer.Tick += delegate
				{
					// ToList takes a snapshot, so dialogs closing during the loop don't change the
					// collection being enumerated.
					foreach(Form box in Application.OpenForms.Cast<Form>().ToList())
					{
						// Skips the main form and any box already answered; without the
						// DialogResult check, a closing box could be recorded twice.
						if(box == 画面 || box.DialogResult != DialogResult.None)
							continue;
						見出し.Add(box.Text);
						box.DialogResult = DialogResult.Yes;
					}
				};
				timer.Start();
				((Button)画面.Controls.Find(ボタン名, false)[0]).PerformClick();
			}
			return 見出し;
		}

		/// <summary>
		/// 画面のコントロールにエラープロバイダが付けたエラー
		/// </summary>
		private static string エラー(メイン画面 画面, string コントロール名)
		{
			// The string must match the private field name in メイン画面. If it doesn't, GetField
			// returns null and this line throws.
			ErrorProvider エラープロバイダ = (ErrorProvider)typeof(メイン画面).GetField("エラープロバイダ", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(画面);
			return エラープロバイダ.GetError(画面.Controls.Find(コントロール名, false)[0]);
		}

		[Fact]
		public void 処理実行で確認のうえ上書きし処理完了を出す()
		{
			string フォルダ = テスト用ファイル.一時フォルダ();
			string 出力 = テスト用ファイル.書く(フォルダ, "out.txt", "old");
			using(メイン画面 画面 = new メイン画面())
			{
				画面.Init(テスト用ファイル.書く(フォルダ, "in.xml", テスト用ファイル.XML), テスト用ファイル.書く(フォルダ, "in.xsl", テスト用ファイル.XSL), 出力);
				画面.Show();

				// Because "old" already exists, a 確認 box comes first, then a completion box with
				// an empty title.
				Assert.Equal(new[] { "確認", "" }, クリックして答える(画面, "処理実行ボタン"));
			}
			Assert.Equal("Hello World", File.ReadAllText(出力));
		}

		[Theory]
		[InlineData("", "XMLファイルが指定されていません。")]
		[InlineData("   ", "XMLファイルが存在しません。")]
		public void XMLファイルが空か正しくなければ処理しない(string XML, string メッセージ)
		{
			string フォルダ = テスト用ファイル.一時フォルダ();
			string 出力 = Path.Combine(フォルダ, "out.txt");
			using(メイン画面 画面 = new メイン画面())
			{
				画面.Init(XML, テスト用ファイル.書く(フォルダ, "in.xsl", テスト用ファイル.XSL), 出力);
				画面.Show();

				Assert.Equal(new[] { "エラー" }, クリックして答える(画面, "処理実行ボタン"));
				Assert.Equal(メッセージ, エラー(画面, "XMLテキスト"));
			}
			Assert.False(File.Exists(出力));
		}

		[Fact]
		public void 変換の失敗はエラーアイテムの欄に付けて詳細を出す()
		{
			string フォルダ = テスト用ファイル.一時フォルダ();
			using(メイン画面 画面 = new メイン画面())
			{
				画面.Init(テスト用ファイル.書く(フォルダ, "in.xml", テスト用ファイル.XML), テスト用ファイル.書く(フォルダ, "in.xsl", "<xsl:stylesheet"), Path.Combine(フォルダ, "out.txt"));
				画面.Show();

				// Two error boxes are expected. Only the XSL field gets an error, and the XML
				// field's error stays an empty string.
				Assert.Equal(new[] { "エラー", "エラー" }, クリックして答える(画面, "処理実行ボタン"));
				Assert.Equal("XSLファイルの読み込みに失敗しました。", エラー(画面, "XSLテキスト"));
				Assert.Equal("", エラー(画面, "XMLテキスト"));
			}
		}

		[Fact]
		public void ファイルの終了で閉じる()
		{
			using(メイン画面 画面 = new メイン画面())
			{
				画面.Show();
				// The first item of the first menu must close and dispose the form.
				画面.Menu.MenuItems[0].MenuItems[0].PerformClick();

				Assert.True(画面.IsDisposed);
			}
		}

		[Fact]
		public void Aboutはバージョンを表示する()
		{
			using(About about = new About())
			{
				about.Show();

				Assert.Equal("1.0.0.0", about.Controls.Find("バージョン値ラベル", false)[0].Text);
			}
		}
	}
}
