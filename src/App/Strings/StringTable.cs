// The program's string table: log place names, log texts, keys of the localized strings
// (lang/literal.txt and lang/message.txt), English log texts and formats, designer names and texts.
// A method's numbers are the original table's UTF-16 byte offset and length of the string.
using System.IO;

namespace App.Strings
{
    internal static class StringTable
    {
        // log place names (class name, or "." + method name)
        public static string GetStringAt42Length42() { return "App.Strings.ProfileDownloadController"; }
        public static string GetStringAt2680Length20() { return "App.Strings.DownloadWizardPage"; }
        public static string GetStringAt3370Length38() { return "App.Strings.OptionPageCtrl"; }
        public static string GetStringAt3772Length34() { return "TelriVik.Profile.WebMethodInstance"; }
        public static string GetStringAt3846Length46() { return "App.Strings.ProfileDownloadWizard"; }
        public static string GetStringAt4268Length44() { return "App.Strings.PageSelectPanel"; }
        public static string GetStringAt4474Length34() { return "TelriVik.Profile.ActionInfoProfile"; }
        public static string GetStringAt4724Length34() { return "App.Strings.PageProgressWizard"; }
        public static string GetStringAt4794Length24() { return "App.Strings.StartPageCtrl"; }
        public static string GetStringAt5906Length26() { return "App.Strings.Program.Main"; }
        public static string GetStringAt7402Length40() { return "App.Strings.PageSelectPanel2"; }
        public static string GetStringAt310Length80() { return ".WebClient_DownloadProgressChanged"; }
        public static string GetStringAt712Length40() { return ".SubWorker_DoWork"; }
        public static string GetStringAt2082Length64() { return ".DownloadWorker_RunWorkerCompleted"; }
        public static string GetStringAt2808Length46() { return ".GetSelectDownloadInfo"; }
        public static string GetStringAt2890Length30() { return ".LocalizePanel"; }
        public static string GetStringAt3066Length58() { return ".DownloadWorker_ProgressChanged"; }
        public static string GetStringAt3306Length36() { return ".GetDownloadCondition"; }
        public static string GetStringAt3342Length28() { return ".chkCancelKey"; }
        public static string GetStringAt3572Length34() { return ".CreatePanelPage"; }
        public static string GetStringAt3660Length38() { return ".VerifyDownloadedFile"; }
        public static string GetStringAt3986Length44() { return ".RestorationPanelPage"; }
        public static string GetStringAt4030Length40() { return ".DownloadWorker_DoWork"; }
        public static string GetStringAt4372Length30() { return ".GenerateEvent"; }
        public static string GetStringAt5300Length26() { return ".IsInstalled"; }
        public static string GetStringAt5326Length28() { return ".StartDownload"; }
        public static string GetStringAt5404Length24() { return ".getProfile"; }
        public static string GetStringAt5456Length40() { return ".CheckNetworkAndLicense"; }
        public static string GetStringAt5630Length52() { return ".PrepareParameters"; }
        public static string GetStringAt6470Length58() { return ".SubWorker_ProgressChanged"; }
        public static string GetStringAt6744Length64() { return ".SubWorker_RunWorkerCompleted"; }
        public static string GetStringAt8198Length42() { return ".SetMiwsParameter"; }
        public static string GetStringAt8240Length36() { return ".GetMiwsInstance"; }
        public static string GetStringAt8276Length76() { return ".WebClient_DownloadFileCompleted"; }
        public static string GetStringAt9024Length30() { return ".preProcessing"; }
        public static string GetPostProcessingName() { return ".postProcessing"; }

        // log texts
        public static string GetStringAt3642Length18() { return "Enter"; }
        public static string GetStringAt3490Length16() { return "Leave"; }
        public static string GetStringAt8716Length52() { return "Native initialization done"; }

        // keys of lang/literal.txt
        public static string GetStringAt5932Length14() { return "BTNNEXT"; }
        public static string GetStringAt6456Length14() { return "BTNBACK"; }
        public static string GetStringAt5194Length18() { return "BTNCANCEL"; }
        public static string GetStringAt2230Length18() { return "BTNFINISH"; }
        public static string GetStringAt6840Length34() { return "STARTPAGEMSG"; }
        public static string GetStringAt5216Length16() { return "OPTPROXY"; }
        public static string GetStringAt5822Length26() { return "OPTMETHOD"; }
        public static string GetStringAt2326Length54() { return "SELECTCONDMSG"; }
        public static string GetStringAt6308Length30() { return "CBXFILTERMODEL"; }
        public static string GetStringAt2380Length32() { return "TREEROOT"; }
        public static string GetStringAt890Length34() { return "SEARCHACTION"; }
        public static string GetStringAt6654Length36() { return "SELECTPROFMSG"; }
        public static string GetStringAt5994Length42() { return "CBXINSTALLED"; }
        public static string GetStringAt5370Length34() { return "PROFILERESULT"; }
        public static string GetStringAt4818Length30() { return "PROFILEUNIT"; }
        public static string GetStringAt3188Length30() { return "DOWNLOADACTION"; }
        public static string GetStringAt172Length34() { return "ENDGETOKMSG1"; }
        public static string GetStringAt8796Length34() { return "ENDGETOKMSG2"; }
        public static string GetStringAt7120Length32() { return "ENDNONEMSG1"; }
        public static string GetStringAt6380Length32() { return "ENDNONEMSG2"; }
        public static string GetStringAt7536Length24() { return "ENDNONEARG1"; }
        public static string GetStringAt6874Length30() { return "ENDNONEARG2"; }
        public static string GetStringAt4758Length36() { return "ENDNOAUTHMSG1"; }
        public static string GetStringAt5232Length36() { return "ENDNOAUTHMSG2"; }
        public static string GetStringAt4556Length34() { return "ENDNOGETMSG1"; }
        public static string GetStringAt3894Length34() { return "ENDNOGETMSG2"; }
        public static string GetStringAt3428Length46() { return "ENDMAINTMSG1"; }
        public static string GetStringAt2564Length46() { return "ENDMAINTMSG2"; }
        public static string GetStringAt230Length36() { return "ENDCANCELMSG1"; }
        public static string GetStringAt1912Length42() { return "ENDERRORMSG1"; }
        public static string GetStringAt848Length42() { return "ENDERRORMSG2"; }

