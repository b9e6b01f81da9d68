namespace App.Strings {
    using System;
    using System.Windows.Forms;

    using TelriVikCom.Func;
    using TelriVikCom.State;
    using TelriVikCom.Common;
    using TelriVikCom.Menu.Ctrl;
    using TelriVikCom.Menu.Event;
    using TelriVikCom.MiwsExcept;
    using TelriVikCom.Localize;
    using TelriVik.Profile;
    using TelriVikApp;

    class PageSelectPanel2 : WizardControlBase {
        // クラス名称
        string className;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PageSelectPanel2() {
            className =(string)StringTable.GetStringAt7402Length40();

	        //遷移ページ定義
            this.propEntryInputPanelPageNo		= 8;	//入力確認ページ
            this.propPreviousPanelPageNo		= 7;

            this.propErrorMsgOut				= false;
            this.propErrorMsgOutMode			= false;
            this.propErrorMsgOutReturn			= true;
            this.propWarningMsgOut				= true;
            this.propWarningMsgOutMode			= true;
            this.propWarningMsgOutReturn		= true;
            this.propOkMsgOut					= true;
            this.propOkMsgOutReturn				= true;
        
        	// メッセージ設定
            this.errMsg							= PropLocalize.propLiteral.getString((string)StringTable.GetStringAt5932Length14());
            this.warnMsg						= PropLocalize.propLiteral.getString((string)StringTable.GetStringAt6456Length14());
            this.okMsg							= PropLocalize.propLiteral.getString((string)StringTable.GetStringAt5194Length18());

            this.propSaveProceedMode			= true;
        }

        #region プロセス定義
        /// <summary> 
        /// 外殻レイアウトの事前処理
        /// </summary>
        /// <returns></returns>
        protected override bool CreateProfilePage() {
            bool result = false;
            MiwsException ex = new MiwsException(className + (string)StringTable.GetStringAt3572Length34());
            try {
                ex.NtLogOut(1, (string)StringTable.GetStringAt3642Length18());

                this.propNextPanelControl = new WzdPanelPageSelectProfile();
                result = true;
            } catch ( MiwsException iwsEx) {
                iwsEx.NtOutwithMode();
            } catch (Exception  sysEx) {
                ex.SetParameter(sysEx.Message);
                ex.NtErrOutWithDialog();
            } finally {
                ex.NtLogOut(1, (string)StringTable.GetStringAt3490Length16());
            }
            return result;
        }

        /// <summary> 
        /// 専有パネルの事前処理
        /// </summary>
        /// <returns></returns>
        protected override bool LocalizePage() {
            bool result = false;

            WzdPanelPageSelectProfile	pro				= null;
            MiwsException ex = new MiwsException(className + (string)StringTable.GetStringAt2890Length30());
            try {
                // 外殻に設定されたパネルからキャスト変換する。
                pro = (WzdPanelPageSelectProfile)(this.propNextPanelControl);
				
				// 画面表示
                pro.localizeLbPageMsg1(PropLocalize.propLiteral.getString((string)StringTable.GetStringAt6654Length36()));
                pro.localizeCbxInstalled(PropLocalize.propLiteral.getString((string)StringTable.GetStringAt5994Length42()));
                pro.localizeProfileResult(PropLocalize.propLiteral.getString((string)StringTable.GetStringAt5370Length34()));
                pro.localizeProfileUnit(PropLocalize.propLiteral.getString((string)StringTable.GetStringAt4818Length30()));
                result = true;
            } catch ( MiwsException iwsEx) {
                iwsEx.NtOutwithMode();
            } catch (Exception  sysEx) {
                ex.SetParameter(sysEx.Message);
                ex.NtErrOutWithDialog();
            } finally {
                ex.NtLogOut(1, (string)StringTable.GetStringAt3490Length16());
            }
            return result;
        }
        
        /// <summary>
        /// 事前処理実行
        /// </summary>
        /// <returns></returns>
        public override bool preProcessing() {
            bool result = false;
            WzdPanelPageSelectProfile	pro = null;
            MiwsException ex = new MiwsException(className + (string)StringTable.GetStringAt9024Length30());

            try {
                ex.NtLogOut(1, (string)StringTable.GetStringAt3642Length18());

                // 外殻に設定されたパネルからキャスト変換する。
    	        pro = (WzdPanelPageSelectProfile)(this.propNextPanelControl);
            	//リストビュー初期化
            	pro.CleanupGridViewData();
            	
            	pro.AddOnOffField();
            	
            	pro.SetupGridViewData();
            	
	            result = true;
            } catch (MiwsException iwsEx) {
                iwsEx.NtOutwithMode();
            } catch (Exception sysEx) {
                ex.SetParameter(sysEx.Message);
                ex.NtErrOutWithDialog();
            } finally {
                ex.NtLogOut(1, (string)StringTable.GetStringAt3490Length16());
            }
            return result;
        }
        /// <summary>
        /// 事後処理
        /// </summary>
        /// <returns></returns>
        public override bool postProcessing() {
            bool result = false;
            int  returnNum = 0;

            WzdPanelPageSelectProfile	pro = null;
            MiwsException ex = new MiwsException(className + (string)StringTable.ε());

            try {
                ex.NtLogOut(1, (string)StringTable.GetStringAt3642Length18());

                // 外殻に設定されたパネルからキャスト変換する。
                pro = (WzdPanelPageSelectProfile)(this.propNextPanelControl);
				
            	// 非表示フィールドからプロパティにセット
                returnNum = pro.SetSelectData();
                if (returnNum == 0) {
                	ex.SetParameter(MiwsException.OUT_MODE_WARNDIALG,PropLocalize.propMessage.getString((string)StringTable.GetStringAt4160Length18()),  MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                	throw ex;
                }
	            this.propNextPanelPageNo = 8;
	            
                result = true;
            } catch ( MiwsException iwsEx) {
                iwsEx.NtOutwithMode();
            } catch (Exception  sysEx) {
                ex.SetParameter(sysEx.Message);
                ex.NtErrOutWithDialog();
            } finally {
                ex.NtLogOut(1, (string)StringTable.GetStringAt3490Length16());
            }
            return result;
        }
        #endregion
    }
}
