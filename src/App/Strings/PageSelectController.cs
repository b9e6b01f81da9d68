using System;
using System.Windows.Forms;
using TelriVikApp;
using TelriVikCom.RegFile;
using TelriVikCom.ComConst;
using TelriVikCom.Localize;
using TelriVikCom.Initialize;
using TelriVikCom.MiwsExcept;

namespace App.Strings
{
    /// <summary>
    /// <b>***********PageSelectController class***********</b>
    /// <p>Description:Profile search option wizard page controller.</p>
    /// </summary>
    internal class PageSelectController : WizardControlBase
    {
        /// <summary>
        /// Log prefix written out literally, not taken from StringTable, so a rename of the class
        /// does not change it.
        /// </summary>
        private string className = "App.Strings.PageSelectController";

        /// <summary>
        /// <b>***********PageSelectController constructor***********</b>
        /// <p>Description:Initialization method of the PageSelectController class.</p>
        /// <code>
        /// var lController = new PageSelectController();
        /// </code>
        /// </summary>
        public PageSelectController()
        {

            // Page 4. It is reached from page 3 (PageSelectPanel) and leads to page 5.
            propNextPanelPageNo = 5;
            propPanelPageNo = 4;
            propProcessingPage = false;
            propLastPage = false;
            propNextButtonVisible = true;
            propBackButtonVisible = true;
            propCancelButtonVisible = true;
            propNextButtonEnable = true;
            propBackButtonEnable = true;
            propCancelButtonEnable = true;
            propNextButtonText = PropLocalize.propLiteral.getString("LBAREA1");//label1
            propBackButtonText = PropLocalize.propLiteral.getString("LBAREA2");//label2
            propCancelButtonText = PropLocalize.propLiteral.getString("LBAREA3");//label3
            propCloseEnable = true;
        }

        /// <summary>
        /// <b>***********CreatePanelPage protected method***********</b>
        /// <p>Description:Creates the option selection wizard page.</p>
        /// <code>
        /// protected override CreatePanelPage();
        /// </code>
        /// </summary>
        /// <returns>true on success</returns>
        protected override bool CreatePanelPage()
        {

            bool blnRet = false;
            // The logged method names are ".CreateOptionPage" and ".LocalizePage", not the method
            // names, and log entries appear under them.
            MiwsException lMiwsException = new MiwsException(className + ".CreateOptionPage");

            try
            {
                lMiwsException.NtLogOut(1, "Enter");

                this.propCtrlPanelPage = new TelriVik.Profile.WzdPanelPageSelectOption();
                blnRet = true;

                // end of TRY
            }
            catch (MiwsException lException)
            {
                lException.NtOutwithMode();

                // end of catch
            }
            catch (Exception lException)
            {
                lMiwsException.SetParameter(lException.Message);
                lMiwsException.NtErrOutWithDialog();

                // end of catch
            }
            finally
            {
                lMiwsException.NtLogOut(1, "Leave");
            }

            return blnRet;

        }


        /// <summary>
        /// <b>***********LocalizePanel protected method***********</b>
        /// <p>Description:Sets the localized texts of the option selection wizard page and its area information.</p>
        /// <code>
        /// protected override LocalizePanel();
        /// </code>
        /// </summary>
        /// <returns>true on success</returns>
        protected override bool LocalizePanel()
        {


            bool blnRet = false;
            TelriVik.Profile.WzdPanelPageSelectOption lWzdPage = null;
            MiwsException lMiwsException = new MiwsException(className + ".LocalizePage");

            try
            {
                lMiwsException.NtLogOut(1, "Enter");

                // This cast relies on CreatePanelPage having created a WzdPanelPageSelectOption.
                // Otherwise the general catch reports it and false is returned.
                lWzdPage = (TelriVik.Profile.WzdPanelPageSelectOption)(this.propCtrlPanelPage);
                //Localize
                lWzdPage.localizeLbPageMsg1(PropLocalize.propLiteral.getString("LBPAGEMSG"));
                lWzdPage.localizecbxFilterHistory(PropLocalize.propLiteral.getString("CBXROLLUP"));
                lWzdPage.localizerbtnLastTime(PropLocalize.propLiteral.getString("RBTNLASTTIME"));
                lWzdPage.localizerbtnSpecifiedDate(PropLocalize.propLiteral.getString("RBTNSPECIFIEDDATE"));
                lWzdPage.localizebtnDate(PropLocalize.propLiteral.getString("BUTTON"));
                lWzdPage.localizecbxArea(PropLocalize.propLiteral.getString("CBXAREA"));
                lWzdPage.localizeConditionDateTitle(PropLocalize.propLiteral.getString("CONDITIONDATETITLE"));
                lWzdPage.localizeConditionDateMsg1(PropLocalize.propLiteral.getString("CONDITIONDATEMSG"));
                lWzdPage.localizeConditionDateOK(PropLocalize.propLiteral.getString("CONDITIONDATEOK"));
                lWzdPage.localizeConditionDateCancel(PropLocalize.propLiteral.getString("CONDITIONDATECANCEL"));
                // SetAreaInfo runs only after every localize call succeeds. If any of them throws,
                // the area information is not loaded and false is returned.
                lWzdPage.SetAreaInfo();
                blnRet = true;

                // end of TRY
            }
            catch (MiwsException lException)
            {
                lException.NtOutwithMode();

                // end of catch
            }
            catch (Exception lException)
            {
                lMiwsException.SetParameter(lException.Message);
                lMiwsException.NtErrOutWithDialog();

                // end of catch
            }
            finally
            {
                lMiwsException.NtLogOut(1, "Leave");
            }

            return blnRet;
        }

