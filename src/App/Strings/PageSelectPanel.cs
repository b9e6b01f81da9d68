/*
 * A wizard page that hosts a WzdPanelPageSelectCondition control for choosing conditions. The
 * constructor sets the navigation state and the localized button captions. CreatePanelPage stores
 * the control in propCtrlPanelPage, and LocalizePanel, preProcessing and postProcessing cast it
 * back, so CreatePanelPage must have succeeded before they run. Each override logs entry and
 * leave, reports any exception itself, and returns true only when its body finishes.
 * postProcessing rebuilds the ActionInfoProfile condition list from the control and rejects an
 * empty selection.
 */
using System;

namespace App.Strings
{
    internal class PageSelectPanel : TelriVikApp.WizardControlBase
    {

        /// <summary>
        /// Prefix joined with each method's name string to label that method's MiwsException and
        /// its log lines.
        /// </summary>
        private string className;


        /// <summary>
        /// AppWebcProfile(WzdCtl)用WizardNaviの各種設定を行う。
        /// </summary>
        public PageSelectPanel()
        {
            // Set first, because every method below builds its exception label from it.
            this.className = StringTable.GetPageSelectPanelClassName();

            // Stores 3 in propPanelPageNo and 4 in propNextPanelPageNo.
            this.propNextPanelPageNo = 4;
            this.propPanelPageNo = 3;

            // Sets both page flags false and makes Next, Back and Cancel all visible and enabled.
            this.propProcessingPage = false;
            this.propLastPage = false;
            this.propNextButtonVisible = true;
            this.propBackButtonVisible = true;
            this.propCancelButtonVisible = true;
            this.propNextButtonEnable = true;
            this.propBackButtonEnable = true;
            this.propCancelButtonEnable = true;

            // Captions come from propLiteral by key, so they follow the active localization.
            this.propNextButtonText = TelriVikCom.Localize.PropLocalize.propLiteral.getString(StringTable.GetBtnNextKey());
            this.propBackButtonText = TelriVikCom.Localize.PropLocalize.propLiteral.getString(StringTable.GetBtnBackKey());
            this.propCancelButtonText = TelriVikCom.Localize.PropLocalize.propLiteral.getString(StringTable.GetBtnCancelKey());

            this.propCloseEnable = true;
        }


        /// <summary>
        /// パネル生成処理。
        /// </summary>
        protected override bool CreatePanelPage()
        {
            bool             flgRt = false;
            // This object serves as the logger for entry and leave, and as the error reported by
            // the generic catch.
            TelriVikCom.MiwsExcept.MiwsException wsExcept = new TelriVikCom.MiwsExcept.MiwsException(this.className + StringTable.GetCreatePanelPageName());
            try
            {
                wsExcept.NtLogOut(1, StringTable.GetEnterText());

                //WizardNaviの各ステップのキャスト処理を呼ぶ。
                this.propCtrlPanelPage = new TelriVik.Profile.WzdPanelPageSelectCondition();

                // Reached only if constructing the control did not throw, so a failure returns
                // false.
                flgRt = true;

            }
            catch (TelriVikCom.MiwsExcept.MiwsException mwe)
            {
                // A MiwsException reports itself in the output mode it carries.
                mwe.NtOutwithMode();
            }
            catch (System.Exception ex)
            {
                // Any other exception has its message copied into wsExcept and is shown as an
                // error dialog, leaving flgRt false.
                wsExcept.SetParameter(ex.Message);

                wsExcept.NtErrOutWithDialog();
            }
            finally
            {
                // The leave log is written on both success and failure.
                wsExcept.NtLogOut(1, StringTable.GetLeaveText());
            }

            return flgRt;

        }


