using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LicenseServer;
using Xunit;

namespace PelnoNix.Tests
{
    public class DialogTests
    {
        private static frmMainRecord ShowMain()
        {
            var main = new frmMainRecord();
            main.Show();
            return main;
        }

        private static void Call(object target, string handler)
        {
            target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { null, EventArgs.Empty });
        }

        private static Control Find(Form form, string name)
        {
            return form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void AboutShowsTheProductAndVersion()
        {
            using (var d = new Dialogs())
            using (var main = ShowMain())
            {
                Call(main, "menuHelpAboutPelnoNix_Click");
                Assert.Contains(d.Seen, s => s.StartsWith("About PelnoNix | PelnoNix | Version 2.0.0.0"));
            }
        }

        [Fact]
        public void PreferencesOkSetsWhatNewProposesAndCancelKeepsIt()
        {
            string recordings = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            string folder = recordings, suffix = "memo", button = "btnOK";
            int fileDialogTicks = 0;
            using (new Dialogs(f =>
            {
                if (f is frmPreferences)
                {
                    Find(f, "txtOutputFolder").Text = folder;
                    Find(f, "txtSuffix").Text = suffix;
                    ((Button)Find(f, button)).PerformClick();
                }
                // the file dialog lists its folder on a thread of its own: let it finish before closing
                else if (++fileDialogTicks > 6) f.Close();
                return true;
            }))
            using (var main = ShowMain())
            {
                Call(main, "mnuEditPreferences_Click");
                Call(main, "menuFileNew_Click");
                Assert.Equal(recordings, main.dlg.InitialDirectory);
                Assert.EndsWith("_memo", main.dlg.FileName);

                button = "btnCancel";
                folder = "/elsewhere";
                suffix = "other";
                Call(main, "mnuEditPreferences_Click");
                Assert.Equal(recordings, frmMainRecord.MOutputFileName);
                Assert.Equal("memo", frmMainRecord.MOutputFileNameSuffix);
                frmMainRecord.MOutputFileNameSuffix = "";
            }
            Directory.Delete(recordings);
        }

        [Fact]
        public void HelpTopicsStartsTheViewerOnHelp1Chm()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string viewer = Path.Combine(dir, "viewer"), seen = Path.Combine(dir, "seen");
            Directory.CreateDirectory(dir);
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$1\" > " + seen + ".part && mv " + seen + ".part " + seen + "\n");
            Process.Start("chmod", "+x " + viewer).WaitForExit();
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            try
            {
                using (new Dialogs())
                using (var main = ShowMain())
                {
                    Call(main, "menuHelpTopics_Click");
                }
                for (int i = 0; i < 100 && !File.Exists(seen); i++) Thread.Sleep(100);
                Assert.Equal(AppDomain.CurrentDomain.BaseDirectory + "help1.chm", File.ReadAllText(seen).Trim());
                Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(typeof(frmMainRecord).Assembly.Location), "help1.chm")));
            }
            finally
            {
                Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", null);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void TrackIniThatIsNoNumberOpensTheErrorReport()
        {
            string ini = Application.StartupPath + @"\track.ini";
            File.WriteAllText(ini, "[trackvol]\nvalue=loud\n");
            int page = -1;
            string report = null;
            try
            {
                using (new Dialogs(f =>
                {
                    if (f is Form4)
                    {
                        page = ((Form4)f).tabControl1.SelectedIndex;
                        report = ((Form4)f).txterror.Text;
                    }
                    return false;
                }))
                using (ShowMain())
                {
                    Assert.Equal(3, page);
                    Assert.StartsWith("System.FormatException", report);
                }
            }
            finally
            {
                File.Delete(ini);
                Form4.ActivationInstance.Dispose();
            }
        }

        private static string Send()
        {
            using (var d = new Dialogs())
            {
                Form4.ActivationInstance.txterror.Text = new FormatException().ToString();
                Call(Form4.ActivationInstance, "btnSend_Click");
                Form4.ActivationInstance.Dispose();
                return string.Join("\n", d.Seen);
            }
        }

        [Fact]
        public void SendShowsTheRefusalOfTheLicenceServerStandIn()
        {
            using (new RefusingServer(RefusingServer.DefaultPort))
            {
                Assert.Contains("The licensing service refused the report: " + RefusingServer.Refusal, Send());
            }
        }

        [Fact]
        public void SendSaysSoWhenTheServiceCannotBeReached()
        {
            Assert.Contains("The licensing service can't be reached, the report was not sent", Send());
        }
    }
}
