using System;
using System.Windows.Forms;
using TelriVikCom.MiwsExcept;
using TelriVikCom.Localize;
using TelriVikCom.Network;
using TelriVikApp;
using TelriVikCom.License.Confirm;
using TelriVik.Profile;

namespace App.Strings {
    internal class StartPageCtrl : WizardControlBase {
    	private string _baseClassName;
    	
    	public StartPageCtrl() {
    		this._baseClassName = (string)StringTable.GetStringAt4794Length24();
    		__n3fa3454d96333fde8d620741 = 3;
    		__nc5383d74e734367e19be43f8 = 0;
    		__n616640bdbdbc96da3e7e3c80 = false;
    		__n3d3349087c730588af439d31 = false;
    		__n533d2978eadb09ee0026ac71 = true;
    		__n401df8852b47f7aaf76f2d73 = false;
    		__ndbc95e79fb9bd86347b16794 = true;
    		__nb5da8e88f67daa8c2746bbdd = true;
    		__ndfd7d29c05086126e73ea61d = false;
    		__n9649ab416e87a58af2d1df7b = true;
    		__n3804750dd9dabb8f909b2f7a = PropLocalize.propLiteral.getString((string)StringTable.GetStringAt5932Length14());
    		__nbb0cd9a692cca395308cff9a = PropLocalize.propLiteral.getString((string)StringTable.GetStringAt6456Length14());
    		__nbd8140fadb68551617b361fe = PropLocalize.propLiteral.getString((string)StringTable.GetStringAt5194Length18());
    		__nbfe45deaec55893893ba27fa = true;
    	}
    	
    	protected override bool __n354f1a6f3a95332079c1475b() {
	    	Boolean rt = false;
	    	WzdPanelPageStart panelPage = null;
	    	MiwsException wsExcept = new MiwsException(this._baseClassName + (string)StringTable.GetStringAt3572Length34());
	    	
	    	try {
	    		wsExcept.NtLogOut( 1, (string)StringTable.GetStringAt3642Length18() );
	    		
	    		__n63c094373a4b57e1d7c51a7a = new WzdPanelPageStart();
	    		panelPage = (WzdPanelPageStart)__n63c094373a4b57e1d7c51a7a;
	    		panelPage.setWzdCtrlInstance(this);
	    		
	    		rt = true;
		    } catch (MiwsException mwe) {
			    mwe.NtOutwithMode();
		    } catch (Exception sse) {
			    wsExcept.SetParameter( sse.Message );
			    wsExcept.NtErrOutWithDialog();
		    } finally {
			    wsExcept.NtLogOut( 1, (string)StringTable.GetStringAt3490Length16() );
		    }
			return rt;
    	}
    	
    	protected override bool __n6cf96a82e80af72d8d6e0d86() {
	    	Boolean rt = false;
	    	WzdPanelPageStart panelPage = null;
	    	MiwsException wsExcept = new MiwsException(this._baseClassName + (string)StringTable.GetStringAt2890Length30());
	    	
	    	try {
	    		wsExcept.NtLogOut( 1, (string)StringTable.GetStringAt3642Length18() );
	    		
	    		panelPage = (WzdPanelPageStart)__n63c094373a4b57e1d7c51a7a;
	    		panelPage.localizeLbPageMsg1( PropLocalize.propLiteral.getString((string)StringTable.GetStringAt6840Length34()) );
	    		panelPage.localizeLbOptProxy( PropLocalize.propLiteral.getString((string)StringTable.GetStringAt5216Length16()) );
	    		panelPage.localizeLbOptMethod( PropLocalize.propLiteral.getString((string)StringTable.GetStringAt5822Length26()) );
	    		
	    		rt = true;
		    } catch (MiwsException mwe) {
			    mwe.NtOutwithMode();
		    } catch (Exception sse) {
			    wsExcept.SetParameter( sse.Message );
			    wsExcept.NtErrOutWithDialog();
		    } finally {
			    wsExcept.NtLogOut( 1, (string)StringTable.GetStringAt3490Length16() );
		    }
			return rt;
    	}
    	
    	public override bool preProcessing() {
	    	Boolean rt = false;
	    	MiwsException wsExcept = new MiwsException(this._baseClassName + (string)StringTable.GetStringAt9024Length30());
	    	
	    	try {
	    		wsExcept.NtLogOut( 1, (string)StringTable.GetStringAt3642Length18() );
	    		
				//　ステップ１表示準備
				//　　ラジオボタン  ネットワーク読込にする
				ActionInfoProfile.Instance.ActionMode = ActionInfoProfile.ACTION_MODE_NW_GET;
				__n3fa3454d96333fde8d620741 = 3;
				
				rt = true;
		    } catch (MiwsException mwe) {
			    mwe.NtOutwithMode();
		    } catch (Exception sse) {
			    wsExcept.SetParameter( sse.Message );
			    wsExcept.NtErrOutWithDialog();
		    } finally {
			    wsExcept.NtLogOut( 1, (string)StringTable.GetStringAt3490Length16() );
		    }
			return rt;
        }
        
