/*
 * Validates a cancel key with a SOAP web service, then fetches the downloadable device profiles
 * for each selected ink condition, decoding every returned field and storing each row in the
 * shared ActionInfoProfile singleton. Callers fill the serial key, PC id, locale, product number
 * and RIP version properties before calling the public methods. The progress arithmetic assumes
 * initProgressValue runs first, then chkCancelKey, then getProfile with a BackgroundWorker whose
 * cancel flag it polls. Every method reports its own failures through a MiwsException that it
 * creates, catches and displays itself, so callers see only a Boolean (or a null client) and the
 * download status left in ActionInfoProfile.
 */
using System;
using TelriVik.Profile.miws;

using TelriVikCom.Initialize;
using TelriVikCom.Localize;

using TelriVikCom.MiwsExcept;

using TelriVikCom.Code;
using TelriVikCom.ComConst;

using TelriVikCom.XmlParam.MiwsProxy;
using TelriVik.Profile;
using TelriVikCom.ProfileMDB;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Net;
using TelriVikCom.Network.WinNetworkCtrl;
using App.Strings;

namespace TelriVik.Profile
{
    /// <summary>
    /// Holds the request parameters and the last server error between calls; the two progress
    /// counters are shared by chkCancelKey, getProfile and getProgressValue, so the same instance
    /// must serve all of them for the percentage to be right.
    /// </summary>
    public class WebMethodInstance
    {

        /// <summary>
        /// Prefix joined to each method's own name to label the MiwsException that method logs and
        /// reports.
        /// </summary>
        private string _extenAplName;

        /// <summary>
        /// Sent to chkCancelKey together with the PC id and locale id.
        /// </summary>
        private string _serialKey;

        private string _prpPcId;

        private string _localeId;

        /// <summary>
        /// Product number and RIP version are passed to getDeviceProfile for every ink condition;
        /// the locale id goes to both SOAP calls.
        /// </summary>
        private string _productNo;

        private string _ripVersion;

        /// <summary>
        /// Encoded authorisation result from chkCancelKey; cleared to null before each request, so
        /// a failed call leaves no value from an earlier one.
        /// </summary>
        private string _authFlg;

        /// <summary>
        /// Filled through out parameters by each SOAP call; null means the server reported no
        /// error, otherwise it holds an encoded error id that is decoded before use.
        /// </summary>
        private string _errorId;

        /// <summary>
        /// Server error text, also written by each SOAP call, but it is not read in these methods;
        /// only the error id drives the branching.
        /// </summary>
        private string _errorMessage;

        /// <summary>
        /// 固定ID２と固定ID３用送信ＩＤ
        /// </summary>
        private int wsSendIdNo2;


        /// <summary>
        /// 固定ＩＤ２と固定ＩＤ３用送信ＩＤ
        /// </summary>
        private int wsSendIdNo3;


        /// <summary>
        /// コンストラクタ
        /// </summary>        
        public WebMethodInstance()
        {
            //定型文字列の設定
            _extenAplName = StringTable.GetWebMethodInstanceClassName();

            //固定ＩＤ２用送信ＩＤの初期化
            wsSendIdNo2 = 0;

            //固定ＩＤ３用送信ＩＤの初期化
            wsSendIdNo3 = 0;

        }


        /// <summary>
        /// Sets the progress denominator to one step for the cancel-key check plus one step per
        /// selected ink condition, and zeroes the numerator. It must run before getProgressValue so
        /// the divisor is at least 1; for example, 3 selected conditions give a denominator of 4.
        /// </summary>
        public void initProgressValue()
        {
            wsSendIdNo2 = 0;

            wsSendIdNo3 = 1 + ActionInfoProfile.Instance.GetSelectInkConditionCount();

        }

        /// <summary>
        /// Returns the completed fraction of steps as a percentage rounded to the nearest whole
        /// number.
        /// </summary>
        public int getProgressValue()
        {
            // Adding 0.5 before the int cast rounds to nearest: with a denominator of 3, a
            // numerator of 1 gives 33.33 and then 33, and 2 gives 66.67 and then 67; with a
            // denominator of 4 the steps are 25, 50, 75 and 100.
            int progress = 0;

            //プログレス値を求める

            progress = (int)((double)wsSendIdNo2 / (double)wsSendIdNo3 * 100.0 + 0.5);
            return progress;
        }