        // keys of lang/message.txt
        public static string GetStringAt266Length16() { return "MULTIRUN"; }
        public static string GetStringAt26Length16() { return "INITFAIL"; }
        public static string GetStringAt3474Length16() { return "NONETWORK"; }
        public static string GetStringAt7936Length18() { return "NOINKSET"; }
        public static string GetStringAt4160Length18() { return "NOPROFILE"; }

        // arguments of the INITFAIL message, and the caption of the start-up message box
        public static string GetStringAt8962Length14() { return "The log file could not be opened."; }
        public static string GetStringAt4174Length4() { return "Check the host data and the profile database."; }
        public static string GetStringAt7588Length10() { return "AppWebcProfile"; }

        // English log texts and formats
        public static string GetStringAt576Length66() { return "The cancel key was not confirmed."; }
        public static string GetStringAt576Length76() { return "The cancel key was not authorised. {0}"; }
        public static string GetStringAt652Length60() { return "Cannot decode the profile data."; }
        public static string GetStringAt1282Length66() { return "Cancelled by the user."; }
        public static string GetStringAt1382Length58() { return "Cannot check the installed state."; }
        public static string GetStringAt1506Length44() { return "Cannot encode the search parameters."; }
        public static string GetStringAt1506Length56() { return "Cannot encode the date condition."; }
        public static string GetStringAt1786Length50() { return "Cannot decode the authorisation flag."; }
        public static string GetStringAt1856Length56() { return "Cannot encode the area condition."; }
        public static string GetStringAt2008Length74() { return "The downloaded file has the wrong size: {0}"; }
        public static string GetStringAt2480Length48() { return "Cannot read the registry value ("; }
        public static string GetStringAt2610Length70() { return "Cannot prepare the download folders."; }
        public static string GetStringAt2750Length58() { return "Cannot create the web service client."; }
        public static string GetStringAt2986Length64() { return "The profile search returned error {0}."; }
        public static string GetStringAt3124Length64() { return "The downloaded file was not found: {0}"; }
        public static string GetStringAt3928Length58() { return "Cannot set the search parameters."; }
        public static string GetStringAt4402Length72() { return "Cannot get the output setting name."; }
        public static string GetStringAt4848Length40() { return "The licence is not confirmed."; }
        public static string GetStringAt4916Length60() { return "Cannot get the proxy settings."; }
        public static string GetStringAt5048Length52() { return "Cannot get the search conditions."; }
        public static string GetStringAt5496Length62() { return "Cannot get the colour set name."; }
        public static string GetStringAt6036Length44() { return "Cannot read the product information."; }
        public static string GetStringAt6088Length48() { return "The cancel key check returned error {0}."; }
        public static string GetStringAt6690Length54() { return "Cannot extract {0} into {1}."; }
        public static string GetStringAt7220Length62() { return "The profile service is under maintenance."; }
        public static string GetStringAt7598Length78() { return "The downloaded file is incomplete."; }
        public static string GetStringAt8100Length78() { return "Cannot get the profile information."; }
        public static string GetStringAt8498Length50() { return "Cannot decode the error ID."; }
        public static string GetStringAt9054Length78() { return "Cannot start the profile download."; }

        // fixed values
        public static string GetStringAt7174Length8() { return "9999"; }          // maintenance error ID of the service
        public static string GetStringAt5900Length6() { return "1.0"; }           // profile version installed as .icc
        public static string GetStringAt5796Length8() { return ".icc"; }
        public static string GetStringAt5752Length8() { return ".icm"; }
        public static string GetStringAt5782Length14() { return "{0}\\{1}"; }     // install list line: folder\file
        public static string GetStringAt1770Length2() { return Path.DirectorySeparatorChar.ToString(); }
        public static string GetStringAt644Length6() { return "{0}"; }
        public static string GetStringAt90Length2() { return "/"; }               // ink set/colour set, key/value
        public static string GetStringAt388Length2() { return ")"; }
        public static string GetStringAt1142Length2() { return "\n"; }            // line break in the page 3 message
        public static string GetStringAt4590Length82() { return "TelriVik.Profile.Properties.Resources"; }

        // designer: font, control names and default texts
        public static string GetStringAt5430Length24() { return "MS UI Gothic"; }
        public static string GetStringAt6950Length34() { return "WzdPanelPageStart"; }
        public static string GetStringAt7676Length54() { return "WzdPanelPageSelectCondition"; }
        public static string GetStringAt7182Length20() { return "lbPageMsg1"; }
        public static string GetStringAt5212Length20() { return "lkbOptProxy"; }
        public static string GetStringAt6590Length22() { return "lkbOptMethod"; }
        public static string GetStringAt9006Length18() { return "tvSelectCondition"; }
        public static string GetStringAt8768Length28() { return "cbxFilterModel"; }
        public static string GetStringAt1598Length172() { return "This wizard downloads colour profiles for your printers from the profile service."; }
        public static string GetStringAt4976Length62() { return "Proxy server settings..."; }
        public static string GetStringAt6136Length98() { return "Change the communication method..."; }
        public static string GetStringAt8598Length100() { return "Tick the printer models and ink sets to search profiles for."; }
        public static string GetStringAt5804Length18() { return "Registered printers only"; }
    }
}