        public override bool postProcessing() {
	    	Boolean rt = false;
	    	MiwsException wsExcept = new MiwsException(this._baseClassName + (string)StringTable.GetPostProcessingName());
	    	
	    	try {
	    		wsExcept.NtLogOut( 1, (string)StringTable.GetStringAt3642Length18() );
	    		
	    		if( ActionInfoProfile.Instance.ActionMode == ActionInfoProfile.ACTION_MODE_NW_GET ) {
	    			if( !CheckNetworkAndLicense() ) {
	    				propNextPanelPageNo = 9;
	    			} else {
	    				propNextPanelPageNo = 3;
	    			}
	    		} else if( ActionInfoProfile.Instance.ActionMode == ActionInfoProfile.ACTION_MODE_OPTION ) {
	    			propNextPanelPageNo = 1;
	    		} else {
	    			propNextPanelPageNo = 3;
	    		}
	    		
	    		rt = true;
		    } catch (MiwsException mwe) {
			    mwe.NtOutwithMode();
		    } catch (Exception sse) {
			    wsExcept.SetParameter( sse.Message );
			    wsExcept.NtErrOutWithDialog();
		    } finally {
			    wsExcept.NtLogOut( 1, (string)StringTable.GetStringAt3490Length16() );
		    }
			return rt;
        }
        
        private bool CheckNetworkAndLicense() {
	    	Boolean rt = false;
	    	MiwsException wsExcept = new MiwsException(this._baseClassName + (string)StringTable.GetStringAt5456Length40());
	    	
	    	try {
	    		wsExcept.NtLogOut( 1, (string)StringTable.GetStringAt3642Length18() );
	    		
	    		if( !TelriVikCom.Network.WinNetworkCtrl.WinNetworkCtrl.IsNetworkAvailable() ) {
	    			ActionInfoProfile.Instance.DownloadInforStatus = ActionInfoProfile.DW_DATA_STATUS_ERROR;
	    			wsExcept.SetParameter( MiwsException.OUT_MODE_WARNDIALG,
	    			                       PropLocalize.propMessage.getString((string)StringTable.GetStringAt3474Length16()) );
	    			throw wsExcept;
	    		}
	    		
	    		ConfirmLicense confirmLicense = new ConfirmLicense();
	    		if( !confirmLicense.IsLicense() ) {
	    			ActionInfoProfile.Instance.DownloadInforStatus = ActionInfoProfile.DW_DATA_STATUS_NOAUTH;
	    			wsExcept.SetParameter( MiwsException.OUT_MODE_ERROUT, (string)StringTable.GetStringAt4848Length40() );
	    			throw wsExcept;
	    		}
	    		
	    		rt = true;
		    } catch (MiwsException mwe) {
			    mwe.NtOutwithMode();
		    } catch (Exception sse) {
			    wsExcept.SetParameter( sse.Message );
			    wsExcept.NtErrOutWithDialog();
		    } finally {
			    wsExcept.NtLogOut( 1, (string)StringTable.GetStringAt3490Length16() );
		    }
			return rt;
        }

        public override bool RestorationPanelPage() {
	    	Boolean rt = false;
	    	MiwsException wsExcept = new MiwsException(this._baseClassName + (string)StringTable.GetStringAt3986Length44());
	    	
	    	try {
	    		wsExcept.NtLogOut( 1, (string)StringTable.GetStringAt3642Length18() );
	    		
				//　ステップ１表示準備
				//　　ラジオボタン  ネットワーク読込にする
				ActionInfoProfile.Instance.ActionMode = ActionInfoProfile.ACTION_MODE_NW_GET;
				this.propNextPanelPageNo = 3;
				
				rt = true;
		    } catch (MiwsException mwe) {
			    mwe.NtOutwithMode();
		    } catch (Exception sse) {
			    wsExcept.SetParameter( sse.Message );
			    wsExcept.NtErrOutWithDialog();
		    } finally {
			    wsExcept.NtLogOut( 1, (string)StringTable.GetStringAt3490Length16() );
		    }
			return rt;
        }
        
        public override void GenerateEvent( int eventID, Object sender, EventArgs e) {
        	MiwsException wsExcept = new MiwsException(this._baseClassName + (string)StringTable.GetStringAt4372Length30());
			
			try {
				wsExcept.NtLogOut( 1, (string)StringTable.GetStringAt3642Length18() );
				
				if( eventID == WzdPanelPageStart.EVENTID_CLICK_OPT_PROXY ) {
					propNextPanelPageNo = 1;
					IfWzdMainFormInterrupt wzdMainFormInterrupt =
						(IfWzdMainFormInterrupt)InstanceMainForm.WzdMainFormInterrupt;
					wzdMainFormInterrupt.doNextEvent();
						
					return;
				}
				
			} catch (MiwsException mwe) {
				mwe.NtOutwithMode();
			} catch (Exception sse) {
				wsExcept.SetParameter( sse.Message );
				wsExcept.NtErrOutWithDialog();
			} finally {
				wsExcept.NtLogOut( 1, (string)StringTable.GetStringAt3490Length16() );
			}
			return;
        }
    }
}
