/*
 * Runs the transformation from a window: three text boxes, each with a browse button, hold the
 * XML, XSL and output paths, and a run button checks them and calls Transformer.Execute.
 * Validation checks the fields in order and stops at the first problem. It marks that box with the
 * error provider, focuses it and shows a message. A TransformException from Execute is mapped back
 * to the text box named by its item. Menus close the form, open the help file, or show the About
 * dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;


namespace XSLTransformer
{
	/// <summary>
	/// XSLT変換をするメイン画面
	/// </summary>
	public class メイン画面 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label XMLラベル;
		private System.Windows.Forms.Button XSLボタン;
		private System.Windows.Forms.TextBox XSLテキスト;
		private System.Windows.Forms.Label XSLラベル;
		private System.Windows.Forms.Button アウトプットボタン;
		private System.Windows.Forms.TextBox アウトプットテキスト;
		private System.Windows.Forms.Label アウトプットラベル;
		private System.Windows.Forms.Button 処理実行ボタン;
		private System.Windows.Forms.TextBox XMLテキスト;
		private System.Windows.Forms.Button XMLボタン;
		/// <summary>
		/// Shows an error icon and message next to whichever path box failed; the run handler
		/// clears each box's mark before checking it again.
		/// </summary>
		private System.Windows.Forms.ErrorProvider エラープロバイダ;
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.MainMenu menuメインメニュー;
		private System.Windows.Forms.MenuItem menuファイル;
		private System.Windows.Forms.MenuItem menu終了;
		private System.Windows.Forms.MenuItem menuヘルプ;
		/// <summary>
		/// Supplies F1 help topics from the compiled help file for the path boxes and the run
		/// button.
		/// </summary>
		private System.Windows.Forms.HelpProvider ヘルププロバイダ;
		private System.Windows.Forms.MenuItem menuヘルプ詳細;
		private System.Windows.Forms.MenuItem menuこのソフトについて;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public メイン画面()
		{
			//
			// Windows フォーム デザイナのサポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a call from Dispose() releases the managed components; a finalizer call goes
			// straight to the base class.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.XMLラベル = new System.Windows.Forms.Label();
			this.XMLテキスト = new System.Windows.Forms.TextBox();
			this.XMLボタン = new System.Windows.Forms.Button();
			this.XSLボタン = new System.Windows.Forms.Button();
			this.XSLテキスト = new System.Windows.Forms.TextBox();
			this.XSLラベル = new System.Windows.Forms.Label();
			this.アウトプットボタン = new System.Windows.Forms.Button();
			this.アウトプットテキスト = new System.Windows.Forms.TextBox();
			this.アウトプットラベル = new System.Windows.Forms.Label();
			this.処理実行ボタン = new System.Windows.Forms.Button();
			this.エラープロバイダ = new System.Windows.Forms.ErrorProvider();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.ヘルププロバイダ = new System.Windows.Forms.HelpProvider();
			this.menuメインメニュー = new System.Windows.Forms.MainMenu();
			this.menuファイル = new System.Windows.Forms.MenuItem();
			this.menu終了 = new System.Windows.Forms.MenuItem();
			this.menuヘルプ = new System.Windows.Forms.MenuItem();
			this.menuヘルプ詳細 = new System.Windows.Forms.MenuItem();
			this.menuこのソフトについて = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// XMLラベル
			// 
			this.XMLラベル.Location = new System.Drawing.Point(4, 8);
			this.XMLラベル.Name = "XMLラベル";
			this.XMLラベル.Size = new System.Drawing.Size(88, 12);
			this.XMLラベル.TabIndex = 0;
			this.XMLラベル.Text = "XMLファイル(&X):";
			// 
			// XMLテキスト
			// 
			this.XMLテキスト.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.ヘルププロバイダ.SetHelpKeyword(this.XMLテキスト, "HTML\\画面の説明\\XMLファイル.html");
			this.ヘルププロバイダ.SetHelpNavigator(this.XMLテキスト, System.Windows.Forms.HelpNavigator.Topic);
			this.ヘルププロバイダ.SetHelpString(this.XMLテキスト, "");
			this.XMLテキスト.Location = new System.Drawing.Point(96, 4);
			this.XMLテキスト.Name = "XMLテキスト";
			this.ヘルププロバイダ.SetShowHelp(this.XMLテキスト, true);
			this.XMLテキスト.Size = new System.Drawing.Size(312, 19);
			this.XMLテキスト.TabIndex = 1;
			this.XMLテキスト.Text = "";
			// 
			// XMLボタン
			// 
			this.XMLボタン.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.XMLボタン.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.XMLボタン.Location = new System.Drawing.Point(424, 4);
			this.XMLボタン.Name = "XMLボタン";
			this.XMLボタン.Size = new System.Drawing.Size(80, 19);
			this.XMLボタン.TabIndex = 2;
			this.XMLボタン.Text = "参照...(&1)";
			this.XMLボタン.Click += new System.EventHandler(this.XMLボタン_Click);
			// 
			// XSLボタン
			// 
			this.XSLボタン.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.XSLボタン.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.XSLボタン.Location = new System.Drawing.Point(424, 28);
			this.XSLボタン.Name = "XSLボタン";
			this.XSLボタン.Size = new System.Drawing.Size(80, 19);
			this.XSLボタン.TabIndex = 5;
			this.XSLボタン.Text = "参照...(&2)";
			this.XSLボタン.Click += new System.EventHandler(this.XSLボタン_Click);
			// 
			// XSLテキスト
			// 
			this.XSLテキスト.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.ヘルププロバイダ.SetHelpKeyword(this.XSLテキスト, "HTML\\画面の説明\\XSLファイル.html");
			this.ヘルププロバイダ.SetHelpNavigator(this.XSLテキスト, System.Windows.Forms.HelpNavigator.Topic);
			this.XSLテキスト.Location = new System.Drawing.Point(96, 28);
			this.XSLテキスト.Name = "XSLテキスト";
			this.ヘルププロバイダ.SetShowHelp(this.XSLテキスト, true);
			this.XSLテキスト.Size = new System.Drawing.Size(312, 19);
			this.XSLテキスト.TabIndex = 4;
			this.XSLテキスト.Text = "";
			// 
			// XSLラベル
			// 
			this.XSLラベル.Location = new System.Drawing.Point(4, 32);
			this.XSLラベル.Name = "XSLラベル";
			this.XSLラベル.Size = new System.Drawing.Size(88, 12);
			this.XSLラベル.TabIndex = 3;
			this.XSLラベル.Text = "XSLファイル(&S):";
			// 
			// アウトプットボタン
			// 
			this.アウトプットボタン.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.アウトプットボタン.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.アウトプットボタン.Location = new System.Drawing.Point(424, 52);
			this.アウトプットボタン.Name = "アウトプットボタン";
			this.アウトプットボタン.Size = new System.Drawing.Size(80, 19);
			this.アウトプットボタン.TabIndex = 8;
			this.アウトプットボタン.Text = "参照...(&3)";
			this.アウトプットボタン.Click += new System.EventHandler(this.アウトプットボタン_Click);
			// 
			// アウトプットテキスト
			// 
			this.アウトプットテキスト.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.ヘルププロバイダ.SetHelpKeyword(this.アウトプットテキスト, "HTML\\画面の説明\\アウトファイル.html");
			this.ヘルププロバイダ.SetHelpNavigator(this.アウトプットテキスト, System.Windows.Forms.HelpNavigator.Topic);
			this.アウトプットテキスト.Location = new System.Drawing.Point(96, 52);
			this.アウトプットテキスト.Name = "アウトプットテキスト";
			this.ヘルププロバイダ.SetShowHelp(this.アウトプットテキスト, true);
			this.アウトプットテキスト.Size = new System.Drawing.Size(312, 19);
			this.アウトプットテキスト.TabIndex = 7;
			this.アウトプットテキスト.Text = "";
			// 
			// アウトプットラベル
			// 
			this.アウトプットラベル.Location = new System.Drawing.Point(4, 56);
			this.アウトプットラベル.Name = "アウトプットラベル";
			this.アウトプットラベル.Size = new System.Drawing.Size(88, 12);
			this.アウトプットラベル.TabIndex = 6;
			this.アウトプットラベル.Text = "アウトファイル(&O):";
			// 
			// 処理実行ボタン
			// 
			this.処理実行ボタン.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.処理実行ボタン.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.処理実行ボタン.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.ヘルププロバイダ.SetHelpKeyword(this.処理実行ボタン, "HTML\\画面の説明\\処理実行ボタン.html");
			this.ヘルププロバイダ.SetHelpNavigator(this.処理実行ボタン, System.Windows.Forms.HelpNavigator.Topic);
			this.処理実行ボタン.Location = new System.Drawing.Point(4, 76);
			this.処理実行ボタン.Name = "処理実行ボタン";
			this.ヘルププロバイダ.SetShowHelp(this.処理実行ボタン, true);
			this.処理実行ボタン.Size = new System.Drawing.Size(500, 32);
			this.処理実行ボタン.TabIndex = 9;
			this.処理実行ボタン.Text = "処理実行";
			this.処理実行ボタン.Click += new System.EventHandler(this.処理実行ボタン_Click);
			// 
			// エラープロバイダ
			// 
			this.エラープロバイダ.ContainerControl = this;
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 132);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Size = new System.Drawing.Size(508, 22);
			this.statusBar1.TabIndex = 10;
			// 
			// ヘルププロバイダ
			// 
			this.ヘルププロバイダ.HelpNamespace = "わんくまツールXSLTransformer.chm";
			// 
			// menuメインメニュー
			// 
			this.menuメインメニュー.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								 this.menuファイル,
																								 this.menuヘルプ});
			// 
			// menuファイル
			// 
			this.menuファイル.Index = 0;
			this.menuファイル.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menu終了});
			this.menuファイル.Text = "ファイル(&F)";
			// 
			// menu終了
			// 
			this.menu終了.Index = 0;
			this.menu終了.Text = "終了(&X)";
			this.menu終了.Click += new System.EventHandler(this.menu終了_Click);
			// 
			// menuヘルプ
			// 
			this.menuヘルプ.Index = 1;
			this.menuヘルプ.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.menuヘルプ詳細,
																						this.menuこのソフトについて});
			this.menuヘルプ.Text = "ヘルプ(&H)";
			// 
			// menuヘルプ詳細
			// 
			this.menuヘルプ詳細.Index = 0;
			this.menuヘルプ詳細.Text = "ヘルプ(&H)";
			this.menuヘルプ詳細.Click += new System.EventHandler(this.menuヘルプ詳細_Click);
			// 
			// menuこのソフトについて
			// 
			this.menuこのソフトについて.Index = 1;
			this.menuこのソフトについて.Text = "このソフトについて(&A)";
			this.menuこのソフトについて.Click += new System.EventHandler(this.menuこのソフトについて_Click);
			// 
			// メイン画面
			// 
			this.AcceptButton = this.処理実行ボタン;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(508, 154);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.処理実行ボタン,
																		  this.アウトプットボタン,
																		  this.アウトプットテキスト,
																		  this.XSLテキスト,
																		  this.XMLテキスト,
																		  this.アウトプットラベル,
																		  this.XSLボタン,
																		  this.XSLラベル,
																		  this.XMLボタン,
																		  this.XMLラベル,
																		  this.statusBar1});
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(32768, 188);
			this.Menu = this.menuメインメニュー;
			this.MinimumSize = new System.Drawing.Size(516, 188);
			this.Name = "メイン画面";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "メイン画面";
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// 画面初期化処理
		/// </summary>
		/// <param name="XmlFile">XMLファイル</param>
		/// <param name="XslFile">XSLファイル</param>
		/// <param name="OutFile">出力ファイル</param>
		public void Init(string XmlFile , string XslFile ,string OutFile)
		{
			//テキストボックスに値を設定
			this.XMLテキスト.Text = XmlFile;
			// Values are copied as given, with no check; checking happens only when the run button
			// is pressed.
			this.XSLテキスト.Text = XslFile;
			this.アウトプットテキスト.Text = OutFile;
		}

		private void XMLボタン_Click(object sender, System.EventArgs e)
		{
			//参照ボタンを選択した場合

			using(OpenFileDialog dia = new OpenFileDialog())
			{
				dia.Filter = "XMLファイル(*.xml)|*.xml|すべてのファイル(*.*)|*.*";
				// Only OK replaces the path; cancelling keeps what the box already held.
				if(dia.ShowDialog(this) == DialogResult.OK)
				{
					//OKが押された場合
					this.XMLテキスト.Text = dia.FileName;
				}
			}
		}

		private void XSLボタン_Click(object sender, System.EventArgs e)
		{
			//参照ボタンを選択した場合

			using(OpenFileDialog dia = new OpenFileDialog())
			{
				dia.Filter = "XSLファイル(*.xsl;*.xslt)|*.xsl;*.xslt|すべてのファイル(*.*)|*.*";
				if(dia.ShowDialog(this) == DialogResult.OK)
				{
					//OKが押された場合
					this.XSLテキスト.Text = dia.FileName;
				}
			}
		}

		private void アウトプットボタン_Click(object sender, System.EventArgs e)
		{
			//参照ボタンを選択した場合

			using(SaveFileDialog dia = new SaveFileDialog())
			{
				dia.Filter = "出力ファイル(*.xml;*.html;*.txt)|*.xml;*.html;*.txt|すべてのファイル(*.*)|*.*";
				if(dia.ShowDialog(this) == DialogResult.OK)
				{
					//OKが押された場合
					this.アウトプットテキスト.Text = dia.FileName;
				}
			}
		}

		/// <summary>
		/// XSLT実行ボタン押下時の処理
		/// </summary>
		private void 処理実行ボタン_Click(object sender, System.EventArgs e)
		{
			//XMLファイルが選択されていない場合はエラー
			エラープロバイダ.SetError(this.XMLテキスト , "");
			// The mark was cleared just above so an earlier error does not stay after the input is
			// corrected; an empty path stops the run here.
			if(this.XMLテキスト.Text == "")
			{
				XMLテキスト.Focus();
				エラープロバイダ.SetError(this.XMLテキスト , "XMLファイルが指定されていません。");
				MessageBox.Show("XMLファイルが指定されていません。","エラー" , MessageBoxButtons.OK , MessageBoxIcon.Error);
				return;
			}

			//XML絶対パス指定
			try
			{
				// GetFullPath resolves a relative path against the current directory. For example,
				// "a.xml" with current directory C:\work becomes C:\work\a.xml, and that path is
				// written back into the box. An invalid path throws, is left as typed, and then
				// fails the existence check below.
				string XmlFilename = Path.GetFullPath(this.XMLテキスト.Text);
				if(XmlFilename != this.XMLテキスト.Text)
					this.XMLテキスト.Text = XmlFilename;
			}
			catch(Exception)
			{
				//パスとして正しくない場合はそのまま(存在チェックでエラー)
			}

			//XMLファイルの存在チェック
			if(!File.Exists(this.XMLテキスト.Text))
			{
				XMLテキスト.Focus();
				エラープロバイダ.SetError(this.XMLテキスト , "XMLファイルが存在しません。");
				MessageBox.Show("XMLファイルが存在しません。","エラー" , MessageBoxButtons.OK , MessageBoxIcon.Error);
				return;
			}


			//XSLファイルが選択されていない場合はエラー
			エラープロバイダ.SetError(this.XSLテキスト , "");
			if(this.XSLテキスト.Text == "")
			{
				XSLテキスト.Focus();
				エラープロバイダ.SetError(this.XSLテキスト , "XSLファイルが指定されていません。");
				MessageBox.Show("XSLファイルが指定されていません。","エラー" , MessageBoxButtons.OK , MessageBoxIcon.Error);
				return;
			}

			//XSL絶対パス指定
			try
			{
				// The XSL path is made absolute the same way, with the same fallback for a path
				// that is not valid.
				string XslFilename = Path.GetFullPath(this.XSLテキスト.Text);
				if(XslFilename != this.XSLテキスト.Text)
					this.XSLテキスト.Text = XslFilename;
			}
			catch(Exception)
			{
				//パスとして正しくない場合はそのまま(存在チェックでエラー)
			}

			//XSLファイルの存在チェック
			if(!File.Exists(this.XSLテキスト.Text))
			{
				XSLテキスト.Focus();
				エラープロバイダ.SetError(this.XSLテキスト , "XSLファイルが存在しません。");
				MessageBox.Show("XSLファイルが存在しません。","エラー" , MessageBoxButtons.OK , MessageBoxIcon.Error);
				return;
			}

			//アウトプットファイルが選択されていない場合はエラー
			エラープロバイダ.SetError(this.アウトプットテキスト , "");
			// The output path must be non-empty, but it does not need to exist yet. A bad folder
			// or path is reported later by Execute as an output-file error.
			if(this.アウトプットテキスト.Text == "")
			{
				アウトプットテキスト.Focus();
				エラープロバイダ.SetError(this.アウトプットテキスト , "アウトプットファイルが指定されていません。");
				MessageBox.Show("アウトプットファイルが指定されていません。","エラー" , MessageBoxButtons.OK , MessageBoxIcon.Error);
				return;
			}

			//アウトプット絶対パス指定
			try
			{
				string OutputFilename = Path.GetFullPath(this.アウトプットテキスト.Text);
				if(OutputFilename != this.アウトプットテキスト.Text)
					this.アウトプットテキスト.Text = OutputFilename;
			}
			catch(Exception)
			{
				//パスとして正しくない場合はそのまま(変換時にエラー)
			}

			//アウトプットファイルの存在チェック
			if(File.Exists(this.アウトプットテキスト.Text))
			{
				// Any answer other than Yes cancels the run without touching the file.
				if(MessageBox.Show("出力ファイルはすでに存在しています。上書きしてもよろしいですか？","確認" , MessageBoxButtons.YesNo , MessageBoxIcon.Question) != DialogResult.Yes)
					return;
			}

			//XSLTransformer.Transformerを生成
			Transformer trans = new Transformer();

			// Only TransformException is caught; other exceptions from Execute are not handled
			// here.
			try
			{
				//transを実行
				trans.Execute(this.XMLテキスト.Text , this.XSLテキスト.Text , this.アウトプットテキスト.Text);

				MessageBox.Show("処理完了");

			}
			catch(TransformException ex)
			{
				//TransformExceptionの場合は処理開始
				Control コントロール = null;
				// The switch covers all three enum members, so コントロール is set for each value the
				// transformer produces.
				switch(ex.エラーアイテム)
				{
					case TransformException.enumエラーアイテム.XMLファイル:
						コントロール = this.XMLテキスト;
						break;
					case TransformException.enumエラーアイテム.XSLファイル:
						コントロール = this.XSLテキスト;
						break;
					case TransformException.enumエラーアイテム.出力ファイル:
						コントロール = this.アウトプットテキスト;
						break;
				}

				// The failing box is focused and marked with the same message the dialog shows.
				コントロール.Focus();
				エラープロバイダ.SetError(コントロール , ex.Message);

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

		/// <summary>
		/// In manual mode this is the form passed to Application.Run, so closing it ends the
		/// application.
		/// </summary>
		private void menu終了_Click(object sender, System.EventArgs e)
		{
			//メインメニュー→ファイル→終了を選択した場合

			this.Close();
		}

		private void menuヘルプ詳細_Click(object sender, System.EventArgs e)
		{
			// This opens the same help file named in ヘルププロバイダ, at its default page rather than at
			// a topic.
			Help.ShowHelp(this , "わんくまツールXSLTransformer.chm");	
		}

		private void menuこのソフトについて_Click(object sender, System.EventArgs e)
		{
			// The About dialog is modal and is disposed once the user closes it.
			using(About about = new About())
			{
				about.ShowDialog();
			}
		}
	}
}
