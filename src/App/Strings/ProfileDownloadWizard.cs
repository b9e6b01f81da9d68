/*
 * Downloads each selected profile archive, unpacks it into a profile folder on disk and shows the
 * progress on a wizard progress page. preProcessing reads the install directory from the registry,
 * rebuilds the folders, resets ActionInfoProfile's CompleteCount and starts downloadWorker. Its
 * DoWork loop starts an async WebClient download for each entry, then polls the shared progress
 * and waiting fields until a completion handler clears waiting. It then checks the file size, runs
 * extractWorker and polls the same way again. CreatePanelPage and then LocalizePanel must run
 * before preProcessing, because they create the panel and the workers it uses.
 */
namespace App.Strings
{
    using TelriVik.Profile;
    using TelriVikApp;
    using TelriVikCom.Archive;
    using TelriVikCom.Code;
    using TelriVikCom.ComConst;
    using TelriVikCom.Initialize;
    using TelriVikCom.Localize;
    using TelriVikCom.MiwsExcept;
    using TelriVikCom.Network.WinNetworkCtrl;
    using TelriVikCom.NtComDll;
    using TelriVikCom.XmlParam.MiwsProxy;
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    internal partial class ProfileDownloadWizard : WizardControlBase
    {
        /// <summary>
        /// Prefix for the context name given to each MiwsException; every method appends its own
        /// name from StringTable.
        /// </summary>
        private string className;
        /// <summary>
        /// Created by StartDownload on first use and reused for every later file of the same run;
        /// DownloadWorker_DoWork sets it to null when it ends, and GenerateEvent cancels it while
        /// it is busy.
        /// </summary>
        private WebClient webClient;
        private BackgroundWorker downloadWorker;
        private BackgroundWorker extractWorker;
        /// <summary>
        /// Polling flag shared across threads: DownloadWorker_DoWork spins while it is true, and
        /// the two completion handlers and GenerateEvent set it to false.
        /// </summary>
        private bool waiting;
        /// <summary>
        /// Chooses whether DownloadWorker_ProgressChanged shows the extract detail text or the
        /// download detail text.
        /// </summary>
        private bool extracting;
        /// <summary>
        /// Folder that downloads are saved to and unpacked into; set by PrepareParameters as
        /// profileFolder plus a temp suffix.
        /// </summary>
        private string tempFolder;
        /// <summary>
        /// Path of the archive currently being handled; ExtractWorker_DoWork reads it, unpacks it
        /// and deletes it.
        /// </summary>
        private string localFilePath;
        /// <summary>
        /// Parent of tempFolder and home of the install list; PrepareParameters deletes it at the
        /// start of each run.
        /// </summary>
        private string profileFolder;
        private string fileName;
        private int downloadCount;
        /// <summary>
        /// Percentage from 0 to 100, written by the WebClient and extract handlers and by the fake
        /// extract ramp, and read by the polling loops.
        /// </summary>
        private int progress;
        /// <summary>
        /// One-based position of the current entry, so the entry read from ActionInfoProfile is
        /// downloadIndex - 1.
        /// </summary>
        private int downloadIndex;
        /// <summary>
        /// Set when the download loop begins so that the first progress report enables Cancel
        /// exactly once.
        /// </summary>
        private bool downloadStarted;

        /// <summary>
        /// Configures the page as processing page 8 that leads to page 9, with Next and Back hidden
        /// and Cancel visible but disabled; the Cancel button on the panel itself is enabled later,
        /// from the first progress report.
        /// </summary>
        public ProfileDownloadWizard()
        {
            this.className = StringTable.GetProfileDownloadWizardClassName();
            this.waiting = true;
            this.propNextPanelPageNo = 9;
            this.propPanelPageNo = 8;
            this.propProcessingPage = true;
            this.propLastPage = false;
            this.propNextButtonVisible = false;
            this.propBackButtonVisible = false;
            this.propCancelButtonVisible = true;
            this.propNextButtonEnable = false;
            this.propBackButtonEnable = false;
            this.propCancelButtonEnable = false;
            this.propNextButtonText = PropLocalize.propLiteral.getString(StringTable.GetBtnNextKey());
            this.propBackButtonText = PropLocalize.propLiteral.getString(StringTable.GetBtnBackKey());
            this.propCancelButtonText = PropLocalize.propLiteral.getString(StringTable.GetBtnCancelKey());
            this.propCloseEnable = false;
        }

        private void DownloadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            long fileLength;
            string url;
            string message;
            // One exception object serves three uses: it logs entry and exit, it carries the error
            // message and it is thrown into this method's own catch, which shows the message in
            // the mode set by SetParameter.
            MiwsException exception = new MiwsException(this.className + StringTable.GetDownloadWorkerDoWorkName());
            try
            {
                exception.NtLogOut(1, StringTable.GetEnterText());
                // Network availability is checked once here and again in StartDownload before each
                // file.
                if (!WinNetworkCtrl.IsNetworkAvailable())
                {
                    exception.SetParameter(MiwsException.OUT_MODE_WARNDIALG, PropLocalize.propMessage.getString(StringTable.GetNoNetworkKey()));
                    throw exception;
                }
                this.downloadStarted = true;
                // The count is read once, so the loop runs over entries 0 to count-1; for example,
                // a count of 3 gives indexes 1, 2 and 3 and entries 0, 1 and 2.
                this.downloadCount = ActionInfoProfile.Instance.SelectDownloadInfoRowCount;
                this.downloadIndex = 1;
                while (this.downloadIndex <= this.downloadCount)
                {
                    // Cancellation is checked at the top of each pass. A cancelled download comes
                    // back here through the continue below, so the loop ends by resetting the
                    // download info to the cancel status and throwing.
                    if (this.downloadWorker.CancellationPending)
                    {
                        ActionInfoProfile.Instance.InitDownloadInfo(ActionInfoProfile.DW_DATA_STATUS_CANCEL);
                        message = string.Format(StringTable.GetCancelledByUserMessage(), new object[0]);
                        exception.SetParameter(MiwsException.OUT_MODE_ERROUT, message);
                        throw exception;
                    }
                    // Per-file state is reset before the first report, so the label switches to
                    // the download text at 0 %.
                    this.progress = 0;
                    this.extracting = false;
                    this.waiting = true;
                    // Gets the URL and the expected size of the entry. The local file takes the
                    // last segment of the URL and is placed directly in tempFolder.
                    url = ActionInfoProfile.Instance.GetSelectDownloadInfo(this.downloadIndex - 1, out fileLength);
                    this.fileName = Path.GetFileName(url);
                    this.localFilePath = this.tempFolder + StringTable.GetDirectorySeparator() + this.fileName;
                    this.downloadWorker.ReportProgress(this.progress);
                    if (!this.StartDownload(url, this.localFilePath))
                    {
                        ActionInfoProfile.Instance.DownloadInforStatus = ActionInfoProfile.DW_DATA_STATUS_NOGET;
                        exception.SetParameter(MiwsException.OUT_MODE_ERROUT, StringTable.GetDownloadStartFailedMessage());
                        throw exception;
                    }
                    // Waits for the async download and relays the percentage stored by
                    // WebClient_DownloadProgressChanged every 100 ms.
                    // WebClient_DownloadFileCompleted or GenerateEvent ends the wait.
                    while (this.waiting)
                    {
                        this.downloadWorker.ReportProgress(this.progress);
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                    // After a cancel the size check is skipped; the continue returns to the
                    // cancellation check at the top of the loop, which throws.
                    if (this.downloadWorker.CancellationPending)
                    {
                        continue;
                    }
                    // The file must exist and match fileLength exactly; on a size mismatch
                    // VerifyDownloadedFile has already deleted the file.
                    if (!this.VerifyDownloadedFile(this.localFilePath, fileLength))
                    {
                        ActionInfoProfile.Instance.DownloadInforStatus = ActionInfoProfile.DW_DATA_STATUS_NOGET;
                        exception.SetParameter(MiwsException.OUT_MODE_ERROUT, StringTable.GetIncompleteDownloadMessage());
                        throw exception;
                    }
                    // Unpacking reports no real progress. The loop below raises the bar by 1 every
                    // 100 ms up to 90, which takes about 9 s, then holds. It reports again only
                    // when ExtractWorker_RunWorkerCompleted sets 100.
                    this.progress = 0;
                    this.extracting = true;
                    this.waiting = true;
                    this.extractWorker.RunWorkerAsync();
                    while (this.waiting)
                    {
                        if (this.progress < 90)
                        {
                            this.progress++;
                            this.downloadWorker.ReportProgress(this.progress);
                        }
                        else if (this.progress == 100)
                        {
                            this.downloadWorker.ReportProgress(this.progress);
                        }
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                    // The index moves on whether or not the extraction succeeded; only
                    // CompleteCount records successes.
                    this.downloadIndex++;
                }
                // CompleteCount is raised only by a successful ExtractWorker_DoWork. For example,
                // 3 selected and 2 unpacked gives the status NOGET.
                if (ActionInfoProfile.Instance.CompleteCount != ActionInfoProfile.Instance.SelectDownloadInfoRowCount)
                {
                    ActionInfoProfile.Instance.DownloadInforStatus = ActionInfoProfile.DW_DATA_STATUS_NOGET;
                }
                else
                {
                    ActionInfoProfile.Instance.DownloadInforStatus = ActionInfoProfile.DW_DATA_STATUS_GETOK;
                }
            }
            catch (MiwsException exception2)
            {
                // The CANCEL status is set by the cancellation branch in the loop. Setting
                // e.Cancel makes the RunWorkerCompletedEventArgs report Cancelled.
                if (ActionInfoProfile.Instance.DownloadInforStatus == ActionInfoProfile.DW_DATA_STATUS_CANCEL)
                {
                    e.Cancel = true;
                }
                exception2.NtOutwithMode();
            }
            catch (Exception exception3)
            {
                exception.SetParameter(exception3.Message);
                exception.NtErrOutWithDialog();
            }
            finally
            {
                // Clearing the client makes the next run's StartDownload build a new one with the
                // current credentials and proxy.
                this.webClient = null;
                // A cancellation still pending when the loop exits another way also resets the
                // download info to the cancel status and records the cancel message before the
                // leave log.
                if (this.downloadWorker.CancellationPending)
                {
                    ActionInfoProfile.Instance.InitDownloadInfo(ActionInfoProfile.DW_DATA_STATUS_CANCEL);
                    message = string.Format(StringTable.GetCancelledByUserMessage(), new object[0]);
                    exception.SetParameter(MiwsException.OUT_MODE_ERROUT, message);
                }
                exception.NtLogOut(1, StringTable.GetLeaveText());
            }
        }

        private void DownloadWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            MiwsException exception = new MiwsException(this.className + StringTable.GetDownloadWorkerProgressChangedName());
            try
            {
                WzdPanelPageProgress panel = (WzdPanelPageProgress)this.propCtrlPanelPage;
                // The flag is cleared after the first use, so later reports do not re-enable
                // Cancel after GenerateEvent has disabled it.
                if (this.downloadStarted)
                {
                    this.SetCancelEnabled(true);
                    this.downloadStarted = false;
                }
                // Clamps the value so the bar never receives more than 100.
                panel.setProgressValue(Math.Min(e.ProgressPercentage, 100));
                // The localized detail format gets the file name, the one-based index and the
                // total count, for example downloadIndex 2 and downloadCount 3 while the second of
                // three files is handled.
                panel.localizeLbDetail(string.Format(PropLocalize.propLiteral.getString(this.extracting ? "EXTRACTDETAIL" : "DOWNLOADDETAIL"),
                                                     this.fileName, this.downloadIndex, this.downloadCount));
            }
            catch (MiwsException exception2)
            {
                exception2.NtOutwithMode();
            }
            catch (Exception exception3)
            {
                exception.SetParameter(exception3.Message);
                exception.NtErrOutWithDialog();
            }
        }

        /// <summary>
        /// Runs once DoWork has ended, whether it succeeded, failed or was cancelled, and asks the
        /// main wizard form to advance; postProcessing supplies page 9 as the next page.
        /// </summary>
        private void DownloadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            MiwsException exception = new MiwsException(this.className + StringTable.GetDownloadWorkerRunWorkerCompletedName());
            try
            {
                exception.NtLogOut(1, StringTable.GetEnterText());
                InstanceMainForm.WzdMainFormInterrupt.doNextEvent();
            }
            catch (MiwsException exception2)
            {
                exception2.NtOutwithMode();
            }
            catch (Exception exception3)
            {
                exception.SetParameter(exception3.Message);
                exception.NtErrOutWithDialog();
            }
            finally
            {
                exception.NtLogOut(1, StringTable.GetLeaveText());
            }
        }