        /// <summary>
        /// パネルのローカライズ処理。
        /// </summary>
        protected override bool LocalizePanel()
        {
            bool             flgRt = false;
            string           msg;
            TelriVikCom.MiwsExcept.MiwsException wsExcept = new TelriVikCom.MiwsExcept.MiwsException(this.className + StringTable.GetLocalizePanelName());

            TelriVik.Profile.WzdPanelPageSelectCondition stepObj;

            try
            {
                wsExcept.NtLogOut(1, StringTable.GetEnterText());

                // The cast relies on CreatePanelPage having stored this type. If the property is
                // null, the next member call throws NullReferenceException, which the generic
                // catch reports.
                stepObj = (TelriVik.Profile.WzdPanelPageSelectCondition)this.propCtrlPanelPage;

                msg = TelriVikCom.Localize.PropLocalize.propLiteral.getString(StringTable.GetSelectCondMsgKey());
                // Only a message that contains the first-argument marker goes through
                // string.Format with a line break as argument 0. Otherwise the text is used
                // verbatim. A malformed placeholder throws FormatException, which the generic
                // catch reports.
                if (msg.Contains(StringTable.GetFirstArgumentMark()))
                {
                    msg = string.Format(msg, StringTable.GetLineBreak());
                }
                stepObj.localizeLbPageMsg1(msg);
                stepObj.localizecbxFilterModel(TelriVikCom.Localize.PropLocalize.propLiteral.getString(StringTable.GetCbxFilterModelKey()));
                stepObj.localizeTreeRootMsg(TelriVikCom.Localize.PropLocalize.propLiteral.getString(StringTable.GetTreeRootKey()));

                flgRt = true;

            }
            catch (TelriVikCom.MiwsExcept.MiwsException mwe)
            {
                mwe.NtOutwithMode();
            }
            catch (System.Exception ex)
            {
                wsExcept.SetParameter(ex.Message);

                wsExcept.NtErrOutWithDialog();
            }
            finally
            {
                wsExcept.NtLogOut(1, StringTable.GetLeaveText());
            }

            return flgRt;

        }


        /// <summary>
        /// 前処理。
        /// 処理完了でtrue
        /// </summary>
        public override bool preProcessing()
        {
            bool flgRt = false;

            TelriVikCom.MiwsExcept.MiwsException wsExcept = new TelriVikCom.MiwsExcept.MiwsException(this.className + StringTable.GetPreProcessingName());

            TelriVik.Profile.WzdPanelPageSelectCondition stepObj;

            try
            {
                wsExcept.NtLogOut(1, StringTable.GetEnterText());

                stepObj = (TelriVik.Profile.WzdPanelPageSelectCondition)this.propCtrlPanelPage;
                // The tree is refreshed on every preProcessing call, not only the first.
                stepObj.RefreshTreeView();

                flgRt = true;

            }
            catch (TelriVikCom.MiwsExcept.MiwsException mwe)
            {
                mwe.NtOutwithMode();
            }
            catch (System.Exception ex)
            {
                wsExcept.SetParameter(ex.Message);

                wsExcept.NtErrOutWithDialog();
            }
            finally
            {
                wsExcept.NtLogOut(1, StringTable.GetLeaveText());
            }

            return flgRt;

        }


        /// <summary>
        /// 後処理。
        /// </summary>
        /// <returns>処理が成功した場合はtrue</returns>
        public override bool postProcessing()
        {
            bool flgRt = false;

            TelriVikCom.MiwsExcept.MiwsException wsExcept = new TelriVikCom.MiwsExcept.MiwsException(this.className + StringTable.GetPostProcessingName());

            TelriVik.Profile.WzdPanelPageSelectCondition stepObj;

            try
            {
                wsExcept.NtLogOut(1, StringTable.GetEnterText());

                stepObj = (TelriVik.Profile.WzdPanelPageSelectCondition)this.propCtrlPanelPage;

                //選択された条件を保存
                TelriVik.Profile.ActionInfoProfile.Instance.ClearSelectInkCondition();
                // The list is cleared first so this call starts from empty and earlier passes do
                // not accumulate. The count check below reads the singleton after this call.
                stepObj.GetSelectCondition();

                //指定条件が1つも選択されていなければエラー
                if (TelriVik.Profile.ActionInfoProfile.Instance.GetSelectInkConditionCount() == 0)
                {
                    // Sets up a warning dialog with a single OK button and a localized
                    // no-selection message. The throw is caught by the MiwsException catch in this
                    // same method, so the dialog is shown there and false is returned.
                    wsExcept.SetParameter(TelriVikCom.MiwsExcept.MiwsException.OUT_MODE_WARNDIALG, TelriVikCom.Localize.PropLocalize.propMessage.getString(StringTable.GetNoInkSetKey()), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    throw wsExcept;
                }

                flgRt = true;

            }
            catch (TelriVikCom.MiwsExcept.MiwsException mwe)
            {
                mwe.NtOutwithMode();
            }
            catch (System.Exception ex)
            {
                wsExcept.SetParameter(ex.Message);

                wsExcept.NtErrOutWithDialog();
            }
            finally
            {
                wsExcept.NtLogOut(1, StringTable.GetLeaveText());
            }

            return flgRt;

        }

    }
}
