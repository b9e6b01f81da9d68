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
    class ProfileDownloadController : WizardControlBase
    {
        string ee;
        BackgroundWorker bgw;
        BackgroundWorker progressBar;
        bool download;
        WebMethodInstance webMethodInstance;
        int progressValue;
        bool prevChk;
        public ProfileDownloadController()
        {
            ee = StringTable.GetProfileDownloadControllerClassName();
            download = true;
            propNextPanelPageNo = 7;
            propPanelPageNo = 5;
            propProcessingPage = true;
            propLastPage = false;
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
            MiwsException eex = new MiwsException((ee + StringTable.GetCreatePanelPageName()));
            try
            {
                eex.NtLogOut(1, StringTable.GetEnterText());
                propCtrlPanelPage = new WzdPanelPageProgress();
                ret = true;
            }
            catch (MiwsException eement)
            {
                eement.NtOutwithMode();
            }
            catch (Exception exception)
            {
                eex.SetParameter(exception.Message);
                eex.NtErrOutWithDialog();
            }
            finally
            {
                eex.NtLogOut(1, StringTable.GetLeaveText());
            }
            return ret;
        }
        protected override bool LocalizePanel()
        {
            bool ret = false;
            MiwsException eex = new MiwsException((ee + StringTable.GetLocalizePanelName()));
            WzdPanelPageProgress propCtrlPanelPageEX = null;
            try
            {
                eex.NtLogOut(1, StringTable.GetEnterText());
                this.bgw = new System.ComponentModel.BackgroundWorker();
                this.bgw.WorkerReportsProgress = true;
                this.bgw.DoWork += new System.ComponentModel.DoWorkEventHandler((this.DownloadProc));
                this.bgw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler((this.on_bgw_RunWorkerCompleted));
                this.bgw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler((this.on_bgw_ProgressChanged));

                this.progressBar = new System.ComponentModel.BackgroundWorker();
                this.progressBar.WorkerReportsProgress = true;
                this.progressBar.DoWork += new System.ComponentModel.DoWorkEventHandler((this.OnProgressBar_DoWork));
                this.progressBar.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler((this.OnProgressBar_RunWorkerCompleted));
                this.progressBar.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler((this.OnProgressBar_ProgressChanged));
                this.progressBar.WorkerSupportsCancellation = true;

                propCtrlPanelPageEX = (WzdPanelPageProgress)propCtrlPanelPage;
                propCtrlPanelPageEX.localizeLbAction((PropLocalize.propLiteral.getString(StringTable.GetSearchActionKey())));
                propCtrlPanelPageEX.localizebtnCancel((PropLocalize.propLiteral.getString(StringTable.GetBtnCancelKey())));
                propCtrlPanelPageEX.localizeLbDetail("");
                propCtrlPanelPageEX.cancelbtnVisible(true);
                propCtrlPanelPageEX.cancelbtnEnabled(false);
                propCtrlPanelPageEX.setWzdCtrlInstance(this);
                ret = true;
            }
            catch (MiwsException eement)
            {
                eement.NtOutwithMode();
            }
            catch (Exception exception)
            {
                eex.SetParameter(exception.Message);
                eex.NtErrOutWithDialog();
            }
            finally
            {
                eex.NtLogOut(1, StringTable.GetLeaveText());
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
            MiwsException eex = new MiwsException((this.ee + StringTable.GetPreProcessingName()));
            try
            {
                eex.NtLogOut(1, StringTable.GetEnterText());
                // 初期化
                ActionInfoProfile.Instance.ClearDownloadData();
                ActionInfoProfile.Instance.DownloadInforStatus = ActionInfoProfile.DW_DATA_STATUS_ERROR;
                webMethodInstance = new WebMethodInstance();

                // 各定数の取得
                CodeCtrl.EncryParam2NW(PropResource.propCopyCat.propSerialKey, AbComConst.INI_SERIALKEY, ref serialKey);
                CodeCtrl.EncryParam2NW(PropResource.propCopyCat.propPcID, AbComConst.INI_PCID, ref pcID);
                CodeCtrl.EncryParam2NW(PropResource.propCopyCat.propLocaleID, AbComConst.INI_LOCALID, ref localeID);
                CodeCtrl.EncryParam2NW(PropResource.propCopyCat.propProductNo, AbComConst.INI_PRODUCTNO, ref productNo);
                CodeCtrl.EncryParam2NW(PropResource.propCopyCat.propRipVersion, AbComConst.INI_RIPVERSION, ref ripVersion);
                if (serialKey == null || pcID == null || localeID == null || productNo == null || ripVersion == null)
                {
                    eex.SetParameter(MiwsException.OUT_MODE_ERROUT, StringTable.GetProductInfoReadFailedMessage());
                    throw eex;
                }

                this.webMethodInstance.propSerialKey = serialKey;
                this.webMethodInstance.propPcID = pcID;
                this.webMethodInstance.propLocaleID = localeID;
                this.webMethodInstance.propProductNo = productNo;
                this.webMethodInstance.propRipVersion = ripVersion;
                this.webMethodInstance.propAuthFlg = "";
                this.webMethodInstance.propErrorID = "";
                this.webMethodInstance.propErrorMessage = "";

                // バックグラウンドスレッドの開始指示
                bgw.RunWorkerAsync();
                ret = true;
            }
            catch (TelriVikCom.MiwsExcept.MiwsException eemx)
            {
                eemx.NtOutwithMode();
                ret = false;
            }
            catch (Exception ex)
            {
                eex.SetParameter(ex.Message);
                eex.NtErrOutWithDialog();
                ret = false;
            }
            finally
            {
                eex.NtLogOut(1, StringTable.GetLeaveText());
            }
            return ret;
        }
        public override bool postProcessing()
        {
            bool ret;
            MiwsException eex = new MiwsException((this.ee + StringTable.GetPostProcessingName()));
            try
            {
                eex.NtLogOut(1, StringTable.GetEnterText());
                // 検索結果が有る場合のみプロファイル選択へ、それ以外は終了ページへ
                propNextPanelPageNo = (ActionInfoProfile.Instance.DownloadInforStatus == ActionInfoProfile.DW_DATA_STATUS_EXIST) ? 7 : 9;
                ret = true;
            }
            catch (MiwsException eemx)
            {
                eemx.NtOutwithMode();
                ret = false;
            }
            catch (Exception exception)
            {
                eex.SetParameter(exception.Message);
                eex.NtErrOutWithDialog();
                ret = false;
            }
            finally
            {
                eex.NtLogOut(1, StringTable.GetLeaveText());
                download = false;
            }
            return ret;
        }

        /// <summary>
        /// データをダウンロードを行う（bgw.RunWorkerAsyncのイベント内処理）
        /// </summary>
        /// <param name="a">イベント発生元</param>
        /// <param name="e">イベント発生情報</param>
        /// <remarks>
        /// 第３スレッドのイベント内処理
        /// </remarks>
        private void DownloadProc(Object a, System.ComponentModel.DoWorkEventArgs e)
        {
            MiwsException eex = new MiwsException((ee + StringTable.GetDownloadWorkerDoWorkName()));
            try
            {
                eex.NtLogOut(1, StringTable.GetEnterText());
                if (!WinNetworkCtrl.WinNetworkCtrl.IsNetworkAvailable())
                {
                    eex.SetParameter(MiwsException.OUT_MODE_WARNDIALG, PropLocalize.propMessage.getString(StringTable.GetNoNetworkKey()));
                    throw eex;
                }
                // 初期化
                this.download = true;
                this.progressValue = 0;
                this.prevChk = false;
                // 実処理
                this.progressBar.RunWorkerAsync();
                while (this.download == true)
                {
                    this.bgw.ReportProgress(this.progressValue);
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }

                this.progressBar.Dispose();
            }
            catch (MiwsException eemx)
            {
                eemx.NtOutwithMode();
            }
            catch (Exception ex)
            {
                eex.SetParameter(ex.Message);
                eex.NtErrOutWithDialog();
            }
            finally
            {
                eex.NtLogOut(1, StringTable.GetLeaveText());
            }
        }

        /// <summary>
        /// データダウンロードのプログレスバー更新を行う（bgw.RunWorkerAsyncのイベント内処理）
        /// </summary>
        /// <param name="a">イベント発生元</param>
        /// <param name="e">イベント発生情報</param>
        /// <remarks>
        /// 第３スレッドのイベント内処理
        /// </remarks>
        private void on_bgw_ProgressChanged(Object a, ProgressChangedEventArgs e)
        {
            MiwsException eex = new MiwsException((ee + StringTable.GetDownloadWorkerProgressChangedName()));
            try
            {
                if (this.prevChk == true)
                {
                    WzdPanelPageProgressSetCancelFlg(true);
                    this.prevChk = false;
                }
                // 進捗バーの更新
                WzdPanelPageProgressSetProgressValue(e.ProgressPercentage);
            }
            catch (MiwsException eemx)
            {
                eemx.NtOutwithMode();
            }
            catch (Exception ex)
            {
                eex.SetParameter(ex.Message);
                eex.NtErrOutWithDialog();
            }
        }

        /// <summary>
        /// データダウンロードを行う（bgw.RunWorkerAsyncのイベント完了後処理）
        /// </summary>
        /// <param name="a">イベント発生元</param>
        /// <param name="e">イベント発生情報</param>
        /// <remarks>
        /// 第３スレッドのイベント完了後処理
        /// </remarks>
        private void on_bgw_RunWorkerCompleted(Object a, RunWorkerCompletedEventArgs e)
        {
            MiwsException eex = new MiwsException((ee + StringTable.GetDownloadWorkerRunWorkerCompletedName()));
            try
            {
                eex.NtLogOut(1, StringTable.GetEnterText());
                // 作業完了後、メインスレッドへ制御を返す。
                TelriVikApp.InstanceMainForm.WzdMainFormInterrupt.doNextEvent();
            }
            catch (MiwsException eemx)
            {
                eemx.NtOutwithMode();
            }
            catch (Exception ex)
            {
                eex.SetParameter(ex.Message);
                eex.NtErrOutWithDialog();
            }
            finally
            {
                eex.NtLogOut(1, StringTable.GetLeaveText());
            }
        }

        private void OnProgressBar_DoWork(Object a, System.ComponentModel.DoWorkEventArgs e)
        {
            MiwsException eex = new MiwsException((ee + StringTable.GetSubWorkerDoWorkName()));
            try
            {
                eex.NtLogOut(1, StringTable.GetEnterText());
                // 初期化
                this.progressValue = 0;
                this.prevChk = true;
                webMethodInstance.initProgressValue();

                if (webMethodInstance.chkCancelKey() == false)
                {
                    eex.SetParameter(MiwsException.OUT_MODE_ERROUT,StringTable.GetCancelKeyNotConfirmedMessage());
                    throw eex;
                }
                this.progressValue = this.webMethodInstance.getProgressValue();
                if (webMethodInstance.getProfile(progressBar, ref this.progressValue) == false)
                {
                    eex.SetParameter(MiwsException.OUT_MODE_ERROUT,StringTable.GetProfileInfoFailedMessage());
                    throw eex;
                }

            }
            catch (MiwsException eemx)
            {
                if (ActionInfoProfile.Instance.DownloadInforStatus == ActionInfoProfile.DW_DATA_STATUS_CANCEL)
                {
                    e.Cancel = true;
                }
                eemx.NtOutwithMode();
            }
            catch (Exception ex)
            {
                eex.SetParameter(ex.Message);
                eex.NtErrOutWithDialog();
            }
            finally
            {
                eex.NtLogOut(1, StringTable.GetLeaveText());
            }
        }

        private void OnProgressBar_ProgressChanged(Object a, System.ComponentModel.ProgressChangedEventArgs e)
        {
            MiwsException eex = new MiwsException((ee + StringTable.GetSubWorkerProgressChangedName()));
        }

        private void OnProgressBar_RunWorkerCompleted(Object a, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            MiwsException eex = new MiwsException((ee + StringTable.GetSubWorkerRunWorkerCompletedName()));
            try
            {
                eex.NtLogOut(1, StringTable.GetEnterText());
                this.progressValue = 100;
                System.Threading.Thread.Sleep(1000);
            }
            catch (MiwsException eemx)
            {
                eemx.NtOutwithMode();
            }
            catch (Exception ex)
            {
                eex.SetParameter(ex.Message);
                eex.NtErrOutWithDialog();
            }
            finally
            {
                eex.NtLogOut(1, StringTable.GetLeaveText());
                download = false;
            }
        }

        /// <summary>
        /// プログレスバーを更新する
        /// </summary>
        /// <param name="value">プログレスバーの更新値（0～100）</param>
        private void WzdPanelPageProgressSetProgressValue(int value)
        {
            WzdPanelPageProgress tmpPropCtrlPanelPage = null;
            // 進捗バーの更新
            tmpPropCtrlPanelPage = (WzdPanelPageProgress)propCtrlPanelPage;

            // バー移動幅の設定
            if (value > 100)
            {
                value = 100;
            }

            // プログレスバーの設定
            tmpPropCtrlPanelPage.setProgressValue(value);
        }

        /// <summary>
        /// ボタンのDefaultを設定する
        /// </summary>
        private void WzdPanelPageProgressSetCancelFlg(bool flg)
        {
            WzdPanelPageProgress tmpPropCtrlPanelPage = null;

            tmpPropCtrlPanelPage = (WzdPanelPageProgress)propCtrlPanelPage;

            tmpPropCtrlPanelPage.cancelbtnEnabled(flg);
            tmpPropCtrlPanelPage.SetdefaultActive();
        }

        public override void GenerateEvent(int eventID, object sender, EventArgs e)
        {
            MiwsException eex = new MiwsException((ee + StringTable.GetGenerateEventName()));
            try
            {
                eex.NtLogOut(1, StringTable.GetEnterText());
                if (eventID == WzdPanelPageProgress.EVENTID_CANCEL_CLICK)
                {
                    this.WzdPanelPageProgressSetCancelFlg(false);
                    this.progressBar.CancelAsync();
                }
            }
            catch (MiwsException eemx)
            {
                eemx.NtOutwithMode();
            }
            catch (Exception exception)
            {
                eex.SetParameter(exception.Message);
                eex.NtErrOutWithDialog();
            }
            finally
            {
                eex.NtLogOut(1, StringTable.GetLeaveText());
            }

            return;
        }
    }
}
