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
        	__n3fa3454d96333fde8d620741 = 6;
        	__nc5383d74e734367e19be43f8 = 2;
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
	    	MiwsException wsExcept = new MiwsException(this._baseClassName + (string)StringTable.GetStringAt3572Length34());
	    	
	    	try {
	    		wsExcept.NtLogOut( 1, (string)StringTable.GetStringAt3642Length18() );
	    		
	    		__n63c094373a4b57e1d7c51a7a = new WzdPanelPageOptMethod();
	    		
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
