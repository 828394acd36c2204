/*
 * Runs the built program as a separate process and checks that, with 自動処理フラグ set to true in its
 * config, it writes the transformed output by itself. The program and one library are copied into
 * a fresh temp folder, and the config file, input XML and XSL are written beside them. The output
 * file is then polled until it holds the expected text. A second test only checks that the help
 * file was copied next to the build output.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace XSLTransformer.Tests
{
	/// <summary>
	/// ビルドしたプログラム(設定ファイル・ヘルプファイル)のテスト
	/// </summary>
	public class EntryPointTest
	{
		[Fact]
		public void 自動処理フラグがtrueなら画面なしで変換する()
		{
			//ビルドしたプログラムを設定ファイルと共に一時フォルダへコピー
			string フォルダ = テスト用ファイル.一時フォルダ();
			string ビルド = AppDomain.CurrentDomain.BaseDirectory;
			// Copying the exe into the temp folder makes the program read the
			// XSLTransformer.exe.config written there, not one in the build folder.
			foreach(string 名前 in new[] { "XSLTransformer.exe", "Jaldavan.Common.dll" })
				File.Copy(Path.Combine(ビルド, 名前), Path.Combine(フォルダ, 名前));
			string 出力 = Path.Combine(フォルダ, "out.txt");
			テスト用ファイル.書く(フォルダ, "XSLTransformer.exe.config", "<configuration><appSettings>"
				+ "<add key=\"XMLファイル\" value=\"" + テスト用ファイル.書く(フォルダ, "in.xml", テスト用ファイル.XML) + "\"/>"
				+ "<add key=\"XSLファイル\" value=\"" + テスト用ファイル.書く(フォルダ, "in.xsl", テスト用ファイル.XSL) + "\"/>"
				+ "<add key=\"出力ファイル\" value=\"" + 出力 + "\"/>"
				+ "<add key=\"自動処理フラグ\" value=\"true\"/></appSettings></configuration>");

			string exe = Path.Combine(フォルダ, "XSLTransformer.exe");
			// On Windows the exe starts directly; elsewhere it runs under mono, with the path
			// quoted so spaces in the temp path survive.
			ProcessStartInfo 起動 = Environment.OSVersion.Platform == PlatformID.Win32NT ? new ProcessStartInfo(exe) : new ProcessStartInfo("mono", "\"" + exe + "\"");
			起動.UseShellExecute = false;
			using(Process プロセス = Process.Start(起動))
			{
				try
				{
					DateTime 期限 = DateTime.Now.AddSeconds(60);
					// Polls every 200 ms for up to 60 s. A missing or partly written file keeps
					// the loop going.
					while(!(File.Exists(出力) && File.ReadAllText(出力) == "Hello World") && DateTime.Now < 期限)
						Thread.Sleep(200);

					//処理完了のメッセージボックスで待っている
					Assert.False(プロセス.HasExited);
				}
				finally
				{
					// Kill runs in finally so the process never outlives a failed assertion.
					プロセス.Kill();
				}
			}
			// After a timeout the file may be missing, and this read then throws.
			Assert.Equal("Hello World", File.ReadAllText(出力));
		}

		[Fact]
		public void ヘルプファイルがプログラムの横にある()
		{
			Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "わんくまツールXSLTransformer.chm")));
		}
	}
}
