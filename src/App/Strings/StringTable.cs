// The program's string table: log place names, log texts, keys of the localized strings
// (lang/literal.txt and lang/message.txt), English log texts and formats, designer names and texts.
using System.IO;

namespace App.Strings
{
    /// <summary>
    /// Every member returns a fixed string, except GetDirectorySeparator, which reads the
    /// platform's separator. The class holds no state, so calls can be made in any order.
    /// </summary>
    internal static class StringTable
    {
        // log place names (class name, or "." + method name)
        public static string GetProfileDownloadControllerClassName() { return "App.Strings.ProfileDownloadController"; }
        /// <summary>
        /// Class names here and the dot-led method names further down are joined by plain
        /// concatenation to form a log place name, e.g. GetDownloadWizardPageClassName() +
        /// GetStartDownloadName() gives "App.Strings.DownloadWizardPage.StartDownload".
        /// </summary>
        public static string GetDownloadWizardPageClassName() { return "App.Strings.DownloadWizardPage"; }
        public static string GetOptionPageCtrlClassName() { return "App.Strings.OptionPageCtrl"; }
        /// <summary>
        /// This name and GetActionInfoProfileClassName use the TelriVik.Profile namespace instead
        /// of App.Strings, so their log entries carry that prefix.
        /// </summary>
        public static string GetWebMethodInstanceClassName() { return "TelriVik.Profile.WebMethodInstance"; }
        public static string GetProfileDownloadWizardClassName() { return "App.Strings.ProfileDownloadWizard"; }
        public static string GetPageSelectPanelClassName() { return "App.Strings.PageSelectPanel"; }
        public static string GetActionInfoProfileClassName() { return "TelriVik.Profile.ActionInfoProfile"; }
        public static string GetPageProgressWizardClassName() { return "App.Strings.PageProgressWizard"; }
        public static string GetStartPageCtrlClassName() { return "App.Strings.StartPageCtrl"; }
        /// <summary>
        /// Unlike the other class names, this one already ends in a method name, so it serves as a
        /// complete place name without a suffix.
        /// </summary>
        public static string GetProgramMainName() { return "App.Strings.Program.Main"; }
        /// <summary>
        /// Differs from GetPageSelectPanelClassName only by the trailing 2; the two name separate
        /// page controllers, which WzdMainForm registers at indexes 3 and 7.
        /// </summary>
        public static string GetPageSelectPanel2ClassName() { return "App.Strings.PageSelectPanel2"; }
        /// <summary>
        /// Each method name starts with a dot so it appends directly to a class name; used alone it
        /// gives a place name with a leading dot.
        /// </summary>
        public static string GetWebClientDownloadProgressChangedName() { return ".WebClient_DownloadProgressChanged"; }
        public static string GetSubWorkerDoWorkName() { return ".SubWorker_DoWork"; }
        public static string GetDownloadWorkerRunWorkerCompletedName() { return ".DownloadWorker_RunWorkerCompleted"; }
        public static string GetGetSelectDownloadInfoName() { return ".GetSelectDownloadInfo"; }
        public static string GetLocalizePanelName() { return ".LocalizePanel"; }
        public static string GetDownloadWorkerProgressChangedName() { return ".DownloadWorker_ProgressChanged"; }
        public static string GetGetDownloadConditionName() { return ".GetDownloadCondition"; }
        public static string GetChkCancelKeyName() { return ".chkCancelKey"; }
        public static string GetCreatePanelPageName() { return ".CreatePanelPage"; }
        public static string GetVerifyDownloadedFileName() { return ".VerifyDownloadedFile"; }
        public static string GetRestorationPanelPageName() { return ".RestorationPanelPage"; }
        public static string GetDownloadWorkerDoWorkName() { return ".DownloadWorker_DoWork"; }
        public static string GetGenerateEventName() { return ".GenerateEvent"; }
        public static string GetIsInstalledName() { return ".IsInstalled"; }
        public static string GetStartDownloadName() { return ".StartDownload"; }
        public static string GetGetProfileName() { return ".getProfile"; }
        public static string GetCheckNetworkAndLicenseName() { return ".CheckNetworkAndLicense"; }
        public static string GetPrepareParametersName() { return ".PrepareParameters"; }
        public static string GetSubWorkerProgressChangedName() { return ".SubWorker_ProgressChanged"; }
        public static string GetSubWorkerRunWorkerCompletedName() { return ".SubWorker_RunWorkerCompleted"; }
        public static string GetSetMiwsParameterName() { return ".SetMiwsParameter"; }
        public static string GetGetMiwsInstanceName() { return ".GetMiwsInstance"; }
        public static string GetWebClientDownloadFileCompletedName() { return ".WebClient_DownloadFileCompleted"; }
        /// <summary>
        /// ProxyPageCtrl appends this and GetPostProcessingName to its base name, giving
        /// "App.Strings.ProxyPageCtrl.preProcessing" and
        /// "App.Strings.ProxyPageCtrl.postProcessing".
        /// </summary>
        public static string GetPreProcessingName() { return ".preProcessing"; }
        public static string GetPostProcessingName() { return ".postProcessing"; }