        /// <summary>
        /// 取消キーの解読、チェックを行う。
        /// </summary>
        /// <returns></returns>
        public Boolean chkCancelKey()
        {
            // Stays false unless every step succeeds; any failure is displayed inside this method
            // and never thrown to the caller.
            Boolean blRetBool = false;

            //エラー時の処理用
            String wsDeEncryptStr = null;
            // Receives the decoded server error id when the server reports an error.
            String wsDeEncryptCode = null;
            String iErKeyString = null;
            // One exception object is built up front and reused: each failure sets its output mode
            // and message on it, then throws it so the catch below displays it.
            MiwsException annewOs = new MiwsException(this._extenAplName + (String)StringTable.GetChkCancelKeyName());

            try
            {
                //ログ出力
                annewOs.NtLogOut(1, (String)StringTable.GetEnterText());

                // 取消キーの復号化と識別子チェック
                ActionInfoProfile.Instance.InitDownloadInfo(ActionInfoProfile.DW_DATA_STATUS_ERROR);
                // Together with the InitDownloadInfo call above, this makes any early failure
                // leave the error status and no authorisation value.
                this._authFlg = null;

                //WebClientインスタンスを取得
                miws.miws wsClient = GetMiwsInstance();
                // GetMiwsInstance has already shown its own error when it returns null; this adds
                // a second message at the caller's level.
                if (wsClient == null)
                {
                    iErKeyString = String.Format((String)StringTable.GetClientCreateFailedMessage());
                    annewOs.SetParameter(MiwsException.OUT_MODE_ERROUT, iErKeyString);
                    throw annewOs;
                }

                //ネットワーク可能チェック
                if (WinNetworkCtrl.IsNetworkAvailable() == false)
                {
                    // A missing network is shown as a warning dialog with a localized message, not
                    // through the error output used for the other failures.
                    annewOs.SetParameter(MiwsException.OUT_MODE_WARNDIALG,
                                        PropLocalize.propMessage.getString((String)StringTable.GetNoNetworkKey()));
                    throw annewOs;
                }

                //ＳＯＡＰを使用した要求を行う
                this._authFlg = wsClient.chkCancelKey(this.propSerialKey, this.propPcID, this.propLocaleID, out this._errorId, out this._errorMessage);

                // The server returns either an authorisation value or an error id; a null error id
                // means the authorisation value is the reply to decode.
                if (this._errorId == null)
                {
                    // A decode failure ends the check. The decoded string must then parse as an
                    // integer; a non-numeric value raises a format exception that the general
                    // catch below displays.
                    if (CodeCtrl.DecryNW2Param(this._authFlg, ref wsDeEncryptStr) == false)
                    {
                        annewOs.SetParameter(MiwsException.OUT_MODE_ERROUT, (String)StringTable.GetAuthFlagDecodeFailedMessage());
                        throw annewOs;
                    }
                    // Only a decoded value of exactly 1 counts as authorised; any other number
                    // sets the not-authorised status before failing.
                    if (Convert.ToInt32(wsDeEncryptStr) != 1)
                    {
                        ActionInfoProfile.Instance.DownloadInforStatus = ActionInfoProfile.DW_DATA_STATUS_NOAUTH;
                        iErKeyString = String.Format((String)StringTable.GetCancelKeyNotAuthorisedFormat(), wsDeEncryptCode);
                        annewOs.SetParameter(MiwsException.OUT_MODE_ERROUT, iErKeyString);
                        throw annewOs;
                    }
                }
                else
                {
                    // On a server error the error id itself arrives encoded and must be decoded
                    // before it can be compared.
                    if (CodeCtrl.DecryNW2Param(this._errorId, ref wsDeEncryptCode) == false)
                    {
                        annewOs.SetParameter(MiwsException.OUT_MODE_ERROUT, (String)StringTable.GetErrorIdDecodeFailedMessage());
                        throw annewOs;
                    }

                    // The maintenance id gets its own status and message so that downtime can be
                    // told apart from other errors; both branches still throw at the end.
                    if (wsDeEncryptCode.CompareTo((String)StringTable.GetMaintenanceErrorID()) == 0)
                    {
                        ActionInfoProfile.Instance.DownloadInforStatus = ActionInfoProfile.DW_DATA_STATUS_MAINTENANCE;
                        annewOs.SetParameter(MiwsException.OUT_MODE_ERROUT, (String)StringTable.GetMaintenanceMessage());
                    }
                    else
                    {
                        // Any other error id is inserted into the formatted error message as
                        // decoded.
                        iErKeyString = String.Format((String)StringTable.GetCancelKeyCheckErrorFormat(), wsDeEncryptCode);
                        annewOs.SetParameter(MiwsException.OUT_MODE_ERROUT, iErKeyString);
                    }
                    throw annewOs;
                }

                //状態をOKに切り替え
                this.wsSendIdNo2 = 1;

                // The numerator set to 1 just above marks the cancel-key check as the first
                // finished progress step. Download status is not changed on success; it keeps the
                // error value from InitDownloadInfo, and getProfile resets it again.
                blRetBool = true;
            }
            catch (MiwsException eMs)
            {
                // Displays the message in the mode chosen where it was thrown, either error output
                // or warning dialog.
                eMs.NtOutwithMode();
            }
            catch (Exception ex)
            {
                // Any other exception, such as a format error from the integer conversion, is
                // shown through the error dialog with its own message.
                annewOs.SetParameter(ex.Message);
                annewOs.NtErrOutWithDialog();
            }
            finally
            {
                //ログ出力
                annewOs.NtLogOut(1, (String)StringTable.GetLeaveText());
            }

            // False here means the failure has already been shown to the user and the download
            // status says why.
            return blRetBool;

        }

