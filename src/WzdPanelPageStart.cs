/*
 * The first panel of the profile wizard, with a guidance label and two link labels whose texts the
 * localize methods can replace. Clicking the proxy link puts the shared ActionInfoProfile into
 * option mode. It then raises EVENTID_CLICK_OPT_PROXY through the stored wizard controller and
 * passes the original sender and event arguments on. The method link is created hidden and has no
 * click handler. Fonts, control names and initial texts come from StringTable, and sizes and
 * positions are fixed in InitializeComponent.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TelriVikApp;
using App.Strings;

namespace TelriVik.Profile
{
    /// <summary>
    /// プロファイルのウィザードの1ページ目用パネル
    /// </summary>
    public class WzdPanelPageStart : UserControl ,IfWzdPanelPageEvent
    {
        /// <summary>
        /// These are event ids for the wizard controller's GenerateEvent; this panel raises only
        /// EVENTID_CLICK_OPT_PROXY itself.
        /// </summary>
        public static int EVENTID_LOAD_PANEL_PAGE = 0;          //ページ切り替え時のイベントID
        public static int EVENTID_CLICK_OPT_PROXY = 1;          //プロキシ設定が選択したイベントID

        /// <summary>
        /// This is null until setWzdCtrlInstance is called, and it must be set before the proxy
        /// link is clicked because the click handler calls it directly.
        /// </summary>
        private WizardControlBase wzdMainCtrl;      //ウィザード制御

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.LinkLabel lkbOptProxy;
        private System.Windows.Forms.LinkLabel lkbOptMethod;
        private System.Windows.Forms.Label lbPageMsg;

        /// <summary>コンストラクタ</summary>
        public WzdPanelPageStart()
        {
            InitializeComponent();
        }
        /// <summary>ページ切り替え(ページ1)時の案内メッセージを設定する</summary>
        /// <param name="textStr">メッセージ文字列</param>
        public void localizeLbPageMsg1(string textStr)
        {
            // This replaces the start text set during initialization, and AutoSize lets the label
            // resize to the new text.
            lbPageMsg.Text = textStr;
        }
        /// <summary>「通信方式変更」リンクに表示するメッセージを設定する</summary>
        /// <param name="textStr">メッセージ文字列</param>
        public void localizeLbOptMethod(string textStr)
        {
            lkbOptMethod.Text = textStr;
        }
        /// <summary>「プロキシ設定」リンクに表示するメッセージを設定する</summary>
        /// <param name="textStr">メッセージ文字列</param>
        public void localizeLbOptProxy(string textStr)
        {
            lkbOptProxy.Text = textStr;
        }
        /// <summary>
        /// ウィザードのコントロールインスタンスを最初に設定する。
        /// </summary>
        /// <param name="wzdCtlInstance">プロファイルウィザード制御クラスのインスタンス</param>
        public void setWzdCtrlInstance(WizardControlBase wzdCtlInstance)
        {
            wzdMainCtrl = wzdCtlInstance;
        }
        /// <summary>
        /// 「プロキシ設定」をクリックしたイベント処理する。
        /// WzdMainFormでイベント処理させるために、標準イベントを実行する。
        /// </summary>
        /// <param name="sender">イベント送信元オブジェクト</param>
        /// <param name="e">標準のイベント引数</param>
        private void lkbOptProxy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The mode is set before the event is raised, so whatever handles the event already
            // sees option mode.
            ActionInfoProfile.Instance.ActionMode = ActionInfoProfile.ACTION_MODE_OPTION;
            wzdMainCtrl.GenerateEvent(WzdPanelPageStart.EVENTID_CLICK_OPT_PROXY, sender, e);
        }

        /// <summary>使用中のリソースをすべてクリーンアップする。</summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; base.Dispose disposes the child
            // controls added to Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>パネル上のコントロールを初期化する</summary>
        private void InitializeComponent()
        {
            this.lkbOptProxy = new System.Windows.Forms.LinkLabel();
            this.lkbOptMethod = new System.Windows.Forms.LinkLabel();
            this.lbPageMsg = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lkbOptProxy
            // 
            this.lkbOptProxy.AutoSize = true;
            this.lkbOptProxy.Font = new System.Drawing.Font(StringTable.GetPanelFontName(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lkbOptProxy.Location = new System.Drawing.Point(553, 329);
            this.lkbOptProxy.Name = StringTable.GetLkbOptProxyName();
            this.lkbOptProxy.Size = new System.Drawing.Size(190, 14);
            this.lkbOptProxy.TabIndex = 4;
            this.lkbOptProxy.TabStop = true;
            this.lkbOptProxy.Text = StringTable.GetOptProxyText();
            this.lkbOptProxy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkbOptProxy_LinkClicked);
            // 
            // lkbOptMethod
            // 
            this.lkbOptMethod.AutoSize = true;
            this.lkbOptMethod.Font = new System.Drawing.Font(StringTable.GetPanelFontName(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lkbOptMethod.Location = new System.Drawing.Point(553, 292);
            this.lkbOptMethod.Name = StringTable.GetLkbOptMethodName();
            this.lkbOptMethod.Size = new System.Drawing.Size(287, 14);
            this.lkbOptMethod.TabIndex = 4;
            this.lkbOptMethod.TabStop = true;
            this.lkbOptMethod.Text = StringTable.GetOptMethodText();
            this.lkbOptMethod.Visible = false;
            // 
            // lbPageMsg
            // 
            this.lbPageMsg.AutoSize = true;
            this.lbPageMsg.Font = new System.Drawing.Font(StringTable.GetPanelFontName(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbPageMsg.Location = new System.Drawing.Point(78, 132);
            this.lbPageMsg.Name = StringTable.GetLbPageMsg1Name();
            this.lbPageMsg.Size = new System.Drawing.Size(567, 16);
            this.lbPageMsg.TabIndex = 3;
            this.lbPageMsg.Text = StringTable.GetStartPageText();
            // 
            // WzdPanelPageStart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lkbOptProxy);
            this.Controls.Add(this.lkbOptMethod);
            this.Controls.Add(this.lbPageMsg);
            this.Name = StringTable.GetWzdPanelPageStartName();
            this.Size = new System.Drawing.Size(926, 424);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