        // log texts
        public static string GetEnterText() { return "Enter"; }
        /// <summary>
        /// Pairs with GetEnterText: a method's log entries are bracketed by one Enter line and one
        /// Leave line, the same texts the page controllers pass to NtLogOut.
        /// </summary>
        public static string GetLeaveText() { return "Leave"; }
        public static string GetNativeInitializationDoneText() { return "Native initialization done"; }

        // keys of lang/literal.txt
        public static string GetBtnNextKey() { return "BTNNEXT"; }
        /// <summary>
        /// Button keys are looked up in the literal table, as the ProxyPageCtrl constructor does
        /// for Next, Back and Cancel; the returned text, not the key, becomes the caption.
        /// </summary>
        public static string GetBtnBackKey() { return "BTNBACK"; }
        public static string GetBtnCancelKey() { return "BTNCANCEL"; }
        public static string GetBtnFinishKey() { return "BTNFINISH"; }
        public static string GetStartPageMsgKey() { return "STARTPAGEMSG"; }
        public static string GetOptProxyKey() { return "OPTPROXY"; }
        public static string GetOptMethodKey() { return "OPTMETHOD"; }
        public static string GetSelectCondMsgKey() { return "SELECTCONDMSG"; }
        public static string GetCbxFilterModelKey() { return "CBXFILTERMODEL"; }
        public static string GetTreeRootKey() { return "TREEROOT"; }
        public static string GetSearchActionKey() { return "SEARCHACTION"; }
        public static string GetSelectProfMsgKey() { return "SELECTPROFMSG"; }
        public static string GetCbxInstalledKey() { return "CBXINSTALLED"; }
        public static string GetProfileResultKey() { return "PROFILERESULT"; }
        public static string GetProfileUnitKey() { return "PROFILEUNIT"; }
        public static string GetDownloadActionKey() { return "DOWNLOADACTION"; }
        /// <summary>
        /// End-page keys mostly come in pairs ending in 1 and 2; the cancel case has only a first
        /// key, and the no-result case adds two ARG keys beside its pair.
        /// </summary>
        public static string GetEndGetOkMsg1Key() { return "ENDGETOKMSG1"; }
        public static string GetEndGetOkMsg2Key() { return "ENDGETOKMSG2"; }
        public static string GetEndNoneMsg1Key() { return "ENDNONEMSG1"; }
        public static string GetEndNoneMsg2Key() { return "ENDNONEMSG2"; }
        public static string GetEndNoneArg1Key() { return "ENDNONEARG1"; }
        public static string GetEndNoneArg2Key() { return "ENDNONEARG2"; }
        public static string GetEndNoAuthMsg1Key() { return "ENDNOAUTHMSG1"; }
        public static string GetEndNoAuthMsg2Key() { return "ENDNOAUTHMSG2"; }
        public static string GetEndNoGetMsg1Key() { return "ENDNOGETMSG1"; }
        public static string GetEndNoGetMsg2Key() { return "ENDNOGETMSG2"; }
        public static string GetEndMaintMsg1Key() { return "ENDMAINTMSG1"; }
        public static string GetEndMaintMsg2Key() { return "ENDMAINTMSG2"; }
        public static string GetEndCancelMsg1Key() { return "ENDCANCELMSG1"; }
        public static string GetEndErrorMsg1Key() { return "ENDERRORMSG1"; }
        public static string GetEndErrorMsg2Key() { return "ENDERRORMSG2"; }