        /// <summary>
        /// 機種情報のチェックを行う。
        /// </summary>
        /// <param name="worker"></param>
        /// <param name="progressValue"></param>
        /// <returns></returns>
        public Boolean getProfile(BackgroundWorker worker, ref int progressValue)
        {

            // Returns true only when every selected ink condition was queried and all of its rows
            // decoded and checked; the rows themselves go to ActionInfoProfile, not the return
            // value.
            Boolean blRetBool = false;

            int selectInkCount = 0;
            String encMachineCD = null;
            String encInkVariationCD = null;
            String encColorSetCD = null;
            String encOutputSettingCD = null;
            String modelName = null;
            String inkVariationName = null;
            String encAreaCD = null;
            String encDateCondition = null;

            //エラー時の処理用
            String iErKeyString = null;
            // Decoded server error id for the ink condition that failed.
            String decryptParam = null;

            // Parallel result arrays from getDeviceProfile: index i across all of them describes
            // one downloadable profile, and they are replaced on each ink condition.
            String[] getMachines = null;
            String[] machineSubCDs = null;
            String[] machineInnerCDs = null;
            String[] inkVariationCDs = null;
            String[] colorSetCDs = null;
            String[] outputSettingCDs = null;
            String[] fileSizes = null;
            String[] infoUrls = null;
            String[] openDates = null;
            String[] profileVersions = null;
            String[] mediaCDs = null;
            String[] reqVersionFarms = null;
            String[] maxVersionFarms = null;
            String[] reqVersionRLs = null;
            String[] maxVersionRLs = null;
            String[] mediaNames = null;
            String[] mediaMaterialNames = null;
            String[] mediaMakerNames = null;

            // Connected once before the loop and disconnected in the finally block, which runs
            // whether or not the connection step was reached, so every IsInstalled lookup shares
            // one connection.
            ProfilemdbCtrl profDB = new ProfilemdbCtrl();
            MiwsException wsExcept = new MiwsException(this._extenAplName + StringTable.GetGetProfileName());

            try
            {
                //ログ出力
                wsExcept.NtLogOut(1, StringTable.GetEnterText());

                // Starting at the error status means any early exit leaves error unless a later
                // branch sets another state.
                ActionInfoProfile.Instance.InitDownloadInfo(ActionInfoProfile.DW_DATA_STATUS_ERROR);

                //WebClientインスタンスを取得
                miws.miws wsClient = GetMiwsInstance();
                if (wsClient == null)
                {
                    // Client, network and search-condition failures all end the method before the
                    // database is connected.
                    iErKeyString = String.Format(StringTable.GetClientCreateFailedMessage());
                    wsExcept.SetParameter(MiwsException.OUT_MODE_ERROUT, iErKeyString);
                    throw wsExcept;
                }

                //ネットワーク可能チェック
                if (WinNetworkCtrl.IsNetworkAvailable() == false)
                {
                    wsExcept.SetParameter(MiwsException.OUT_MODE_WARNDIALG,
                                        PropLocalize.propMessage.getString(StringTable.GetNoNetworkKey()));
                    throw wsExcept;
                }

                //プロファイル情報を検索するための情報を確保
                if (this.GetDownloadCondition(ref encAreaCD, ref encDateCondition) == false)
                {
                    // Area and date filters come back null when they are not in use and are then
                    // sent to the server as null.
                    iErKeyString = String.Format(StringTable.GetSearchConditionsFailedMessage());
                    wsExcept.SetParameter(MiwsException.OUT_MODE_ERROUT, iErKeyString);
                    throw wsExcept;
                }

                // One server request is made per selected ink condition; with a count of 0 the
                // loop is skipped and the method returns true with the status still at error.
                selectInkCount = ActionInfoProfile.Instance.GetSelectInkConditionCount();

                //プロファイルDBへの接続開始
                profDB.ConnectDB();

                //取得できた回数分繰り返し
                for (int j = 0; j < selectInkCount; j++)
                {
                    //キャンセルチェック
                    if (worker.CancellationPending)
                    {
                        // Cancellation resets the download info with the cancel status and leaves
                        // through the exception path, so the method returns false.
                        ActionInfoProfile.Instance.InitDownloadInfo(ActionInfoProfile.DW_DATA_STATUS_CANCEL);
                        iErKeyString = String.Format(StringTable.GetCancelledByUserMessage());
                        wsExcept.SetParameter(MiwsException.OUT_MODE_ERROUT, iErKeyString);
                        throw wsExcept;
                    }

                    // Written before this condition's request, so with 3 conditions (denominator
                    // 4) the caller sees 25, then 50, then 75 percent.
                    progressValue = this.getProgressValue();

                    //　プロファイル情報を取得
                    if (SetMiwsParameter(j, ref encMachineCD, ref encInkVariationCD, ref encColorSetCD, ref encOutputSettingCD, ref modelName, ref inkVariationName) == false)
                    {
                        // SetMiwsParameter has already displayed its own error; this sets the
                        // status and adds a caller-level message.
                        ActionInfoProfile.Instance.DownloadInforStatus = ActionInfoProfile.DW_DATA_STATUS_ERROR;
                        wsExcept.SetParameter(MiwsException.OUT_MODE_ERROUT,
                                            StringTable.GetSearchParameterSetFailedMessage());
                        throw wsExcept;
                    }

                    //ＳＯＡＰを使用した要求を行う
                    getMachines = wsClient.getDeviceProfile(encMachineCD, encInkVariationCD, encColorSetCD, encOutputSettingCD,
                                                                        this._productNo, null, this._ripVersion, this._localeId,
                                                                        encAreaCD, encDateCondition,
                                                                        out machineSubCDs, out machineInnerCDs,
                                                                        out inkVariationCDs, out colorSetCDs,
                                                                        out outputSettingCDs, out fileSizes,
                                                                        out infoUrls, out openDates,
                                                                        out profileVersions, out mediaCDs,
                                                                        out reqVersionFarms, out maxVersionFarms, out reqVersionRLs, out maxVersionRLs,
                                                                        out mediaNames, out mediaMaterialNames, out mediaMakerNames,
                                                                        out this._errorId, out this._errorMessage);

                    // Any non-null error id stops the search for all remaining conditions and sets
                    // the error status before the id is decoded.
                    if (this._errorId != null)
                    {
                        ActionInfoProfile.Instance.DownloadInforStatus = ActionInfoProfile.DW_DATA_STATUS_ERROR;
                        //復号化
                        if (CodeCtrl.DecryNW2Param(this._errorId, ref decryptParam) == false)
                        {
                            wsExcept.SetParameter(MiwsException.OUT_MODE_ERROUT, StringTable.GetErrorIdDecodeFailedMessage());
                            throw wsExcept;
                        }
                        // As in chkCancelKey, the maintenance id sets its own status and message,
                        // and every other id is formatted into a search error.
                        if (decryptParam.CompareTo(StringTable.GetMaintenanceErrorID()) == 0)
                        {
                            ActionInfoProfile.Instance.DownloadInforStatus = ActionInfoProfile.DW_DATA_STATUS_MAINTENANCE;
                            wsExcept.SetParameter(MiwsException.OUT_MODE_ERROUT, StringTable.GetMaintenanceMessage());
                        }
                        else
                        {
                            iErKeyString = String.Format(StringTable.GetProfileSearchErrorFormat(), decryptParam);
                            wsExcept.SetParameter(MiwsException.OUT_MODE_ERROUT, iErKeyString);
                        }
                        throw wsExcept;
                    }

                    // A null result array raises an exception handled by the general catch, and an
                    // empty one means no profile matches this condition. Every other result array
                    // is read at the same index as this one, so a shorter array also ends in the
                    // general catch.
                    if ((getMachines.Length) > 0)
                    {
                        //解読の必要のある変数判定
                        Boolean decryFlg = false;

                        //ダウンロードするファイル情報のデータ設定
                        for (int i = 0; i < getMachines.Length; i++)
                        {
                            //デコード処理する必要のある変数
                            String dcMCD = null;        //WS変数3
                            String dcMSubCD = null;     //WS変数4
                            String dcMInnerCD = null;   //WS変数5
                            String dcInkVarCD = null;   //WS変数6
                            String dcColorCD = null;    //WS変数7
                            String dcOutputCD = null;   //WS変数8
                            String dcFileSize = null;    //WS変数9
                            String dcInfoUrl = null;     //WS変数10
                            String dcOpenDate = null;    //WS変数11
                            String dcPrVer = null;       //WS変数12
                            String dcMdCD = null;        //WS変数13
                            String dcRVFarm = null;      //WS変数14
                            String dcMVFarm = null;      //WS変数15
                            String dcRVRL = null;        //WS変数16
                            String dcMVRL = null;        //WS変数17
                            String dcMdName = null;
                            String dcMdMaterial = null;
                            String dcMdMaker = null;

                            //文字列の復号処理
                            //機種の共通コード
                            if (CodeCtrl.DecryNW2Param(getMachines[i], ref dcMCD) == false)
                            {
                                // The first field that fails to decode stops processing at this
                                // row; rows already added stay in the list until decryFlg is
                                // checked after the loop, which then clears them all.
                                decryFlg = true;
                                break;
                            }

                            //機種のサブコード
                            if (CodeCtrl.DecryNW2Param(machineSubCDs[i], ref dcMSubCD) == false)
                            {
                                decryFlg = true;
                                break;
                            }

                            //機種の内部コード
                            if (CodeCtrl.DecryNW2Param(machineInnerCDs[i], ref dcMInnerCD) == false)
                            {
                                decryFlg = true;
                                break;
                            }

                            //インクバリエーションコード
                            if (CodeCtrl.DecryNW2Param(inkVariationCDs[i], ref dcInkVarCD) == false)
                            {
                                decryFlg = true;
                                break;
                            }

                            //カラーセットコード
                            if (CodeCtrl.DecryNW2Param(colorSetCDs[i], ref dcColorCD) == false)
                            {
                                decryFlg = true;
                                break;
                            }

                            //出力設定コード
                            if (CodeCtrl.DecryNW2Param(outputSettingCDs[i], ref dcOutputCD) == false)
                            {
                                decryFlg = true;
                                break;
                            }

                            //ファイルサイズ
                            if (CodeCtrl.DecryNW2Param(fileSizes[i], ref dcFileSize) == false)
                            {
                                decryFlg = true;
                                break;
                            }

                            //プロファイルURL
                            if (CodeCtrl.DecryNW2Param(infoUrls[i], ref dcInfoUrl) == false)
                            {
                                decryFlg = true;
                                break;
                            }

                            //公開日
                            if (CodeCtrl.DecryNW2Param(openDates[i], ref dcOpenDate) == false)
                            {
                                decryFlg = true;
                                break;
                            }

                            //配布されたプロファイルのバージョン
                            if (CodeCtrl.DecryNW2Param(profileVersions[i], ref dcPrVer) == false)
                            {
                                decryFlg = true;
                                break;
                            }

                            //メディアコード
                            if (CodeCtrl.DecryNW2Param(mediaCDs[i], ref dcMdCD) == false)
                            {
                                decryFlg = true;
                                break;
                            }

                            // The two Farm version fields, the two RasterLink version fields and
                            // the media maker may be absent: null or empty values stay null
                            // without decoding, while every other field must decode.
                            if (reqVersionFarms[i] != null && reqVersionFarms[i] != "")
                            {
                                //要求RIPバージョンのFarm
                                if (CodeCtrl.DecryNW2Param(reqVersionFarms[i], ref dcRVFarm) == false)
                                {
                                    decryFlg = true;
                                    break;
                                }
                            }
                            else
                            {
                                dcRVFarm = null;
                            }

                            if (maxVersionFarms[i] != null && maxVersionFarms[i] != "")
                            {
                                //最新RIPバージョンのFarm
                                if (CodeCtrl.DecryNW2Param(maxVersionFarms[i], ref dcMVFarm) == false)
                                {
                                    decryFlg = true;
                                    break;
                                }
                            }
                            else
                            {
                                dcMVFarm = null;
                            }

                            if (reqVersionRLs[i] != null && reqVersionRLs[i] != "")
                            {
                                //要求RIPバージョンのRasterLink
                                if (CodeCtrl.DecryNW2Param(reqVersionRLs[i], ref dcRVRL) == false)
                                {
                                    decryFlg = true;
                                    break;
                                }
                            }
                            else
                            {
                                dcRVRL = null;
                            }

                            if (maxVersionRLs[i] != null && maxVersionRLs[i] != "")
                            {
                                //最新RIPバージョンのRasterLink
                                if (CodeCtrl.DecryNW2Param(maxVersionRLs[i], ref dcMVRL) == false)
                                {
                                    decryFlg = true;
                                    break;
                                }
                            }
                            else
                            {
                                dcMVRL = null;
                            }

                            //メディア名
                            if (CodeCtrl.DecryNW2Param(mediaNames[i], ref dcMdName) == false)
                            {
                                decryFlg = true;
                                break;
                            }

                            //メディア素材名
                            if (CodeCtrl.DecryNW2Param(mediaMaterialNames[i], ref dcMdMaterial) == false)
                            {
                                decryFlg = true;
                                break;
                            }

                            if (mediaMakerNames[i] != null && mediaMakerNames[i] != "")
                            {
                                //メディア製造会社
                                if (CodeCtrl.DecryNW2Param(mediaMakerNames[i], ref dcMdMaker) == false)
                                {
                                    decryFlg = true;
                                    break;
                                }
                            }
                            else
                            {
                                dcMdMaker = null;
                            }

                            // One new record per row; the model name comes from the search input,
                            // not the server reply, so all rows of one ink condition share it.
                            DownloadFileData selectInfo = new DownloadFileData();

                            //データ構造体にWebMethodから取得した値をセットします
                            selectInfo.prpMachineCD = dcMCD;
                            selectInfo.prpMachineSubCD = dcMSubCD;
                            selectInfo.prpMachineInnerCD = dcMInnerCD;
                            selectInfo.prpInkVariationCD = dcInkVarCD;
                            selectInfo.prpColorSetCD = dcColorCD;
                            selectInfo.prpOutputSettingCD = dcOutputCD;
                            selectInfo.prpFileSize = dcFileSize;
                            selectInfo.prpInfoUrl = dcInfoUrl;
                            selectInfo.prpOpenDate = dcOpenDate;
                            selectInfo.prpProfileVersion = dcPrVer;
                            selectInfo.prpMediaCD = dcMdCD;
                            selectInfo.prpReqVersionFarm = dcRVFarm;
                            selectInfo.prpMaxVersionFarm = dcMVFarm;
                            selectInfo.prpReqVersionRL = dcRVRL;
                            selectInfo.prpMaxVersionRL = dcMVRL;
                            selectInfo.prpMediaName = dcMdName;
                            selectInfo.prpMediaMaterialName = dcMdMaterial;
                            selectInfo.prpMediaMakerName = dcMdMaker;
                            selectInfo.prpModelName = modelName;

                            //プロファイルの配置状況のチェック。
                            if (this.IsInstalled(profDB, inkVariationName, ref selectInfo) == false)
                            {
                                // A failed installation or name check clears the collected
                                // download data, sets the error status and fails the whole search.
                                ActionInfoProfile.Instance.ClearDownloadData();
                                ActionInfoProfile.Instance.DownloadInforStatus = ActionInfoProfile.DW_DATA_STATUS_ERROR;
                                wsExcept.SetParameter(MiwsException.OUT_MODE_ERROUT,
                                                    StringTable.GetInstalledCheckFailedMessage());
                                throw wsExcept;
                            }
                            else
                            {
                                // Only rows whose install check and name lookups succeeded are
                                // added.
                                ActionInfoProfile.Instance.AddDownloadData(selectInfo);
                            }
                        }

                        // decryFlg is set only just before a break, so true here means a decode
                        // failure stopped the row loop early.
                        if (decryFlg == true)
                        {
                            ActionInfoProfile.Instance.ClearDownloadData();
                            ActionInfoProfile.Instance.DownloadInforStatus = ActionInfoProfile.DW_DATA_STATUS_ERROR;
                            wsExcept.SetParameter(MiwsException.OUT_MODE_ERROUT, StringTable.GetProfileDataDecodeFailedMessage());
                            throw wsExcept;
                        }
                        else
                        {
                            // EXIST is set as soon as any condition returns rows that all decode.
                            ActionInfoProfile.Instance.DownloadInforStatus = ActionInfoProfile.DW_DATA_STATUS_EXIST;
                        }
                    }
                    else
                    {
                        //利用可能なプロファイルが存在しない場合(エラーではない)
                        if (ActionInfoProfile.Instance.DownloadInforStatus != ActionInfoProfile.DW_DATA_STATUS_EXIST)
                        {
                            // An empty result only sets the status to none when no earlier
                            // condition found rows, so EXIST survives later empty conditions.
                            ActionInfoProfile.Instance.DownloadInforStatus = ActionInfoProfile.DW_DATA_STATUS_NONE;
                        }
                    }
                    // Advances the numerator after each condition; after the last one it equals
                    // the denominator, i.e. 100 percent, though that value is not written to
                    // progressValue here.
                    this.wsSendIdNo2 = this.wsSendIdNo2 + 1;
                }
                // Reached only after every condition has been queried without a thrown error.
                blRetBool = true;
            }
            catch (MiwsException eMs)
            {
                eMs.NtOutwithMode();
            }
            catch (Exception ex)
            {
                // Unexpected exceptions, such as index errors from result arrays of unequal
                // length, are forced to the error status here; the MiwsException paths set their
                // status before throwing.
                ActionInfoProfile.Instance.DownloadInforStatus = ActionInfoProfile.DW_DATA_STATUS_ERROR;
                wsExcept.SetParameter(ex.Message);
                wsExcept.NtErrOutWithDialog();
            }
            finally
            {
                //プロファイルDBとの接続終了
                profDB.DisConnectDB();

                //ログ出力
                wsExcept.NtLogOut(1, StringTable.GetLeaveText());
            }
            // Whatever the result, the database has been disconnected and the leave line logged by
            // now.
            return blRetBool;
        }

