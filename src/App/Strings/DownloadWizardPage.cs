/*
 * Drives the closing page of a download wizard: it sets a button layout with only a Finish button,
 * builds a WzdPanelPageEnd panel and fills its two message labels. CreatePanelPage must make the
 * panel before LocalizePanel writes the error texts into it as a default, and preProcessing later
 * overwrites both labels with texts chosen from ActionInfoProfile.Instance.DownloadInforStatus.
 * Every override has the same shape: log entry, do the work, report a failure through
 * MiwsException, log leave in finally, and return true only when the try block ran to its end.
 */
using System;

using TelriVik.Profile;
using TelriVikCom.Localize;
using TelriVikCom.MiwsExcept;

namespace App.Strings {
    /// <summary>
    /// The DownloadWizardPage class.
    /// </summary>
    class DownloadWizardPage : TelriVikApp.WizardControlBase {

        // Fields
        private string moduleName;

        /// <summary>
        /// The .ctor.
        /// </summary>
        public DownloadWizardPage() {
            // moduleName prefixes the context name given to each MiwsException below, so log lines
            // from every method carry this class's name before the method's own.
            this.moduleName = StringTable.GetDownloadWizardPageClassName();
            // The current and next page numbers are the same end constant, so this page names
            // itself as its own successor; postProcessing sets the next number to it again.
            this.propNextPanelPageNo = PanelPageNo.PNO_WZD_PANEL_END;
            this.propPanelPageNo = PanelPageNo.PNO_WZD_PANEL_END;
            this.propProcessingPage = false;
            // As the last page, only Next is visible and enabled; Back and Cancel are hidden and
            // disabled.
            this.propLastPage = true;
            this.propNextButtonVisible = true;
            this.propBackButtonVisible = false;
            this.propCancelButtonVisible = false;
            this.propNextButtonEnable = true;
            this.propBackButtonEnable = false;
            this.propCancelButtonEnable = false;
            // Next carries the Finish text; the Back and Cancel texts are still loaded although
            // those buttons never show.
            this.propNextButtonText = TelriVikCom.Localize.PropLocalize.propLiteral.getString(StringTable.GetBtnFinishKey());
            this.propBackButtonText = TelriVikCom.Localize.PropLocalize.propLiteral.getString(StringTable.GetBtnBackKey());
            this.propCancelButtonText = TelriVikCom.Localize.PropLocalize.propLiteral.getString(StringTable.GetBtnCancelKey());
            this.propCloseEnable = true;
        }

        protected override bool CreatePanelPage() {
            bool bRet = false;

            // Created before the try so it can log the enter and leave lines and carry any error
            // raised inside.
            MiwsException moException = new MiwsException(this.moduleName + StringTable.GetCreatePanelPageName());
            try {
                moException.NtLogOut(1, StringTable.GetEnterText());

                // LocalizePanel and preProcessing cast propCtrlPanelPage back to WzdPanelPageEnd,
                // so this method has to run before either of them.
                this.propCtrlPanelPage = new WzdPanelPageEnd();

                bRet = true;
            } catch (MiwsException moEx) {
                // An exception already of the logging type reports itself, and bRet stays false.
                moEx.NtOutwithMode();
            } catch (System.Exception ex) {
                // Any other exception has its message attached to this method's own MiwsException
                // and is shown in a dialog.
                moException.SetParameter(ex.Message);
                moException.NtErrOutWithDialog();
            } finally {
                // Written in finally, so the leave line appears whether the work succeeded or
                // threw.
                moException.NtLogOut(1, StringTable.GetLeaveText());
            }

            return bRet;
        }

        protected override bool LocalizePanel() {
            bool bRet = false;
            WzdPanelPageEnd moWzdPanelPageEnd = null;
            string msLbText1 = null;
            string msLbText2 = null;

            MiwsException moException = new MiwsException(this.moduleName + StringTable.GetLocalizePanelName());
            try {
                moException.NtLogOut(1, StringTable.GetEnterText());

                // The error texts are only the starting content; preProcessing replaces them once
                // the status is known and falls back to this same pair for any status it does not
                // recognise.
                msLbText1 = PropLocalize.propLiteral.getString(StringTable.GetEndErrorMsg1Key());
                msLbText2 = PropLocalize.propLiteral.getString(StringTable.GetEndErrorMsg2Key());

                // If the panel was never created, the call below throws on a null reference, the
                // general catch reports it, and bRet stays false.
                moWzdPanelPageEnd = (WzdPanelPageEnd)this.propCtrlPanelPage;
                moWzdPanelPageEnd.localizeLbPageMsg1(msLbText1);
                moWzdPanelPageEnd.localizeLbPageMsg2(msLbText2);

                bRet = true;
            } catch (MiwsException moEx) {
                moEx.NtOutwithMode();
            } catch (System.Exception ex) {
                moException.SetParameter(ex.Message);
                moException.NtErrOutWithDialog();
            } finally {
                moException.NtLogOut(1, StringTable.GetLeaveText());
            }

            return bRet;
        }

