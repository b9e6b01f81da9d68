// Stand-in for the maker's wizard framework TelriVikApp (not available): the generic wizard navigation.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TelriVikApp
{
    public abstract class AbWzdMainFormCtrl : IfWzdMainFormInterrupt
    {
        private Form form;
        private Control pageArea;
        private Button btnBack, btnNext, btnCancel;
        private WizardControlBase[] pages;
        private bool[] createdPages;
        private readonly List<int> history = new List<int>();
        private int current = -1;
        private bool closingByFrame;

        public int propCurrentPageNo { get { return current; } }

        public WizardControlBase GetPageCtrl(int no)
        {
            return (pages != null && no >= 0 && no < pages.Length) ? pages[no] : null;
        }

        public void InitWizard(Form form, Control pageArea, Button btnBack, Button btnNext, Button btnCancel,
                               WizardControlBase[] pages)
        {
            this.form = form;
            this.pageArea = pageArea;
            this.btnBack = btnBack;
            this.btnNext = btnNext;
            this.btnCancel = btnCancel;
            this.pages = pages;
            this.createdPages = new bool[pages.Length];
            btnNext.Click += delegate { NextPage(); };
            btnBack.Click += delegate { BackPage(); };
            btnCancel.Click += delegate { CloseByFrame(); };
            form.FormClosing += OnFormClosing;
            InstanceMainForm.WzdMainFormInterrupt = this;
        }

        /// <summary>Forward arrival on page no.</summary>
        public bool ShowPage(int no)
        {
            WizardControlBase page = GetPageCtrl(no);
            if (page == null) return false;
            if (!createdPages[no])
            {
                if (!page.CreatePanelPage() || !page.LocalizePanel()) return false;
                createdPages[no] = true;
            }
            if (current >= 0) history.Add(current);
            PutPanel(no, page);
            bool rt = page.preProcessing();
            ApplyButtons(GetPageCtrl(current)); // preProcessing may already have moved on
            return rt;
        }

        /// <summary>Next button and doNextEvent.</summary>
        public void NextPage()
        {
            WizardControlBase page = GetPageCtrl(current);
            if (page == null || !page.postProcessing()) return;
            if (page.propLastPage) CloseByFrame();
            else ShowPage(page.propNextPanelPageNo);
        }

        /// <summary>Back button: the last page in the history that is not a processing page.</summary>
        public void BackPage()
        {
            for (int i = history.Count - 1; i >= 0; i--)
            {
                WizardControlBase page = GetPageCtrl(history[i]);
                if (page == null || page.propProcessingPage) continue;
                int no = history[i];
                history.RemoveRange(i, history.Count - i);
                PutPanel(no, page);
                page.RestorationPanelPage();
                ApplyButtons(GetPageCtrl(current));
                return;
            }
        }

        public void doNextEvent()
        {
            if (form != null && form.InvokeRequired) form.BeginInvoke(new MethodInvoker(NextPage));
            else NextPage();
        }

        private void PutPanel(int no, WizardControlBase page)
        {
            current = no;
            form.AcceptButton = null; // a default button the last page's panel set leaves with it
            Control panel = page.propCtrlPanelPage;
            pageArea.SuspendLayout();
            pageArea.Controls.Clear();
            if (panel != null)
            {
                panel.Dock = DockStyle.Fill;
                pageArea.Controls.Add(panel);
            }
            pageArea.ResumeLayout();
            ApplyButtons(page);
        }

        private void ApplyButtons(WizardControlBase p)
        {
            btnNext.Visible = p.propNextButtonVisible;
            btnNext.Enabled = p.propNextButtonEnable;
            btnNext.Text = p.propNextButtonText;
            btnBack.Visible = p.propBackButtonVisible;
            btnBack.Enabled = p.propBackButtonEnable;
            btnBack.Text = p.propBackButtonText;
            btnCancel.Visible = p.propCancelButtonVisible;
            btnCancel.Enabled = p.propCancelButtonEnable;
            btnCancel.Text = p.propCancelButtonText;
        }

        private void CloseByFrame()
        {
            closingByFrame = true;
            form.Close();
            closingByFrame = false;
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            if (closingByFrame || e.CloseReason != CloseReason.UserClosing) return;
            WizardControlBase page = GetPageCtrl(current);
            if (page != null && !page.propCloseEnable) e.Cancel = true;
        }
    }
}
