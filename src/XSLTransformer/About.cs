/*
 * Shows an About dialog whose layout is built in InitializeComponent, with three link labels whose
 * click handlers are wired there and one version label left empty until Load. When the form loads,
 * the running assembly's version fills that label. Each link click marks its label visited and
 * hands a fixed target to Process.Start, so the shell opens the default browser or mail client.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;

namespace XSLTransformer
{
	/// <summary>
	/// このAboutダイアログのクラス
	/// </summary>
	public class About : System.Windows.Forms.Form
	{
		/// <summary>
		/// タイトルラベル
		/// </summary>
		private System.Windows.Forms.Label タイトルラベル;
		/// <summary>
		/// バージョンラベル
		/// </summary>
		private System.Windows.Forms.Label バージョンラベル;
		/// <summary>
		/// コピーライトラベル
		/// </summary>
		private System.Windows.Forms.Label コピーライトラベル;
		/// <summary>
		/// 最新バージョンラベル
		/// </summary>
		private System.Windows.Forms.Label 最新バージョンラベル;
		/// <summary>
		/// OKボタン
		/// </summary>
		private System.Windows.Forms.Button OKボタン;
		/// <summary>
		/// バージョン値ラベル
		/// </summary>
		private System.Windows.Forms.Label バージョン値ラベル;
		/// <summary>
		/// 最新バージョンリンクラベル
		/// </summary>
		private System.Windows.Forms.LinkLabel 最新バージョンリンクラベル;
		/// <summary>
		/// blogリンクラベル
		/// </summary>
		private System.Windows.Forms.LinkLabel blogリンクラベル;
		/// <summary>
		/// blogラベル
		/// </summary>
		private System.Windows.Forms.Label blogラベル;
		/// <summary>
		/// 連絡ラベル
		/// </summary>
		private System.Windows.Forms.Label 連絡ラベル;
		/// <summary>
		/// 連絡リンクラベル
		/// </summary>
		private System.Windows.Forms.LinkLabel 連絡リンクラベル;
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent must run first, because it creates every control and wires the Load
		/// and LinkClicked handlers that the later methods rely on.
		/// </summary>
		public About()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only for an explicit Dispose call, so managed components are
			// released only then and not during finalization.
			if( disposing )
			{
				// InitializeComponent never assigns components, so it stays null here and this
				// check prevents a NullReferenceException.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base Form disposes the controls added to its Controls collection.
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.タイトルラベル = new System.Windows.Forms.Label();
			this.バージョンラベル = new System.Windows.Forms.Label();
			this.コピーライトラベル = new System.Windows.Forms.Label();
			this.最新バージョンリンクラベル = new System.Windows.Forms.LinkLabel();
			this.最新バージョンラベル = new System.Windows.Forms.Label();
			this.blogリンクラベル = new System.Windows.Forms.LinkLabel();
			this.blogラベル = new System.Windows.Forms.Label();
			this.連絡ラベル = new System.Windows.Forms.Label();
			this.連絡リンクラベル = new System.Windows.Forms.LinkLabel();
			this.OKボタン = new System.Windows.Forms.Button();
			this.バージョン値ラベル = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// タイトルラベル
			// 
			this.タイトルラベル.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.タイトルラベル.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.タイトルラベル.Location = new System.Drawing.Point(8, 8);
			this.タイトルラベル.Name = "タイトルラベル";
			this.タイトルラベル.Size = new System.Drawing.Size(344, 32);
			this.タイトルラベル.TabIndex = 0;
			this.タイトルラベル.Text = "サンプルツールXSLTransformer";
			// 
			// バージョンラベル
			// 
			this.バージョンラベル.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.バージョンラベル.Location = new System.Drawing.Point(8, 40);
			this.バージョンラベル.Name = "バージョンラベル";
			this.バージョンラベル.Size = new System.Drawing.Size(48, 16);
			this.バージョンラベル.TabIndex = 1;
			this.バージョンラベル.Text = "Version:";
			// 
			// コピーライトラベル
			// 
			this.コピーライトラベル.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.コピーライトラベル.Location = new System.Drawing.Point(8, 56);
			this.コピーライトラベル.Name = "コピーライトラベル";
			this.コピーライトラベル.Size = new System.Drawing.Size(344, 16);
			this.コピーライトラベル.TabIndex = 1;
			this.コピーライトラベル.Text = "Copyright:山田 太郎/サンプル工房";
			// 
			// 最新バージョンリンクラベル
			// 
			this.最新バージョンリンクラベル.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.最新バージョンリンクラベル.Location = new System.Drawing.Point(136, 72);
			this.最新バージョンリンクラベル.Name = "最新バージョンリンクラベル";
			this.最新バージョンリンクラベル.Size = new System.Drawing.Size(216, 16);
			this.最新バージョンリンクラベル.TabIndex = 2;
			this.最新バージョンリンクラベル.TabStop = true;
			this.最新バージョンリンクラベル.Text = "http://www.vector.co.jp/";
			this.最新バージョンリンクラベル.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.最新バージョンリンクラベル_LinkClicked);
			// 
			// 最新バージョンラベル
			// 
			this.最新バージョンラベル.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.最新バージョンラベル.Location = new System.Drawing.Point(8, 72);
			this.最新バージョンラベル.Name = "最新バージョンラベル";
			this.最新バージョンラベル.Size = new System.Drawing.Size(120, 16);
			this.最新バージョンラベル.TabIndex = 3;
			this.最新バージョンラベル.Text = "最新バージョンの確認:";
			// 
			// blogリンクラベル
			// 
			this.blogリンクラベル.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.blogリンクラベル.Location = new System.Drawing.Point(136, 88);
			this.blogリンクラベル.Name = "blogリンクラベル";
			this.blogリンクラベル.Size = new System.Drawing.Size(216, 16);
			this.blogリンクラベル.TabIndex = 2;
			this.blogリンクラベル.TabStop = true;
			this.blogリンクラベル.Text = "http://blog.example/author/";
			this.blogリンクラベル.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.blogリンクラベル_LinkClicked);
			// 
			// blogラベル
			// 
			this.blogラベル.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.blogラベル.Location = new System.Drawing.Point(8, 88);
			this.blogラベル.Name = "blogラベル";
			this.blogラベル.Size = new System.Drawing.Size(120, 16);
			this.blogラベル.TabIndex = 3;
			this.blogラベル.Text = "作者のblog:";
			// 
			// 連絡ラベル
			// 
			this.連絡ラベル.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.連絡ラベル.Location = new System.Drawing.Point(8, 104);
			this.連絡ラベル.Name = "連絡ラベル";
			this.連絡ラベル.Size = new System.Drawing.Size(120, 16);
			this.連絡ラベル.TabIndex = 3;
			this.連絡ラベル.Text = "作者への連絡:";
			// 
			// 連絡リンクラベル
			// 
			this.連絡リンクラベル.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.連絡リンクラベル.Location = new System.Drawing.Point(136, 104);
			this.連絡リンクラベル.Name = "連絡リンクラベル";
			this.連絡リンクラベル.Size = new System.Drawing.Size(216, 16);
			this.連絡リンクラベル.TabIndex = 2;
			this.連絡リンクラベル.TabStop = true;
			this.連絡リンクラベル.Text = "author@mail.example";
			this.連絡リンクラベル.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.連絡リンクラベル_LinkClicked);
			// 
			// OKボタン
			// 
			this.OKボタン.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKボタン.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKボタン.Location = new System.Drawing.Point(128, 128);
			this.OKボタン.Name = "OKボタン";
			this.OKボタン.TabIndex = 4;
			this.OKボタン.Text = "OK";
			// 
			// バージョン値ラベル
			// 
			this.バージョン値ラベル.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.バージョン値ラベル.Location = new System.Drawing.Point(64, 40);
			this.バージョン値ラベル.Name = "バージョン値ラベル";
			this.バージョン値ラベル.Size = new System.Drawing.Size(184, 16);
			this.バージョン値ラベル.TabIndex = 1;
			// 
			// About
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(360, 158);
			this.Controls.Add(this.OKボタン);
			this.Controls.Add(this.最新バージョンラベル);
			this.Controls.Add(this.最新バージョンリンクラベル);
			this.Controls.Add(this.バージョンラベル);
			this.Controls.Add(this.タイトルラベル);
			this.Controls.Add(this.コピーライトラベル);
			this.Controls.Add(this.blogリンクラベル);
			this.Controls.Add(this.blogラベル);
			this.Controls.Add(this.連絡ラベル);
			this.Controls.Add(this.連絡リンクラベル);
			this.Controls.Add(this.バージョン値ラベル);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "About";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "このソフトについて";
			this.Load += new System.EventHandler(this.About_Load);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// 表示開始時
		/// </summary>
		/// <param name="sender">表示対象のオブジェクト</param>
		/// <param name="e">イベントオブジェクト</param>
		private void About_Load(object sender, System.EventArgs e)
		{
			//バージョンを表示
			Assembly aAssembly = Assembly.GetExecutingAssembly();
			// GetName returns the identity of the assembly that holds this form's code.
			AssemblyName aAssemblyName = aAssembly.GetName();
			バージョン値ラベル.Text = 
				aAssemblyName.Version.Major.ToString() + "." + 
				aAssemblyName.Version.Minor.ToString() + "." + 
				aAssemblyName.Version.Build.ToString() + "." +
				aAssemblyName.Version.Revision.ToString();
		}

		/// <summary>
		/// 最新バージョンリンクラベルでマウスをクリックした時
		/// </summary>
		/// <param name="sender">表示対象のオブジェクト</param>
		/// <param name="e">イベントオブジェクト</param>
		private void 最新バージョンリンクラベル_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Setting LinkVisited redraws the link in the visited-link color.
			最新バージョンリンクラベル.LinkVisited = true;

			// The target is a literal and not read from the label's Text, so editing the label
			// alone leaves the opened target unchanged.
			Process.Start("http://www.vector.co.jp/");
		}

		/// <summary>
		/// blogリンクラベルでマウスをクリックした時
		/// </summary>
		/// <param name="sender">表示対象のオブジェクト</param>
		/// <param name="e">イベントオブジェクト</param>
		private void blogリンクラベル_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			blogリンクラベル.LinkVisited = true;

			Process.Start("http://blog.example/author/");
		}

		/// <summary>
		/// 連絡リンクラベルでマウスをクリックした時
		/// </summary>
		/// <param name="sender">表示対象のオブジェクト</param>
		/// <param name="e">イベントオブジェクト</param>
		private void 連絡リンクラベル_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			連絡リンクラベル.LinkVisited = true;
			
			// The mailto: scheme makes the shell open the default mail client, and this address is
			// kept separately from the label text.
			Process.Start("mailto:author@mail.example");
		}
	}
}
