/*
 * Implements a wizard page that lists downloadable profiles from the ActionInfoProfile singleton
 * in a grid and records which of them the user ticks. The constructor builds the fixed data
 * columns and hides the last one. The page is filled by calling CleanupGridViewData, AddOnOffField
 * and SetupGridViewData in that order, the same sequence the installed-filter checkbox replays.
 * LoadGridViewData puts an On-Off value in front of each data row, so every data column moves
 * right by one, and SetSelectData relies on that shift to read the hidden index column. The result
 * label is built from two strings supplied through the localize methods.
 */
using System;
using System.Windows.Forms;


using TelriVikApp.DataGridView;
using TelriVikApp;
using TelriVikCom.Localize;
using TelriVikModule;

namespace TelriVik.Profile
{
    public partial class WzdPanelPageSelectProfile : UserControl, IfEllerenDataGridViewEvents
    {
        //--------------------------------------------
        // Designerコードでのみ使用する為のフィールド
        //--------------------------------------------
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbPageMsg1;
        private System.Windows.Forms.CheckBox cbxInstalled;
        private System.Windows.Forms.Label lbInfo;


        // ProfileUnit
        string profileUnit = "";

        // ProfileResult
        string profileResult = "";

        // グリッドビューコントロールフィールド
        private EllerenDataGridView ellerenDataGridView;


        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds only designer-created components and stays null when there are
            // none.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbPageMsg1 = new System.Windows.Forms.Label();
            this.cbxInstalled = new System.Windows.Forms.CheckBox();
            this.lbInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbPageMsg1
            // 
            this.lbPageMsg1.AutoSize = true;
            this.lbPageMsg1.Font = new System.Drawing.Font(
                global::TelriVikModule.Resource1.PropModuleFontName,
                        12F, System.Drawing.FontStyle.Regular,
                        System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbPageMsg1.Location = new System.Drawing.Point(32, 21);
            this.lbPageMsg1.Name = "lbPageMsg1";
            this.lbPageMsg1.Size = new System.Drawing.Size(229, 16);
            this.lbPageMsg1.TabIndex = 4;
            this.lbPageMsg1.Text = global::TelriVikModule.Resource1.lbPageMsg1_Title;
            // 
            // cbxInstalled
            // 
            this.cbxInstalled.AutoSize = true;
            this.cbxInstalled.Font = new System.Drawing.Font(
                global::TelriVikModule.Resource1.PropModuleFontName,
                        12F, System.Drawing.FontStyle.Regular,
                        System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cbxInstalled.Location = new System.Drawing.Point(35, 401);
            this.cbxInstalled.Name = "cbxInstalled";
            this.cbxInstalled.Size = new System.Drawing.Size(273, 20);
            this.cbxInstalled.TabIndex = 5;
            this.cbxInstalled.Text = global::TelriVikModule.Resource1.cbxInstalled_TitleOk;
            this.cbxInstalled.UseVisualStyleBackColor = true;
            this.cbxInstalled.CheckedChanged += new EventHandler(cbxInstalled_CheckedChanged);
            // 
            // lbInfo
            // 
            this.lbInfo.AutoSize = true;
            this.lbInfo.Font = new System.Drawing.Font(
                global::TelriVikModule.Resource1.PropModuleFontName,
                        12F, System.Drawing.FontStyle.Regular,
                        System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbInfo.Location = new System.Drawing.Point(640, 21);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(167, 16);
            this.lbInfo.TabIndex = 6;
            this.lbInfo.Text = global::TelriVikModule.Resource1.lbInfo_Title;
            // 
            // WzdPanelPageSelectProfile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.cbxInstalled);
            this.Controls.Add(this.lbPageMsg1);
            this.Name = global::TelriVikModule.Resource1.WzdPanel_Name;
            this.Size = new System.Drawing.Size(926, 424);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        // コンストラクタ
        public WzdPanelPageSelectProfile()
        {
            InitializeComponent();

            // 列数を決定
            int columnCount = ActionInfoProfile.DATA_COLUMN_COUNT;
            // Headers 0 to 8 are filled below, so DATA_COLUMN_COUNT must be at least 9 or these
            // assignments throw.
            string[] columnHeaders = new string[columnCount];

            // 列選択
            columnHeaders[0] = PropLocalize.propLiteral.getString(Resource1.WzdSelect_Title0);
            columnHeaders[1] = PropLocalize.propLiteral.getString(Resource1.WzdSelect_Title1);
            columnHeaders[2] = PropLocalize.propLiteral.getString(Resource1.WzdSelect_Title2);
            columnHeaders[3] = PropLocalize.propLiteral.getString(Resource1.WzdSelect_Title3);
            columnHeaders[4] = PropLocalize.propLiteral.getString(Resource1.WzdSelect_Title4);
            columnHeaders[5] = PropLocalize.propLiteral.getString(Resource1.WzdSelect_Title5);
            columnHeaders[6] = PropLocalize.propLiteral.getString(Resource1.WzdSelect_Title6);
            columnHeaders[7] = PropLocalize.propLiteral.getString(Resource1.WzdSelect_Title7);
            // Unlike the other headers, the ninth one is taken straight from the resource without
            // going through getString.
            columnHeaders[8] = Resource1.WzdSelect_Title8;

            // コントロールで使用する EllerenDataGridView クラスをインスタンス化
            ellerenDataGridView = new EllerenDataGridView(900, 350);

            ((System.ComponentModel.ISupportInitialize)this.ellerenDataGridView).BeginInit();
            this.SuspendLayout();
            //
            // ellerenDataGridView
            //
            ellerenDataGridView.SetupDataGridView(this, columnHeaders.Length, columnHeaders);
            // Hides the last data column, which SetSelectData later reads as the download index;
            // the On-Off column does not exist yet, so DATA_COLUMN_COUNT - 1 is the final column
            // here.
            ellerenDataGridView.Columns[ActionInfoProfile.DATA_COLUMN_COUNT - 1].Visible = false;
            this.Controls.Add(ellerenDataGridView);
            ((System.ComponentModel.ISupportInitialize)this.ellerenDataGridView).EndInit();

            this.ResumeLayout(false);
        }



        // グリッドにデータを設定する
        public void SetupGridViewData()
        {
            LoadGridViewData();
        }

        // 検索結果をグリッドに読み込む（配置済みは「配置済みも表示」がチェックされた時のみ）
        private void LoadGridViewData()
        {
            int count = ActionInfoProfile.Instance.GetDownloadDataCount();
            int shown = 0;
            for (int i = 0; i < count; i++)
            {
                bool isInstalled = false;
                string[] info = ActionInfoProfile.Instance.GetDownloadInfo(i, ref isInstalled);
                // Installed entries are dropped unless the checkbox is ticked, so shown can end up
                // smaller than count.
                if (isInstalled && !cbxInstalled.Checked)
                {
                    continue;
                }
                // Index 0 is reserved for the On-Off checkbox and starts unticked, and the entry's
                // info fills index 1 onward.
                object[] row = new object[info.Length + 1];
                row[0] = false;
                info.CopyTo(row, 1);
                ellerenDataGridView.Rows.Add(row);
                shown++;
            }
            // For example, with profileResult "Found ", profileUnit " items" and 3 rows shown, the
            // label reads "Found 3 items"; both strings stay empty until the localize methods set
            // them.
            lbInfo.Text = profileResult + shown + profileUnit;
        }

        // On-Off欄を追加する
        public void AddOnOffField()
        {
            string onOffHeader = PropLocalize.propLiteral.getString(Resource1.OnOffColumn_Title);
            ellerenDataGridView.SetupOnOfColumn(onOffHeader);
        }
        // グリッドの行と追加列をクリアする
        public void CleanupGridViewData()
        {
            ellerenDataGridView.Rows.Clear();

            // A column count other than DATA_COLUMN_COUNT means the On-Off column is present, so
            // it is removed from index 0 and the next AddOnOffField does not stack a second one;
            // only one column is removed per call.
            if (ellerenDataGridView.Columns.Count != ActionInfoProfile.DATA_COLUMN_COUNT)
            {
                ellerenDataGridView.Columns.RemoveAt(0);
            }


            foreach (DataGridViewColumn column in ellerenDataGridView.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        // On-Off欄にチェックされた行を選択情報として登録し、その件数を返す。
        public int SetSelectData()
        {
            int rows = ellerenDataGridView.RowCount;
            int countChecked = 0;

            int downloadIndex = 0;
            // The previous selection is cleared first so that repeated calls do not accumulate
            // indices.
            ActionInfoProfile.Instance.DeleteSelectDownloadInfo();
            for (int i = 0; i < rows; i++)
            {
                // Gridrow check column
                DataGridViewCheckBoxCell cellOn =
                (DataGridViewCheckBoxCell)ellerenDataGridView.Rows[i].Cells[0];
                // EditedFormattedValue also reflects a tick the user is still editing and has not
                // yet committed to Value.
                if ((bool)cellOn.EditedFormattedValue)
                {
                    // Gridrow AppId column
                    downloadIndex = Convert.ToInt32(ellerenDataGridView.Rows[i].Cells[ActionInfoProfile.DATA_COLUMN_COUNT].Value);
                    ActionInfoProfile.Instance.SetSelectDownloadInfo(downloadIndex);
                    countChecked++;
                }
            }

            return countChecked;
        }



        // IFの控え
        public void localizeLbPageMsg1(string textStr)
        {
            this.lbPageMsg1.Text = textStr;
        }
        // IFの控え
        public void localizeCbxInstalled(string textStr)
        {
            this.cbxInstalled.Text = textStr;
        }

        public void localizeProfileUnit(string textStrr)
        {
            // The value is only stored here and reaches lbInfo on the next grid load.
            this.profileUnit = textStrr;
        }

        public void localizeProfileResult(string textStrr)
        {
            // Like profileUnit, this prefix appears only after LoadGridViewData runs again.
            this.profileResult = textStrr;
        }

        // チェックボックス変更時にグリッドを作り直す
        private void cbxInstalled_CheckedChanged(object sender, EventArgs e)
        {
            // The order matters: the old rows and On-Off column are removed, the column is added
            // back, and then the rows are reloaded under the new filter.
            CleanupGridViewData();
            AddOnOffField();
            SetupGridViewData();
        }

        void IfEllerenDataGridViewEvents.doLinkClickEvent(int index)
        {
        }

    }

}