        /// <summary>
        /// <b>***********preProcessing public method***********</b>
        /// <p>Description:Reads the saved profile search setting from the registry and passes it to the wizard page.
        /// </p>
        /// <code>
        /// public override preProcessing();
        /// </code>
        /// </summary>
        /// <returns>true on success</returns>
        public override bool preProcessing()
        {

            bool blnRet = false;

            string sRegProfileSearch = null;

            TelriVik.Profile.WzdPanelPageSelectOption lWzdPage = null;
            string sRegValue = null;

            // Declares
            RegFileAccess lRegFileAccess = new RegFileAccess();

            MiwsException lMiwsException = new MiwsException(className + ".preProcessing");

            try
            {
                lMiwsException.NtLogOut(1, "Enter");

                // Reads the saved profile search value from HKEY_LOCAL_MACHINE. Any status other
                // than NT_SUCCESS, including a missing value, discards whatever sRegValue holds
                // and uses null.
                if (lRegFileAccess.GetSzEntry(AbComConst.RLP_ADMIN_CHECK_USERS, AbComConst.REG_LOCAL_MACHINE, InitData.Instance.RegWeb, AbComConst.REG_KEY_PROFILE_SEARCH, ref sRegValue) != AbComConst.NT_SUCCESS)
                {
                    sRegProfileSearch = null;
                }
                else
                {
                    sRegProfileSearch = sRegValue;
                }

                lWzdPage = (TelriVik.Profile.WzdPanelPageSelectOption)(propCtrlPanelPage);
                // SetDateData receives null whenever the registry read failed, so it must accept
                // null.
                lWzdPage.SetDateData(sRegProfileSearch);

                blnRet = true;

                // end of TRY
            }
            catch (MiwsException lException)
            {
                lException.NtOutwithMode();

                // end of catch
            }
            catch (Exception lException)
            {
                lMiwsException.SetParameter(lException.Message);
                lMiwsException.NtErrOutWithDialog();

                // end of catch
            }
            finally
            {
                lMiwsException.NtLogOut(1, "Leave");
            }
            return blnRet;
        }

        /// <summary>
        /// <b>***********postProcessing public method***********</b>
        /// <p>Description:Collects the option information selected on the wizard page.
        /// </p>
        /// <code>
        /// public override postProcessing();
        /// </code>
        /// </summary>
        /// <returns>true on success</returns>
        public override bool postProcessing()
        {
            bool blnRet = false;
            TelriVik.Profile.WzdPanelPageSelectOption lWzdPage = null;
            MiwsException lMiwsException = new MiwsException(className + ".postProcessing");

            try
            {
                lMiwsException.NtLogOut(1, "Enter");

                lWzdPage = (TelriVik.Profile.WzdPanelPageSelectOption)(propCtrlPanelPage);
                // GetOptionInfo is the only work here. If it does not throw, leaving the page
                // always succeeds, with no further check in this method.
                lWzdPage.GetOptionInfo();
                blnRet = true;

                // end of TRY
            }
            catch (MiwsException lException)
            {
                lException.NtOutwithMode();

                // end of catch
            }
            catch (Exception lException)
            {
                lMiwsException.SetParameter(lException.Message);
                lMiwsException.NtErrOutWithDialog();

                // end of catch
            }
            finally
            {
                lMiwsException.NtLogOut(1, "Leave");
            }

            return blnRet;
        }
    }
}
