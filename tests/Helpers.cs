using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MapInXL.Tests
{
    /// <summary>
    /// Shared test helpers: a writer of small VXF map files, temporary folders and the engine
    /// licence that a test sets for itself.
    /// </summary>
    static class Helpers
    {
        public static string tempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mapinxl-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Sets CdAX's private licence field to a stand-in engine, as a licensed start would.
        /// </summary>
        public static void licence(bool on)
        {
            FieldInfo field = typeof(com.aldaza.cdax.CdAX).GetField("_licenceAX", BindingFlags.NonPublic | BindingFlags.Static);
            field.SetValue(null, on ? new cdaxLib.cdxClass() : null);
        }

        /// <summary>
        /// A new add-in loaded by a new Excel stand-in, as the start does; modal windows that
        /// its start opens are closed and their titles given.
        /// </summary>
        public static global::MapInXL.MapinxlAddin loadAddin(out System.Collections.Generic.List<string> dialogs)
        {
            typeof(global::MapInXL.MapinxlAddin).Assembly.GetType("MapInXL.Globals")
                .GetField("_MapinxlAddin", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            global::MapInXL.MapinxlAddin addin = new global::MapInXL.MapinxlAddin(new Microsoft.Office.Interop.Excel.Application());
            dialogs = Dialogs.dismiss(() => addin.load());
            return addin;
        }

        /// <summary>
        /// The add-in started behind the licence: the test sets the activated state and the
        /// engine's licence itself, then loads the add-in.
        /// </summary>
        public static global::MapInXL.MapinxlAddin licensedAddin()
        {
            ActivationAX.Activation.activationState = ActivationAX.Activation.ActivationState.fullVersion;
            ActivationAX.Activation.writeLicenseFile();
            licence(true);
            System.Collections.Generic.List<string> dialogs;
            global::MapInXL.MapinxlAddin addin = loadAddin(out dialogs);
            File.Delete(ActivationAX.Activation.licenseFilePath);
            ActivationAX.Activation.activationState = ActivationAX.Activation.ActivationState.notActivated;
            return addin;
        }

        /// <summary>
        /// A VXF file with one area per (id, name, left, bottom) square of side 1, and points
        /// given as (id, x, y).
        /// </summary>
        public static byte[] vxf(double left, double bottom, double right, double top, object[][] areas, object[][] points)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            w.Write(new byte[] { 86, 88, 70, 0, 0, 1 });
            w.Write(0);
            w.Write((short)0);
            record(w, 1, b => { b.Write(0f); b.Write(0f); b.Write((short)1); b.Write((short)0); b.Write((byte)0); b.Write(new byte[3]); });
            record(w, 2, b => { b.Write((byte)0); b.Write(0); b.Write(left); b.Write(bottom); b.Write(right); b.Write(top); });
            int n = 0;
            foreach (object[] a in areas)
            {
                double x = Convert.ToDouble(a[2]), y = Convert.ToDouble(a[3]);
                double[] xy = { x, y, x + 1, y, x + 1, y + 1, x, y + 1, x, y };
                record(w, 4098, b => { b.Write(n++); b.Write(5); foreach (double d in xy) b.Write(d); });
                text(w, 8242, (string)a[0]);
                text(w, 8241, (string)a[1]);
            }
            foreach (object[] p in points)
            {
                record(w, 4097, b => { b.Write(n++); b.Write(Convert.ToDouble(p[1])); b.Write(Convert.ToDouble(p[2])); });
                text(w, 8242, (string)p[0]);
            }
            record(w, -1, b => { });
            return ms.ToArray();
        }

        static void text(BinaryWriter w, short type, string s)
        {
            record(w, type, b => { b.Write(Encoding.ASCII.GetBytes(s)); b.Write((byte)0); });
        }

        static void record(BinaryWriter w, short type, Action<BinaryWriter> body)
        {
            MemoryStream payload = new MemoryStream();
            body(new BinaryWriter(payload));
            w.Write(type);
            w.Write((short)0);
            w.Write((int)payload.Length + 8);
            w.Write(payload.ToArray());
        }
    }
}

namespace MapInXL.Tests
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    static class Dialogs
    {
        /// <summary>
        /// Runs action and closes every modal window it opens (message boxes, dialogs), giving
        /// their titles in order. A window that answer handles (answering true) is left to it.
        /// </summary>
        public static List<string> dismiss(Action action, Func<Form, bool> answer = null)
        {
            List<string> titles = new List<string>();
            List<Form> answered = new List<Form>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
                {
                    if (f.Modal && !answered.Contains(f))
                    {
                        titles.Add(f.Text);
                        if (answer != null && answer(f))
                        {
                            answered.Add(f);
                        }
                        else
                        {
                            f.Close();
                        }
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return titles;
        }

        /// <summary>
        /// Calls a private event handler of a form or control, as a click would.
        /// </summary>
        public static void click(object target, string handler)
        {
            target.GetType().GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(target, new object[] { target, EventArgs.Empty });
        }

        public static T field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance).GetValue(target);
        }
    }
}
