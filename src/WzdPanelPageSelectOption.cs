/*
 * A wizard page that collects two search filters, a change-history date and a station area, and
 * copies them into the shared ActionInfoProfile.Instance singleton. The host fills texts through
 * the localize methods, then calls SetDateData and SetAreaInfo, and finally GetOptionInfo to store
 * the user's choices. SetDateData writes the date text into lbPageMsg3; btnDate_Click and
 * GetOptionInfo later parse that text back. The CheckedChanged handlers enable or disable the
 * dependent controls as the user changes the filters.
 */
namespace TelriVik.Profile
{
    #region 基本資訊
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    #endregion

    public partial class WzdPanelPageSelectOption : UserControl
    {
        #region 自動產生
        private System.ComponentModel.IContainer components = null;
        private CheckBox cbxFilterHistory;
        private System.Windows.Forms.ComboBox cbxArea;
        private System.Windows.Forms.Label lbPageMsg1;
        private System.Windows.Forms.CheckBox cbxAreaFilter;
        private System.Windows.Forms.Button btnDate;
        private System.Windows.Forms.Label lbPageMsg2;
        private System.Windows.Forms.GroupBox gbxDateOption;
        private System.Windows.Forms.GroupBox gbxConditions;
        #region "可指定日期"
        private System.Windows.Forms.RadioButton rbtnSpecifiedDate;
        private System.Windows.Forms.RadioButton rbtnLastTime;
        private System.Windows.Forms.Label lbPageMsg3;
        #endregion
        #endregion

        #region 增加的Object
        /// <summary>
        /// Texts for the date dialog opened by btnDate_Click; strConditioDateTitle also becomes
        /// lbPageMsg2's text in SetDateData. Each stays null until its localize method is called.
        /// </summary>
        private string strConditioDateTitle;
        private string strConditioDateMsg1;
        private string strConditioOK;
        private string strConditioCancel;
        #endregion

        public WzdPanelPageSelectOption()
        {
            #region 自動產生
            InitializeComponent();
            cbxFilterHistory.Checked = false;
            rbtnLastTime.Checked = true;
            cbxAreaFilter.Checked = false;
            cbxArea.Enabled = false;
            btnDate.Enabled = false;
            // The checkbox is already false by default, so setting Checked to false raises no
            // CheckedChanged. The dependent radio buttons must therefore be disabled here
            // directly.
            rbtnLastTime.Enabled = cbxFilterHistory.Checked;
            rbtnSpecifiedDate.Enabled = cbxFilterHistory.Checked;
            #endregion
        }

        #region 本地化SelectOption資訊
        //本地化
        public void localizeLbPageMsg1(string textStr)
        {
            lbPageMsg1.Text = textStr;
        }

        public void localizecbxFilterHistory(string textStr)
        {
            cbxFilterHistory.Text = textStr;
        }

        public void localizerbtnLastTime(string textStr)
        {
            rbtnLastTime.Text = textStr;
        }

        public void localizerbtnSpecifiedDate(string textStr)
        {
            rbtnSpecifiedDate.Text = textStr;
        }

        public void localizebtnDate(string textStr)
        {
            btnDate.Text = textStr;
        }

        public void localizecbxArea(string textStr)
        {
            // Despite the name, this sets the caption of the cbxAreaFilter checkbox, not the
            // cbxArea drop-down.
            cbxAreaFilter.Text = textStr;
        }

        //設定條件的提示文字
        public void localizeConditionDateTitle(string textStr)
        {
            strConditioDateTitle = textStr;
        }

        //設定條件的日期提示文字
        public void localizeConditionDateMsg1(string textStr)
        {
            strConditioDateMsg1 = textStr;
        }

        //設定條件的日期提示OK
        public void localizeConditionDateOK(string textStr)
        {
            strConditioOK = textStr;
        }

        //設定條件的日期提示Cancel
        public void localizeConditionDateCancel(string textStr)
        {
            strConditioCancel = textStr;
        }

        #endregion

