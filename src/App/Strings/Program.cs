/*
 * Runs the application as a single instance. It takes a named mutex without waiting, prepares the
 * console log file and creates the profile initializer, then registers that initializer on
 * InitData. It then runs native and client initialization with the command-line arguments and
 * shows WzdMainForm until it closes. A failing step throws and skips every later step, and a
 * MiwsException goes to NtOutwithMode while any other exception becomes a warning message box.
 */
using System;
using System.Windows.Forms;

using TelriVik.Profile;

namespace App.Strings {
	static class Program {
		//　Mutex handle
		private static System.Threading.Mutex mtx = null;
		
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main(String[] args) {
			Boolean rt;
			string strError = null;
			Boolean mutexFlg = false;
			TelriVikCom.Initialize.AbAppInitialize init = null;
			TelriVikCom.MiwsExcept.MiwsException wsExcept =
				new TelriVikCom.MiwsExcept.MiwsException(StringTable.GetProgramMainName());
			
			try {
				//　Mutex
				Program.mtx = new System.Threading.Mutex( false, TelriVikCom.ComConst.AbComConst.MUTEX_NAME );
				// A zero timeout makes WaitOne return at once, and false means another process
				// holds the mutex, so a second instance stops here with the already-running
				// message.
				if( !Program.mtx.WaitOne( 0, false) ) {
					throw new Exception( TelriVikCom.Localize.PropLocalize.propMessage.getString(StringTable.GetMultiRunKey()));
				}
				// This flag is set only after ownership is taken, so finally releases only a held
				// mutex; ReleaseMutex on an unowned mutex throws.
				mutexFlg = true;
				
				//　Initialize console logfile.
				TelriVikCom.ConsoleLog.ConsoleSetting consoleSetting = new TelriVikCom.ConsoleLog.ConsoleSetting();
				if( ! consoleSetting.SetLogFile(TelriVikCom.ComConst.AbComConst.NT_LOG_ST_PRFL ) ) {
					strError = 
						String.Format( TelriVikCom.Localize.PropLocalize.propMessage.getString(StringTable.GetInitFailKey()), 
						               StringTable.GetLogFileFailedText());
					throw new Exception( strError );
				}
				
				// Get instance of AppInitializeProfile class
				init = new TelriVik.Profile.AppInitializeProfile();
				
				// Set module name of child class
				init.setModuleName();
				
				// Save module name
				TelriVikCom.Initialize.InitData.Instance.LogOutInstance = init;
				
				// Native Initialize
				rt = init.ArgNativeInitilize( TelriVikCom.ComConst.AbComConst.NT_LOG_ST_PRFL, args );
				if( !rt ) {
					strError = String.Format( TelriVikCom.Localize.PropLocalize.propMessage.getString(StringTable.GetInitFailKey()), "" );
					throw new Exception( strError );
				}
				
				wsExcept.NtLogOut( 1, StringTable.GetNativeInitializationDoneText() );
				
				// Call Base InitilizeClientApp
				if( !init.InitilizeClientApp() ) {
					strError = String.Format( TelriVikCom.Localize.PropLocalize.propMessage.getString(StringTable.GetInitFailKey()),
					                         StringTable.GetCheckHostDataText() );
					wsExcept.SetParameter( TelriVikCom.MiwsExcept.MiwsException.OUT_MODE_ERRDIALG, strError );
					// Thrown as a MiwsException carrying the error-dialog mode, so it reaches the
					// first catch instead of the message box.
					throw wsExcept;
				}
				
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				Application.Run(new WzdMainForm());
			} catch( TelriVikCom.MiwsExcept.MiwsException e ) {
				e.NtOutwithMode();
			} catch (Exception e) {
				MessageBox.Show(e.Message,
				                StringTable.GetStartupBoxCaption(),
								MessageBoxButtons.OK, MessageBoxIcon.Warning);
			} finally {
				if( init != null ) {
					// This runs whenever the initializer was created, even after a failed native
					// initialization, and after Application.Run returns when the form was shown.
					init.FinalizeClientApp();
				}
				if( mutexFlg ) {
					Program.mtx.ReleaseMutex();
				}
			}
		}
	}
}
