/*
 * Provides a wizard page where the user picks model and ink-code conditions from a checkable tree.
 * RefreshTreeView fills a root node with model rows from the shared profile data, passing the
 * filter checkbox state to each lookup. DoBeforeExpand adds ink nodes one level ahead of the node
 * being expanded. Checking a node cascades to its existing children, and GetSelectCondition hands
 * every checked ink node to the profile. localizeTreeRootMsg must run before RefreshTreeView,
 * because the root text is read then.
 */
using System;
using System.Windows.Forms;

namespace TelriVik.Profile
{
	public class WzdPanelPageSelectCondition : System.Windows.Forms.UserControl
	{
	#region メンバー変数、プロパティ定義

		///<summary>
		/// 画面用ローカライズ文字列 — ツリーのルートノード表示文字列
		///</summary>
		string treeRootMsg;

	#endregion

	#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lbPageMsg1;
		private System.Windows.Forms.TreeView tvSelectCondition;
		/// <summary>
		/// Its CheckedChanged handler rebuilds the whole tree, so toggling it discards built ink
		/// nodes and all checks.
		/// </summary>
		private System.Windows.Forms.CheckBox cbxFilterModel;

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.lbPageMsg1 = new System.Windows.Forms.Label();
			this.tvSelectCondition = new System.Windows.Forms.TreeView();
			this.cbxFilterModel = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// lbPageMsg1
			// 
			this.lbPageMsg1.AutoSize = true;
			this.lbPageMsg1.Font = new System.Drawing.Font(App.Strings.StringTable.GetPanelFontName(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbPageMsg1.Location = new System.Drawing.Point(320, 31);
			this.lbPageMsg1.Name = App.Strings.StringTable.GetLbPageMsg1Name();
			this.lbPageMsg1.Size = new System.Drawing.Size(330, 16);
			this.lbPageMsg1.TabIndex = 5;
			this.lbPageMsg1.Text = App.Strings.StringTable.GetSelectConditionText();
			// 
			// tvSelectCondition
			// 
			this.tvSelectCondition.Font = new System.Drawing.Font(App.Strings.StringTable.GetPanelFontName(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.tvSelectCondition.Location = new System.Drawing.Point(15, 14);
			this.tvSelectCondition.Name = App.Strings.StringTable.GetTvSelectConditionName();
			this.tvSelectCondition.Size = new System.Drawing.Size(299, 373);
			this.tvSelectCondition.TabIndex = 4;
			this.tvSelectCondition.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.DoAfterCheck);
			this.tvSelectCondition.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.DoBeforeExpand);
			// 
			// cbxFilterModel
			// 
			this.cbxFilterModel.AutoSize = true;
			this.cbxFilterModel.Checked = true;
			this.cbxFilterModel.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbxFilterModel.Font = new System.Drawing.Font(App.Strings.StringTable.GetPanelFontName(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cbxFilterModel.Location = new System.Drawing.Point(15, 393);
			this.cbxFilterModel.Name = App.Strings.StringTable.GetCbxFilterModelName();
			this.cbxFilterModel.Size = new System.Drawing.Size(99, 20);
			this.cbxFilterModel.TabIndex = 5;
			this.cbxFilterModel.Text = App.Strings.StringTable.GetCbxFilterModelText();
			this.cbxFilterModel.UseVisualStyleBackColor = true;
			this.cbxFilterModel.CheckedChanged += new System.EventHandler(this.DoCheckedChanged);
			// 
			// WzdPanelPageSelectCondition
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cbxFilterModel);
			this.Controls.Add(this.tvSelectCondition);
			this.Controls.Add(this.lbPageMsg1);
			this.Name = App.Strings.StringTable.GetWzdPanelPageSelectConditionName();
			this.Size = new System.Drawing.Size(926, 424);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public WzdPanelPageSelectCondition()
		{
			InitializeComponent();

			// ローカライズ文字列作成時に汎用メソッド化したので、
			//	画面クラスで保持する情報は、画面毎に保持する
			treeRootMsg = null;
		}

		///<summary>
		/// ローカライズ文字列の設定メソッド
		///</summary>
		public void localizeLbPageMsg1(string textStr)
		{
			lbPageMsg1.Text = textStr;
		}

		///<summary>
		/// ローカライズ文字列の設定メソッド — フィルタ
		///</summary>
		public void localizecbxFilterModel(string textStr)
		{
			cbxFilterModel.Text = textStr;
		}

		///<summary>
		/// ローカライズ文字列の設定メソッド — ツリー要素
		///</summary>
		public void localizeTreeRootMsg(string textStr)
		{
			treeRootMsg = textStr;
		}

		///<summary>
		/// 機種リスト作成メソッド
		///</summary>
		public void RefreshTreeView()
		{
			//登録済みプリンタが無ければフィルタを解除して無効にします
			if(ActionInfoProfile.Instance.pdbConData.GetRegistPrinterCount() == 0){
				// Unchecking raises CheckedChanged, which re-enters this method once; the rest of
				// this call then clears and rebuilds the tree again.
				cbxFilterModel.Checked = false;
				cbxFilterModel.Enabled = false;
			}

			// Clearing drops every lazily built ink node and every check.
			tvSelectCondition.Nodes.Clear();
			//表示用ルートノードを生成します
			EllerenTreeNode rootTreeNode = new EllerenTreeNode(
				treeRootMsg, EllerenTreeNode.NDID_ROOT, 0, null);

			//ROOTノード直下に機種ノードを登録します
			int tempRowCount = ActionInfoProfile.Instance.pdbConData.GetModelNameRowCount();

			for(int i = 0; i < tempRowCount; i++){
				string tempModelName = ActionInfoProfile.Instance.pdbConData.GetModelName(i,
					cbxFilterModel.Checked);
				// A null name leaves that row out, but the row index itself is stored. If rows 0
				// and 2 are shown, their nodes keep indices 0 and 2, which DoBeforeExpand later
				// passes to GetModelID.
				if(tempModelName != null){
					rootTreeNode.Nodes.Add(new EllerenTreeNode(
						tempModelName, EllerenTreeNode.NDID_MODEL, i, null));
				}
			}
			//ツリーに表示用ルートノードを登録します
			tvSelectCondition.Nodes.Add(rootTreeNode);

			//ルートノードを展開します
			tvSelectCondition.TopNode.Expand();
			tvSelectCondition.CheckBoxes = true;
		}

		///<summary>
		/// ノード展開前イベント処理メソッド
		///</summary>
		/// @param [sender] イベント発生元オブジェクト
		/// @param [e] イベントデータを含む引数
		private void DoBeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			//用途コードを保持するノードは機種ノードのみです
			//	サブフォルダを保持していたら展開済みです
			//　一つのモデルを保持する用途コード条件の数
			int tempRowCount = 0;

			//ノード名
			string tempInkName;
			//機種コード
			string tempModelCode;

			//展開しようとしているノードを取得します
			EllerenTreeNode tempTreeNode = (EllerenTreeNode)e.Node;

			// 子ノードを順に調べます
			foreach(EllerenTreeNode subTreeNode in tempTreeNode.Nodes){

				//未構築の機種ノードなら用途コードノードを構築
				if(!subTreeNode.prpSubFoldersAdded &&
					(subTreeNode.prpNodeID == EllerenTreeNode.NDID_MODEL)){

					//指定機種の機種コードを取得します
					tempModelCode =
						ActionInfoProfile.Instance.pdbConData.GetModelID(subTreeNode.prptblRowIdx);

					//サブフォルダがまだ展開されていなかったら
					//指定した機種が保持する用途コードの数を取得します
					tempRowCount =
						ActionInfoProfile.Instance.pdbConData.GetInkRowCount(tempModelCode);

					//指定した機種が保持する全ての用途コードノードを登録します
					for(int i = 0; i < tempRowCount; i++){
						// Ink nodes are built for the children of the expanding node, not for the
						// node itself. Expanding the root therefore fills every model at once and
						// gives each one an expand marker, and prpSubFoldersAdded stops a repeat
						// expand from adding them twice.
						tempInkName =
							ActionInfoProfile.Instance.pdbConData.GetInkName(i, tempModelCode);
					
						// Each ink node keeps its ink row index and its model code, so the node
						// alone identifies the condition later given to AddSelectInkCondition.
						subTreeNode.Nodes.Add(new EllerenTreeNode(
							tempInkName, EllerenTreeNode.NDID_INK, i, tempModelCode));
					}

					//サブフォルダが展開済みになったことを記録します
					subTreeNode.prpSubFoldersAdded = true;
				}
			}
		} // メソッド DoBeforeExpand の終了

		///<summary>
		/// チェック状態変更後イベント処理メソッド
		///</summary>
		/// @param [sender] イベント発生元オブジェクト
		/// @param [e] イベントデータを含む引数
		private void DoAfterCheck(object sender, TreeViewEventArgs e)
		{
			//子要素にチェックを反映させます
			if(e.Action != TreeViewAction.Unknown){
				// Checks set in code raise AfterCheck with TreeViewAction.Unknown, so the
				// enclosing test keeps CheckAllChildNodes from re-entering this handler for every
				// child it sets.
				if(e.Node.Nodes.Count > 0){
					this.CheckAllChildNodes(e.Node, e.Node.Checked);
				}
			}
		} //メソッド DoAfterCheck の終了
		
		///<summary>
		/// 子ノードチェック状態変更メソッド
		///</summary>
		///@param [treeNode] ノード
		///@param [nodeChecked] true で子ノードにチェックマークを入ます。
		/// false で子ノードのチェックマークを外します。
		private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked) {

			// The walk is depth first, so checking the root marks every model and every ink node
			// already built beneath it.
			foreach(TreeNode node in treeNode.Nodes){
				node.Checked = nodeChecked;
				if(node.Nodes.Count > 0){
					// 子ノードにも同じメソッドを呼び出して再帰処理を行ないます。
					this.CheckAllChildNodes(node, nodeChecked);
				}
			}
		} //メソッド CheckAllChildNodes の終了

		private void DoCheckedChanged(object sender, EventArgs e)
		{
			// The rebuild rereads the model list using the new filter state.
			RefreshTreeView();
		}

		///<summary>
		/// 用途条件設定メソッド
		///</summary>
		public void GetSelectCondition()
		{
			// Only ink nodes that an expand has already built can be reported, so a checked model
			// with no built ink children contributes nothing.
			foreach(EllerenTreeNode topNode in tvSelectCondition.Nodes){
				if (topNode.Nodes.Count > 0){
					//再帰メソッドを呼び出します
					this.doRecursionNode(topNode);
				}
			}
		}


		/// <summary>
		/// 再帰メソッド
		/// </summary>
		private void doRecursionNode(EllerenTreeNode subTreeNode)
		{
			foreach(EllerenTreeNode subNode in subTreeNode.Nodes){
				if (subNode.Nodes.Count > 0){
					//再帰メソッドを呼び出します
					this.doRecursionNode(subNode);
				}

				// Root and model nodes are walked but never reported.
				if(subNode.prpNodeID == EllerenTreeNode.NDID_INK){
					if(subNode.Checked == true){
						//用途コードが保持される機種コードノードを記憶
						ActionInfoProfile.Instance.AddSelectInkCondition(subNode);
					}
				}
			}
		}//メソッド doRecursionNode の終了
	}
}