        // keys of lang/message.txt
        public static string GetMultiRunKey() { return "MULTIRUN"; }
        public static string GetInitFailKey() { return "INITFAIL"; }
        public static string GetNoNetworkKey() { return "NONETWORK"; }
        public static string GetNoInkSetKey() { return "NOINKSET"; }
        public static string GetNoProfileKey() { return "NOPROFILE"; }

        // arguments of the INITFAIL message, and the caption of the start-up message box
        public static string GetLogFileFailedText() { return "The log file could not be opened."; }
        public static string GetCheckHostDataText() { return "Check the host data and the profile database."; }
        /// <summary>
        /// A plain caption rather than a key, so it is used as written in every language.
        /// </summary>
        public static string GetStartupBoxCaption() { return "AppWebcProfile"; }

        // English log texts and formats
        public static string GetCancelKeyNotConfirmedMessage() { return "The cancel key was not confirmed."; }
        /// <summary>
        /// Formats with {0} are filled by string.Format, e.g.
        /// string.Format(GetCancelKeyNotAuthorisedFormat(), "E1") gives "The cancel key was not
        /// authorised. E1".
        /// </summary>
        public static string GetCancelKeyNotAuthorisedFormat() { return "The cancel key was not authorised. {0}"; }
        public static string GetProfileDataDecodeFailedMessage() { return "Cannot decode the profile data."; }
        public static string GetCancelledByUserMessage() { return "Cancelled by the user."; }
        public static string GetInstalledCheckFailedMessage() { return "Cannot check the installed state."; }
        public static string GetSearchParameterEncodeFailedMessage() { return "Cannot encode the search parameters."; }
        public static string GetDateConditionEncodeFailedMessage() { return "Cannot encode the date condition."; }
        public static string GetAuthFlagDecodeFailedMessage() { return "Cannot decode the authorisation flag."; }
        public static string GetAreaConditionEncodeFailedMessage() { return "Cannot encode the area condition."; }
        public static string GetWrongFileSizeFormat() { return "The downloaded file has the wrong size: {0}"; }
        /// <summary>
        /// The text ends with an open parenthesis, and GetClosingParenthesis supplies the matching
        /// ")", so a value can go between them; e.g. this text + "Path" + ")" gives "Cannot read
        /// the registry value (Path)".
        /// </summary>
        public static string GetRegistryReadFailedMessage() { return "Cannot read the registry value ("; }
        public static string GetDownloadFolderPrepareFailedMessage() { return "Cannot prepare the download folders."; }
        public static string GetClientCreateFailedMessage() { return "Cannot create the web service client."; }
        /// <summary>
        /// The error code fills {0}; e.g. 12 gives "The profile search returned error 12.".
        /// </summary>
        public static string GetProfileSearchErrorFormat() { return "The profile search returned error {0}."; }
        public static string GetDownloadedFileNotFoundFormat() { return "The downloaded file was not found: {0}"; }
        public static string GetSearchParameterSetFailedMessage() { return "Cannot set the search parameters."; }
        public static string GetOutputSettingNameFailedMessage() { return "Cannot get the output setting name."; }
        public static string GetLicenceNotConfirmedMessage() { return "The licence is not confirmed."; }
        public static string GetProxySettingsFailedMessage() { return "Cannot get the proxy settings."; }
        public static string GetSearchConditionsFailedMessage() { return "Cannot get the search conditions."; }
        public static string GetColourSetNameFailedMessage() { return "Cannot get the colour set name."; }
        public static string GetProductInfoReadFailedMessage() { return "Cannot read the product information."; }
        public static string GetCancelKeyCheckErrorFormat() { return "The cancel key check returned error {0}."; }
        /// <summary>
        /// Takes two arguments in order; e.g. string.Format(GetExtractFailedFormat(), "a.zip",
        /// "out") gives "Cannot extract a.zip into out.".
        /// </summary>
        public static string GetExtractFailedFormat() { return "Cannot extract {0} into {1}."; }
        public static string GetMaintenanceMessage() { return "The profile service is under maintenance."; }
        public static string GetIncompleteDownloadMessage() { return "The downloaded file is incomplete."; }
        public static string GetProfileInfoFailedMessage() { return "Cannot get the profile information."; }
        public static string GetErrorIdDecodeFailedMessage() { return "Cannot decode the error ID."; }
        public static string GetDownloadStartFailedMessage() { return "Cannot start the profile download."; }

