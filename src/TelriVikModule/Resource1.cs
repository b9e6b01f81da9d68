// The module's resource strings, read by the profile selection page (WzdPanelPageSelectProfile):
// the font name, the designer's default texts, the panel name, and the keys (lang/literal.txt)
// of the grid's column headers.
namespace TelriVikModule
{
    /// <summary>
    /// Every getter returns fixed text, so nothing here depends on the current culture or on
    /// resource files.
    /// </summary>
    internal static class Resource1
    {
        public static string PropModuleFontName { get { return "MS UI Gothic"; } }

        public static string lbPageMsg1_Title { get { return "Tick the profiles to download."; } }
        public static string cbxInstalled_TitleOk { get { return "Show installed profiles"; } }
        /// <summary>
        /// The zero count is only the default text shown before any search result.
        /// </summary>
        public static string lbInfo_Title { get { return "Results: 0 profile(s)"; } }
        public static string WzdPanel_Name { get { return "WzdPanelPageSelectProfile"; } }

        // literal keys of the column headers: tick column, then model, ink set, output setting,
        // media, media material, media maker, open date, file size
        public static string OnOffColumn_Title { get { return "COLSELECT"; } }
        public static string WzdSelect_Title0 { get { return "COLMODEL"; } }
        public static string WzdSelect_Title1 { get { return "COLINKSET"; } }
        public static string WzdSelect_Title2 { get { return "COLOUTPUT"; } }
        public static string WzdSelect_Title3 { get { return "COLMEDIA"; } }
        public static string WzdSelect_Title4 { get { return "COLMATERIAL"; } }
        public static string WzdSelect_Title5 { get { return "COLMAKER"; } }
        public static string WzdSelect_Title6 { get { return "COLOPENDATE"; } }
        /// <summary>
        /// The number suffix gives the column order after the tick column, with Title0 as the first
        /// data column.
        /// </summary>
        public static string WzdSelect_Title7 { get { return "COLFILESIZE"; } }

        // header of the hidden index column (plain text, not a key)
        public static string WzdSelect_Title8 { get { return "No"; } }
    }
}
