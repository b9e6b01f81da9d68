using System;

namespace App.Strings
{
    internal class PageSelectPanel : TelriVikApp.WizardControlBase
    {

        private string dc;


        /// <summary>
        /// AppWebcProfile(WzdCtl)用WizardNaviの各種設定を行う。
        /// </summary>
        public PageSelectPanel()
        {
            this.dc = (string)StringTable.GetStringAt4268Length44();

            this.propNextPanelPageNo                    = 4;
            this.propPanelPageNo    = 3;

            this.propProcessingPage              = false;
            this.propLastPage              = false;
            this.propNextButtonVisible            = true;
            this.propBackButtonVisible              = true;
            this.propCancelButtonVisible             = true;
            this.propNextButtonEnable                = true;
            this.propBackButtonEnable             = true;
            this.propCancelButtonEnable            = true;

            this.propNextButtonText     = TelriVikCom.Localize.PropLocalize.propLiteral.getString((string)StringTable.GetStringAt5932Length14());
            this.propBackButtonText     = TelriVikCom.Localize.PropLocalize.propLiteral.getString((string)StringTable.GetStringAt6456Length14());
            this.propCancelButtonText     = TelriVikCom.Localize.PropLocalize.propLiteral.getString((string)StringTable.GetStringAt5194Length18());

            this.propCloseEnable               = true;
        }


        /// <summary>
        /// パネル生成処理。
        /// </summary>
        protected override bool CreatePanelPage()
        {
            bool             flgRt = false;
            TelriVikCom.EllerenExcept.EllerenException inerr = new TelriVikCom.EllerenExcept.EllerenException(this.dc + (string)StringTable.GetStringAt3572Length34());
            try
            {
                inerr.NtLogOut(1, (string)StringTable.GetStringAt3642Length18());

                //WizardNaviの各ステップのキャスト処理を呼ぶ。
                this.propCtrlPanelPage = new TelriVik.Profile.WzdPanelPageSelectCondition();

                flgRt = true;

            }
            catch (TelriVikCom.EllerenExcept.EllerenException iwe)
            {
                iwe.NtOutwithMode();
            }
            catch (System.Exception ie)
            {
                inerr.SetParameter(ie.Message);

                inerr.NtErrOutWithDialog();
            }
            finally
            {
                inerr.NtLogOut(1, (string)StringTable.GetStringAt3490Length16());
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
            TelriVikCom.EllerenExcept.EllerenException inerr = new TelriVikCom.EllerenExcept.EllerenException(this.dc + (string)StringTable.GetStringAt2890Length30());

            TelriVik.Profile.WzdPanelPageSelectCondition stepObj;

            try
            {
                inerr.NtLogOut(1, (string)StringTable.GetStringAt3642Length18());

                stepObj = (TelriVik.Profile.WzdPanelPageSelectCondition)this.propCtrlPanelPage;

                msg = TelriVikCom.Localize.PropLocalize.propLiteral.getString((string)StringTable.GetStringAt2326Length54());
                if (msg.Contains((string)StringTable.GetStringAt644Length6()))
                {
                    msg = string.Format(msg, StringTable.GetStringAt1142Length2());
                }
                stepObj.localizeLbPageMsg1(msg);
                stepObj.localizecbxFilterModel(TelriVikCom.Localize.PropLocalize.propLiteral.getString((string)StringTable.GetStringAt6308Length30()));
                stepObj.localizeTreeRootMsg(TelriVikCom.Localize.PropLocalize.propLiteral.getString((string)StringTable.GetStringAt2380Length32()));

                flgRt = true;

            }
            catch (TelriVikCom.EllerenExcept.EllerenException iwe)
            {
                iwe.NtOutwithMode();
            }
            catch (System.Exception ie)
            {
                inerr.SetParameter(ie.Message);

                inerr.NtErrOutWithDialog();
            }
            finally
            {
                inerr.NtLogOut(1, (string)StringTable.GetStringAt3490Length16());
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

            TelriVikCom.EllerenExcept.EllerenException inerr = new TelriVikCom.EllerenExcept.EllerenException(this.dc + (string)StringTable.GetStringAt9024Length30());

            TelriVik.Profile.WzdPanelPageSelectCondition stepObj;

            try
            {
                inerr.NtLogOut(1, (string)StringTable.GetStringAt3642Length18());

                stepObj = (TelriVik.Profile.WzdPanelPageSelectCondition)this.propCtrlPanelPage;
                stepObj.RefreshTreeView();

                flgRt = true;

            }
            catch (TelriVikCom.EllerenExcept.EllerenException iwe)
            {
                iwe.NtOutwithMode();
            }
            catch (System.Exception ie)
            {
                inerr.SetParameter(ie.Message);

                inerr.NtErrOutWithDialog();
            }
            finally
            {
                inerr.NtLogOut(1, (string)StringTable.GetStringAt3490Length16());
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

            TelriVikCom.EllerenExcept.EllerenException inerr = new TelriVikCom.EllerenExcept.EllerenException(this.dc + (string)StringTable.GetPostProcessingName());

            TelriVik.Profile.WzdPanelPageSelectCondition stepObj;

            try
            {
                inerr.NtLogOut(1, (string)StringTable.GetStringAt3642Length18());

                stepObj = (TelriVik.Profile.WzdPanelPageSelectCondition)this.propCtrlPanelPage;

                //選択された条件を保存
                TelriVik.Profile.ActionInfoProfile.Instance.ClearSelectInkCondition();
                stepObj.GetSelectCondition();

                //指定条件が1つも選択されていなければエラー
                if (TelriVik.Profile.ActionInfoProfile.Instance.GetSelectInkConditionCount() == 0)
                {
                    inerr.SetParameter((int)TelriVikCom.EllerenExcept.EllerenException.OUT_MODE_WARNDIALG, (string)TelriVikCom.Localize.PropLocalize.propMessage.getString((string)StringTable.GetStringAt7936Length18()), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    throw inerr;
                }

                flgRt = true;

            }
            catch (TelriVikCom.EllerenExcept.EllerenException iwe)
            {
                iwe.NtOutwithMode();
            }
            catch (System.Exception ie)
            {
                inerr.SetParameter(ie.Message);

                inerr.NtErrOutWithDialog();
            }
            finally
            {
                inerr.NtLogOut(1, (string)StringTable.GetStringAt3490Length16());
            }

            return flgRt;

        }

    }
}
