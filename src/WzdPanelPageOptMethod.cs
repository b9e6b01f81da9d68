/*
 * Defines an empty wizard page control. Its designer setup only creates the component container
 * and sets font-based scaling, and its Dispose releases that container before handing off to the
 * base control.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TelriVik.Profile
{
	public class WzdPanelPageOptMethod : System.Windows.Forms.UserControl
	{
	#region Windows フォーム デザイナで生成されたコード
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The component container is released only on an explicit dispose, not during a
			// finalizer pass.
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
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public WzdPanelPageOptMethod()
		{
			// このメソッドは、Windows Form デザイナで必要です。
			//
			InitializeComponent();
		}
	}
}
