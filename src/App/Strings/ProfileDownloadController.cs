/*
 * Runs the profile download step of a wizard as a progress page. preProcessing reads the product
 * values, loads them into a WebMethodInstance and starts downloadWorker. That worker checks the
 * network, starts subWorker and then polls every 100 ms, reporting progressValue to the progress
 * bar until the download flag is cleared. subWorker checks the cancel key and fetches the profile,
 * writing progress into the shared progressValue field. When it finishes, it sets the value to 100
 * and clears the flag, which ends the poll loop; downloadWorker's completion then advances the
 * wizard. postProcessing picks the next page from the download status stored in ActionInfoProfile.
 */
using System;
using System.Windows.Forms;
using TelriVikApp;
using TelriVikCom.MiwsExcept;
using TelriVikCom.Localize;
using TelriVikCom.Properties.Resource;
using TelriVikCom.ComConst;
using TelriVikCom.Code;
using WinNetworkCtrl = TelriVikCom.Network.WinNetworkCtrl;
using System.ComponentModel;
using TelriVik.Profile;

namespace App.Strings
{
    /// <summary>
    /// Wizard page that shows a progress bar while profile data is fetched in the background, and
    /// then moves on to either the profile selection page or the final page.
    /// </summary>
    class ProfileDownloadController : WizardControlBase
    {
        /// <summary>
        /// Prefix for the name given to each MiwsException, so log lines show which class and
        /// method they came from.
        /// </summary>
        string className;
        /// <summary>
        /// Outer worker that polls progressValue and reports it to the panel; its completion is
        /// what moves the wizard forward.
        /// </summary>
        BackgroundWorker downloadWorker;
        /// <summary>
        /// Inner worker that does the actual profile fetch; it is the only worker that supports
        /// cancellation.
        /// </summary>
        BackgroundWorker subWorker;
        /// <summary>
        /// Poll-loop flag: while true, downloadWorker keeps reporting progress, and subWorker's
        /// completion handler sets it false to end the loop.
        /// </summary>
        bool download;
        /// <summary>
        /// Holds the product values and error fields for the fetch; a new instance is created on
        /// each preProcessing call.
        /// </summary>
        WebMethodInstance webMethodInstance;
        /// <summary>
        /// Progress shared between the workers: subWorker writes it (also by ref through
        /// getProfile) and the downloadWorker loop reads it every 100 ms.
        /// </summary>
        int progressValue;
        /// <summary>
        /// Set true when subWorker starts, so the next progress report enables the cancel button
        /// once and then clears it.
        /// </summary>
        bool searchStarted;
        public ProfileDownloadController()
        {
            className = StringTable.GetProfileDownloadControllerClassName();
            download = true;
            // Default next page is 7; postProcessing may change it to 9 once the download status
            // is known.
            propNextPanelPageNo = 7;
            propPanelPageNo = 5;
            propProcessingPage = true;
            propLastPage = false;
            // All wizard navigation buttons are hidden or disabled while this processing page
            // runs; only the panel's own cancel button is used.
            propNextButtonVisible = false;
            propBackButtonVisible = false;
            propCancelButtonVisible = true;
            propNextButtonEnable = false;
            propBackButtonEnable = false;
            propCancelButtonEnable = false;
            propNextButtonText = PropLocalize.propLiteral.getString(StringTable.GetBtnNextKey());
            propBackButtonText = PropLocalize.propLiteral.getString(StringTable.GetBtnBackKey());
            propCancelButtonText = PropLocalize.propLiteral.getString(StringTable.GetBtnCancelKey());
            propCloseEnable = false;
        }
        protected override bool CreatePanelPage()
        {
            bool ret = false;
            MiwsException wsExcept = new MiwsException(className + StringTable.GetCreatePanelPageName());
            try
            {
                wsExcept.NtLogOut(1, StringTable.GetEnterText());
                // The panel built here is cast back to WzdPanelPageProgress by the later methods,
                // so it must be of that type.
                propCtrlPanelPage = new WzdPanelPageProgress();
                ret = true;
            }
            catch (MiwsException mwe)
            {
                mwe.NtOutwithMode();
            }
            catch (Exception exception)
            {
                wsExcept.SetParameter(exception.Message);
                wsExcept.NtErrOutWithDialog();
            }
            finally
            {
                wsExcept.NtLogOut(1, StringTable.GetLeaveText());
            }
            return ret;
        }
        protected override bool LocalizePanel()
        {
            bool ret = false;
            MiwsException wsExcept = new MiwsException(className + StringTable.GetLocalizePanelName());
            WzdPanelPageProgress panel = null;
            try
            {
                wsExcept.NtLogOut(1, StringTable.GetEnterText());
                // The workers are built here rather than in the constructor, so LocalizePanel must
                // run before preProcessing, which calls downloadWorker.RunWorkerAsync.
                this.downloadWorker = new System.ComponentModel.BackgroundWorker();
                this.downloadWorker.WorkerReportsProgress = true;
                this.downloadWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.DownloadWorker_DoWork);
                this.downloadWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.DownloadWorker_RunWorkerCompleted);
                this.downloadWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.DownloadWorker_ProgressChanged);

