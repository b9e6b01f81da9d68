/*
 * Sets up the wizard page controller for page number 2, with next page 6 and Next, Back and Cancel
 * all shown and enabled, their captions read from the localized literal table by key.
 * CreatePanelPage supplies the panel it displays, and postProcessing sets the next page again.
 * Both methods share one shape: an enter call, the work inside try, MiwsException passed to
 * NtOutwithMode, any other exception wrapped with its message and shown through
 * NtErrOutWithDialog, and a leave call in finally. Each returns true only when its try body
 * finishes.
 */
using System;
using System.Windows.Forms;

using TelriVikCom.MiwsExcept;
using TelriVikCom.Localize;

using TelriVikApp;
using TelriVik.Profile;

namespace App.Strings {
    internal class OptionPageCtrl : WizardControlBase {
    	private string _baseClassName;
    	
        public OptionPageCtrl() {
        	this._baseClassName = StringTable.GetOptionPageCtrlClassName();
        	propNextPanelPageNo = 6;
        	propPanelPageNo = 2;
        	propProcessingPage = false;
        	propLastPage = false;
        	propNextButtonVisible = true;
        	propBackButtonVisible = true;
        	propCancelButtonVisible = true;
        	propNextButtonEnable = true;
        	propBackButtonEnable = true;
        	propCancelButtonEnable = true;
        	propNextButtonText = PropLocalize.propLiteral.getString(StringTable.GetBtnNextKey());
        	propBackButtonText = PropLocalize.propLiteral.getString(StringTable.GetBtnBackKey());
        	propCancelButtonText = PropLocalize.propLiteral.getString(StringTable.GetBtnCancelKey());
        	propCloseEnable = true;
        }
        
        protected override bool CreatePanelPage() {
	    	Boolean rt = false;
	    	MiwsException wsExcept = new MiwsException(this._baseClassName + StringTable.GetCreatePanelPageName());
	    	
	    	try {
	    		wsExcept.NtLogOut( 1, StringTable.GetEnterText() );
	    		
	    		// Unlike the start page, this panel is not given a reference back to its
	    		// controller.
	    		propCtrlPanelPage = new WzdPanelPageOptMethod();
	    		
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
				
				propNextPanelPageNo = 6;
				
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
    }
}
