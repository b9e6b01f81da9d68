/*
 * Shows a date-picking dialog that hands a date in and out through prpSpecifiedDate. The caller
 * may set the property before showing the form, and the Load handler then selects that date in the
 * calendar. OK stores the calendar's selected date into the same field and closes the form. Cancel
 * only closes it, so the property keeps whatever value it held before. The localize methods let
 * the caller swap the caption, message and button texts after construction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelriVik.Profile
{
	///********************************************************
	// <Component Id="frmConditionDate">
	//		<Function>1. Specify Date Field</Function>
	//		<Parameter>None</Parameter>
	// </Component>
	//********************************************************
	public partial class frmConditionDate : System.Windows.Forms.Form
	{
		/// <summary>
		/// Backing store for prpSpecifiedDate; DateTime.MinValue is the "no date given" marker that
		/// the constructor sets and the Load handler checks.
		/// </summary>
		private System.DateTime _DATE;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MonthCalendar MonthCalendar;
		private System.Windows.Forms.Button prcOkButton;
		private System.Windows.Forms.Button prcCancelButton;
		private System.Windows.Forms.Label lbMsg1;
		///********************************************************
		// <Function>
		//		1. contructor
		// </Function>
		//********************************************************
		public frmConditionDate()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			//---------------------------------------------(810)

			this._DATE = DateTime.MinValue;
			return;
		}
		// INSERT START SECURE-1
		public void localizefrmDate(string textStr)
		{
			this.Text = textStr;
		}
		/// <summary>
		/// Like the other localize methods, this only overwrites text set in InitializeComponent,
		/// so it must be called after the constructor and before the form is shown.
		/// </summary>
		public void localizelbMsg1(string textStr)
		{
			this.lbMsg1.Text = textStr;
		}
		public void localizebtnOK(string textStr)
		{
			this.prcOkButton.Text = textStr;
		}
		public void localizebtnCancel(string textStr)
		{
			this.prcCancelButton.Text = textStr;
		}
		// INSERT END SECURE-1

		///********************************************************
		// <Function Id="Property.CreateParams">
		//		<Overrides>Form.CreateParams</Overrides>
		// </Function>
		//********************************************************
		protected override System.Windows.Forms.CreateParams CreateParams
		{
			get
			{
				CreateParams createParams = base.CreateParams;
				// ORs one extra style bit onto the window-class style that the base Form supplies,
				// keeping the existing bits.
				createParams.ClassStyle |= 0x200;
				return createParams;
			}
		}
		///********************************************************
		// <Function Id="Property.Date">
		//		<Overrides>Specify the Displaying Date</Overrides>
		//		<Return>
		//			date : setting date
		//		</Return>
		// </Function>
		//********************************************************
		public System.DateTime prpSpecifiedDate
		{
			// Read after the dialog closes: a value chosen with OK, or the unchanged input after
			// Cancel.
			get { return this._DATE; }
			set { this._DATE = value; }
		}
		///********************************************************
		// <Function Id="Event.Event_Cancel">
		//		<Overrides>Cancel button processing</Overrides>
		//		<Argument>
		//			sender : Occurrence source
		//				type:Object
		//			e : Event data
		//				type:EventArgs
		//		</Argument>
		// </Function>
		//********************************************************
		private void Event_Cancel(object sender, System.EventArgs e)
		{
			//---------------------------------------------(810)

			this.Close();

			//---------------------------------------------(810)

			return;
		}
		///********************************************************
		// <Function Id="Event.Event_Ok">
		//		<Overrides>OK button processing</Overrides>
		//		<Argument>
		//			sender : Occurrence source
		//				type:Object
		//			e : Event data
		//				type:EventArgs
		//		</Argument>
		// </Function>
		//********************************************************
		private void Event_Ok(object sender, System.EventArgs e)
		{
			//---------------------------------------------(810)

			this._DATE = this.MonthCalendar.SelectionStart;

			// The date is stored before closing, so the caller sees the new value as soon as it
			// reads the property. If a range is selected, only its first day is kept.
			this.Close();

			//---------------------------------------------(810)

			return;
		}
		///********************************************************
		// <Function Id="Event.frmConditionDate_Load">
		//		<Overrides>Shows the specified date in the calendar</Overrides>
		// </Function>
		//********************************************************
		private void frmConditionDate_Load(object sender, System.EventArgs e)
		{
			// A MinValue date is not sent to the calendar, so the calendar keeps its own default
			// selection.
			if(this._DATE != DateTime.MinValue)
			{
				this.MonthCalendar.SetDate(this._DATE);
			}
			return;
		}
		///********************************************************
		// <Function Id="Overrides.Dispose">
		//		<Overrides>Dispose of the component</Overrides>
		//		<Argument>
		//			disposing : True when disposing
		//				type:Boolean
		//		</Argument>
		// </Function>
		//********************************************************
		protected override void Dispose(bool disposing)
		{
			// The container is not created in InitializeComponent, so it may be null here.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Creates the controls and wires the OK, Cancel and Load handlers, so the constructor must
		/// call it before any other member is used.
		/// </summary>
		private void InitializeComponent()
		{
			// INSERT START SECURE-1
			this.MonthCalendar = new System.Windows.Forms.MonthCalendar();
			this.prcOkButton = new System.Windows.Forms.Button();
			this.prcCancelButton = new System.Windows.Forms.Button();
			this.lbMsg1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// MonthCalendar
			// 
			this.MonthCalendar.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.MonthCalendar.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.MonthCalendar.Location = new System.Drawing.Point(111, 40);
			this.MonthCalendar.Margin = new System.Windows.Forms.Padding(14, 12, 14, 12);
			this.MonthCalendar.Name = "MonthCalendar";
			this.MonthCalendar.ShowToday = false;
			this.MonthCalendar.TabIndex = 0;
			// 
			// prcOkButton
			// 
			this.prcOkButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.prcOkButton.Location = new System.Drawing.Point(48, 302);
			this.prcOkButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.prcOkButton.Name = "prcOkButton";
			this.prcOkButton.Size = new System.Drawing.Size(106, 28);
			this.prcOkButton.TabIndex = 1;
			this.prcOkButton.Text = "OK";
			this.prcOkButton.UseVisualStyleBackColor = true;
			this.prcOkButton.Click += new System.EventHandler(this.Event_Ok);
			// 
			// prcCancelButton
			// 
			this.prcCancelButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.prcCancelButton.Location = new System.Drawing.Point(236, 302);
			this.prcCancelButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.prcCancelButton.Name = "prcCancelButton";
			this.prcCancelButton.Size = new System.Drawing.Size(106, 28);
			this.prcCancelButton.TabIndex = 2;
			this.prcCancelButton.Text = "Cancel";
			this.prcCancelButton.UseVisualStyleBackColor = true;
			this.prcCancelButton.Click += new System.EventHandler(this.Event_Cancel);
			// 
			// lbMsg1
			// 
			this.lbMsg1.AutoSize = true;
			this.lbMsg1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lbMsg1.Location = new System.Drawing.Point(18, 12);
			this.lbMsg1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbMsg1.Name = "lbMsg1";
			this.lbMsg1.Size = new System.Drawing.Size(162, 16);
			this.lbMsg1.TabIndex = 3;
			this.lbMsg1.Text = "For date processing";
			// 
			// frmConditionDate
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(390, 343);
			this.Controls.Add(this.lbMsg1);
			this.Controls.Add(this.prcCancelButton);
			this.Controls.Add(this.prcOkButton);
			this.Controls.Add(this.MonthCalendar);
			this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmConditionDate";
			this.Text = "Date specification";
			this.Load += new System.EventHandler(this.frmConditionDate_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
			// INSERT END SECURE-1
		}
	}
}
