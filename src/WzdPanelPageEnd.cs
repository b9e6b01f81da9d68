/*
 * Result panel for the end of the wizard: a 12-point message label and a 10-point note 48 pixels
 * below it, whose texts are set only through the two localize methods. Its 926 x 424 size equals
 * WzdMainForm's page panel.
 */
using System.Windows.Forms;
using App.Strings;

namespace TelriVik.Profile
{
    /// <summary>
    /// プロファイルのウィザードの終了ページ用パネル
    /// </summary>
    public class WzdPanelPageEnd : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbPageMsg1;
        private System.Windows.Forms.Label lbPageMsg2;

        /// <summary>コンストラクタ</summary>
        public WzdPanelPageEnd()
        {
            InitializeComponent();
        }
        /// <summary>結果のメッセージを設定する</summary>
        public void localizeLbPageMsg1(string textStr)
        {
            // The labels are AutoSize, so a long text widens the label rather than wrapping.
            lbPageMsg1.Text = textStr;
        }
        /// <summary>結果の補足メッセージを設定する</summary>
        public void localizeLbPageMsg2(string textStr)
        {
            lbPageMsg2.Text = textStr;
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
            this.lbPageMsg1 = new System.Windows.Forms.Label();
            this.lbPageMsg2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbPageMsg1
            // 
            this.lbPageMsg1.AutoSize = true;
            this.lbPageMsg1.Font = new System.Drawing.Font(StringTable.GetPanelFontName(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbPageMsg1.Location = new System.Drawing.Point(78, 132);
            this.lbPageMsg1.Name = "lbPageMsg1";
            this.lbPageMsg1.TabIndex = 1;
            // 
            // lbPageMsg2
            // 
            this.lbPageMsg2.AutoSize = true;
            this.lbPageMsg2.Font = new System.Drawing.Font(StringTable.GetPanelFontName(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbPageMsg2.Location = new System.Drawing.Point(78, 180);
            this.lbPageMsg2.Name = "lbPageMsg2";
            this.lbPageMsg2.TabIndex = 2;
            // 
            // WzdPanelPageEnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbPageMsg1);
            this.Controls.Add(this.lbPageMsg2);
            this.Name = "WzdPanelPageEnd";
            this.Size = new System.Drawing.Size(926, 424);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