        /// <summary>
        /// 設計・開発者受け渡し用プロパティ
        /// <para>シリアルナンバー</para>
        /// </summary>
        public String propSerialKey
        {
            get
            {
                return _serialKey;
            }
            set
            {
                _serialKey = value;
            }
        }

        /// <summary>
        /// 設計・開発者受け渡し用プロパティ
        /// <para>PC識別子</para>
        /// </summary>
        public String propPcID
        {
            get
            {
                return _prpPcId;
            }
            set
            {
                _prpPcId = value;
            }
        }

        /// <summary>
        /// 設計・開発者受け渡し用プロパティ
        /// <para>表記言語ID</para>
        /// </summary>
        public String propLocaleID
        {
            get
            {
                return _localeId;
            }
            set
            {
                _localeId = value;
            }
        }

        /// <summary>
        /// 設計・開発者受け渡し用プロパティ
        /// <para>製品識別ID</para>
        /// </summary>
        public String propProductNo
        {
            // Read by getProfile for every ink condition, so it must be set before that call.
            get
            {
                return _productNo;
            }
            set
            {
                _productNo = value;
            }
        }

        /// <summary>
        /// 設計・開発者受け渡し用プロパティ
        /// <para>RIPエンジンバージョン</para>
        /// </summary>
        public String propRipVersion
        {
            get
            {
                return _ripVersion;
            }
            set
            {
                _ripVersion = value;
            }
        }