        /// <summary>
        /// Returns true once the async download has been started. The result arrives later through
        /// WebClient_DownloadFileCompleted. Failures are reported here and give false.
        /// </summary>
        private bool StartDownload(string url, string localPath)
        {
            bool flag = false;
            string user = null;
            string password = null;
            MiwsException exception = new MiwsException(this.className + StringTable.GetStartDownloadName());
            try
            {
                exception.NtLogOut(1, StringTable.GetEnterText());
                Uri uri = new Uri(url);
                // User name and password are produced by CodeCtrl.CodeString from two pairs of
                // concatenated constants; they are used only when a new client is built below.
                CodeCtrl.CodeString(false, AbComConst.CODE_FLG3_PARAM, AbComConst.BASE_AUTH_USER1 + AbComConst.BASE_AUTH_USER2, out user);
                CodeCtrl.CodeString(false, AbComConst.CODE_FLG3_PARAM, AbComConst.BASE_AUTH_PASSWD1 + AbComConst.BASE_AUTH_PASSWD2, out password);
                // Handlers, credentials and proxy are attached only when the client is created, so
                // a reused client keeps the settings it got for the first file of the run.
                if (this.webClient == null)
                {
                    this.webClient = new WebClient();
                    this.webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(this.WebClient_DownloadProgressChanged);
                    this.webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(this.WebClient_DownloadFileCompleted);
                    this.webClient.Credentials = new NetworkCredential(user, password);
                    XmlParamProxy paramProxyInstance = InitData.Instance.ParamProxyInstance;
                    // With proxy use on, GetProxyInfo's result is cast to WebProxy. A null result
                    // aborts with a message; a result of another type throws in the cast and is
                    // handled by the general catch.
                    if (paramProxyInstance.propUse)
                    {
                        WebProxy proxy = (WebProxy)paramProxyInstance.GetProxyInfo();
                        if (proxy == null)
                        {
                            exception.SetParameter(MiwsException.OUT_MODE_ERROUT, StringTable.GetProxySettingsFailedMessage());
                            throw exception;
                        }
                        this.webClient.Proxy = proxy;
                    }
                }
                if (!WinNetworkCtrl.IsNetworkAvailable())
                {
                    exception.SetParameter(MiwsException.OUT_MODE_WARNDIALG, PropLocalize.propMessage.getString(StringTable.GetNoNetworkKey()));
                    throw exception;
                }
                this.webClient.DownloadFileAsync(uri, localPath);
                flag = true;
            }
            catch (MiwsException exception2)
            {
                exception2.NtOutwithMode();
            }
            catch (Exception exception3)
            {
                exception.SetParameter(exception3.Message);
                exception.NtErrOutWithDialog();
            }
            finally
            {
                exception.NtLogOut(1, StringTable.GetLeaveText());
            }
            return flag;
        }

