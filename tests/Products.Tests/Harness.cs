using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Products;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Products.Tests
{
    /// <summary>
    /// Runs window code on its own STA thread, closes message boxes and records their texts,
    /// and calls the windows' private handlers and fields.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// "Title: message" of every message box shown during the last Run.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();
        /// <summary>
        /// The button the next message boxes are answered with; None closes them.
        /// </summary>
        public static DialogResult Answer;
        static bool isReset;

        public static void Run(Action action)
        {
            if (!isReset)
            {
                // Each run of the tests starts from the shipped script.
                File.Delete(DB.fileName);
                isReset = true;
            }
            Messages.Clear();
            Answer = DialogResult.None;
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => CloseMessageBoxes();
                timer.Start();
                try { action(); }
                catch (Exception ex) { error = ex; }
                // Closing unsubscribes the windows; replies already on their way are handled
                // before the thread ends, or the socket's thread would wait on it for ever.
                foreach (Form form in new List<Form>(OpenForms())) form.Close();
                Function.Delay(300);
                timer.Dispose();
                foreach (Form form in new List<Form>(OpenForms())) form.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(120000)) throw new TimeoutException("The window code did not finish.");
            if (error != null) throw new Exception(error.Message, error);
        }

        static IEnumerable<Form> OpenForms()
        {
            foreach (Form form in Application.OpenForms) yield return form;
        }

        static void CloseMessageBoxes()
        {
            foreach (Form form in new List<Form>(OpenForms()))
                if (form.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add(form.Text + ": " + form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    if (Answer == DialogResult.None) form.Close();
                    else form.DialogResult = Answer;
                }
        }

        /// <summary>
        /// Opens a product window as Program does and runs its Load.
        /// </summary>
        public static T Open<T>(string name) where T : Form
        {
            Form form = Program.CreateWindow(name);
            form.Show();
            Application.DoEvents();
            return (T)form;
        }

        public static object Call(object target, string method, params object[] args)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo info = type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (info != null) return info.Invoke(target, args);
            }
            throw new MissingMethodException(target.GetType().Name, method);
        }

        public static T Get<T>(object target, string field)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (info != null) return (T)info.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, field);
        }

        public static MouseEventArgs LeftClick
        {
            get { return new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0); }
        }

        /// <summary>
        /// Waits while the window handles replies.
        /// </summary>
        public static void Wait(int milliseconds = 600)
        {
            Function.Delay(milliseconds);
        }
    }

    /// <summary>
    /// The device stand-in of stubs/, started with the given devices (SUBNET:DEVICE:TYPE).
    /// </summary>
    sealed class StandIn : IDisposable
    {
        readonly Process process;

        public StandIn(params string[] devices)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DeviceStandIn.exe");
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", devices))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            process.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }
}