        //讀取站台資料
        public void SetAreaInfo()
        {
            // Rebuilds the list from pdbConData row by row and skips null names, so list positions
            // can differ from row numbers when a name is null.
            cbxArea.Items.Clear();
            int iAreaCount = ActionInfoProfile.Instance.pdbConData.GetAreaRowCount();
            for (int iCount = 0; iCount < iAreaCount; iCount++)
            {
                string strSelectAreaText = ActionInfoProfile.Instance.pdbConData.GetAreaName(iCount);
                if (strSelectAreaText != null)
                {
                    this.cbxArea.Items.Add(strSelectAreaText);
                }
            }
            // If no name was added, setting index 0 on an empty list throws
            // ArgumentOutOfRangeException.
            cbxArea.SelectedIndex = 0;
        }

        //Enter搜尋歷程
        private void cbxFilterHistory_CheckedChanged(object sender, System.EventArgs e)
        {
            bool boState = cbxFilterHistory.Checked;
            this.rbtnLastTime.Enabled = boState;
            this.rbtnSpecifiedDate.Enabled = boState;
            this.lbPageMsg2.Enabled = boState;
            this.lbPageMsg3.Enabled = boState;
            // When history filtering turns on, btnDate follows the specified-date choice, so it
            // stays disabled while "last time" is selected.
            if (boState == true)
            {
                this.btnDate.Enabled = this.rbtnSpecifiedDate.Checked;
            }
            else
            {
                this.btnDate.Enabled = boState;
            }
        }

        private void cbxAreaFilter_CheckedChanged(object sender, System.EventArgs e)
        {
            bool boState = cbxAreaFilter.Checked;
            this.cbxArea.Enabled = boState;
        }

