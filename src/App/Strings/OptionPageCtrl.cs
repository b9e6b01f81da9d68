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
        	this._baseClassName = (string)StringTable.GetStringAt3370Length38();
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
        	propNextButtonText = PropLocalize.propLiteral.getString((string)StringTable.GetStringAt5932Length14());
        	propBackButtonText = PropLocalize.propLiteral.getString((string)StringTable.GetStringAt6456Length14());
        	propCancelButtonText = PropLocalize.propLiteral.getString((string)StringTable.GetStringAt5194Length18());
        	propCloseEnable = true;
        }
        
        protected override bool CreatePanelPage() {
	    	Boolean rt = false;
	    	MiwsException wsExcept = new MiwsException(this._baseClassName + (string)StringTable.GetStringAt3572Length34());
	    	
	    	try {
	    		wsExcept.NtLogOut( 1, (string)StringTable.GetStringAt3642Length18() );
	    		
	    		propCtrlPanelPage = new WzdPanelPageOptMethod();
	    		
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
				
				propNextPanelPageNo = 6;
				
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
    }
}
