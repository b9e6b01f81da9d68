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

            this.__n3fa3454d96333fde8d620741                    = 4;
            this.__nc5383d74e734367e19be43f8    = 3;

            this.__n616640bdbdbc96da3e7e3c80              = false;
            this.__n3d3349087c730588af439d31              = false;
            this.__n533d2978eadb09ee0026ac71            = true;
            this.__n401df8852b47f7aaf76f2d73              = true;
            this.__ndbc95e79fb9bd86347b16794             = true;
            this.__nb5da8e88f67daa8c2746bbdd                = true;
            this.__ndfd7d29c05086126e73ea61d             = true;
            this.__n9649ab416e87a58af2d1df7b            = true;

            this.__n3804750dd9dabb8f909b2f7a     = TelriVikCom.Localize.PropLocalize.propLiteral.getString((string)StringTable.GetStringAt5932Length14());
            this.__nbb0cd9a692cca395308cff9a     = TelriVikCom.Localize.PropLocalize.propLiteral.getString((string)StringTable.GetStringAt6456Length14());
            this.__nbd8140fadb68551617b361fe     = TelriVikCom.Localize.PropLocalize.propLiteral.getString((string)StringTable.GetStringAt5194Length18());

            this.__nbfe45deaec55893893ba27fa               = true;
        }


        /// <summary>
        /// パネル生成処理。
        /// </summary>
        protected override bool __n354f1a6f3a95332079c1475b()
        {
            bool             flgRt = false;
            TelriVikCom.EllerenExcept.EllerenException inerr = new TelriVikCom.EllerenExcept.EllerenException(this.dc + (string)StringTable.GetStringAt3572Length34());
            try
            {
                inerr.NtLogOut(1, (string)StringTable.GetStringAt3642Length18());

                //WizardNaviの各ステップのキャスト処理を呼ぶ。
                this.__n63c094373a4b57e1d7c51a7a = new TelriVik.Profile.WzdPanelPageSelectCondition();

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
        protected override bool __n6cf96a82e80af72d8d6e0d86()
        {
            bool             flgRt = false;
            string           msg;
            TelriVikCom.EllerenExcept.EllerenException inerr = new TelriVikCom.EllerenExcept.EllerenException(this.dc + (string)StringTable.GetStringAt2890Length30());

            TelriVik.Profile.WzdPanelPageSelectCondition stepObj;

            try
            {
                inerr.NtLogOut(1, (string)StringTable.GetStringAt3642Length18());

                stepObj = (TelriVik.Profile.WzdPanelPageSelectCondition)this.__n63c094373a4b57e1d7c51a7a;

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

                stepObj = (TelriVik.Profile.WzdPanelPageSelectCondition)this.__n63c094373a4b57e1d7c51a7a;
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

                stepObj = (TelriVik.Profile.WzdPanelPageSelectCondition)this.__n63c094373a4b57e1d7c51a7a;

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
