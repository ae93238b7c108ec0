using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace PelnoNix.Tests
{
    /// <summary>Helpers of the tests: the window's message loop, its private members, test sounds.</summary>
    public static class Ui
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// The test runner's BaseDirectory has no closing separator, so the program's BaseDirectory + "init.wav"
        /// names a file beside the test folder: put the shipped init.wav there too.
        /// </summary>
        static Ui()
        {
            string named = AppDomain.CurrentDomain.BaseDirectory + "init.wav";
            // The copy is made once and then left for later runs.
            if (!File.Exists(named))
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "init.wav"), named);
        }

        /// <summary>The volume file as frmMainRecord names it.</summary>
        public static string TrackIni
        {
            // Built with a literal backslash, as the program builds it, so tests delete the same
            // file.
            get { return Application.StartupPath + @"\track.ini"; }
        }

        /// <summary>Creates the main window as Program does and shows it, so that Load runs.</summary>
        public static frmMainRecord Start()
        {
            frmMainRecord form = new frmMainRecord();
            form.Show();
            // Lets the messages queued by showing run before a test touches the form.
            Pump(100);
            return form;
        }

        /// <summary>Runs the message loop (timers, invokes) for the given time.</summary>
        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                // Runs at least once, even for 0 ms.
                Application.DoEvents();
                Thread.Sleep(10);
            } while (DateTime.Now < end);
        }

        public static T Get<T>(object target, string field)
        {
            // A wrong name makes GetField return null, so this throws NullReferenceException.
            return (T)target.GetType().GetField(field, Any).GetValue(target);
        }

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, Any).SetValue(target, value);
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, Any).Invoke(target, args);
        }

        /// <summary>Clicks a menu item or button of the window by its field name.</summary>
        public static void Click(object target, string field)
        {
            object control = target.GetType().GetField(field, Any).GetValue(target);
            control.GetType().GetMethod("PerformClick").Invoke(control, null);
        }

        /// <summary>An answer for Dialogs that types these names into a file dialog (then accepted).</summary>
        public static Func<Form, bool> FileNames(params string[] names)
        {
            return delegate(Form dialog)
            {
                // Matches the exact type only. Names are typed only when there are exactly two
                // combo boxes, into the second.
                Control[] boxes = Controls(dialog).Where(c => c.GetType() == typeof(ComboBox)).ToArray();
                if (boxes.Length == 2)
                    boxes[1].Text = names.Length == 1 ? names[0] : string.Join(" ", names.Select(n => "\"" + n + "\""));
                // False, so Dialogs then accepts the dialog.
                return false;
            };
        }

        private static System.Collections.Generic.IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                // Depth first, each parent before its children.
                yield return child;
                foreach (Control grandChild in Controls(child))
                    yield return grandChild;
            }
        }

        /// <summary>Writes a 16-bit PCM WAV of a sine tone, with the program's own WAV header.</summary>
        public static string WriteWav(string path, double seconds, int rate = 22050, int channels = 2, double frequency = 440)
        {
            MemoryStream data = new MemoryStream();
            BinaryWriter samples = new BinaryWriter(data);
            // Frames × channels samples; i / channels is the frame, so every channel of a frame
            // gets the same value. For example, 1 s of stereo is 44100 samples, or 88200 bytes.
            for (int i = 0; i < (int)(seconds * rate) * channels; i++)
                samples.Write((short)(16000 * Math.Sin(2 * Math.PI * frequency * (i / channels) / rate)));
            using (Stream wav = WaveStream.CreateStream(data, new WaveFormat(rate, 16, channels)))
            using (FileStream file = File.Create(path))
                wav.CopyTo(file);
            return path;
        }

        /// <summary>A new empty folder under the temp folder, with a dot in its name as user folders may have.</summary>
        public static string NewFolder()
        {
            // The GUID in "N" format gives 32 hex digits, so every call gets a new folder.
            string folder = Path.Combine(Path.GetTempPath(), "pelnonix." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
