// Stand-in for the maker's common library TelriVikCom (not available): its exceptions, which write a
// log line and show the message box (MiwsExcept), and the log file setting (ConsoleLog).
using System;
using System.IO;
using System.Windows.Forms;

namespace TelriVikCom.MiwsExcept
{
    public class MiwsException : Exception
    {
        public const int OUT_MODE_ERROUT = 0;
        public const int OUT_MODE_ERRDIALG = 1;
        public const int OUT_MODE_WARNDIALG = 2;

        /// <summary>Every message box goes through here (text, caption, ...); tests replace it.</summary>
        public static Func<string, string, MessageBoxButtons, MessageBoxIcon, MessageBoxDefaultButton, DialogResult> ShowBox = MessageBox.Show;

        private readonly string place;
        private string msg;
        private int mode = OUT_MODE_ERROUT;
        private MessageBoxButtons buttons = MessageBoxButtons.OK;
        private MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1;

        public MiwsException(string place) : base(place)
        {
            this.place = place;
        }

        public override string Message
        {
            get { return msg ?? place; }
        }

        /// <summary>Writes a time-stamped line (place and text) to the log file, if one is set.</summary>
        public void NtLogOut(int level, string text)
        {
            ConsoleLog.ConsoleSetting.Write(level + " " + place + " " + text);
        }

        public void SetParameter(string msg)
        {
            SetParameter(OUT_MODE_ERRDIALG, msg);
        }

        public void SetParameter(int mode, string msg)
        {
            SetParameter(mode, msg, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
        }

        public void SetParameter(int mode, string msg, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
        {
            this.mode = mode;
            this.msg = msg;
            this.buttons = buttons;
            this.defaultButton = defaultButton;
        }

        /// <summary>ERROUT: log only; ERRDIALG: log and error box; WARNDIALG: log and warning box.</summary>
        public void NtOutwithMode()
        {
            Output(mode == OUT_MODE_ERRDIALG ? MessageBoxIcon.Error : mode == OUT_MODE_WARNDIALG ? MessageBoxIcon.Warning : MessageBoxIcon.None);
        }

        /// <summary>Log and error box.</summary>
        public void NtErrOutWithDialog()
        {
            Output(MessageBoxIcon.Error);
        }

        private void Output(MessageBoxIcon icon)
        {
            NtLogOut(0, Message);
            if (icon == MessageBoxIcon.None) return;
            Initialize.AbAppInitialize app = Initialize.InitData.Instance.LogOutInstance;
            string caption = app != null && !string.IsNullOrEmpty(app.ModuleName) ? app.ModuleName : "AppWebcProfile";
            ShowBox(Message, caption, buttons, icon, defaultButton);
        }
    }
}

namespace TelriVikCom.ConsoleLog
{
    public class ConsoleSetting
    {
        private static readonly object sync = new object();
        private static string logFile;

        /// <summary>Sets the log file to &lt;program folder&gt;/log/&lt;name&gt;.log (creates the folder).</summary>
        public bool SetLogFile(string name)
        {
            try
            {
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
                Directory.CreateDirectory(dir);
                logFile = Path.Combine(dir, name + ".log");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        internal static void Write(string line)
        {
            if (logFile == null) return;
            lock (sync)
            {
                try { File.AppendAllText(logFile, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff ") + line + Environment.NewLine); }
                catch (IOException) { }
            }
        }
    }
}