        /// <summary>
        /// Returns true only if the file exists and its length equals downLength. For example, an
        /// expected 1024 bytes against 1000 on disk deletes the file and returns false.
        /// </summary>
        private bool VerifyDownloadedFile(string localPath, long downLength)
        {
            bool flag = false;
            string message = null;
            MiwsException exception = new MiwsException(this.className + StringTable.GetVerifyDownloadedFileName());
            try
            {
                exception.NtLogOut(1, StringTable.GetEnterText());
                if (!File.Exists(localPath))
                {
                    message = string.Format(StringTable.GetDownloadedFileNotFoundFormat(), localPath);
                    exception.SetParameter(MiwsException.OUT_MODE_ERROUT, message);
                    throw exception;
                }
                FileInfo info = new FileInfo(localPath);
                if (info.Length != downLength)
                {
                    File.Delete(localPath);
                    message = string.Format(StringTable.GetWrongFileSizeFormat(), localPath);
                    exception.SetParameter(MiwsException.OUT_MODE_ERROUT, message);
                    throw exception;
                }
                flag = true;
            }
            catch (MiwsException exception2)
            {
                exception2.NtOutwithMode();
            }
            catch (Exception exception3)
            {
                exception.SetParameter(exception3.Message);
                exception.NtErrOutWithDialog();
            }
            finally
            {
                exception.NtLogOut(1, StringTable.GetLeaveText());
            }
            return flag;
        }

