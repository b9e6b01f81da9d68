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

            __n3fa3454d96333fde8d620741 = 5;
            __nc5383d74e734367e19be43f8 = 4;
            __n616640bdbdbc96da3e7e3c80 = false;
            __n3d3349087c730588af439d31 = false;
            __n533d2978eadb09ee0026ac71 = true;
            __n401df8852b47f7aaf76f2d73 = true;
            __ndbc95e79fb9bd86347b16794 = true;
            __nb5da8e88f67daa8c2746bbdd = true;
            __ndfd7d29c05086126e73ea61d = true;
            __n9649ab416e87a58af2d1df7b = true;
            __n3804750dd9dabb8f909b2f7a = PropLocalize.propLiteral.getString("LBAREA1");//label1
            __nbb0cd9a692cca395308cff9a = PropLocalize.propLiteral.getString("LBAREA2");//label2
            __nbd8140fadb68551617b361fe = PropLocalize.propLiteral.getString("LBAREA3");//label3
            __nbfe45deaec55893893ba27fa = true;
        }

        /// <summary>
        /// <b>***********CreateOptionPage protected method***********</b>
        /// <p>Description:Creates the option selection wizard page.</p>
        /// <code>
        /// protected override __n354f1a6f3a95332079c1475b();
        /// </code>
        /// </summary>
        /// <returns>true on success</returns>
        protected override bool __n354f1a6f3a95332079c1475b()
        {

            bool blnRet = false;
            MiwsException lMiwsException = new MiwsException(className + ".CreateOptionPage");

            try
            {
                lMiwsException.NtLogOut(1, "Enter");

                this.__n63c094373a4b57e1d7c51a7a = new TelriVik.Profile.WzdPanelPageSelectOption();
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
        /// <b>***********LocalizePage protected method***********</b>
        /// <p>Description:Sets the localized texts of the option selection wizard page and its area information.</p>
        /// <code>
        /// protected override __n6cf96a82e80af72d8d6e0d86();
        /// </code>
        /// </summary>
        /// <returns>true on success</returns>
        protected override bool __n6cf96a82e80af72d8d6e0d86()
        {


            bool blnRet = false;
            TelriVik.Profile.WzdPanelPageSelectOption lWzdPage = null;
            MiwsException lMiwsException = new MiwsException(className + ".LocalizePage");

            try
            {
                lMiwsException.NtLogOut(1, "Enter");

                lWzdPage = (TelriVik.Profile.WzdPanelPageSelectOption)(this.__n63c094373a4b57e1d7c51a7a);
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

                if (lRegFileAccess.GetSzEntry(AbComConst.RLP_ADMIN_CHECK_USERS, AbComConst.REG_LOCAL_MACHINE, InitData.Instance.RegWeb, AbComConst.REG_KEY_PROFILE_SEARCH, ref sRegValue) != AbComConst.NT_SUCCESS)
                {
                    sRegProfileSearch = null;
                }
                else
                {
                    sRegProfileSearch = sRegValue;
                }

                lWzdPage = (TelriVik.Profile.WzdPanelPageSelectOption)(__n63c094373a4b57e1d7c51a7a);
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

                lWzdPage = (TelriVik.Profile.WzdPanelPageSelectOption)(__n63c094373a4b57e1d7c51a7a);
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