        // fixed values
        public static string GetMaintenanceErrorID() { return "9999"; }          // maintenance error ID of the service
        public static string GetIccProfileVersion() { return "1.0"; }           // profile version installed as .icc
        /// <summary>
        /// Both extensions keep their leading dot, in the same form as the value Path.GetExtension
        /// returns.
        /// </summary>
        public static string GetIccExtension() { return ".icc"; }
        public static string GetIcmExtension() { return ".icm"; }
        /// <summary>
        /// The backslash is written into the format, so the result does not depend on the platform;
        /// e.g. folder "Profiles" and file "x.icc" give "Profiles\x.icc".
        /// </summary>
        public static string GetInstallListLineFormat() { return "{0}\\{1}"; }     // install list line: folder\file
        /// <summary>
        /// Evaluated on each call; on Windows it returns "\", the same separator that
        /// GetInstallListLineFormat writes in directly.
        /// </summary>
        public static string GetDirectorySeparator() { return Path.DirectorySeparatorChar.ToString(); }
        /// <summary>
        /// The placeholder text itself, in the same form it has in the one-argument formats above.
        /// </summary>
        public static string GetFirstArgumentMark() { return "{0}"; }
        public static string GetSlash() { return "/"; }               // ink set/colour set, key/value
        public static string GetClosingParenthesis() { return ")"; }
        public static string GetLineBreak() { return "\n"; }            // line break in the page 3 message
        public static string GetResourcesBaseName() { return "TelriVik.Profile.Properties.Resources"; }

        // designer: font, control names and default texts
        public static string GetPanelFontName() { return "MS UI Gothic"; }
        /// <summary>
        /// The font name above is the one the panels in WzdPanelPageEnd, WzdPanelPageProgress and
        /// WzdPanelPageProxy use for their 12- and 10-point fonts. Control names here match the
        /// Name values those designers assign, e.g. "lbPageMsg1".
        /// </summary>
        public static string GetWzdPanelPageStartName() { return "WzdPanelPageStart"; }
        public static string GetWzdPanelPageSelectConditionName() { return "WzdPanelPageSelectCondition"; }
        public static string GetLbPageMsg1Name() { return "lbPageMsg1"; }
        public static string GetLkbOptProxyName() { return "lkbOptProxy"; }
        public static string GetLkbOptMethodName() { return "lkbOptMethod"; }
        public static string GetTvSelectConditionName() { return "tvSelectCondition"; }
        public static string GetCbxFilterModelName() { return "cbxFilterModel"; }
        /// <summary>
        /// These are fixed English texts rather than keys, unlike the methods above whose names end
        /// in Key.
        /// </summary>
        public static string GetStartPageText() { return "This wizard downloads colour profiles for your printers from the profile service."; }
        public static string GetOptProxyText() { return "Proxy server settings..."; }
        public static string GetOptMethodText() { return "Change the communication method..."; }
        public static string GetSelectConditionText() { return "Tick the printer models and ink sets to search profiles for."; }
        public static string GetCbxFilterModelText() { return "Registered printers only"; }
    }
}
