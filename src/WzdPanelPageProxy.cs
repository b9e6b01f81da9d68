/*
 * Proxy settings panel: a check box switches the address box and the port spinner on or off, and
 * the port is limited to 1..65535 and starts at 8080. SetProxyInfo fills the panel, and the three
 * read-only properties hand the edited values back, with surrounding blanks removed from the
 * address.
 */
using System.Windows.Forms;
using App.Strings;

namespace TelriVik.Profile
{
    /// <summary>
    /// プロファイルのウィザードのプロキシ設定ページ用パネル
    /// </summary>
    public class WzdPanelPageProxy : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbPageMsg1;
        private System.Windows.Forms.CheckBox cbxUseProxy;
        private System.Windows.Forms.Label lbAddress;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label lbPort;
        private System.Windows.Forms.NumericUpDown nudPort;

        /// <summary>コンストラクタ</summary>
        public WzdPanelPageProxy()
        {
            InitializeComponent();
        }
        /// <summary>案内メッセージと各項目名を設定する</summary>
        public void localizePage(string pageMsg, string useProxy, string address, string port)
        {
            lbPageMsg1.Text = pageMsg;
            cbxUseProxy.Text = useProxy;
            lbAddress.Text = address;
            lbPort.Text = port;
        }
        /// <summary>現在のプロキシ設定を表示する</summary>
        public void SetProxyInfo(bool use, string address, int port)
        {
            cbxUseProxy.Checked = use;
            txtAddress.Text = address;
            nudPort.Value = port;
            // Called directly because setting Checked to its current value raises no
            // CheckedChanged; e.g. use=false on a new, unchecked box would otherwise leave the
            // address and port enabled.
            cbxUseProxy_CheckedChanged(null, null);
        }
        /// <summary>プロキシを使用するか</summary>
        public bool prpUseProxy
        {
            get { return cbxUseProxy.Checked; }
        }
        /// <summary>プロキシのアドレス</summary>
        public string prpAddress
        {
            // Surrounding blanks are removed, e.g. "  host  " gives "host"; an empty box gives an
            // empty string.
            get { return txtAddress.Text.Trim(); }
        }
        /// <summary>プロキシのポート</summary>
        public int prpPort
        {
            // The control keeps its decimal value within 1..65535, so the value fits in an int.
            get { return (int)nudPort.Value; }
        }

        private void cbxUseProxy_CheckedChanged(object sender, System.EventArgs e)
        {
            txtAddress.Enabled = cbxUseProxy.Checked;
            nudPort.Enabled = cbxUseProxy.Checked;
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
            this.cbxUseProxy = new System.Windows.Forms.CheckBox();
            this.lbAddress = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lbPort = new System.Windows.Forms.Label();
            this.nudPort = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudPort)).BeginInit();
            this.SuspendLayout();
            // 
            // lbPageMsg1
            // 
            this.lbPageMsg1.AutoSize = true;
            this.lbPageMsg1.Font = new System.Drawing.Font(StringTable.GetPanelFontName(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbPageMsg1.Location = new System.Drawing.Point(78, 100);
            this.lbPageMsg1.Name = "lbPageMsg1";
            this.lbPageMsg1.TabIndex = 0;
            // 
            // cbxUseProxy
            // 
            this.cbxUseProxy.AutoSize = true;
            this.cbxUseProxy.Location = new System.Drawing.Point(96, 150);
            this.cbxUseProxy.Name = "cbxUseProxy";
            this.cbxUseProxy.TabIndex = 1;
            this.cbxUseProxy.CheckedChanged += new System.EventHandler(this.cbxUseProxy_CheckedChanged);
            // 
            // lbAddress
            // 
            this.lbAddress.AutoSize = true;
            this.lbAddress.Location = new System.Drawing.Point(114, 190);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.TabIndex = 2;
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(220, 187);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(300, 20);
            this.txtAddress.TabIndex = 3;
            // 
            // lbPort
            // 
            this.lbPort.AutoSize = true;
            this.lbPort.Location = new System.Drawing.Point(114, 225);
            this.lbPort.Name = "lbPort";
            this.lbPort.TabIndex = 4;
            // 
            // nudPort
            // 
            this.nudPort.Location = new System.Drawing.Point(220, 222);
            this.nudPort.Maximum = new decimal(65535);
            this.nudPort.Minimum = new decimal(1);
            this.nudPort.Name = "nudPort";
            this.nudPort.Size = new System.Drawing.Size(90, 20);
            this.nudPort.TabIndex = 5;
            this.nudPort.Value = new decimal(8080);
            // 
            // WzdPanelPageProxy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbPageMsg1);
            this.Controls.Add(this.cbxUseProxy);
            this.Controls.Add(this.lbAddress);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lbPort);
            this.Controls.Add(this.nudPort);
            this.Name = "WzdPanelPageProxy";
            this.Size = new System.Drawing.Size(926, 424);
            ((System.ComponentModel.ISupportInitialize)(this.nudPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
