using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using App.Strings;
using TelriVik.Profile;
using TelriVikApp;
using TelriVikCom;
using TelriVikCom.Initialize;
using TelriVikCom.XmlParam.MiwsProxy;
using TelriVikCom.MiwsExcept;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AppWebcProfile.Tests
{
    /// <summary>Test helpers: a fresh copy of the host data, initialisation as Program.Main does it, boxes recorded, the miws stand-in.</summary>
    internal static class TestHost
    {
        public static readonly List<string> Boxes = new List<string>();

        /// <summary>Fresh host data folder, message boxes recorded, the program initialised; returns the folder.</summary>
        public static string Init(bool initialise = true)
        {
            // Each call gets its own folder, so tests that delete or rewrite Profile.sql,
            // proxy.xml or registry.txt never touch the copied source or another test's data.
            string folder = Path.Combine(Path.GetTempPath(), "hostdata-" + Guid.NewGuid().ToString("N"));
            CopyDir(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "hostdata"), folder);
            HostData.Folder = folder;
            // A new proxy object is made so proxy settings read for an earlier folder are not
            // carried over.
            InitData.Instance.ParamProxyInstance = new XmlParamProxy();
            ActionInfoProfile.Instance.useDateCondition = false;    // no search options left from another test
            ActionInfoProfile.Instance.useAreaCondition = false;
            Boxes.Clear();
            // The replacement never opens a modal box that would block the test. It answers OK and
            // records the text, so tests can assert on the messages.
            MiwsException.ShowBox = (text, caption, buttons, icon, def) => { Boxes.Add(text); return DialogResult.OK; };
            if (initialise)
            {
                // HostData.Folder is set above before this runs, so initialisation reads the fresh
                // copy.
                AppInitializeProfile init = new AppInitializeProfile();
                init.setModuleName();
                Assert.True(init.InitilizeClientApp());
            }
            return folder;
        }

        static void CopyDir(string from, string to)
        {
            Directory.CreateDirectory(to);
            // File.Copy throws if the target exists. The target folder is always new, so it
            // cannot.
            foreach (string f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
            foreach (string d in Directory.GetDirectories(from)) CopyDir(d, Path.Combine(to, Path.GetFileName(d)));
        }

        /// <summary>The main window as Program.Main creates it, and its navigation.</summary>
        public static AbWzdMainFormCtrl OpenWizard(out WzdMainForm form)
        {
            form = new WzdMainForm();
            form.Show();
            // Kept so Panel() looks in the window this call opened.
            lastForm = form;
            return (AbWzdMainFormCtrl)InstanceMainForm.WzdMainFormInterrupt;
        }

        /// <summary>Runs the message loop until the condition holds (or fails after 30 s).</summary>
        public static void PumpUntil(Func<bool> done)
        {
            // The deadline turns a hang into a failed assertion.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                // The short sleep stops the loop spinning at full CPU between message batches.
                Thread.Sleep(20);
            }
        }

        static Form lastForm;

        /// <summary>The panel of the page shown in the last opened wizard.</summary>
        public static Control Panel()
        {
            // The page panel is assumed to be the first child. An empty pnlPage throws.
            return Find<Panel>(lastForm, "pnlPage").Controls[0];
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants and takes the first match. A missing name throws
            // IndexOutOfRangeException, and a control of another type throws InvalidCastException.
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>Ticks the ink sets of the page 3 tree whose names are given.</summary>
        public static void TickInkSets(Control panel, params string[] inkNames)
        {
            TreeView tree = Find<TreeView>(panel, "tvSelectCondition");
            // Only the model nodes under the first root are walked. Ink names are compared with
            // the node text exactly, and names with no match are ignored.
            foreach (TreeNode model in tree.Nodes[0].Nodes)
            {
                model.Expand();
                foreach (TreeNode ink in model.Nodes)
                    if (Array.IndexOf(inkNames, ink.Text) >= 0) ink.Checked = true;
            }
        }
    }

    /// <summary>The miws stand-in (stubs/MiwsServer) on a free port of this machine, for one test.</summary>
    internal sealed class MiwsServer : IDisposable
    {
        private readonly Process process;

        public MiwsServer(bool maintenance = false)
        {
            // Port 0 makes the system pick a free port. The probe is stopped so the server process
            // can bind it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            ProcessStartInfo psi = new ProcessStartInfo("mono",
                "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MiwsServer.exe") + "\" " + port + (maintenance ? " --maintenance" : ""));
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardInput = true;
            process = Process.Start(psi);
            // This blocks until the server prints its first line. If it exits first, the line is
            // null and the assertion fails.
            string line = process.StandardOutput.ReadLine();
            Assert.Contains("listening", line);
            // Points the client's service URL at this server's port.
            TelriVik.Profile.Properties.Settings.Default["AppWebcProfile_miws_miws"] = "http://127.0.0.1:" + port + "/miws/service.asmx";
        }

        public void Dispose()
        {
            // Kill throws on a process that has already exited.
            if (!process.HasExited) process.Kill();
            process.Dispose();
        }
    }

    /// <summary>An HTTP server on this machine that starts sending a file and never finishes it.</summary>
    internal sealed class StalledServer : IDisposable
    {
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private TcpClient client;
        public readonly string Url;

        public StalledServer()
        {
            listener.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/stalled.rlarp";
            // Only one connection is ever accepted.
            listener.BeginAcceptTcpClient(ar =>
            {
                client = listener.EndAcceptTcpClient(ar);
                // Content-Length promises 100000 bytes but only 1000 are sent and the socket stays
                // open, so a download never completes.
                byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 100000\r\n\r\n" + new string('x', 1000));
                client.GetStream().Write(head, 0, head.Length);
            }, null);
        }

        public void Dispose()
        {
            // The client is null when nothing connected.
            if (client != null) client.Close();
            listener.Stop();
        }
    }
}