        public override bool preProcessing() {
            bool bRet = false;
            WzdPanelPageEnd moWzdPanelPageEnd = null;
            string msLbText1 = null;
            string msLbText2 = null;
            string msFirstArg = null;
            string msSecondArg = null;
            string msFormat = null;

            MiwsException moException = new MiwsException(this.moduleName + StringTable.GetPreProcessingName());
            try {
                moException.NtLogOut(1, StringTable.GetEnterText());

                // The status is compared against each constant in turn; the first match picks the
                // pair of label texts, and the final else covers every other value.
                var status = ActionInfoProfile.Instance.DownloadInforStatus;
                if (status == ActionInfoProfile.DW_DATA_STATUS_GETOK) {
                    msLbText1 = PropLocalize.propLiteral.getString(StringTable.GetEndGetOkMsg1Key());
                    msLbText2 = PropLocalize.propLiteral.getString(StringTable.GetEndGetOkMsg2Key());
                } else if (status == ActionInfoProfile.DW_DATA_STATUS_NONE) {
                    // The second label for DW_DATA_STATUS_NONE is a format string with two
                    // localized arguments: if it reads "{0} / {1}", the first argument fills {0}
                    // and the second {1}, whatever order they are fetched in.
                    msSecondArg = PropLocalize.propLiteral.getString(StringTable.GetEndNoneArg2Key());
                    msFirstArg = PropLocalize.propLiteral.getString(StringTable.GetEndNoneArg1Key());
                    msLbText1 = PropLocalize.propLiteral.getString(StringTable.GetEndNoneMsg1Key());
                    msFormat = PropLocalize.propLiteral.getString(StringTable.GetEndNoneMsg2Key());
                    // A format that refers to an index above 1 throws FormatException, which the
                    // general catch reports, and the labels keep their earlier text.
                    msLbText2 = string.Format(msFormat, msFirstArg, msSecondArg);
                } else if (status == ActionInfoProfile.DW_DATA_STATUS_NOAUTH) {
                    msLbText1 = PropLocalize.propLiteral.getString(StringTable.GetEndNoAuthMsg1Key());
                    msLbText2 = PropLocalize.propLiteral.getString(StringTable.GetEndNoAuthMsg2Key());
                } else if (status == ActionInfoProfile.DW_DATA_STATUS_NOGET) {
                    msLbText1 = PropLocalize.propLiteral.getString(StringTable.GetEndNoGetMsg1Key());
                    msLbText2 = PropLocalize.propLiteral.getString(StringTable.GetEndNoGetMsg2Key());
                } else if (status == ActionInfoProfile.DW_DATA_STATUS_MAINTENANCE) {
                    msLbText1 = PropLocalize.propLiteral.getString(StringTable.GetEndMaintMsg1Key());
                    msLbText2 = PropLocalize.propLiteral.getString(StringTable.GetEndMaintMsg2Key());
                } else if (status == ActionInfoProfile.DW_DATA_STATUS_CANCEL) {
                    msLbText1 = PropLocalize.propLiteral.getString(StringTable.GetEndCancelMsg1Key());
                    msLbText2 = "";
                } else {
                    msLbText1 = PropLocalize.propLiteral.getString(StringTable.GetEndErrorMsg1Key());
                    msLbText2 = PropLocalize.propLiteral.getString(StringTable.GetEndErrorMsg2Key());
                }

                moWzdPanelPageEnd = (WzdPanelPageEnd)this.propCtrlPanelPage;
                moWzdPanelPageEnd.localizeLbPageMsg1(msLbText1);
                moWzdPanelPageEnd.localizeLbPageMsg2(msLbText2);

                bRet = true;
            } catch (MiwsException moEx) {
                moEx.NtOutwithMode();
            } catch (System.Exception ex) {
                moException.SetParameter(ex.Message);
                moException.NtErrOutWithDialog();
            } finally {
                moException.NtLogOut(1, StringTable.GetLeaveText());
            }

            return bRet;
        }

        public override bool postProcessing() {
            bool bRet = false;

            MiwsException moException = new MiwsException(this.moduleName + StringTable.GetPostProcessingName());
            try {
                moException.NtLogOut(1, StringTable.GetEnterText());
                // Points the next page back at this page's own number, the same value the
                // constructor set.
                this.propNextPanelPageNo = PanelPageNo.PNO_WZD_PANEL_END;
                bRet = true;
            } catch (MiwsException moEx) {
                moEx.NtOutwithMode();
            } catch (System.Exception ex) {
                moException.SetParameter(ex.Message);
                moException.NtErrOutWithDialog();
            } finally {
                moException.NtLogOut(1, StringTable.GetLeaveText());
            }


            return bRet;
        }

        /// <summary>
        /// Holds the only page number this class uses, for both its own position and its successor.
        /// </summary>
        private static class PanelPageNo {
            internal const int PNO_WZD_PANEL_END = 9;
        }
    }
}