        /// <summary>
        /// Only stores the percentage; the polling loop in DownloadWorker_DoWork forwards it to the
        /// panel.
        /// </summary>
        private void WebClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            MiwsException exception = new MiwsException(this.className + StringTable.GetWebClientDownloadProgressChangedName());
            try
            {
                this.progress = e.ProgressPercentage;
            }
            catch (MiwsException exception2)
            {
                exception2.NtOutwithMode();
            }
            catch (Exception exception3)
            {
                exception.SetParameter(exception3.Message);
                exception.NtErrOutWithDialog();
            }
        }

        /// <summary>
        /// WebClient raises this event after success, failure and cancel alike. It sets 100 and
        /// sleeps 1 s, so the polling loop keeps reporting 100 during that second, and only then
        /// clears waiting in finally. The size check afterwards catches a missing or short file.
        /// </summary>
        private void WebClient_DownloadFileCompleted(object a, AsyncCompletedEventArgs e)
        {
            MiwsException exception = new MiwsException(this.className + StringTable.GetWebClientDownloadFileCompletedName());
            try
            {
                exception.NtLogOut(1, StringTable.GetEnterText());
                this.progress = 100;
                Thread.Sleep(1000);
            }
            catch (MiwsException exception2)
            {
                exception2.NtOutwithMode();
            }
            catch (Exception exception3)
            {
                exception.SetParameter(exception3.Message);
                exception.NtErrOutWithDialog();
            }
            finally
            {
                exception.NtLogOut(1, StringTable.GetLeaveText());
                this.waiting = false;
            }
        }

        /// <summary>
        /// Unpacks the current archive into tempFolder, adds a line for the unpacked name to the
        /// install list and removes the archive. CompleteCount grows only when every step succeeds.
        /// </summary>
        private void ExtractWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string message = null;
            string installListPath = null;
            bool append = false;
            string installLine = null;
            string extractedName = null;
            StreamWriter writer = null;
            MiwsException exception = new MiwsException(this.className + StringTable.GetSubWorkerDoWorkName());
            try
            {
                exception.NtLogOut(1, StringTable.GetEnterText());
                // UnCompress_rlarp returns the unpacked name through the ref argument, and that
                // name is written to the install list below.
                if (!RLArchive.UnCompress_rlarp(this.localFilePath, this.tempFolder, ref extractedName))
                {
                    message = string.Format(StringTable.GetExtractFailedFormat(), this.localFilePath, this.tempFolder);
                    exception.SetParameter(MiwsException.OUT_MODE_ERROUT, message);
                    throw exception;
                }
                installListPath = this.profileFolder + StringTable.GetDirectorySeparator() + AbComConst.PROFILE_INSTALL_LIST;
                // The first file of a run creates the list, because PrepareParameters removed
                // profileFolder; later files append to it.
                if (File.Exists(installListPath))
                {
                    append = true;
                }
                else
                {
                    append = false;
                }
                writer = new StreamWriter(installListPath, append, Encoding.ASCII);
                // The line is built from the three characters of TEMP_FOLDER that start at index
                // 1, together with the unpacked name.
                installLine = string.Format(StringTable.GetInstallListLineFormat(), AbComConst.TEMP_FOLDER.Substring(1, 3), extractedName);
                writer.WriteLine(installLine);
                writer.Close();
                File.Delete(this.localFilePath);
                // DownloadWorker_DoWork compares this counter with the number of selected rows to
                // decide between GETOK and NOGET.
                ActionInfoProfile.Instance.CompleteCount++;
            }
            catch (MiwsException exception2)
            {
                exception2.NtOutwithMode();
            }
            catch (Exception exception3)
            {
                exception.SetParameter(exception3.Message);
                exception.NtErrOutWithDialog();
            }
            finally
            {
                exception.NtLogOut(1, StringTable.GetLeaveText());
            }
        }

        private void ExtractWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            MiwsException exception = new MiwsException(this.className + StringTable.GetSubWorkerProgressChangedName());
            try
            {
                exception.NtLogOut(1, StringTable.GetEnterText());
            }
            catch (MiwsException exception2)
            {
                exception2.NtOutwithMode();
            }
            catch (Exception exception3)
            {
                exception.SetParameter(exception3.Message);
                exception.NtErrOutWithDialog();
            }
            finally
            {
                exception.NtLogOut(1, StringTable.GetLeaveText());
            }
        }

        /// <summary>
        /// Runs after ExtractWorker_DoWork whether it succeeded or not. Setting 100 lets the
        /// polling loop reach its == 100 branch and report it during the 1 s sleep before waiting
        /// is cleared.
        /// </summary>
        private void ExtractWorker_RunWorkerCompleted(object a, RunWorkerCompletedEventArgs e)
        {
            MiwsException exception = new MiwsException(this.className + StringTable.GetSubWorkerRunWorkerCompletedName());
            try
            {
                exception.NtLogOut(1, StringTable.GetEnterText());
                this.progress = 100;
                Thread.Sleep(1000);
            }
            catch (MiwsException exception2)
            {
                exception2.NtOutwithMode();
            }
            catch (Exception exception3)
            {
                exception.SetParameter(exception3.Message);
                exception.NtErrOutWithDialog();
            }
            finally
            {
                exception.NtLogOut(1, StringTable.GetLeaveText());
                this.waiting = false;
            }
        }

        /// <summary>
        /// Derives tempFolder and profileFolder from the install directory stored in the registry,
        /// then recreates the folder tree empty; returns false and reports the error if any step
        /// fails.
        /// </summary>
        private bool PrepareParameters()
        {
            bool flag = false;
            string message = null;
            MiwsException exception = new MiwsException(this.className + StringTable.GetPrepareParametersName());
            try
            {
                exception.NtLogOut(1, StringTable.GetEnterText());
                // The buffer is sized by REG_MAX_KEY_SIZE before GetSzEntry fills it from HKLM
                // under InitData.Instance.RegWeb.
                StringBuilder builder = new StringBuilder(AbComConst.REG_MAX_KEY_SIZE);
                if (NtComDllCtrl.GetSzEntry(AbComConst.REG_LOCAL_MACHINE, InitData.Instance.RegWeb, AbComConst.REG_KEY_INSTALLDIR, builder) != AbComConst.NT_SUCCESS)
                {
                    message = StringTable.GetRegistryReadFailedMessage() + AbComConst.REG_KEY_INSTALLDIR + StringTable.GetSlash() + AbComConst.REG_KEY_INSTALLDIR + StringTable.GetClosingParenthesis();
                    exception.SetParameter(MiwsException.OUT_MODE_ERROUT, message);
                    throw exception;
                }
                // Both paths are plain string concatenations on the install directory, so
                // tempFolder always lies inside profileFolder.
                this.tempFolder = builder + AbComConst.DOWNLOAD_FOLDER_PROFILE + AbComConst.TEMP_FOLDER;
                this.profileFolder = builder + AbComConst.DOWNLOAD_FOLDER_PROFILE;
                // Removes the previous run's files, including the install list.
                // Directory.CreateDirectory then creates profileFolder and tempFolder together,
                // since it creates missing parents.
                if (Directory.Exists(this.profileFolder))
                {
                    Directory.Delete(this.profileFolder, true);
                }
                Directory.CreateDirectory(this.tempFolder);
                flag = true;
            }
            catch (MiwsException exception2)
            {
                exception2.NtOutwithMode();
            }
            catch (Exception exception3)
            {
                exception.SetParameter(exception3.Message);
                exception.NtErrOutWithDialog();
            }
            finally
            {
                exception.NtLogOut(1, StringTable.GetLeaveText());
            }
            return flag;
        }

        /// <summary>
        /// Needs propCtrlPanelPage to be the WzdPanelPageProgress built by CreatePanelPage,
        /// otherwise the cast throws; it toggles Cancel and then restores the panel's default
        /// active control.
        /// </summary>
        protected void SetCancelEnabled(bool flg)
        {
            WzdPanelPageProgress panel = (WzdPanelPageProgress)this.propCtrlPanelPage;
            panel.cancelbtnEnabled(flg);
            panel.SetdefaultActive();
        }

        protected override bool CreatePanelPage()
        {
            bool flag = false;
            MiwsException exception = new MiwsException(this.className + StringTable.GetCreatePanelPageName());
            try
            {
                exception.NtLogOut(1, StringTable.GetEnterText());
                // The other methods cast propCtrlPanelPage to this panel type. downloadStarted is
                // reset so the first report of the next run enables Cancel again.
                this.propCtrlPanelPage = new WzdPanelPageProgress();
                this.downloadStarted = false;
                flag = true;
            }
            catch (MiwsException exception2)
            {
                exception2.NtOutwithMode();
            }
            catch (Exception exception3)
            {
                exception.SetParameter(exception3.Message);
                exception.NtErrOutWithDialog();
            }
            finally
            {
                exception.NtLogOut(1, StringTable.GetLeaveText());
            }
            return flag;
        }

        protected override bool LocalizePanel()
        {
            bool flag = false;
            WzdPanelPageProgress panel = null;
            MiwsException exception = new MiwsException(this.className + StringTable.GetLocalizePanelName());
            try
            {
                exception.NtLogOut(1, StringTable.GetEnterText());
                // The download worker reports progress and accepts cancellation, which
                // GenerateEvent needs. The extract worker is created fresh here too, and both keep
                // their handlers for the life of the page.
                this.downloadWorker = new BackgroundWorker();
                this.downloadWorker.WorkerReportsProgress = true;
                this.downloadWorker.DoWork += new DoWorkEventHandler(this.DownloadWorker_DoWork);
                this.downloadWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.DownloadWorker_RunWorkerCompleted);
                this.downloadWorker.ProgressChanged += new ProgressChangedEventHandler(this.DownloadWorker_ProgressChanged);
                this.downloadWorker.WorkerSupportsCancellation = true;
                this.extractWorker = new BackgroundWorker();
                this.extractWorker.WorkerReportsProgress = true;
                this.extractWorker.DoWork += new DoWorkEventHandler(this.ExtractWorker_DoWork);
                this.extractWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.ExtractWorker_RunWorkerCompleted);
                this.extractWorker.ProgressChanged += new ProgressChangedEventHandler(this.ExtractWorker_ProgressChanged);
                panel = (WzdPanelPageProgress)this.propCtrlPanelPage;
                panel.localizeLbAction(PropLocalize.propLiteral.getString(StringTable.GetDownloadActionKey()));
                panel.localizebtnCancel(PropLocalize.propLiteral.getString(StringTable.GetBtnCancelKey()));
                panel.localizeLbDetail("");
                // Cancel starts visible but disabled; DownloadWorker_ProgressChanged enables it
                // once the loop has begun.
                panel.cancelbtnVisible(true);
                panel.cancelbtnEnabled(false);
                panel.setWzdCtrlInstance(this);
                flag = true;
            }
            catch (MiwsException exception2)
            {
                exception2.NtOutwithMode();
            }
            catch (Exception exception3)
            {
                exception.SetParameter(exception3.Message);
                exception.NtErrOutWithDialog();
            }
            finally
            {
                exception.NtLogOut(1, StringTable.GetLeaveText());
            }
            return flag;
        }

        /// <summary>
        /// Only a Cancel click is acted on. It disables Cancel, stops a busy WebClient, requests
        /// worker cancellation and waits 1 s.
        /// </summary>
        public override void GenerateEvent(int eventID, object sender, EventArgs e)
        {
            MiwsException exception = new MiwsException(this.className + StringTable.GetGenerateEventName());
            try
            {
                exception.NtLogOut(1, StringTable.GetEnterText());
                if (eventID == WzdPanelPageProgress.EVENTID_CANCEL_CLICK)
                {
                    this.SetCancelEnabled(false);
                    if (this.webClient != null && this.webClient.IsBusy)
                    {
                        this.webClient.CancelAsync();
                    }
                    this.downloadWorker.CancelAsync();
                    Thread.Sleep(1000);
                }
            }
            catch (MiwsException exception2)
            {
                exception2.NtOutwithMode();
            }
            catch (Exception exception3)
            {
                exception.SetParameter(exception3.Message);
                exception.NtErrOutWithDialog();
            }
            finally
            {
                exception.NtLogOut(1, StringTable.GetLeaveText());
                // The finally block clears waiting for every event ID, which also ends any polling
                // loop running in DownloadWorker_DoWork.
                this.waiting = false;
            }
        }

        public override bool postProcessing()
        {
            bool flag = false;
            MiwsException exception = new MiwsException(this.className + StringTable.GetPostProcessingName());
            try
            {
                exception.NtLogOut(1, StringTable.GetEnterText());
                // Sets the next page to 9 again, the same value as the constructor.
                base.propNextPanelPageNo = 9;
                flag = true;
            }
            catch (MiwsException exception2)
            {
                exception2.NtOutwithMode();
            }
            catch (Exception exception3)
            {
                exception.SetParameter(exception3.Message);
                exception.NtErrOutWithDialog();
            }
            finally
            {
                exception.NtLogOut(1, StringTable.GetLeaveText());
            }
            return flag;
        }

        /// <summary>
        /// Order matters here: the folders must exist and CompleteCount must be 0 before the worker
        /// starts counting extractions. The method returns true as soon as the worker is started,
        /// not when the downloads finish.
        /// </summary>
        public override bool preProcessing()
        {
            bool flag = false;
            MiwsException exception = new MiwsException(this.className + StringTable.GetPreProcessingName());
            try
            {
                exception.NtLogOut(1, StringTable.GetEnterText());
                if (!this.PrepareParameters())
                {
                    exception.SetParameter(MiwsException.OUT_MODE_ERROUT, StringTable.GetDownloadFolderPrepareFailedMessage());
                    throw exception;
                }
                ActionInfoProfile.Instance.CompleteCount = 0;
                // RunWorkerAsync throws InvalidOperationException if the worker is still busy from
                // an earlier call, and the general catch reports it.
                this.downloadWorker.RunWorkerAsync();
                flag = true;
            }
            catch (MiwsException exception2)
            {
                exception2.NtOutwithMode();
            }
            catch (Exception exception3)
            {
                exception.SetParameter(exception3.Message);
                exception.NtErrOutWithDialog();
            }
            finally
            {
                exception.NtLogOut(1, StringTable.GetLeaveText());
            }
            return flag;
        }
    }
}
