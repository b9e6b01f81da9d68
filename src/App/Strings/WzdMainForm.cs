/*
 * Main wizard window: it lays out a fixed-size page panel with Back, Next and Cancel buttons below
 * it. It then hands these controls and the ten page controllers to WzdMainFormCtrl and shows page
 * 0 first.
 */
using System;
using System.Windows.Forms;

using TelriVikApp;
using TelriVikCom.Localize;

namespace App.Strings {
	/// <summary>
	/// プロファイルダウンロードウィザードのメインウィンドウ（ページ領域と 戻る／次へ／キャンセル）
	/// </summary>
	internal class WzdMainForm : Form {
		private WzdMainFormCtrl wzdMainFormCtrl;
		private System.Windows.Forms.Panel pnlPage;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// コンストラクタ　ページ制御をページ番号順に登録し、開始ページを表示する
		/// </summary>
		public WzdMainForm() {
			InitializeComponent();
			this.Text = PropLocalize.propLiteral.getString("WZDMAINTITLE");

			wzdMainFormCtrl = new WzdMainFormCtrl();
			// The array index is the page number, so ProxyPageCtrl's page 1 and its next page 0
			// refer to this order; inserting an entry shifts every later number.
			wzdMainFormCtrl.InitWizard(this, pnlPage, btnBack, btnNext, btnCancel, new WizardControlBase[] {
				new StartPageCtrl(),			// 0
				new ProxyPageCtrl(),			// 1
				new OptionPageCtrl(),			// 2
				new PageSelectPanel(),			// 3
				new PageSelectController(),		// 4
				new ProfileDownloadController(),	// 5
				new PageProgressWizard(),		// 6
				new PageSelectPanel2(),			// 7
				new ProfileDownloadWizard(),	// 8
				new DownloadWizardPage() });	// 9
			wzdMainFormCtrl.ShowPage(0);
		}

		private void InitializeComponent() {
			this.pnlPage = new System.Windows.Forms.Panel();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// pnlPage
			// 
			this.pnlPage.Location = new System.Drawing.Point(0, 0);
			this.pnlPage.Name = "pnlPage";
			this.pnlPage.Size = new System.Drawing.Size(926, 424);
			this.pnlPage.TabIndex = 0;
			// 
			// btnBack
			// 
			this.btnBack.Location = new System.Drawing.Point(600, 436);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(96, 28);
			this.btnBack.TabIndex = 1;
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(702, 436);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(96, 28);
			this.btnNext.TabIndex = 2;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(816, 436);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(96, 28);
			this.btnCancel.TabIndex = 3;
			// 
			// WzdMainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(926, 476);
			this.Controls.Add(this.pnlPage);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "WzdMainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
	}
}
