/*
 * Drives the wizard's profile search, profile choice, download and end page against a MiwsServer
 * process started for each test on a free loopback port. Each test first calls TestHost.Init,
 * which gives it a fresh host data folder and records message boxes, and then opens the wizard.
 * Results are read from the shared ActionInfoProfile.Instance, whose DownloadInforStatus holds the
 * outcome of the last run. The Search helper fills page 3 and then calls the web method directly,
 * so it skips the licence check that page 5 makes. Several tests chain searches and downloads on
 * one wizard and one instance, so the order of the steps inside a test matters.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.Strings;
using TelriVik.Profile;
using TelriVikApp;
using TelriVikCom.Code;
using TelriVikCom.ComConst;
using TelriVikCom.ConsoleLog;
using TelriVikCom.Properties.Resource;
using TelriVikCom.Localize;
using Xunit;

namespace AppWebcProfile.Tests
{
    /// <summary>Search on the miws stand-in, profile choice, download, end page.</summary>
    public class SearchDownloadTests
    {
        /// <summary>Ticks ink sets on page 3 and runs the search as page 5 does, behind the licence check.</summary>
        static bool Search(AbWzdMainFormCtrl wizard, params string[] inkNames)
        {
            // Page 3 has to be shown first, because TestHost.Panel returns the panel of whichever
            // page is currently shown.
            wizard.ShowPage(3);
            Control panel = TestHost.Panel();
            // With the model filter off, the tree lists every model rather than only the filtered
            // ones. This is what lets a test tick ink sets such as LH-100 UV.
            TestHost.Find<CheckBox>(panel, "cbxFilterModel").Checked = false;
            TestHost.TickInkSets(panel, inkNames);
            // The postProcessing of page 3 stores the ticked ink sets as the search conditions
            // that the web call reads.
            Assert.True(wizard.GetPageCtrl(3).postProcessing());
            // the product parameters as ProfileDownloadController.preProcessing hands them on
            WebMethodInstance web = new WebMethodInstance();
            string productNo = null, ripVersion = null, localeID = null;
            // Each product parameter is passed through EncryParam2NW with its own INI key
            // constant, and the result comes back through the ref argument before it is set on the
            // web call.
            CodeCtrl.EncryParam2NW(PropResource.propCopyCat.propProductNo, AbComConst.INI_PRODUCTNO, ref productNo);
            CodeCtrl.EncryParam2NW(PropResource.propCopyCat.propRipVersion, AbComConst.INI_RIPVERSION, ref ripVersion);
            CodeCtrl.EncryParam2NW(PropResource.propCopyCat.propLocaleID, AbComConst.INI_LOCALID, ref localeID);
            web.propProductNo = productNo;
            web.propRipVersion = ripVersion;
            web.propLocaleID = localeID;
            web.initProgressValue();
            int progress = 0;
            // The BackgroundWorker is only passed in and is never started, so the search runs on
            // the test thread. The returned bool is true both when profiles are found and when
            // none are, and false under maintenance; the detail is left in DownloadInforStatus.
            return web.getProfile(new BackgroundWorker(), ref progress);
        }

        [Fact]
        public void SearchPage_LicenceRefusedEndsNotAuthorised()
        {
            // This test does not use Search. Two Next clicks go from page 3 through page 4 to page
            // 5, and page 5 makes the licence check itself.
            TestHost.Init();
            using (new MiwsServer())
            {
                WzdMainForm form;
                AbWzdMainFormCtrl wizard = TestHost.OpenWizard(out form);
                wizard.ShowPage(3);
                TestHost.TickInkSets(TestHost.Panel(), "SS21 Solvent");
                TestHost.Find<Button>(form, "btnNext").PerformClick();
                TestHost.Find<Button>(form, "btnNext").PerformClick();
                Assert.Equal(5, wizard.propCurrentPageNo);
                // Page 5 only moves on to page 9 while the message loop runs, so the test pumps
                // until it does. PumpUntil fails the test after 30 seconds.
                TestHost.PumpUntil(() => wizard.propCurrentPageNo == 9);
                Assert.Equal(ActionInfoProfile.DW_DATA_STATUS_NOAUTH, ActionInfoProfile.Instance.DownloadInforStatus);
                form.Dispose();
            }
        }

        [Fact]
        public void GetProfile_MatchesCatalogue_NoneFound_Maintenance()
        {
            TestHost.Init();
            WzdMainForm form;
            AbWzdMainFormCtrl wizard = TestHost.OpenWizard(out form);
            using (new MiwsServer())
            {
                // Two ticked ink sets give three result rows. Row 0 is reported as installed and
                // row 2 is not.
                Assert.True(Search(wizard, "SS21 Solvent", "ES3 Eco-solvent"));
                Assert.Equal(ActionInfoProfile.DW_DATA_STATUS_EXIST, ActionInfoProfile.Instance.DownloadInforStatus);
                Assert.Equal(3, ActionInfoProfile.Instance.GetDownloadDataCount());
                bool installed = false;
                string[] row = ActionInfoProfile.Instance.GetDownloadInfo(0, ref installed);
                Assert.True(installed);
                Assert.Equal(new[] { "JV33-160", "SS21 Solvent/4 colours", "Standard", "PVC Glossy" }, new[] { row[0], row[1], row[2], row[3] });
                ActionInfoProfile.Instance.GetDownloadInfo(2, ref installed);
                Assert.False(installed);

                // A second search on the same wizard replaces the earlier result. LH-100 UV has no
                // profiles, so getProfile still returns true but the status becomes NONE.
                Assert.True(Search(wizard, "LH-100 UV"));
                Assert.Equal(ActionInfoProfile.DW_DATA_STATUS_NONE, ActionInfoProfile.Instance.DownloadInforStatus);
            }
            // Passing true adds --maintenance to the server's command line. The search then
            // returns false, and the status is MAINTENANCE rather than ERROR.
            using (new MiwsServer(true))
            {
                Assert.False(Search(wizard, "SS21 Solvent"));
                Assert.Equal(ActionInfoProfile.DW_DATA_STATUS_MAINTENANCE, ActionInfoProfile.Instance.DownloadInforStatus);
            }
            form.Dispose();
        }

        [Fact]
        public void ChooseProfiles_Download_Unpack_InstallList()
        {
            string folder = TestHost.Init();
            WzdMainForm form;
            AbWzdMainFormCtrl wizard = TestHost.OpenWizard(out form);
            using (new MiwsServer())
            {
                Assert.True(Search(wizard, "SS21 Solvent", "ES3 Eco-solvent"));
                Assert.True(wizard.ShowPage(7));
                Control panel = TestHost.Panel();
                DataGridView grid = panel.Controls.OfType<DataGridView>().First();
                // Only two of the three rows show while cbxInstalled is unticked, so the one
                // installed row is hidden until the box is ticked.
                Assert.Equal(2, grid.RowCount);
                TestHost.Find<CheckBox>(panel, "cbxInstalled").Checked = true;
                Assert.Equal(3, grid.RowCount);

                // Next with no row ticked stays on page 7 and raises exactly one message box.
                TestHost.Find<Button>(form, "btnNext").PerformClick();
                Assert.Equal(7, wizard.propCurrentPageNo);
                Assert.Single(TestHost.Boxes);

                // Rows 1 and 2 are ticked once all three rows show. Next then goes to page 8,
                // which downloads them and moves on to page 9 by itself.
                grid.Rows[1].Cells[0].Value = true;
                grid.Rows[2].Cells[0].Value = true;
                TestHost.Find<Button>(form, "btnNext").PerformClick();
                Assert.Equal(8, wizard.propCurrentPageNo);
                TestHost.PumpUntil(() => wizard.propCurrentPageNo == 9);
                Assert.Equal(ActionInfoProfile.DW_DATA_STATUS_GETOK, ActionInfoProfile.Instance.DownloadInforStatus);
                // Enter on the end page does not reach the Cancel button of page 8, which is gone
                typeof(Form).GetMethod("ProcessDialogKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(form, new object[] { Keys.Enter });
                // Enter is sent through the protected ProcessDialogKey by reflection. The wizard
                // must stay on page 9.
                Assert.Equal(9, wizard.propCurrentPageNo);
            }
            string profile = Path.Combine(folder, "web", "Profile");
            // InstallList.txt lists the chosen profiles in grid order, as paths relative to the
            // Profile folder. The .icm file is unpacked into Tmp, and the downloaded .rlarp file
            // is no longer there.
            Assert.Equal(new[] { "Tmp\\JV33_SS21_Banner.icm", "Tmp\\CJV3_ES31_Tarpaulin.icm" },
                         File.ReadAllLines(Path.Combine(profile, "InstallList.txt")));
            Assert.True(File.Exists(Path.Combine(profile, "Tmp", "CJV3_ES31_Tarpaulin.icm")));
            Assert.False(File.Exists(Path.Combine(profile, "Tmp", "CJV3_ES31_Tarpaulin.rlarp")));
            form.Dispose();
        }

        [Fact]
        public void SizeMismatch_NotGot()
        {
            TestHost.Init();
            WzdMainForm form;
            AbWzdMainFormCtrl wizard = TestHost.OpenWizard(out form);
            using (new MiwsServer())
            {
                Assert.True(Search(wizard, "ES3 Eco-solvent"));
                long size;
                // The selected row's URL is copied into a new entry whose declared size is one
                // byte larger than the catalogue's. This entry replaces all download data, so page
                // 8 fetches the real file, finds that the length does not match, and ends with
                // NOGET.
                ActionInfoProfile.Instance.SetSelectDownloadInfo(0);
                DownloadFileData wrong = new DownloadFileData();
                wrong.prpInfoUrl = ActionInfoProfile.Instance.GetSelectDownloadInfo(0, out size);
                wrong.prpFileSize = (size + 1).ToString();
                ActionInfoProfile.Instance.ClearDownloadData();
                ActionInfoProfile.Instance.AddDownloadData(wrong);
                Assert.True(wizard.ShowPage(8));
                TestHost.PumpUntil(() => wizard.propCurrentPageNo == 9);
                Assert.Equal(ActionInfoProfile.DW_DATA_STATUS_NOGET, ActionInfoProfile.Instance.DownloadInforStatus);
                wrong.prpFileSize = "4294967296";                   // 4 GiB and more is read whole
                ActionInfoProfile.Instance.GetSelectDownloadInfo(0, out size);
                // 4294967296 is 2^32, one past the unsigned 32-bit range, so this check fails if
                // the size passes through a 32-bit value.
                Assert.Equal(4294967296L, size);
            }
            form.Dispose();
        }

        /// <summary>Runs page 8, clicks its Cancel as soon as it is enabled, and sees the run end cancelled on page 9.</summary>
        static void CancelDownload(AbWzdMainFormCtrl wizard)
        {
            Assert.True(wizard.ShowPage(8));
            Button cancel = TestHost.Find<Button>(TestHost.Panel(), "btnCancel");
            // PerformClick does nothing on a disabled button, so the helper waits until Cancel is
            // enabled.
            TestHost.PumpUntil(() => cancel.Enabled);
            cancel.PerformClick();
            TestHost.PumpUntil(() => wizard.propCurrentPageNo == 9);
            Assert.Equal(ActionInfoProfile.DW_DATA_STATUS_CANCEL, ActionInfoProfile.Instance.DownloadInforStatus);
        }

        [Fact]
        public void CancelDuringDownload_EndsCancelled()
        {
            TestHost.Init();
            WzdMainForm form;
            AbWzdMainFormCtrl wizard = TestHost.OpenWizard(out form);
            using (new MiwsServer())
            {
                Assert.True(Search(wizard, "SS21 Solvent", "ES3 Eco-solvent"));
                // Rows 1 and 2 are selected directly on the shared instance instead of through the
                // page 7 grid.
                ActionInfoProfile.Instance.SetSelectDownloadInfo(1);
                ActionInfoProfile.Instance.SetSelectDownloadInfo(2);
                CancelDownload(wizard);
            }
            // cancelled while a file is still coming in: the part that came is not checked as a download
            new ConsoleSetting().SetLogFile(AbComConst.NT_LOG_ST_PRFL);
            string log = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "log", AbComConst.NT_LOG_ST_PRFL + ".log");
            // The log's current length is saved so that only text written after this point is
            // searched for the incomplete-download message.
            long logStart = File.Exists(log) ? new FileInfo(log).Length : 0;
            // StalledServer announces 100000 bytes, sends 1000 and then stops. The transfer is
            // therefore still open when Cancel is clicked.
            using (StalledServer stalled = new StalledServer())
            {
                DownloadFileData part = new DownloadFileData();
                part.prpInfoUrl = stalled.Url;
                part.prpFileSize = "100000";
                ActionInfoProfile.Instance.AddDownloadData(part);
                ActionInfoProfile.Instance.SetSelectDownloadInfo(0);
                CancelDownload(wizard);
            }
            Assert.DoesNotContain(StringTable.GetIncompleteDownloadMessage(), File.ReadAllText(log).Substring((int)logStart));
            form.Dispose();
        }

        [Fact]
        public void EndPageMessageForEachOutcome()
        {
            TestHost.Init();
            WzdMainForm form;
            AbWzdMainFormCtrl wizard = TestHost.OpenWizard(out form);
            // statuses and keys are parallel arrays, so index i pairs each status with the key of
            // its first end-page line.
            int[] statuses = { ActionInfoProfile.DW_DATA_STATUS_GETOK, ActionInfoProfile.DW_DATA_STATUS_NONE, ActionInfoProfile.DW_DATA_STATUS_NOAUTH,
                               ActionInfoProfile.DW_DATA_STATUS_NOGET, ActionInfoProfile.DW_DATA_STATUS_MAINTENANCE, ActionInfoProfile.DW_DATA_STATUS_CANCEL,
                               ActionInfoProfile.DW_DATA_STATUS_ERROR };
            string[] keys = { StringTable.GetEndGetOkMsg1Key(), StringTable.GetEndNoneMsg1Key(), StringTable.GetEndNoAuthMsg1Key(),
                              StringTable.GetEndNoGetMsg1Key(), StringTable.GetEndMaintMsg1Key(), StringTable.GetEndCancelMsg1Key(),
                              StringTable.GetEndErrorMsg1Key() };
            System.Collections.Generic.HashSet<string> seen = new System.Collections.Generic.HashSet<string>();
            for (int i = 0; i < statuses.Length; i++)
            {
                ActionInfoProfile.Instance.DownloadInforStatus = statuses[i];
                Assert.True(wizard.ShowPage(9));
                Label msg1 = TestHost.Find<Label>(form, "lbPageMsg1");
                Assert.Equal(PropLocalize.propLiteral.getString(keys[i]), msg1.Text);
                // HashSet.Add returns false for a repeat, so every status must give a different
                // pair of message lines.
                Assert.True(seen.Add(msg1.Text + "|" + TestHost.Find<Label>(form, "lbPageMsg2").Text));
            }
            // After the loop this check sees only the last status, ERROR. Its second line must
            // have no unfilled "{" placeholder left.
            Assert.DoesNotContain("{", TestHost.Find<Label>(form, "lbPageMsg2").Text);
            form.Dispose();
        }
    }
}
