using System;

using TelriVik.Profile;
using TelriVikCom.Localize;
using TelriVikCom.EllerenExcept;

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
            this.moduleName = StringTable.GetStringAt2680Length20();
            this.propNextPanelPageNo = 9;
            this.propPanelPageNo = 9;
            this.propProcessingPage = false;
            this.propLastPage = true;
            this.propNextButtonVisible = true;
            this.propBackButtonVisible = false;
            this.propCancelButtonVisible = false;
            this.propNextButtonEnable = true;
            this.propBackButtonEnable = false;
            this.propCancelButtonEnable = false;
            this.propNextButtonText = TelriVikCom.Localize.PropLocalize.propLiteral.getString(StringTable.GetStringAt2230Length18());
            this.propBackButtonText = TelriVikCom.Localize.PropLocalize.propLiteral.getString(StringTable.GetStringAt6456Length14());
            this.propCancelButtonText = TelriVikCom.Localize.PropLocalize.propLiteral.getString(StringTable.GetStringAt5194Length18());
            this.propCloseEnable = true;
        }

        protected override bool CreatePanelPage() {
            bool bRet = false;

            EllerenException moException = new EllerenException(this.moduleName + StringTable.GetStringAt3572Length34());
            try {
                moException.NtLogOut(1, StringTable.GetStringAt3642Length18());

                this.propCtrlPanelPage = new WzdPanelPageEnd();

                bRet = true;
            } catch (EllerenException moEx) {
                moEx.NtOutwithMode();
            } catch (System.Exception ex) {
                moException.SetParameter(ex.Message);
                moException.NtErrOutWithDialog();
            } finally {
                moException.NtLogOut(1, StringTable.GetStringAt3490Length16());
            }

            return bRet;
        }

        protected override bool LocalizePanel() {
            bool bRet = false;
            WzdPanelPageEnd moWzdPanelPageEnd = null;
            string msLbText1 = null;
            string msLbText2 = null;

            EllerenException moException = new EllerenException(this.moduleName + StringTable.GetStringAt2890Length30());
            try {
                moException.NtLogOut(1, StringTable.GetStringAt3642Length18());

                msLbText1 = PropLocalize.propLiteral.getString(StringTable.GetStringAt1912Length42());
                msLbText2 = PropLocalize.propLiteral.getString(StringTable.GetStringAt848Length42());

                moWzdPanelPageEnd = (WzdPanelPageEnd)this.propCtrlPanelPage;
                moWzdPanelPageEnd.localizeLbPageMsg1(msLbText1);
                moWzdPanelPageEnd.localizeLbPageMsg2(msLbText2);

                bRet = true;
            } catch (EllerenException moEx) {
                moEx.NtOutwithMode();
            } catch (System.Exception ex) {
                moException.SetParameter(ex.Message);
                moException.NtErrOutWithDialog();
            } finally {
                moException.NtLogOut(1, StringTable.GetStringAt3490Length16());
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

            EllerenException moException = new EllerenException(this.moduleName + StringTable.GetStringAt9024Length30());
            try {
                moException.NtLogOut(1, StringTable.GetStringAt3642Length18());

                var status = ActionInfoProfile.Instance.DownloadInforStatus;
                if (status == ActionInfoProfile.DW_DATA_STATUS_GETOK) {
                    msLbText1 = PropLocalize.propLiteral.getString(StringTable.GetStringAt172Length34());
                    msLbText2 = PropLocalize.propLiteral.getString(StringTable.GetStringAt8796Length34());
                } else if (status == ActionInfoProfile.DW_DATA_STATUS_NONE) {
                    msSecondArg = PropLocalize.propLiteral.getString(StringTable.GetStringAt6874Length30());
                    msFirstArg = PropLocalize.propLiteral.getString(StringTable.GetStringAt7536Length24());
                    msLbText1 = PropLocalize.propLiteral.getString(StringTable.GetStringAt7120Length32());
                    msFormat = PropLocalize.propLiteral.getString(StringTable.GetStringAt6380Length32());
                    msLbText2 = string.Format(msFormat, msFirstArg, msSecondArg);
                } else if (status == ActionInfoProfile.DW_DATA_STATUS_NOAUTH) {
                    msLbText1 = PropLocalize.propLiteral.getString(StringTable.GetStringAt4758Length36());
                    msLbText2 = PropLocalize.propLiteral.getString(StringTable.GetStringAt5232Length36());
                } else if (status == ActionInfoProfile.DW_DATA_STATUS_NOGET) {
                    msLbText1 = PropLocalize.propLiteral.getString(StringTable.GetStringAt4556Length34());
                    msLbText2 = PropLocalize.propLiteral.getString(StringTable.GetStringAt3894Length34());
                } else if (status == ActionInfoProfile.DW_DATA_STATUS_MAINTENANCE) {
                    msLbText1 = PropLocalize.propLiteral.getString(StringTable.GetStringAt3428Length46());
                    msLbText2 = PropLocalize.propLiteral.getString(StringTable.GetStringAt2564Length46());
                } else if (status == ActionInfoProfile.DW_DATA_STATUS_CANCEL) {
                    msLbText1 = PropLocalize.propLiteral.getString(StringTable.GetStringAt230Length36());
                    msLbText2 = "";
                } else {
                    msLbText1 = PropLocalize.propLiteral.getString(StringTable.GetStringAt1912Length42());
                    msLbText2 = PropLocalize.propLiteral.getString(StringTable.GetStringAt848Length42());
                }

                moWzdPanelPageEnd = (WzdPanelPageEnd)this.propCtrlPanelPage;
                moWzdPanelPageEnd.localizeLbPageMsg1(msLbText1);
                moWzdPanelPageEnd.localizeLbPageMsg2(msLbText2);

                bRet = true;
            } catch (EllerenException moEx) {
                moEx.NtOutwithMode();
            } catch (System.Exception ex) {
                moException.SetParameter(ex.Message);
                moException.NtErrOutWithDialog();
            } finally {
                moException.NtLogOut(1, StringTable.GetStringAt3490Length16());
            }

            return bRet;
        }

        public override bool postProcessing() {
            bool bRet = false;

            EllerenException moException = new EllerenException(this.moduleName + StringTable.GetPostProcessingName());
            try {
                moException.NtLogOut(1, StringTable.GetStringAt3642Length18());
                this.propNextPanelPageNo = module_name_CS.PNO_ZZWZD_PANEL_MAIN;
                bRet = true;
            } catch (EllerenException moEx) {
                moEx.NtOutwithMode();
            } catch (System.Exception ex) {
                moException.SetParameter(ex.Message);
                moException.NtErrOutWithDialog();
            } finally {
                moException.NtLogOut(1, StringTable.GetStringAt3490Length16());
            }


            return bRet;
        }

        private static class module_name_CS {
            internal const int PNO_ZZWZD_PANEL_MAIN = 9;
        }
    }
}