        /// <summary>
        /// 設計・開発者受け渡し用プロパティ
        /// <para>認証情報</para>
        /// </summary>
        public String propAuthFlg
        {
            get
            {
                return _authFlg;
            }
            set
            {
                _authFlg = value;
            }
        }

        /// <summary>
        /// 設計・開発者受け渡し用プロパティ
        /// <para>エラーID</para>
        /// </summary>
        public String propErrorID
        {
            // Overwritten by every SOAP call, so after getProfile it reflects only the last
            // request made.
            get
            {
                return _errorId;
            }
            set
            {
                _errorId = value;
            }
        }

        /// <summary>
        /// 設計・開発者受け渡し用プロパティ
        /// <para>エラーメッセージ</para>
        /// </summary>
        public String propErrorMessage
        {
            get
            {
                return _errorMessage;
            }
            set
            {
                _errorMessage = value;
            }
        }

        /// <summary>
        /// MiWS通信用に作成されたプロキシインスタンスを取得します。
        /// </summary>
        /// <returns>成功：miwsｲﾝｽﾀﾝｽ、失敗：null</returns>
        private miws.miws GetMiwsInstance()
        {
            //引数チェックはProxy側で行うので無し。
            WebProxy tempProxy = null;

            //XmlPrameのインスタンスを取得
            XmlParamProxy tmpParamProxy = null;

            // tempMiws is copied to retMiws only after the proxy setup succeeds, so any failure
            // returns null, which both public methods check.
            miws.miws tempMiws = null;
            miws.miws retMiws = null;

            //エラー時の処理用
            MiwsException wsExcept = new MiwsException(this._extenAplName + StringTable.GetGetMiwsInstanceName());

            // Only the leave line is logged in finally; this method logs no enter line.
            try
            {
                tempMiws = new miws.miws();

                //XmlParamProxyのインスタンスを取得
                tmpParamProxy = InitData.Instance.ParamProxyInstance;

                // The proxy is assigned only when the proxy settings say to use one; otherwise no
                // proxy is set here.
                if (tmpParamProxy.propUse)
                {
                    // The cast needs GetProxyInfo to return a WebProxy; another type throws an
                    // invalid cast handled by the general catch, and null is reported as a proxy
                    // settings error.
                    tempProxy = (WebProxy)tmpParamProxy.GetProxyInfo();
                    if (tempProxy == null)
                    {
                        //Proxyの情報取得でエラー
                        wsExcept.SetParameter(MiwsException.OUT_MODE_ERROUT, StringTable.GetProxySettingsFailedMessage());
                        throw wsExcept;
                    }
                    tempMiws.Proxy = tempProxy;
                }
                retMiws = tempMiws;

            }
            catch (MiwsException eMs)
            {
                // After either catch, retMiws is still null, so the caller gets null with the
                // error already shown.
                eMs.NtOutwithMode();
            }
            catch (Exception ex)
            {
                wsExcept.SetParameter(ex.Message);
                wsExcept.NtErrOutWithDialog();
            }
            finally
            {
                //ログ出力
                wsExcept.NtLogOut(1, StringTable.GetLeaveText());
            }

            return retMiws;
        }

