/*
 * Runs the proxy page of the wizard: it builds a WzdPanelPageProxy, labels it with localized
 * texts, fills it in preProcessing from the shared InitData.Instance.ParamProxyInstance, and in
 * postProcessing copies the edited values back into that instance and saves them. Each step logs
 * Enter and Leave under the class name plus a method suffix. Each step turns an exception into an
 * error dialog and returns false instead of throwing. The page's own number is 1 and its next page
 * is 0, matching the order in which WzdMainForm registers its page controls.
 */
using System;
using TelriVikCom.MiwsExcept;
using TelriVikCom.Localize;
using TelriVikCom.Initialize;
using TelriVikCom.XmlParam.MiwsProxy;
using TelriVikApp;
using TelriVik.Profile;

namespace App.Strings {
    /// <summary>
    /// プロキシ設定ページ（スタートページのプロキシ設定リンクから表示、次へで保存してスタートページへ戻る）
    /// </summary>
    internal class ProxyPageCtrl : WizardControlBase {
    	/// <summary>
    	/// Prefix for each log place name this class writes; a method suffix is appended, e.g.
    	/// "App.Strings.ProxyPageCtrl" + ".preProcessing".
    	/// </summary>
    	private string _baseClassName;
    	
    	public ProxyPageCtrl() {
    		this._baseClassName = "App.Strings.ProxyPageCtrl";
    		// Page 1 is this page's slot in WzdMainForm's list, and next page 0 is StartPageCtrl,
    		// so leaving this page returns to the start page.
    		propNextPanelPageNo = 0;
    		propPanelPageNo = 1;
    		propProcessingPage = false;
    		propLastPage = false;
    		propNextButtonVisible = true;
    		propBackButtonVisible = true;
    		propCancelButtonVisible = true;
    		propNextButtonEnable = true;
    		propBackButtonEnable = true;
    		propCancelButtonEnable = true;
    		// Captions are looked up once, here, from the literal table by key; the looked-up
    		// text, not the key, is what gets stored.
    		propNextButtonText = PropLocalize.propLiteral.getString(StringTable.GetBtnNextKey());
    		propBackButtonText = PropLocalize.propLiteral.getString(StringTable.GetBtnBackKey());
    		propCancelButtonText = PropLocalize.propLiteral.getString(StringTable.GetBtnCancelKey());
    		propCloseEnable = true;
    	}
    	
    	protected override bool CreatePanelPage() {
	    	Boolean rt = false;
	    	MiwsException wsExcept = new MiwsException(this._baseClassName + ".CreatePanel");
	    	
	    	try {
	    		wsExcept.NtLogOut( 1, "Enter" );
	    		// The other methods cast this field back to WzdPanelPageProxy, so this must run
	    		// before them; without it the cast yields null, the call throws, and their catch
	    		// turns that into a dialog.
	    		propCtrlPanelPage = new WzdPanelPageProxy();
	    		rt = true;
		    } catch (Exception sse) {
			    wsExcept.SetParameter( sse.Message );
			    wsExcept.NtErrOutWithDialog();
		    } finally {
			    wsExcept.NtLogOut( 1, "Leave" );
		    }
			return rt;
    	}
    	
    	protected override bool LocalizePanel() {
	    	Boolean rt = false;
	    	MiwsException wsExcept = new MiwsException(this._baseClassName + ".LocalizePanel");
	    	
	    	try {
	    		wsExcept.NtLogOut( 1, "Enter" );
	    		((WzdPanelPageProxy)propCtrlPanelPage).localizePage(
	    			PropLocalize.propLiteral.getString("PROXYPAGEMSG"), PropLocalize.propLiteral.getString("PROXYUSE"),
	    			PropLocalize.propLiteral.getString("PROXYADDRESS"), PropLocalize.propLiteral.getString("PROXYPORT") );
	    		rt = true;
		    } catch (Exception sse) {
			    wsExcept.SetParameter( sse.Message );
			    wsExcept.NtErrOutWithDialog();
		    } finally {
			    wsExcept.NtLogOut( 1, "Leave" );
		    }
			return rt;
    	}
    	
    	public override bool preProcessing() {
	    	Boolean rt = false;
	    	MiwsException wsExcept = new MiwsException(this._baseClassName + StringTable.GetPreProcessingName());
	    	
	    	// A stored port outside 1..65535 makes SetProxyInfo throw from the NumericUpDown, so
	    	// the page is left partly filled, the error shows as a dialog and rt stays false.
	    	try {
	    		wsExcept.NtLogOut( 1, "Enter" );
	    		//　現在のプロキシ設定を表示
	    		XmlParamProxy paramProxy = InitData.Instance.ParamProxyInstance;
	    		((WzdPanelPageProxy)propCtrlPanelPage).SetProxyInfo( paramProxy.propUse, paramProxy.propAddress, paramProxy.propPort );
	    		rt = true;
		    } catch (Exception sse) {
			    wsExcept.SetParameter( sse.Message );
			    wsExcept.NtErrOutWithDialog();
		    } finally {
			    wsExcept.NtLogOut( 1, "Leave" );
		    }
			return rt;
        }
        
        public override bool postProcessing() {
	    	Boolean rt = false;
	    	MiwsException wsExcept = new MiwsException(this._baseClassName + StringTable.GetPostProcessingName());
	    	
	    	try {
	    		wsExcept.NtLogOut( 1, "Enter" );
	    		//　入力されたプロキシ設定を保存してスタートページへ戻る
	    		WzdPanelPageProxy panelPage = (WzdPanelPageProxy)propCtrlPanelPage;
	    		// The instance read in preProcessing is updated in place, so its fields already
	    		// hold the new values even if the save below fails.
	    		XmlParamProxy paramProxy = InitData.Instance.ParamProxyInstance;
	    		paramProxy.propUse = panelPage.prpUseProxy;
	    		paramProxy.propAddress = panelPage.prpAddress;
	    		paramProxy.propPort = panelPage.prpPort;
	    		// A false return from SaveProxyInfo becomes a MiwsException set to show an error
	    		// dialog; throwing it skips the page switch and the success flag.
	    		if( !paramProxy.SaveProxyInfo() ) {
	    			wsExcept.SetParameter( MiwsException.OUT_MODE_ERRDIALG, "Cannot save the proxy settings." );
	    			throw wsExcept;
	    		}
	    		propNextPanelPageNo = 0;
	    		rt = true;
		    } catch (MiwsException mwe) {
			    // This catch comes before the general one so the thrown exception is reported in
			    // the mode set above, instead of having its message wrapped in a second report.
			    mwe.NtOutwithMode();
		    } catch (Exception sse) {
			    wsExcept.SetParameter( sse.Message );
			    wsExcept.NtErrOutWithDialog();
		    } finally {
			    wsExcept.NtLogOut( 1, "Leave" );
		    }
			return rt;
        }
    }
}
