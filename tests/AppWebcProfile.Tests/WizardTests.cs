/*
 * Drives the wizard's start page, licence outcome, proxy page, condition tree, options page and
 * back and close behaviour. Each test starts from TestHost.Init, with a fresh copy of the host
 * data and the program initialised. Pages are reached through the form's Next and Back buttons,
 * through ShowPage, or by calling a page controller's preProcessing and postProcessing directly.
 * Results are read from ActionInfoProfile.Instance, from the proxy settings and from the labels of
 * the shown page. No test here starts a MiwsServer.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using App.Strings;
using TelriVik.Profile;
using TelriVikApp;
using TelriVikCom.Initialize;
using TelriVikCom.Localize;
using Xunit;

namespace AppWebcProfile.Tests
{
    /// <summary>Start, licence check, proxy page, conditions, options, wizard frame.</summary>
    public class WizardTests
    {
        [Fact]
        public void InitialisationFillsConditionData_MissingProfileDbWarns()
        {
            TestHost.Init();
            ProfileConditionData data = ActionInfoProfile.Instance.pdbConData;
            // These counts and values come from the Profile.sql and registry.txt copied into the
            // fresh folder.
            Assert.Equal(3, data.GetModelNameRowCount());
            Assert.Equal(2, data.GetRegistPrinterCount());
            Assert.Equal("CJV30-130(BS)", data.GetModelName(1, true));
            Assert.Null(data.GetModelName(2, true));
            Assert.Equal("WHT01", data.GetInkVariationCode(1, "JV33160A"));
            Assert.Equal("6 colours", data.GetColorSetName("2"));

            // Init(false) copies fresh host data without initialising the program. Deleting
            // Profile.sql then makes InitilizeClientApp return false and record one box with the
            // DW_NOTFOUND_MDB message.
            string folder = TestHost.Init(false);
            File.Delete(Path.Combine(folder, "Profile.sql"));
            Assert.False(new AppInitializeProfile().InitilizeClientApp());
            Assert.Equal(PropLocalize.propMessage.getString("DW_NOTFOUND_MDB"), TestHost.Boxes[0]);
        }

        [Fact]
        public void NextOnStartPage_LicenceRefused_EndsOnNotAuthorised()
        {
            TestHost.Init();
            WzdMainForm form;
            AbWzdMainFormCtrl wizard = TestHost.OpenWizard(out form);
            Assert.Equal(0, wizard.propCurrentPageNo);
            // Next on the start page runs the licence check. Because the check is refused, the
            // wizard goes straight to page 9 with NOAUTH.
            TestHost.Find<Button>(form, "btnNext").PerformClick();
            Assert.Equal(9, wizard.propCurrentPageNo);
            Assert.Equal(ActionInfoProfile.DW_DATA_STATUS_NOAUTH, ActionInfoProfile.Instance.DownloadInforStatus);
            Assert.Equal(PropLocalize.propLiteral.getString(StringTable.GetEndNoAuthMsg1Key()),
                         TestHost.Find<Label>(form, "lbPageMsg1").Text);
            // Next on the end page closes the window; the check accepts the form being either
            // disposed or hidden.
            TestHost.Find<Button>(form, "btnNext").PerformClick();
            Assert.True(form.IsDisposed || !form.Visible);
        }

        [Fact]
        public void ProxyLinkOpensPage1_NextSavesSettingsUsedForRequests()
        {
            string folder = TestHost.Init();
            // With proxy.xml deleted, the new XmlParamProxy starts from its defaults: no proxy, an
            // empty address and port 8080.
            File.Delete(Path.Combine(folder, "proxy.xml"));     // a host with no proxy settings yet
            InitData.Instance.ParamProxyInstance = new TelriVikCom.XmlParam.MiwsProxy.XmlParamProxy();
            WzdMainForm form;
            AbWzdMainFormCtrl wizard = TestHost.OpenWizard(out form);
            LinkLabel link = TestHost.Find<LinkLabel>(form, "lkbOptProxy");
            // The handler is private, so it is invoked by reflection on the link's parent, the
            // start page panel, with a null event argument.
            typeof(WzdPanelPageStart).GetMethod("lkbOptProxy_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(link.Parent, new object[] { link, null });
            Assert.Equal(1, wizard.propCurrentPageNo);
            Assert.Empty(TestHost.Boxes);

            TestHost.Find<CheckBox>(form, "cbxUseProxy").Checked = true;
            TestHost.Find<TextBox>(form, "txtAddress").Text = "proxy.local";
            TestHost.Find<NumericUpDown>(form, "nudPort").Value = 3128;
            // Next on page 1 saves the proxy settings and returns to page 0.
            TestHost.Find<Button>(form, "btnNext").PerformClick();
            Assert.Equal(0, wizard.propCurrentPageNo);

            // A new XmlParamProxy reads proxy.xml again, so this checks what was written to the
            // file. The next check looks at the instance InitData holds.
            WebProxy proxy = (WebProxy)new TelriVikCom.XmlParam.MiwsProxy.XmlParamProxy().GetProxyInfo();
            Assert.Equal(new System.Uri("http://proxy.local:3128/"), proxy.Address);
            Assert.True(InitData.Instance.ParamProxyInstance.propUse);
            form.Dispose();
        }

        [Fact]
        public void ConditionTree_FilterAndTickedInkSets()
        {
            TestHost.Init();
            WzdMainForm form;
            AbWzdMainFormCtrl wizard = TestHost.OpenWizard(out form);
            Assert.True(wizard.ShowPage(3));
            Control panel = TestHost.Panel();
            TreeView tree = TestHost.Find<TreeView>(panel, "tvSelectCondition");
            // With the model filter on, the root lists two models; unticking the filter shows all
            // three.
            Assert.Equal(2, tree.Nodes[0].Nodes.Count);
            TestHost.Find<CheckBox>(panel, "cbxFilterModel").Checked = false;
            Assert.Equal(3, tree.Nodes[0].Nodes.Count);

            // Next with no ink set ticked stays on page 3 and raises one message box.
            TestHost.Find<Button>(form, "btnNext").PerformClick();
            Assert.Equal(3, wizard.propCurrentPageNo);
            Assert.Single(TestHost.Boxes);

            TestHost.TickInkSets(panel, "SS21 Solvent", "LH-100 UV");
            TestHost.Find<Button>(form, "btnNext").PerformClick();
            Assert.Equal(4, wizard.propCurrentPageNo);
            Assert.Equal(2, ActionInfoProfile.Instance.GetSelectInkConditionCount());
            string m = null, s = null, i = null, ink = null, model = null, inkName = null;
            // Index 1 is the LH-100 UV condition. Its values read back as model, sub, inner, ink
            // code and model name.
            ActionInfoProfile.Instance.GetSearchInputData(1, ref m, ref s, ref i, ref ink, ref model, ref inkName);
            Assert.Equal(new[] { "UJF6", "05", "0C", "LH10", "UJF-605C" }, new[] { m, s, i, ink, model });
            form.Dispose();
        }

        [Fact]
        public void OptionsPage_HandsDateFilterToSearch()
        {
            TestHost.Init();
            WzdMainForm form;
            AbWzdMainFormCtrl wizard = TestHost.OpenWizard(out form);
            Assert.True(wizard.ShowPage(4));
            Control panel = TestHost.Panel();
            // Page 4 shows the search date stored in the registry. Ticking the history filter and
            // the specified-date option enables the date button.
            Assert.Equal("2026/11/01 09:30:00", TestHost.Find<Label>(panel, "lbPageMsg3").Text);
            TestHost.Find<CheckBox>(panel, "cbxFilterHistory").Checked = true;
            TestHost.Find<RadioButton>(panel, "rbtnSpecifiedDate").Checked = true;
            Assert.True(TestHost.Find<Button>(panel, "btnDate").Enabled);

            // postProcessing copies the filter to ActionInfoProfile, with the date condition on
            // and the area condition off.
            Assert.True(wizard.GetPageCtrl(4).postProcessing());
            Assert.True(ActionInfoProfile.Instance.useDateCondition);
            Assert.Equal("2026/11/01 09:30:00", ActionInfoProfile.Instance.SelectDateCondition);
            Assert.False(ActionInfoProfile.Instance.useAreaCondition);

            // the date goes to the service in its fixed form whatever the user's locale
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                // The page is loaded again under de-DE, whose default date form uses dots. The
                // stored value must still keep slashes.
                Assert.True(wizard.GetPageCtrl(4).preProcessing());
                Assert.True(wizard.GetPageCtrl(4).postProcessing());
                Assert.Equal("2026/11/01 09:30:00", ActionInfoProfile.Instance.SelectDateCondition);
            }
            finally
            {
                // The culture is restored in finally, so a failed check cannot leave de-DE set for
                // later tests.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }

            // no search date stored yet: the page still shows a date and goes on
            string folder = TestHost.Init();
            // Removing every line that starts with ProfileSearchDate leaves no stored search date.
            // Both page steps must still succeed and raise no message box.
            File.WriteAllLines(Path.Combine(folder, "registry.txt"),
                File.ReadAllLines(Path.Combine(folder, "registry.txt")).Where(l => !l.StartsWith("ProfileSearchDate")));
            Assert.True(wizard.GetPageCtrl(4).preProcessing());
            Assert.True(wizard.GetPageCtrl(4).postProcessing());
            Assert.Empty(TestHost.Boxes);
            form.Dispose();
        }

        [Fact]
        public void BackReturnsThroughRestoration_CloseRefusedOnProcessingPage()
        {
            TestHost.Init();
            WzdMainForm form;
            AbWzdMainFormCtrl wizard = TestHost.OpenWizard(out form);
            wizard.ShowPage(3);
            TestHost.TickInkSets(TestHost.Panel(), "SS21 Solvent");
            TestHost.Find<Button>(form, "btnNext").PerformClick();
            Assert.Equal(4, wizard.propCurrentPageNo);
            Button back = TestHost.Find<Button>(form, "btnBack");
            Assert.True(back.Visible && back.Enabled);
            // Back from page 4 returns to page 3.
            back.PerformClick();
            Assert.Equal(3, wizard.propCurrentPageNo);

            ActionInfoProfile.Instance.ActionMode = ActionInfoProfile.ACTION_MODE_OPTION;
            // In option mode, Back from page 3 returns to the start page and resets the mode to
            // NW_GET. Back is hidden on page 0.
            back.PerformClick();
            Assert.Equal(0, wizard.propCurrentPageNo);
            Assert.Equal(ActionInfoProfile.ACTION_MODE_NW_GET, ActionInfoProfile.Instance.ActionMode);
            Assert.False(back.Visible);

            wizard.ShowPage(6);
            // On page 6, Close is refused: the form is not disposed and Next is hidden.
            form.Close();
            Assert.False(form.IsDisposed);
            Assert.False(TestHost.Find<Button>(form, "btnNext").Visible);
            form.Dispose();
        }
    }
}