                this.subWorker = new System.ComponentModel.BackgroundWorker();
                this.subWorker.WorkerReportsProgress = true;
                this.subWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.SubWorker_DoWork);
                this.subWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.SubWorker_RunWorkerCompleted);
                this.subWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.SubWorker_ProgressChanged);
                // Without this, the CancelAsync call in GenerateEvent would throw
                // InvalidOperationException.
                this.subWorker.WorkerSupportsCancellation = true;

                panel = (WzdPanelPageProgress)propCtrlPanelPage;
                panel.localizeLbAction(PropLocalize.propLiteral.getString(StringTable.GetSearchActionKey()));
                panel.localizebtnCancel(PropLocalize.propLiteral.getString(StringTable.GetBtnCancelKey()));
                panel.localizeLbDetail("");
                panel.cancelbtnVisible(true);
                // The cancel button starts disabled and is enabled only by the first progress
                // report after subWorker begins.
                panel.cancelbtnEnabled(false);
                // Lets the panel pass its cancel click back through GenerateEvent.
                panel.setWzdCtrlInstance(this);
                ret = true;
            }
            catch (MiwsException mwe)
            {
                mwe.NtOutwithMode();
            }
            catch (Exception exception)
            {
                wsExcept.SetParameter(exception.Message);
                wsExcept.NtErrOutWithDialog();
            }
            finally
            {
                wsExcept.NtLogOut(1, StringTable.GetLeaveText());
            }
            return ret;
        }
        public override bool preProcessing()
        {
            bool ret = false;
            string serialKey = null;
            string pcID = null;
            string localeID = null;
            string productNo = null;
            string ripVersion = null;
            MiwsException wsExcept = new MiwsException(this.className + StringTable.GetPreProcessingName());
            try
            {
                wsExcept.NtLogOut(1, StringTable.GetEnterText());
                // 初期化
                ActionInfoProfile.Instance.ClearDownloadData();
                // Status starts as error, so any path that does not set another status (for
                // example, no network) makes postProcessing choose page 9.
                ActionInfoProfile.Instance.DownloadInforStatus = ActionInfoProfile.DW_DATA_STATUS_ERROR;
                webMethodInstance = new WebMethodInstance();

                // 各定数の取得
                CodeCtrl.EncryParam2NW(PropResource.propCopyCat.propSerialKey, AbComConst.INI_SERIALKEY, ref serialKey);
                // Each value comes back through the ref argument; a value still null afterwards
                // counts as a read failure in the check below.
                CodeCtrl.EncryParam2NW(PropResource.propCopyCat.propPcID, AbComConst.INI_PCID, ref pcID);
                CodeCtrl.EncryParam2NW(PropResource.propCopyCat.propLocaleID, AbComConst.INI_LOCALID, ref localeID);
                CodeCtrl.EncryParam2NW(PropResource.propCopyCat.propProductNo, AbComConst.INI_PRODUCTNO, ref productNo);
                CodeCtrl.EncryParam2NW(PropResource.propCopyCat.propRipVersion, AbComConst.INI_RIPVERSION, ref ripVersion);
                // If any of the five values is missing, the download is not started and the method
                // returns false through the MiwsException catch.
                if (serialKey == null || pcID == null || localeID == null || productNo == null || ripVersion == null)
                {
                    wsExcept.SetParameter(MiwsException.OUT_MODE_ERROUT, StringTable.GetProductInfoReadFailedMessage());
                    throw wsExcept;
                }

                this.webMethodInstance.propSerialKey = serialKey;
                this.webMethodInstance.propPcID = pcID;
                this.webMethodInstance.propLocaleID = localeID;
                this.webMethodInstance.propProductNo = productNo;
                this.webMethodInstance.propRipVersion = ripVersion;
                // The auth flag and error fields are reset to empty strings so that no values from
                // an earlier call remain.
                this.webMethodInstance.propAuthFlg = "";
                this.webMethodInstance.propErrorID = "";
                this.webMethodInstance.propErrorMessage = "";

                // バックグラウンドスレッドの開始指示
                downloadWorker.RunWorkerAsync();
                ret = true;
            }
            catch (TelriVikCom.MiwsExcept.MiwsException mwe)
            {
                mwe.NtOutwithMode();
                ret = false;
            }
            catch (Exception ex)
            {
                wsExcept.SetParameter(ex.Message);
                wsExcept.NtErrOutWithDialog();
                ret = false;
            }
            finally
            {
                wsExcept.NtLogOut(1, StringTable.GetLeaveText());
            }
            return ret;
        }
        public override bool postProcessing()
        {
            bool ret;
            MiwsException wsExcept = new MiwsException(this.className + StringTable.GetPostProcessingName());
            try
            {
                wsExcept.NtLogOut(1, StringTable.GetEnterText());
                // 検索結果が有る場合のみプロファイル選択へ、それ以外は終了ページへ
                propNextPanelPageNo = (ActionInfoProfile.Instance.DownloadInforStatus == ActionInfoProfile.DW_DATA_STATUS_EXIST) ? 7 : 9;
                ret = true;
            }
            catch (MiwsException mwe)
            {
                mwe.NtOutwithMode();
                ret = false;
            }
            catch (Exception exception)
            {
                wsExcept.SetParameter(exception.Message);
                wsExcept.NtErrOutWithDialog();
                ret = false;
            }
            finally
            {
                wsExcept.NtLogOut(1, StringTable.GetLeaveText());
                // Clearing the flag here as well stops the downloadWorker poll loop if it is still
                // running when the wizard leaves this page.
                download = false;
            }
            return ret;
        }

        /// <summary>
        /// データをダウンロードを行う（downloadWorker.RunWorkerAsyncのイベント内処理）
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生情報</param>
        /// <remarks>
        /// 第３スレッドのイベント内処理
        /// </remarks>
        private void DownloadWorker_DoWork(Object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            MiwsException wsExcept = new MiwsException(className + StringTable.GetDownloadWorkerDoWorkName());
            try
            {
                wsExcept.NtLogOut(1, StringTable.GetEnterText());
                // With no network, the exception skips starting subWorker and the loop; the worker
                // then completes, the wizard advances, and the error status set in preProcessing
                // routes it to page 9.
                if (!WinNetworkCtrl.WinNetworkCtrl.IsNetworkAvailable())
                {
                    wsExcept.SetParameter(MiwsException.OUT_MODE_WARNDIALG, PropLocalize.propMessage.getString(StringTable.GetNoNetworkKey()));
                    throw wsExcept;
                }
                // 初期化
                this.download = true;
                this.progressValue = 0;
                this.searchStarted = false;
                // 実処理
                this.subWorker.RunWorkerAsync();
                // Reports progress every 100 ms until subWorker's completion handler or
                // postProcessing sets download to false, so this thread stays busy for the whole
                // fetch.
                while (this.download == true)
                {
                    this.downloadWorker.ReportProgress(this.progressValue);
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }

                // Disposed only after the loop ends, that is, after subWorker's completion handler
                // has cleared the flag.
                this.subWorker.Dispose();
            }
            catch (MiwsException mwe)
            {
                mwe.NtOutwithMode();
            }
            catch (Exception ex)
            {
                wsExcept.SetParameter(ex.Message);
                wsExcept.NtErrOutWithDialog();
            }
            finally
            {
                wsExcept.NtLogOut(1, StringTable.GetLeaveText());
            }
        }

        /// <summary>
        /// データダウンロードのプログレスバー更新を行う（downloadWorker.RunWorkerAsyncのイベント内処理）
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生情報</param>
        /// <remarks>
        /// 第３スレッドのイベント内処理
        /// </remarks>
        private void DownloadWorker_ProgressChanged(Object sender, ProgressChangedEventArgs e)
        {
            MiwsException wsExcept = new MiwsException(className + StringTable.GetDownloadWorkerProgressChangedName());
            try
            {
                // Enables the cancel button on the first report after subWorker starts, then
                // clears the flag so that later reports do not reset the button again.
                if (this.searchStarted == true)
                {
                    WzdPanelPageProgressSetCancelFlg(true);
                    this.searchStarted = false;
                }
                // 進捗バーの更新
                WzdPanelPageProgressSetProgressValue(e.ProgressPercentage);
            }
            catch (MiwsException mwe)
            {
                mwe.NtOutwithMode();
            }
            catch (Exception ex)
            {
                wsExcept.SetParameter(ex.Message);
                wsExcept.NtErrOutWithDialog();
            }
        }

        /// <summary>
        /// データダウンロードを行う（downloadWorker.RunWorkerAsyncのイベント完了後処理）
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生情報</param>
        /// <remarks>
        /// 第３スレッドのイベント完了後処理
        /// </remarks>
        private void DownloadWorker_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            MiwsException wsExcept = new MiwsException(className + StringTable.GetDownloadWorkerRunWorkerCompletedName());
            try
            {
                wsExcept.NtLogOut(1, StringTable.GetEnterText());
                // 作業完了後、メインスレッドへ制御を返す。
                TelriVikApp.InstanceMainForm.WzdMainFormInterrupt.doNextEvent();
            }
            catch (MiwsException mwe)
            {
                mwe.NtOutwithMode();
            }
            catch (Exception ex)
            {
                wsExcept.SetParameter(ex.Message);
                wsExcept.NtErrOutWithDialog();
            }
            finally
            {
                wsExcept.NtLogOut(1, StringTable.GetLeaveText());
            }
        }

        private void SubWorker_DoWork(Object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            MiwsException wsExcept = new MiwsException(className + StringTable.GetSubWorkerDoWorkName());
            try
            {
                wsExcept.NtLogOut(1, StringTable.GetEnterText());
                // 初期化
                this.progressValue = 0;
                // Signals the downloadWorker progress handler to enable the cancel button.
                this.searchStarted = true;
                webMethodInstance.initProgressValue();

                // The profile is fetched only if chkCancelKey succeeds; a false result throws and
                // skips getProfile.
                if (webMethodInstance.chkCancelKey() == false)
                {
                    wsExcept.SetParameter(MiwsException.OUT_MODE_ERROUT,StringTable.GetCancelKeyNotConfirmedMessage());
                    throw wsExcept;
                }
                this.progressValue = this.webMethodInstance.getProgressValue();
                // Passes this worker and progressValue by ref, so the fetch can update the value
                // that the poll loop reports.
                if (webMethodInstance.getProfile(subWorker, ref this.progressValue) == false)
                {
                    wsExcept.SetParameter(MiwsException.OUT_MODE_ERROUT,StringTable.GetProfileInfoFailedMessage());
                    throw wsExcept;
                }

            }
            catch (MiwsException mwe)
            {
                // A cancel status marks the worker result as cancelled; any other failure only
                // logs the error or shows it.
                if (ActionInfoProfile.Instance.DownloadInforStatus == ActionInfoProfile.DW_DATA_STATUS_CANCEL)
                {
                    e.Cancel = true;
                }
                mwe.NtOutwithMode();
            }
            catch (Exception ex)
            {
                wsExcept.SetParameter(ex.Message);
                wsExcept.NtErrOutWithDialog();
            }
            finally
            {
                wsExcept.NtLogOut(1, StringTable.GetLeaveText());
            }
        }

        private void SubWorker_ProgressChanged(Object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            MiwsException wsExcept = new MiwsException(className + StringTable.GetSubWorkerProgressChangedName());
        }

        private void SubWorker_RunWorkerCompleted(Object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            MiwsException wsExcept = new MiwsException(className + StringTable.GetSubWorkerRunWorkerCompletedName());
            try
            {
                wsExcept.NtLogOut(1, StringTable.GetEnterText());
                // Runs after both success and failure, so the bar always ends at 100 before the
                // loop stops.
                this.progressValue = 100;
                // During this one-second pause, the poll loop (every 100 ms) reports the value 100
                // several times before the flag below ends it.
                System.Threading.Thread.Sleep(1000);
            }
            catch (MiwsException mwe)
            {
                mwe.NtOutwithMode();
            }
            catch (Exception ex)
            {
                wsExcept.SetParameter(ex.Message);
                wsExcept.NtErrOutWithDialog();
            }
            finally
            {
                wsExcept.NtLogOut(1, StringTable.GetLeaveText());
                // Set in finally so the downloadWorker loop ends even if this handler throws.
                download = false;
            }
        }

        /// <summary>
        /// プログレスバーを更新する
        /// </summary>
        /// <param name="value">プログレスバーの更新値（0～100）</param>
        private void WzdPanelPageProgressSetProgressValue(int value)
        {
            WzdPanelPageProgress panel = null;
            // 進捗バーの更新
            panel = (WzdPanelPageProgress)propCtrlPanelPage;

            // バー移動幅の設定
            if (value > 100)
            {
                value = 100;
            }

            // プログレスバーの設定
            panel.setProgressValue(value);
        }

        /// <summary>
        /// ボタンのDefaultを設定する
        /// </summary>
        private void WzdPanelPageProgressSetCancelFlg(bool flg)
        {
            WzdPanelPageProgress panel = null;

            panel = (WzdPanelPageProgress)propCtrlPanelPage;

            // Enables or disables the panel's cancel button, then calls the panel's
            // SetdefaultActive.
            panel.cancelbtnEnabled(flg);
            panel.SetdefaultActive();
        }

        public override void GenerateEvent(int eventID, object sender, EventArgs e)
        {
            MiwsException wsExcept = new MiwsException(className + StringTable.GetGenerateEventName());
            try
            {
                wsExcept.NtLogOut(1, StringTable.GetEnterText());
                // Only the panel's cancel click is handled; other event IDs only produce the enter
                // and leave log entries.
                if (eventID == WzdPanelPageProgress.EVENTID_CANCEL_CLICK)
                {
                    // The button is disabled first, so repeated clicks cannot send further cancel
                    // requests.
                    this.WzdPanelPageProgressSetCancelFlg(false);
                    // Only requests cancellation; subWorker keeps running until its DoWork
                    // returns, and its completion handler still clears the download flag.
                    this.subWorker.CancelAsync();
                }
            }
            catch (MiwsException mwe)
            {
                mwe.NtOutwithMode();
            }
            catch (Exception exception)
            {
                wsExcept.SetParameter(exception.Message);
                wsExcept.NtErrOutWithDialog();
            }
            finally
            {
                wsExcept.NtLogOut(1, StringTable.GetLeaveText());
            }

            return;
        }
    }
}
