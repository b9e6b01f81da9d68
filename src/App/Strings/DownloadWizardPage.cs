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
            this.__n3fa3454d96333fde8d620741 = 9;
            this.__nc5383d74e734367e19be43f8 = 9;
            this.__n616640bdbdbc96da3e7e3c80 = false;
            this.__n3d3349087c730588af439d31 = true;
            this.__n533d2978eadb09ee0026ac71 = true;
            this.__n401df8852b47f7aaf76f2d73 = false;
            this.__ndbc95e79fb9bd86347b16794 = false;
            this.__nb5da8e88f67daa8c2746bbdd = true;
            this.__ndfd7d29c05086126e73ea61d = false;
            this.__n9649ab416e87a58af2d1df7b = false;
            this.__n3804750dd9dabb8f909b2f7a = TelriVikCom.Localize.PropLocalize.propLiteral.getString(StringTable.GetStringAt2230Length18());
            this.__nbb0cd9a692cca395308cff9a = TelriVikCom.Localize.PropLocalize.propLiteral.getString(StringTable.GetStringAt6456Length14());
            this.__nbd8140fadb68551617b361fe = TelriVikCom.Localize.PropLocalize.propLiteral.getString(StringTable.GetStringAt5194Length18());
            this.__nbfe45deaec55893893ba27fa = true;
        }

        protected override bool __n354f1a6f3a95332079c1475b() {
            bool bRet = false;

            EllerenException moException = new EllerenException(this.moduleName + StringTable.GetStringAt3572Length34());
            try {
                moException.NtLogOut(1, StringTable.GetStringAt3642Length18());

                this.__n63c094373a4b57e1d7c51a7a = new WzdPanelPageEnd();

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

        protected override bool __n6cf96a82e80af72d8d6e0d86() {
            bool bRet = false;
            WzdPanelPageEnd moWzdPanelPageEnd = null;
            string msLbText1 = null;
            string msLbText2 = null;

            EllerenException moException = new EllerenException(this.moduleName + StringTable.GetStringAt2890Length30());
            try {
                moException.NtLogOut(1, StringTable.GetStringAt3642Length18());

                msLbText1 = PropLocalize.propLiteral.getString(StringTable.GetStringAt1912Length42());
                msLbText2 = PropLocalize.propLiteral.getString(StringTable.GetStringAt848Length42());

                moWzdPanelPageEnd = (WzdPanelPageEnd)this.__n63c094373a4b57e1d7c51a7a;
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

                moWzdPanelPageEnd = (WzdPanelPageEnd)this.__n63c094373a4b57e1d7c51a7a;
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
