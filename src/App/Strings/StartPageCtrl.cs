/*
 * Drives wizard page 0: it builds and localizes its panel, resets the action mode to network
 * reading on entry and on restoration, and picks the next page from that mode on leaving. In
 * network-reading mode it first checks network availability and then the license, and records a
 * download status when either fails. A proxy-option click from the panel jumps straight to page 1.
 * Each method apart from the constructor follows one pattern: an enter call, the work inside try,
 * MiwsException passed to NtOutwithMode, other exceptions wrapped and shown with
 * NtErrOutWithDialog, and a leave call in finally.
 */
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
    		this._baseClassName = StringTable.GetStartPageCtrlClassName();
    		propNextPanelPageNo = 3;
    		propPanelPageNo = 0;
    		propProcessingPage = false;
    		propLastPage = false;
    		propNextButtonVisible = true;
    		propBackButtonVisible = false;
    		propCancelButtonVisible = true;
    		propNextButtonEnable = true;
    		propBackButtonEnable = false;
    		propCancelButtonEnable = true;
    		propNextButtonText = PropLocalize.propLiteral.getString(StringTable.GetBtnNextKey());
    		propBackButtonText = PropLocalize.propLiteral.getString(StringTable.GetBtnBackKey());
    		propCancelButtonText = PropLocalize.propLiteral.getString(StringTable.GetBtnCancelKey());
    		propCloseEnable = true;
    	}
    	
    	protected override bool CreatePanelPage() {
	    	Boolean rt = false;
	    	WzdPanelPageStart panelPage = null;
	    	MiwsException wsExcept = new MiwsException(this._baseClassName + StringTable.GetCreatePanelPageName());
	    	
	    	try {
	    		wsExcept.NtLogOut( 1, StringTable.GetEnterText() );
	    		
	    		propCtrlPanelPage = new WzdPanelPageStart();
	    		panelPage = (WzdPanelPageStart)propCtrlPanelPage;
	    		// The panel receives this controller, so it holds a reference back to the object
	    		// that created it.
	    		panelPage.setWzdCtrlInstance(this);
	    		
	    		rt = true;
		    } catch (MiwsException mwe) {
			    mwe.NtOutwithMode();
		    } catch (Exception sse) {
			    wsExcept.SetParameter( sse.Message );
			    wsExcept.NtErrOutWithDialog();
		    } finally {
			    wsExcept.NtLogOut( 1, StringTable.GetLeaveText() );
		    }
			return rt;
    	}
    	
    	protected override bool LocalizePanel() {
	    	Boolean rt = false;
	    	WzdPanelPageStart panelPage = null;
	    	MiwsException wsExcept = new MiwsException(this._baseClassName + StringTable.GetLocalizePanelName());
	    	
	    	try {
	    		wsExcept.NtLogOut( 1, StringTable.GetEnterText() );
	    		
	    		// This relies on CreatePanelPage having run first. If propCtrlPanelPage is null,
	    		// the cast still succeeds, the first localize call throws NullReferenceException,
	    		// and the general catch shows a dialog and returns false. A panel of another type
	    		// fails the same way with InvalidCastException.
	    		panelPage = (WzdPanelPageStart)propCtrlPanelPage;
	    		panelPage.localizeLbPageMsg1( PropLocalize.propLiteral.getString(StringTable.GetStartPageMsgKey()) );
	    		panelPage.localizeLbOptProxy( PropLocalize.propLiteral.getString(StringTable.GetOptProxyKey()) );
	    		panelPage.localizeLbOptMethod( PropLocalize.propLiteral.getString(StringTable.GetOptMethodKey()) );
	    		
	    		rt = true;
		    } catch (MiwsException mwe) {
			    mwe.NtOutwithMode();
		    } catch (Exception sse) {
			    wsExcept.SetParameter( sse.Message );
			    wsExcept.NtErrOutWithDialog();
		    } finally {
			    wsExcept.NtLogOut( 1, StringTable.GetLeaveText() );
		    }
			return rt;
    	}
    	
    	public override bool preProcessing() {
	    	Boolean rt = false;
	    	MiwsException wsExcept = new MiwsException(this._baseClassName + StringTable.GetPreProcessingName());
	    	
	    	try {
	    		wsExcept.NtLogOut( 1, StringTable.GetEnterText() );
	    		
				//　ステップ１表示準備
				//　　ラジオボタン  ネットワーク読込にする
				ActionInfoProfile.Instance.ActionMode = ActionInfoProfile.ACTION_MODE_NW_GET;
				// Page 3 is the number the constructor sets and the one postProcessing picks for
				// network reading when both checks pass.
				propNextPanelPageNo = 3;
				
				rt = true;
		    } catch (MiwsException mwe) {
			    mwe.NtOutwithMode();
		    } catch (Exception sse) {
			    wsExcept.SetParameter( sse.Message );
			    wsExcept.NtErrOutWithDialog();
		    } finally {
			    wsExcept.NtLogOut( 1, StringTable.GetLeaveText() );
		    }
			return rt;
        }
        
        public override bool postProcessing() {
	    	Boolean rt = false;
	    	MiwsException wsExcept = new MiwsException(this._baseClassName + StringTable.GetPostProcessingName());
	    	
	    	try {
	    		wsExcept.NtLogOut( 1, StringTable.GetEnterText() );
	    		
	    		// Example: network reading with the network up and the license confirmed gives
	    		// page 3, while either check failing gives page 9. Option mode gives page 1, and
	    		// any other mode gives 3. The method returns true in all these cases, because a
	    		// failed check becomes a page number, not an error.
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
			    wsExcept.NtLogOut( 1, StringTable.GetLeaveText() );
		    }
			return rt;
        }
        
        /// <summary>
        /// Returns true only when both checks pass. Each failure throws wsExcept into this method's
        /// own MiwsException catch, so the message goes out here and the caller only sees false.
        /// </summary>
        private bool CheckNetworkAndLicense() {
	    	Boolean rt = false;
	    	MiwsException wsExcept = new MiwsException(this._baseClassName + (string)StringTable.GetCheckNetworkAndLicenseName());
	    	
	    	try {
	    		wsExcept.NtLogOut( 1, (string)StringTable.GetEnterText() );
	    		
	    		// The network is checked before the license, so with no network the license check
	    		// never runs and the status gets the error value, not the no-authorization one.
	    		if( !TelriVikCom.Network.WinNetworkCtrl.WinNetworkCtrl.IsNetworkAvailable() ) {
	    			ActionInfoProfile.Instance.DownloadInforStatus = ActionInfoProfile.DW_DATA_STATUS_ERROR;
	    			wsExcept.SetParameter( MiwsException.OUT_MODE_WARNDIALG,
	    			                       PropLocalize.propMessage.getString((string)StringTable.GetNoNetworkKey()) );
	    			throw wsExcept;
	    		}
	    		
	    		// An exception other than MiwsException from the license check leaves
	    		// DownloadInforStatus unchanged but still yields false.
	    		ConfirmLicense confirmLicense = new ConfirmLicense();
	    		if( !confirmLicense.IsLicense() ) {
	    			ActionInfoProfile.Instance.DownloadInforStatus = ActionInfoProfile.DW_DATA_STATUS_NOAUTH;
	    			wsExcept.SetParameter( MiwsException.OUT_MODE_ERROUT, (string)StringTable.GetLicenceNotConfirmedMessage() );
	    			throw wsExcept;
	    		}
	    		
	    		rt = true;
		    } catch (MiwsException mwe) {
			    mwe.NtOutwithMode();
		    } catch (Exception sse) {
			    wsExcept.SetParameter( sse.Message );
			    wsExcept.NtErrOutWithDialog();
		    } finally {
			    wsExcept.NtLogOut( 1, (string)StringTable.GetLeaveText() );
		    }
			return rt;
        }

        public override bool RestorationPanelPage() {
	    	Boolean rt = false;
	    	MiwsException wsExcept = new MiwsException(this._baseClassName + StringTable.GetRestorationPanelPageName());
	    	
	    	try {
	    		wsExcept.NtLogOut( 1, StringTable.GetEnterText() );
	    		
				//　ステップ１表示準備
				//　　ラジオボタン  ネットワーク読込にする
				ActionInfoProfile.Instance.ActionMode = ActionInfoProfile.ACTION_MODE_NW_GET;
				// Restoring the page discards any mode chosen earlier, putting it back to network
				// reading and page 3.
				this.propNextPanelPageNo = 3;
				
				rt = true;
		    } catch (MiwsException mwe) {
			    mwe.NtOutwithMode();
		    } catch (Exception sse) {
			    wsExcept.SetParameter( sse.Message );
			    wsExcept.NtErrOutWithDialog();
		    } finally {
			    wsExcept.NtLogOut( 1, StringTable.GetLeaveText() );
		    }
			return rt;
        }
        
        public override void GenerateEvent( int eventID, Object sender, EventArgs e) {
        	MiwsException wsExcept = new MiwsException(this._baseClassName + StringTable.GetGenerateEventName());
			
			try {
				wsExcept.NtLogOut( 1, StringTable.GetEnterText() );
				
				// Only the proxy-option click is handled; any other event ID produces just the
				// enter and leave calls.
				if( eventID == WzdPanelPageStart.EVENTID_CLICK_OPT_PROXY ) {
					// The page is set before doNextEvent is called, so 1 is in place when the
					// advance is requested, and the early return still runs finally.
					propNextPanelPageNo = 1;
					InstanceMainForm.WzdMainFormInterrupt.doNextEvent();
						
					return;
				}
				
			} catch (MiwsException mwe) {
				mwe.NtOutwithMode();
			} catch (Exception sse) {
				wsExcept.SetParameter( sse.Message );
				wsExcept.NtErrOutWithDialog();
			} finally {
				wsExcept.NtLogOut( 1, StringTable.GetLeaveText() );
			}
			return;
        }
    }
}