        /// <summary>
        /// プロファイル情報取得用のパラメータを作成します。
        /// </summary>
        /// <param name="selectIndex">選択されたインク条件の番号</param>
        /// <param name="machineCD">機種コード(暗号化済み)</param>
        /// <param name="inkVariationCD">インクバリエーションコード(暗号化済み)</param>
        /// <param name="colorSetCD">カラーセットコード(暗号化済み)</param>
        /// <param name="outputSettingCD">出力設定コード(暗号化済み)</param>
        /// <param name="modelName">モデル名</param>
        /// <param name="inkVariationName">インクセット名</param>
        /// <returns>(true)成功 (false)失敗</returns>
        private Boolean SetMiwsParameter(int selectIndex, ref String machineCD, ref String inkVariationCD, ref String colorSetCD, ref String outputSettingCD, ref String modelName, ref String inkVariationName)
        {
            // Returns true only when all four codes were encoded; the two names are handed back as
            // they come from the search input.
            Boolean retBool = false;


            String wsMachineCD = null;
            String wsMachineSubCD = null;
            String wsMachineInnerCD = null;
            String wsInkVariationCD = null;

            MiwsException wsExcept = new MiwsException(this._extenAplName + StringTable.GetSetMiwsParameterName());

            try
            {
                // Reads the plain codes, the model name and the ink variation name stored for the
                // selected index.
                ActionInfoProfile.Instance.GetSearchInputData(selectIndex, ref wsMachineCD, ref wsMachineSubCD, ref wsMachineInnerCD, ref wsInkVariationCD, ref modelName, ref inkVariationName);

                // Each code is encoded in turn into the next ref output; the first failure stops
                // the rest, leaving later outputs as they were, and the method returns false.
                if (CodeCtrl.CodeString(true, AbComConst.CODE_FLG1_NW, wsMachineCD, out machineCD) == false)
                {
                    //暗号化に失敗
                    wsExcept.SetParameter(MiwsException.OUT_MODE_ERROUT, StringTable.GetSearchParameterEncodeFailedMessage());
                    throw wsExcept;
                }
                if (CodeCtrl.CodeString(true, AbComConst.CODE_FLG1_NW, wsMachineSubCD, out inkVariationCD) == false)
                {
                    //暗号化に失敗
                    wsExcept.SetParameter(MiwsException.OUT_MODE_ERROUT, StringTable.GetSearchParameterEncodeFailedMessage());
                    throw wsExcept;
                }
                if (CodeCtrl.CodeString(true, AbComConst.CODE_FLG1_NW, wsMachineInnerCD, out colorSetCD) == false)
                {
                    //暗号化に失敗
                    wsExcept.SetParameter(MiwsException.OUT_MODE_ERROUT, StringTable.GetSearchParameterEncodeFailedMessage());
                    throw wsExcept;
                }
                if (CodeCtrl.CodeString(true, AbComConst.CODE_FLG1_NW, wsInkVariationCD, out outputSettingCD) == false)
                {
                    //暗号化に失敗
                    wsExcept.SetParameter(MiwsException.OUT_MODE_ERROUT, StringTable.GetSearchParameterEncodeFailedMessage());
                    throw wsExcept;
                }
                retBool = true;
            }
            catch (MiwsException eMs)
            {
                // Every failure here is displayed before returning false, so getProfile only adds
                // its own message.
                eMs.NtOutwithMode();
            }
            catch (Exception ex)
            {
                wsExcept.SetParameter(ex.Message);
                wsExcept.NtErrOutWithDialog();
            }
            finally
            {
                //ログ出力
                wsExcept.NtLogOut(1, StringTable.GetLeaveText());
            }

            return retBool;
        }

