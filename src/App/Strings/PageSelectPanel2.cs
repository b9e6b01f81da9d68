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
            className =(string)StringTable.GetStringAt7402Length40();

	        //遷移ページ定義
            this.__n3fa3454d96333fde8d620741		= 8;	//入力確認ページ
            this.__nc5383d74e734367e19be43f8		= 7;

            this.__n616640bdbdbc96da3e7e3c80				= false;
            this.__n3d3349087c730588af439d31			= false;
            this.__n533d2978eadb09ee0026ac71			= true;
            this.__n401df8852b47f7aaf76f2d73				= true;
            this.__ndbc95e79fb9bd86347b16794			= true;
            this.__nb5da8e88f67daa8c2746bbdd		= true;
            this.__ndfd7d29c05086126e73ea61d					= true;
            this.__n9649ab416e87a58af2d1df7b				= true;
        
        	// メッセージ設定
            this.__n3804750dd9dabb8f909b2f7a							= PropLocalize.propLiteral.getString((string)StringTable.GetStringAt5932Length14());
            this.__nbb0cd9a692cca395308cff9a						= PropLocalize.propLiteral.getString((string)StringTable.GetStringAt6456Length14());
            this.__nbd8140fadb68551617b361fe							= PropLocalize.propLiteral.getString((string)StringTable.GetStringAt5194Length18());

            this.__nbfe45deaec55893893ba27fa			= true;
        }

        #region プロセス定義
        /// <summary> 
        /// 外殻レイアウトの事前処理
        /// </summary>
        /// <returns></returns>
        protected override bool __n354f1a6f3a95332079c1475b() {
            bool result = false;
            MiwsException ex = new MiwsException(className + (string)StringTable.GetStringAt3572Length34());
            try {
                ex.NtLogOut(1, (string)StringTable.GetStringAt3642Length18());

                this.__n63c094373a4b57e1d7c51a7a = new WzdPanelPageSelectProfile();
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
        protected override bool __n6cf96a82e80af72d8d6e0d86() {
            bool result = false;

            WzdPanelPageSelectProfile	pro				= null;
            MiwsException ex = new MiwsException(className + (string)StringTable.GetStringAt2890Length30());
            try {
                // 外殻に設定されたパネルからキャスト変換する。
                pro = (WzdPanelPageSelectProfile)(this.__n63c094373a4b57e1d7c51a7a);
				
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
    	        pro = (WzdPanelPageSelectProfile)(this.__n63c094373a4b57e1d7c51a7a);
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
            MiwsException ex = new MiwsException(className + (string)StringTable.GetPostProcessingName());

            try {
                ex.NtLogOut(1, (string)StringTable.GetStringAt3642Length18());

                // 外殻に設定されたパネルからキャスト変換する。
                pro = (WzdPanelPageSelectProfile)(this.__n63c094373a4b57e1d7c51a7a);
				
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
