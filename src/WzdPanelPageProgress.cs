/*
 * Progress panel for the search and download steps: a caption, a progress bar with a Cancel button
 * to its right, and a detail line below. The owner sets the texts, bar value and button state
 * through the public methods. The owner must call setWzdCtrlInstance first, because a Cancel click
 * is passed on to that controller as GenerateEvent with EVENTID_CANCEL_CLICK.
 */
using System;
using System.Windows.Forms;
using TelriVikApp;
using App.Strings;

namespace TelriVik.Profile
{
    /// <summary>
    /// プロファイルのウィザードの処理中ページ用パネル（検索・ダウンロードの進捗表示）
    /// </summary>
    public class WzdPanelPageProgress : UserControl
    {
        /// <summary>
        /// Event ID passed to GenerateEvent when Cancel is clicked.
        /// </summary>
        public static int EVENTID_CANCEL_CLICK = 1;             //キャンセルボタンをクリックしたイベントID

        private WizardControlBase wzdMainCtrl;      //ウィザード制御

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbAction;
        private System.Windows.Forms.Label lbDetail;
        private System.Windows.Forms.ProgressBar pgbProgress;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>コンストラクタ</summary>
        public WzdPanelPageProgress()
        {
            InitializeComponent();
        }
        /// <summary>処理内容のメッセージを設定する</summary>
        public void localizeLbAction(string textStr)
        {
            lbAction.Text = textStr;
        }
        /// <summary>処理詳細のメッセージを設定する</summary>
        public void localizeLbDetail(string textStr)
        {
            lbDetail.Text = textStr;
        }
        /// <summary>キャンセルボタンの表示文字列を設定する</summary>
        public void localizebtnCancel(string textStr)
        {
            btnCancel.Text = textStr;
        }
        /// <summary>キャンセルボタンの表示状態を設定する</summary>
        public void cancelbtnVisible(bool flg)
        {
            btnCancel.Visible = flg;
        }
        /// <summary>キャンセルボタンの有効状態を設定する</summary>
        public void cancelbtnEnabled(bool flg)
        {
            btnCancel.Enabled = flg;
        }
        /// <summary>プログレスバーの値(0～100)を設定する</summary>
        public void setProgressValue(int value)
        {
            // The bar keeps ProgressBar's default range of 0 to 100, so -1 or 101 throws
            // ArgumentOutOfRangeException; a count of steps must be scaled first, e.g. 3 of 4
            // steps gives 75.
            pgbProgress.Value = value;
        }
        /// <summary>キャンセルボタンをDefaultにする</summary>
        public void SetdefaultActive()
        {
            if (this.ParentForm != null)
            {
                // Lets Enter press Cancel while Cancel is enabled; when it is disabled, the accept
                // button is cleared instead. Before the panel is placed on a form, ParentForm is
                // null and nothing changes.
                this.ParentForm.AcceptButton = btnCancel.Enabled ? btnCancel : null;
            }
        }
        /// <summary>ウィザードのコントロールインスタンスを設定する。</summary>
        public void setWzdCtrlInstance(WizardControlBase wzdCtlInstance)
        {
            wzdMainCtrl = wzdCtlInstance;
        }
        /// <summary>
        /// 「キャンセル」をクリックしたイベント処理する。
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Throws NullReferenceException if setWzdCtrlInstance has not been called.
            wzdMainCtrl.GenerateEvent(WzdPanelPageProgress.EVENTID_CANCEL_CLICK, sender, e);
        }

        /// <summary>使用中のリソースをすべてクリーンアップする。</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>パネル上のコントロールを初期化する</summary>
        private void InitializeComponent()
        {
            this.lbAction = new System.Windows.Forms.Label();
            this.lbDetail = new System.Windows.Forms.Label();
            this.pgbProgress = new System.Windows.Forms.ProgressBar();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbAction
            // 
            this.lbAction.AutoSize = true;
            this.lbAction.Font = new System.Drawing.Font(StringTable.GetPanelFontName(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbAction.Location = new System.Drawing.Point(78, 132);
            this.lbAction.Name = "lbAction";
            this.lbAction.TabIndex = 1;
            // 
            // lbDetail
            // 
            this.lbDetail.AutoSize = true;
            this.lbDetail.Font = new System.Drawing.Font(StringTable.GetPanelFontName(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbDetail.Location = new System.Drawing.Point(78, 215);
            this.lbDetail.Name = "lbDetail";
            this.lbDetail.TabIndex = 2;
            // 
            // pgbProgress
            // 
            this.pgbProgress.Location = new System.Drawing.Point(78, 180);
            this.pgbProgress.Name = "pgbProgress";
            this.pgbProgress.Size = new System.Drawing.Size(660, 24);
            this.pgbProgress.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(758, 178);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // WzdPanelPageProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbAction);
            this.Controls.Add(this.lbDetail);
            this.Controls.Add(this.pgbProgress);
            this.Controls.Add(this.btnCancel);
            this.Name = "WzdPanelPageProgress";
            this.Size = new System.Drawing.Size(926, 424);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