        /// <summary>
        /// ダウンロード情報検索に必要な情報を取得します。
        /// </summary>
        /// <param name="oAreaCD">地域コード(暗号化済み)　検索情報を指定しない場合はNULLとなる</param>
        /// <param name="oDateCondition">日付条件(暗号化済み)　検索情報を指定しない場合はNULLとなる</param>
        /// <returns>(true)成功 (false)失敗</returns>
        private Boolean GetDownloadCondition(ref String oAreaCD, ref String oDateCondition)
        {
            String wsAreaCD = null;
            String wsDateCondition = null;
            MiwsException wsExcept = new MiwsException(this._extenAplName + StringTable.GetGetDownloadConditionName());

            Boolean retBool = false;

            try
            {
                // Outputs are nulled first, so a disabled filter never leaves a value from an
                // earlier call.
                oAreaCD = null;
                oDateCondition = null;

                // The area filter maps the selected area through the condition data to a code
                // before encoding it; the date filter encodes the selected date string directly.
                if (ActionInfoProfile.Instance.useAreaCondition)
                {
                    wsAreaCD = ActionInfoProfile.Instance.pdbConData.GetAreaCD(
                                  ActionInfoProfile.Instance.SelectAreaCondition);
                    if (CodeCtrl.CodeString(true, AbComConst.CODE_FLG1_NW, wsAreaCD, out oAreaCD) == false)
                    {
                        //エラー
                        wsExcept.SetParameter(MiwsException.OUT_MODE_ERROUT, StringTable.GetAreaConditionEncodeFailedMessage());
                        throw wsExcept;
                    }
                }

                if (ActionInfoProfile.Instance.useDateCondition)
                {
                    wsDateCondition = ActionInfoProfile.Instance.SelectDateCondition;
                    // Both filters use the same encoding call and flag as the search parameters; a
                    // failure of either one fails the whole condition build.
                    if (CodeCtrl.CodeString(true, AbComConst.CODE_FLG1_NW, wsDateCondition, out oDateCondition) == false)
                    {
                        //エラー
                        wsExcept.SetParameter(MiwsException.OUT_MODE_ERROUT, StringTable.GetDateConditionEncodeFailedMessage());
                        throw wsExcept;
                    }
                }
                // Reaching here with both filters off is still success, with both outputs null.
                retBool = true;
            }
            catch (MiwsException eMs)
            {
                eMs.NtOutwithMode();
            }
            catch (Exception ex)
            {
                wsExcept.SetParameter(ex.Message);
                wsExcept.NtErrOutWithDialog();
            }
            finally
            {
                //ログ出力
                wsExcept.NtLogOut(1, StringTable.GetLeaveText());
            }

            return retBool;
        }

