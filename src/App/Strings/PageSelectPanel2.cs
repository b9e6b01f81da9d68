/*
 * Defines wizard page 7, which moves on to page 8 and shows a profile-selection panel. The
 * constructor sets the page numbers, shows and enables the Next, Back and Cancel buttons, and
 * gives them localized labels. CreatePanelPage creates a WzdPanelPageSelectProfile and stores it
 * in propCtrlPanelPage. LocalizePanel, preProcessing and postProcessing each cast that field back,
 * so CreatePanelPage has to run before them. Every method follows the same pattern: it reports
 * MiwsException through its own mode, wraps any other exception's message in an error dialog, logs
 * on leaving in finally, and returns false on any failure.
 */
namespace App.Strings {
    using System;
    using System.Windows.Forms;

    using TelriVikCom.Common;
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
            // The class name prefixes the name of every MiwsException built in the methods below,
            // so log and dialog output can be traced to this page.
            className =StringTable.GetPageSelectPanel2ClassName();

	        //遷移ページ定義
            this.propNextPanelPageNo = 8;	//入力確認ページ
            // This page's own number, which pairs with next page 8 above.
            this.propPanelPageNo = 7;

            // Neither a processing page nor the last page, so the wizard shows and enables all
            // three buttons.
            this.propProcessingPage = false;
            this.propLastPage = false;
            this.propNextButtonVisible = true;
            this.propBackButtonVisible = true;
            this.propCancelButtonVisible = true;
            this.propNextButtonEnable = true;
            this.propBackButtonEnable = true;
            this.propCancelButtonEnable = true;
        
        	// メッセージ設定
            this.propNextButtonText = PropLocalize.propLiteral.getString(StringTable.GetBtnNextKey());
            this.propBackButtonText = PropLocalize.propLiteral.getString(StringTable.GetBtnBackKey());
            this.propCancelButtonText = PropLocalize.propLiteral.getString(StringTable.GetBtnCancelKey());

            this.propCloseEnable = true;
        }

        #region プロセス定義
        /// <summary> 
        /// 外殻レイアウトの事前処理
        /// </summary>
        /// <returns></returns>
        protected override bool CreatePanelPage() {
            bool result = false;
            // Created before the try block so its NtLogOut calls bracket the whole method, and so
            // the catch for unexpected exceptions can reuse it.
            MiwsException ex = new MiwsException(className + StringTable.GetCreatePanelPageName());
            try {
                ex.NtLogOut(1, StringTable.GetEnterText());

                // The instance stored here is the one the later methods cast back. If it is never
                // set, those casts yield null, and the calls on it fall into their general catch.
                this.propCtrlPanelPage = new WzdPanelPageSelectProfile();
                result = true;
            } catch ( MiwsException iwsEx) {
                // A MiwsException reports itself through its own output mode, and result stays
                // false.
                iwsEx.NtOutwithMode();
            } catch (Exception  sysEx) {
                // Any other exception has its message attached to this method's exception and is
                // shown in an error dialog.
                ex.SetParameter(sysEx.Message);
                ex.NtErrOutWithDialog();
            } finally {
                ex.NtLogOut(1, StringTable.GetLeaveText());
            }
            return result;
        }

        /// <summary> 
        /// 専有パネルの事前処理
        /// </summary>
        /// <returns></returns>
        protected override bool LocalizePanel() {
            bool result = false;

            WzdPanelPageSelectProfile	panel				= null;
            MiwsException ex = new MiwsException(className + StringTable.GetLocalizePanelName());
            try {
                // 外殻に設定されたパネルからキャスト変換する。
                panel = (WzdPanelPageSelectProfile)(this.propCtrlPanelPage);
				
				// 画面表示
                panel.localizeLbPageMsg1(PropLocalize.propLiteral.getString(StringTable.GetSelectProfMsgKey()));
                panel.localizeCbxInstalled(PropLocalize.propLiteral.getString(StringTable.GetCbxInstalledKey()));
                panel.localizeProfileResult(PropLocalize.propLiteral.getString(StringTable.GetProfileResultKey()));
                panel.localizeProfileUnit(PropLocalize.propLiteral.getString(StringTable.GetProfileUnitKey()));
                // Reached only after all four localized strings have been applied to the panel.
                result = true;
            } catch ( MiwsException iwsEx) {
                iwsEx.NtOutwithMode();
            } catch (Exception  sysEx) {
                ex.SetParameter(sysEx.Message);
                ex.NtErrOutWithDialog();
            } finally {
                ex.NtLogOut(1, StringTable.GetLeaveText());
            }
            return result;
        }
        
        /// <summary>
        /// 事前処理実行
        /// </summary>
        /// <returns></returns>
        public override bool preProcessing() {
            bool result = false;
            WzdPanelPageSelectProfile	panel = null;
            MiwsException ex = new MiwsException(className + StringTable.GetPreProcessingName());

            try {
                ex.NtLogOut(1, StringTable.GetEnterText());

                // 外殻に設定されたパネルからキャスト変換する。
    	        panel = (WzdPanelPageSelectProfile)(this.propCtrlPanelPage);
            	//リストビュー初期化
            	panel.CleanupGridViewData();
            	
            	// Runs between clearing and filling the grid, so the field is added to an empty
            	// grid before the data is set up.
            	panel.AddOnOffField();
            	
            	panel.SetupGridViewData();
            	
	            result = true;
            } catch (MiwsException iwsEx) {
                iwsEx.NtOutwithMode();
            } catch (Exception sysEx) {
                ex.SetParameter(sysEx.Message);
                ex.NtErrOutWithDialog();
            } finally {
                ex.NtLogOut(1, StringTable.GetLeaveText());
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

            WzdPanelPageSelectProfile	panel = null;
            MiwsException ex = new MiwsException(className + StringTable.GetPostProcessingName());

            try {
                ex.NtLogOut(1, StringTable.GetEnterText());

                // 外殻に設定されたパネルからキャスト変換する。
                panel = (WzdPanelPageSelectProfile)(this.propCtrlPanelPage);
				
            	// 非表示フィールドからプロパティにセット
                returnNum = panel.SetSelectData();
                // When SetSelectData returns 0, the warning is raised by throwing this method's
                // own exception. The first catch then shows it through NtOutwithMode, finally logs
                // the leave, and the method returns false.
                if (returnNum == 0) {
                	ex.SetParameter(MiwsException.OUT_MODE_WARNDIALG,PropLocalize.propMessage.getString(StringTable.GetNoProfileKey()),  MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                	throw ex;
                }
	            // The next page is set to 8 again, the same value the constructor gave.
	            this.propNextPanelPageNo = 8;
	            
                result = true;
            } catch ( MiwsException iwsEx) {
                iwsEx.NtOutwithMode();
            } catch (Exception  sysEx) {
                ex.SetParameter(sysEx.Message);
                ex.NtErrOutWithDialog();
            } finally {
                // Runs on every path, including the no-profile warning throw, so each call logs
                // its leave exactly once.
                ex.NtLogOut(1, StringTable.GetLeaveText());
            }
            return result;
        }
        #endregion
    }
}
