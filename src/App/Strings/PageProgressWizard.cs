namespace App.Strings
{
    using TelriVik.Profile;
    using TelriVikApp;
    using TelriVikCom.Localize;
    using TelriVikCom.EllerenExcept;
    using System;
    using System.Windows.Forms;

    internal class PageProgressWizard : WizardControlBase
    {
        private string logPrefix;

        public PageProgressWizard()
        {
            this.logPrefix = StringTable.GetStringAt4724Length34();
            base.propNextPanelPageNo = 9;
            base.propPanelPageNo = 6;
            base.propProcessingPage = true;
            base.propLastPage = false;
            base.propNextButtonVisible = false;
            base.propBackButtonVisible = false;
            base.propCancelButtonVisible = true;
            base.propNextButtonText = PropLocalize.propLiteral.getString(StringTable.GetStringAt5932Length14());
            base.propBackButtonText = PropLocalize.propLiteral.getString(StringTable.GetStringAt6456Length14());
            base.propCancelButtonText = PropLocalize.propLiteral.getString(StringTable.GetStringAt5194Length18());
            base.propCloseEnable = false;
        }

        protected override bool CreatePanelPage()
        {
            bool flag = false;
            EllerenException exception = new EllerenException(this.logPrefix + StringTable.GetStringAt3572Length34());
            try
            {
                exception.NtLogOut(1, StringTable.GetStringAt3642Length18());
                base.propCtrlPanelPage = new WzdPanelPageProgress();
                flag = true;
            }
            catch (EllerenException exception2)
            {
                exception2.NtOutwithMode();
            }
            catch (Exception exception3)
            {
                exception.SetParameter(exception3.Message);
                exception.NtErrOutWithDialog();
            }
            finally
            {
                exception.NtLogOut(1, StringTable.GetStringAt3490Length16());
            }
            return flag;
        }

        public override bool postProcessing()
        {
            bool flag = false;
            EllerenException exception = new EllerenException(this.logPrefix + StringTable.GetPostProcessingName());
            try
            {
                exception.NtLogOut(1, StringTable.GetStringAt3642Length18());
                base.propNextPanelPageNo = 9;
                flag = true;
            }
            catch (EllerenException exception2)
            {
                exception2.NtOutwithMode();
            }
            catch (Exception exception3)
            {
                exception.SetParameter(exception3.Message);
                exception.NtErrOutWithDialog();
            }
            finally
            {
                exception.NtLogOut(1, StringTable.GetStringAt3490Length16());
            }
            return flag;
        }
    }
}