        /// <summary>
        /// ダウンロードするデータベースのデータが、
        /// 既にプロファイルディレクトリに配置されているかどうかをチェック
        /// </summary>
        /// <param name="profDB">プロファイルDB</param>
        /// <param name="inkVariationName">インクセット名</param>
        /// <param name="oStructData">ダウンロードするデータベースのデータ</param>
        /// <returns>(true)正常 (false)失敗</returns>
        private Boolean IsInstalled(ProfilemdbCtrl profDB, String inkVariationName, ref DownloadFileData oStructData)
        {
            // Fills prpInstalled, prpInksetName and prpOutputSettingName on the record. Returns
            // false on any lookup failure, leaving the fields set before the failure in place.
            Boolean blRetBool = false;

            String wsInkType = null;
            String wsInksetName = null;
            String wsColorSetName = null;
            String wsOutputSettingName = null;
            String wsFileName = null;
            MiwsException wsExcept = new MiwsException(this._extenAplName + StringTable.GetIsInstalledName());


            try
            {
                //リンクURLのパスを除き、ファイル名だけにしてチェック
                wsFileName = Path.GetFileNameWithoutExtension(oStructData.prpInfoUrl);

                // Only the extension depends on the profile version: a version equal to the ICC
                // version string gets the ICC extension, and any other gets the ICM one. For
                // example, a URL ending in abc.x becomes abc followed by the chosen extension, and
                // that name is what the database checks.
                if (oStructData.prpProfileVersion.CompareTo(StringTable.GetIccProfileVersion()) == 0)
                {
                    wsFileName = wsFileName + StringTable.GetIccExtension();
                }
                else
                {
                    wsFileName = wsFileName + StringTable.GetIcmExtension();
                }

                //プロファイル配置済み判定
                oStructData.prpInstalled = profDB.IsInstalled(wsFileName);

                //インク種別に応じたインクセット名の設定
                wsInkType = oStructData.prpInkVariationCD.Substring(0, 3);
                // The first three characters of the decoded ink variation code select the ink
                // type, and a code shorter than three characters ends in the general catch.
                // Discharge and white ink types use the ink variation name alone.
                if (wsInkType.CompareTo(AbComConst.INKTYPE_DISCHARGE) == 0 || wsInkType.CompareTo(AbComConst.INKTYPE_WHITE) == 0)
                {
                    wsInksetName = inkVariationName;
                }
                else
                {
                    // Other ink types append the table's slash string and the colour set name, so
                    // name A with colour set B becomes A, slash, B; a missing colour set name
                    // fails the check.
                    wsColorSetName = ActionInfoProfile.Instance.GetColorSetName(oStructData.prpColorSetCD);
                    if (wsColorSetName == null)
                    {
                        wsExcept.SetParameter(MiwsException.OUT_MODE_ERROUT, StringTable.GetColourSetNameFailedMessage());
                        throw wsExcept;
                    }
                    wsInksetName = inkVariationName + StringTable.GetSlash() + wsColorSetName;
                }
                oStructData.prpInksetName = wsInksetName;

                //対応する出力設定名を取得
                wsOutputSettingName = profDB.GetOutputSettingName(oStructData.prpMachineCD,
                                      oStructData.prpMachineSubCD, oStructData.prpOutputSettingCD);
                // The output setting name is looked up by machine code, machine sub code and
                // output setting code; a null result fails the check.
                if (wsOutputSettingName == null)
                {
                    wsExcept.SetParameter(MiwsException.OUT_MODE_ERROUT, StringTable.GetOutputSettingNameFailedMessage());
                    throw wsExcept;
                }
                oStructData.prpOutputSettingName = wsOutputSettingName;
                blRetBool = true;
            }
            catch (MiwsException eMs)
            {
                // As in the other helpers, the error is shown here and the caller only sees false.
                eMs.NtOutwithMode();
            }
            catch (Exception ex)
            {
                wsExcept.SetParameter(ex.Message);
                wsExcept.NtErrOutWithDialog();
            }
            finally
            {
                //ログ出力
                wsExcept.NtLogOut(1, StringTable.GetLeaveText());
            }

            return blRetBool;
        }
    }
}
