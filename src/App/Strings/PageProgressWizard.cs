/*
 * Defines the progress step of a wizard as page 6 with page 9 after it. It is marked as a
 * processing page that hides the next and back buttons, keeps cancel visible and disables closing.
 * CreatePanelPage supplies a WzdPanelPageProgress panel and postProcessing sets the following
 * page. Each of them logs entry and exit and reports success as a bool.
 */
namespace App.Strings
{
    using TelriVik.Profile;
    using TelriVikApp;
    using TelriVikCom.Localize;
    using TelriVikCom.MiwsExcept;
    using System;
    using System.Windows.Forms;

    internal class PageProgressWizard : WizardControlBase
    {
        private string logPrefix;

        public PageProgressWizard()
        {
            this.logPrefix = StringTable.GetPageProgressWizardClassName();
            base.propNextPanelPageNo = 9;
            base.propPanelPageNo = 6;
            base.propProcessingPage = true;
            base.propLastPage = false;
            base.propNextButtonVisible = false;
            base.propBackButtonVisible = false;
            base.propCancelButtonVisible = true;
            // Texts are set for all three buttons, including next and back, which this page keeps
            // hidden.
            base.propNextButtonText = PropLocalize.propLiteral.getString(StringTable.GetBtnNextKey());
            base.propBackButtonText = PropLocalize.propLiteral.getString(StringTable.GetBtnBackKey());
            base.propCancelButtonText = PropLocalize.propLiteral.getString(StringTable.GetBtnCancelKey());
            base.propCloseEnable = false;
        }

        protected override bool CreatePanelPage()
        {
            // Stays false unless the panel is built without an exception, so a caught failure
            // reaches the caller as false.
            bool flag = false;
            MiwsException exception = new MiwsException(this.logPrefix + StringTable.GetCreatePanelPageName());
            try
            {
                exception.NtLogOut(1, StringTable.GetEnterText());
                base.propCtrlPanelPage = new WzdPanelPageProgress();
                flag = true;
            }
            catch (MiwsException exception2)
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
                exception.NtLogOut(1, StringTable.GetLeaveText());
            }
            return flag;
        }

        public override bool postProcessing()
        {
            bool flag = false;
            MiwsException exception = new MiwsException(this.logPrefix + StringTable.GetPostProcessingName());
            try
            {
                exception.NtLogOut(1, StringTable.GetEnterText());
                // Sets the next page to 9 again, the constructor's value, replacing any other
                // value assigned to propNextPanelPageNo since then.
                base.propNextPanelPageNo = 9;
                flag = true;
            }
            catch (MiwsException exception2)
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
                exception.NtLogOut(1, StringTable.GetLeaveText());
            }
            return flag;
        }
    }
}
