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
    	private string _baseClassName;
    	
    	public ProxyPageCtrl() {
    		this._baseClassName = "App.Strings.ProxyPageCtrl";
    		__n3fa3454d96333fde8d620741 = 0;
    		__nc5383d74e734367e19be43f8 = 1;
    		__n616640bdbdbc96da3e7e3c80 = false;
    		__n3d3349087c730588af439d31 = false;
    		__n533d2978eadb09ee0026ac71 = true;
    		__n401df8852b47f7aaf76f2d73 = true;
    		__ndbc95e79fb9bd86347b16794 = true;
    		__nb5da8e88f67daa8c2746bbdd = true;
    		__ndfd7d29c05086126e73ea61d = true;
    		__n9649ab416e87a58af2d1df7b = true;
    		__n3804750dd9dabb8f909b2f7a = PropLocalize.propLiteral.getString((string)StringTable.GetStringAt5932Length14());
    		__nbb0cd9a692cca395308cff9a = PropLocalize.propLiteral.getString((string)StringTable.GetStringAt6456Length14());
    		__nbd8140fadb68551617b361fe = PropLocalize.propLiteral.getString((string)StringTable.GetStringAt5194Length18());
    		__nbfe45deaec55893893ba27fa = true;
    	}
    	
    	protected override bool __n354f1a6f3a95332079c1475b() {
	    	Boolean rt = false;
	    	MiwsException wsExcept = new MiwsException(this._baseClassName + ".CreatePanel");
	    	
	    	try {
	    		wsExcept.NtLogOut( 1, "Enter" );
	    		__n63c094373a4b57e1d7c51a7a = new WzdPanelPageProxy();
	    		rt = true;
		    } catch (Exception sse) {
			    wsExcept.SetParameter( sse.Message );
			    wsExcept.NtErrOutWithDialog();
		    } finally {
			    wsExcept.NtLogOut( 1, "Leave" );
		    }
			return rt;
    	}
    	
    	protected override bool __n6cf96a82e80af72d8d6e0d86() {
	    	Boolean rt = false;
	    	MiwsException wsExcept = new MiwsException(this._baseClassName + ".LocalizePanel");
	    	
	    	try {
	    		wsExcept.NtLogOut( 1, "Enter" );
	    		((WzdPanelPageProxy)__n63c094373a4b57e1d7c51a7a).localizePage(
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
	    	MiwsException wsExcept = new MiwsException(this._baseClassName + (string)StringTable.GetStringAt9024Length30());
	    	
	    	try {
	    		wsExcept.NtLogOut( 1, "Enter" );
	    		//　現在のプロキシ設定を表示
	    		XmlParamProxy paramProxy = InitData.Instance.ParamProxyInstance;
	    		((WzdPanelPageProxy)__n63c094373a4b57e1d7c51a7a).SetProxyInfo( paramProxy.propUse, paramProxy.propAddress, paramProxy.propPort );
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
	    	MiwsException wsExcept = new MiwsException(this._baseClassName + (string)StringTable.GetPostProcessingName());
	    	
	    	try {
	    		wsExcept.NtLogOut( 1, "Enter" );
	    		//　入力されたプロキシ設定を保存してスタートページへ戻る
	    		WzdPanelPageProxy panelPage = (WzdPanelPageProxy)__n63c094373a4b57e1d7c51a7a;
	    		XmlParamProxy paramProxy = InitData.Instance.ParamProxyInstance;
	    		paramProxy.propUse = panelPage.prpUseProxy;
	    		paramProxy.propAddress = panelPage.prpAddress;
	    		paramProxy.propPort = panelPage.prpPort;
	    		if( !paramProxy.SaveProxyInfo() ) {
	    			wsExcept.SetParameter( MiwsException.OUT_MODE_ERRDIALG, "Cannot save the proxy settings." );
	    			throw wsExcept;
	    		}
	    		propNextPanelPageNo = 0;
	    		rt = true;
		    } catch (MiwsException mwe) {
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