        /// <summary>
        /// A null argument shows the current time. Any other value must exactly match "yyyy/MM/dd
        /// HH:mm:ss", or ParseExact throws FormatException. The parsed value is written back in the
        /// same invariant format.
        /// </summary>
        public void SetDateData(string LastTimeDate)
        {
            this.lbPageMsg2.Text = strConditioDateTitle;
            this.lbPageMsg3.Text = (LastTimeDate == null ?
                DateTime.Now : DateTime.ParseExact(LastTimeDate, "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture)).ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        public void GetOptionInfo()
        {
            ActionInfoProfile.Instance.useDateCondition = this.cbxFilterHistory.Checked;
            // The date is stored as text in the fixed invariant format, even when the date filter
            // is unchecked. A label holding the bare pattern string falls back to the current
            // time.
            ActionInfoProfile.Instance.SelectDateCondition = (this.lbPageMsg3.Text == "yyyy/MM/dd HH:mm:ss" ?
                DateTime.Now : DateTime.Parse(this.lbPageMsg3.Text, CultureInfo.InvariantCulture)).ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
            ActionInfoProfile.Instance.useAreaCondition = this.cbxAreaFilter.Checked;
            // SelectedIndex is -1 when nothing is selected. It is a position in cbxArea, which may
            // differ from a pdbConData row index.
            ActionInfoProfile.Instance.SelectAreaCondition = this.cbxArea.SelectedIndex;
        }

        /// <summary>
        /// Both radio buttons share gbxDateOption, so choosing rbtnLastTime also raises this event
        /// with Checked false and disables btnDate.
        /// </summary>
        private void rbtnSpecifiedDate_CheckedChanged(object sender, System.EventArgs e)
        {
            bool blCheckState = this.rbtnSpecifiedDate.Checked;
            this.btnDate.Enabled = blCheckState;
        }

        //指定異動日期：日付指定画面で選んだ日付を表示する
        private void btnDate_Click(object sender, System.EventArgs e)
        {
            // The label text from SetDateData seeds the dialog, so the dialog opens on the date
            // currently shown.
            DateTime dtCurrent = DateTime.Parse(this.lbPageMsg3.Text, CultureInfo.InvariantCulture);
            using (frmConditionDate frmDate = new frmConditionDate())
            {
                frmDate.localizefrmDate(strConditioDateTitle);
                frmDate.localizelbMsg1(strConditioDateMsg1);
                frmDate.localizebtnOK(strConditioOK);
                frmDate.localizebtnCancel(strConditioCancel);
                frmDate.prpSpecifiedDate = dtCurrent;
                frmDate.ShowDialog(this);
                // ShowDialog's result is not read. The label changes only when the dialog's
                // prpSpecifiedDate differs from the seeded value.
                if (frmDate.prpSpecifiedDate != dtCurrent)
                {
                    this.lbPageMsg3.Text = frmDate.prpSpecifiedDate.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
                }
            }
        }
        #region "Override的部分"
        protected override void Dispose(bool disposing)
        {
            // components is only disposed on an explicit Dispose call, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion "Override的部分"

        #region "自動產生的部分"
        /// <summary> 
        /// 設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.cbxFilterHistory = new System.Windows.Forms.CheckBox();
            this.cbxArea = new System.Windows.Forms.ComboBox();
            this.lbPageMsg1 = new System.Windows.Forms.Label();
            this.cbxAreaFilter = new System.Windows.Forms.CheckBox();
            this.btnDate = new System.Windows.Forms.Button();
            this.lbPageMsg2 = new System.Windows.Forms.Label();
            this.gbxDateOption = new System.Windows.Forms.GroupBox();
            this.gbxConditions = new System.Windows.Forms.GroupBox();
            this.lbPageMsg3 = new System.Windows.Forms.Label();
            this.rbtnSpecifiedDate = new System.Windows.Forms.RadioButton();
            this.rbtnLastTime = new System.Windows.Forms.RadioButton();
            this.gbxDateOption.SuspendLayout();
            this.gbxConditions.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbxFilterHistory
            // 
            this.cbxFilterHistory.AutoSize = true;
            this.cbxFilterHistory.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cbxFilterHistory.Location = new System.Drawing.Point(19, 18);
            this.cbxFilterHistory.Name = "cbxFilterHistory";
            this.cbxFilterHistory.Size = new System.Drawing.Size(463, 20);
            this.cbxFilterHistory.TabIndex = 5;
            this.cbxFilterHistory.Text = "搜尋歷程[圖片、影音(結果)、功效報告dox檔、線上更正之修圖、試做屬性操作歷程]。";
            this.cbxFilterHistory.UseVisualStyleBackColor = true;
            this.cbxFilterHistory.CheckedChanged += new System.EventHandler(this.cbxFilterHistory_CheckedChanged);
            // 
            // cbxArea
            // 
            this.cbxArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxArea.FormattingEnabled = true;
            this.cbxArea.Location = new System.Drawing.Point(44, 44);
            this.cbxArea.Name = "cbxArea";
            this.cbxArea.Size = new System.Drawing.Size(211, 20);
            this.cbxArea.TabIndex = 11;
            this.cbxArea.Visible = false;
            // 
            // lbPageMsg1
            // 
            this.lbPageMsg1.AutoSize = true;
            this.lbPageMsg1.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbPageMsg1.Location = new System.Drawing.Point(35, 21);
            this.lbPageMsg1.Name = "lbPageMsg1";
            this.lbPageMsg1.Size = new System.Drawing.Size(311, 16);
            this.lbPageMsg1.TabIndex = 12;
            this.lbPageMsg1.Text = "僅搜尋指定日期異動歷程時，以本行最新異動日期起算。";
            // 
            // cbxAreaFilter
            // 
            this.cbxAreaFilter.AutoSize = true;
            this.cbxAreaFilter.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cbxAreaFilter.Location = new System.Drawing.Point(19, 18);
            this.cbxAreaFilter.Name = "cbxAreaFilter";
            this.cbxAreaFilter.Size = new System.Drawing.Size(236, 20);
            this.cbxAreaFilter.TabIndex = 10;
            this.cbxAreaFilter.Text = "僅需搜尋下列選定站台異動日期。";
            this.cbxAreaFilter.UseVisualStyleBackColor = true;
            this.cbxAreaFilter.Visible = false;
            this.cbxAreaFilter.CheckedChanged += new System.EventHandler(this.cbxAreaFilter_CheckedChanged);
            // 
            // btnDate
            // 
            this.btnDate.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDate.Location = new System.Drawing.Point(366, 76);
            this.btnDate.Name = "btnDate";
            this.btnDate.Size = new System.Drawing.Size(185, 23);
            this.btnDate.TabIndex = 8;
            this.btnDate.Text = "指定異動日期...";
            this.btnDate.UseVisualStyleBackColor = true;
            this.btnDate.Click += new System.EventHandler(this.btnDate_Click);
            // 
            // lbPageMsg2
            // 
            this.lbPageMsg2.AutoSize = true;
            this.lbPageMsg2.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbPageMsg2.Location = new System.Drawing.Point(184, 49);
            this.lbPageMsg2.Name = "lbPageMsg2";
            this.lbPageMsg2.Size = new System.Drawing.Size(94, 16);
            this.lbPageMsg2.TabIndex = 15;
            this.lbPageMsg2.Text = "(日期時間)";
            // 
            // gbxDateOption
            // 
            this.gbxDateOption.Controls.Add(this.lbPageMsg3);
            this.gbxDateOption.Controls.Add(this.rbtnSpecifiedDate);
            this.gbxDateOption.Controls.Add(this.btnDate);
            this.gbxDateOption.Controls.Add(this.rbtnLastTime);
            this.gbxDateOption.Controls.Add(this.lbPageMsg2);
            this.gbxDateOption.Controls.Add(this.cbxFilterHistory);
            this.gbxDateOption.Location = new System.Drawing.Point(38, 54);
            this.gbxDateOption.Name = "gbxDateOption";
            this.gbxDateOption.Size = new System.Drawing.Size(558, 109);
            this.gbxDateOption.TabIndex = 4;
            this.gbxDateOption.TabStop = false;
            // 
            // gbxConditions
            // 
            this.gbxConditions.Controls.Add(this.cbxArea);
            this.gbxConditions.Controls.Add(this.cbxAreaFilter);
            this.gbxConditions.Location = new System.Drawing.Point(38, 188);
            this.gbxConditions.Name = "gbxConditions";
            this.gbxConditions.Size = new System.Drawing.Size(558, 80);
            this.gbxConditions.TabIndex = 9;
            this.gbxConditions.TabStop = false;
            this.gbxConditions.Visible = false;
            // 
            // lbPageMsg3
            // 
            this.lbPageMsg3.AutoSize = true;
            this.lbPageMsg3.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbPageMsg3.Location = new System.Drawing.Point(184, 79);
            this.lbPageMsg3.Name = "lbPageMsg3";
            this.lbPageMsg3.Size = new System.Drawing.Size(94, 16);
            this.lbPageMsg3.TabIndex = 18;
            this.lbPageMsg3.Text = "(日期時間)";
            // 
            // rbtnSpecifiedDate
            // 
            this.rbtnSpecifiedDate.AutoSize = true;
            this.rbtnSpecifiedDate.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rbtnSpecifiedDate.Location = new System.Drawing.Point(34, 75);
            this.rbtnSpecifiedDate.Name = "rbtnSpecifiedDate";
            this.rbtnSpecifiedDate.Size = new System.Drawing.Size(122, 20);
            this.rbtnSpecifiedDate.TabIndex = 7;
            this.rbtnSpecifiedDate.TabStop = true;
            this.rbtnSpecifiedDate.Text = "可指定異動日期：";
            this.rbtnSpecifiedDate.UseVisualStyleBackColor = true;
            this.rbtnSpecifiedDate.CheckedChanged += new System.EventHandler(this.rbtnSpecifiedDate_CheckedChanged);
            // 
            // rbtnLastTime
            // 
            this.rbtnLastTime.AutoSize = true;
            this.rbtnLastTime.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rbtnLastTime.Location = new System.Drawing.Point(34, 45);
            this.rbtnLastTime.Name = "rbtnLastTime";
            this.rbtnLastTime.Size = new System.Drawing.Size(90, 20);
            this.rbtnLastTime.TabIndex = 6;
            this.rbtnLastTime.TabStop = true;
            this.rbtnLastTime.Text = "最近異動：";
            this.rbtnLastTime.UseVisualStyleBackColor = true;
            // 
            // WzdPanelPageSelectOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbxDateOption);
            this.Controls.Add(this.gbxConditions);
            this.Controls.Add(this.lbPageMsg1);
            this.Name = "WzdPanelPageSelectOption";
            this.Size = new System.Drawing.Size(926, 424);
            this.gbxDateOption.ResumeLayout(false);
            this.gbxDateOption.PerformLayout();
            this.gbxConditions.ResumeLayout(false);
            this.gbxConditions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion "自動產生的部分"
    }
}
