using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Window = global::GalviVio.GalviVio;

namespace GalviVio.Tests
{
    //Runs the program in an application domain of its own, with the settings file given, as a start of GalviVio.exe does,
    //and works its window as a user does.
    public class Ui : MarshalByRefObject
    {
        Window form;

        public static Ui Start(string config)
        {
            // A domain of its own lets ConfigurationManager read this file and gives each start
            // fresh statics, such as those of LogWriter and ServerFtp_Credentials.
            AppDomain domain = AppDomain.CreateDomain("GalviVio", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            // Ui derives from MarshalByRefObject, so this is a proxy and every call on it runs in
            // the new domain.
            Ui ui = (Ui)domain.CreateInstanceAndUnwrap(typeof(Ui).Assembly.FullName, typeof(Ui).FullName);
            ui.Run();
            return ui;
        }

        void Run()
        {
            ManualResetEvent idle = new ManualResetEvent(false);
            // Idle fires once the message loop runs. After 60 seconds the wait gives up, and
            // Single then throws if no window is open.
            Application.Idle += (sender, e) => idle.Set();
            // The entry point is Main, which needs an STA thread. The thread is a background
            // thread, so it never keeps the test process alive.
            Thread main = new Thread(() => typeof(Window).Assembly.EntryPoint.Invoke(null, null));
            main.SetApartmentState(ApartmentState.STA);
            main.IsBackground = true;
            main.Start();
            idle.WaitOne(60000);
            form = Forms().OfType<Window>().Single();
        }

        public string Text(string name) { return Find(name).Text; }
        public bool Visible(string name) { return Find(name).Visible; }
        public bool Checked(string name) { Control c = Find(name); return c is CheckBox ? ((CheckBox)c).Checked : ((RadioButton)c).Checked; }
        public bool Enabled(string name) { return Find(name).Enabled; }
        /// <summary>
        /// Controls are changed only on the window's thread.
        /// </summary>
        public void Type(string name, string text) { form.Invoke(new Action(() => Find(name).Text = text)); }
        public void Close() { form.Invoke(new Action(form.Close)); }

        //A button's handler runs on the window's thread while the test goes on, to answer what it asks.
        public void Click(string name)
        {
            Control c = Find(name);
            if (c is Button)
                form.BeginInvoke(new Action(((Button)c).PerformClick));
            else if (c is RadioButton)
                form.Invoke(new Action(((RadioButton)c).PerformClick));
            else
                form.Invoke(new Action(() => ((CheckBox)c).Checked = !((CheckBox)c).Checked));
        }

        //Waits for a message box with this caption, answers it with the button and returns its text.
        public string Answer(string caption, string button)
        {
            Form box = null;
            Wait(() => (box = Forms().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Text == caption && f.Visible)) != null);
            string text = (string)Field(box, "msgbox_text");
            // This reads private fields by name, so it works only where the message box form has
            // fields with these names.
            box.Invoke(new Action(() => ((Button[])Field(box, "buttons")).First(b => b != null && b.Text == button).PerformClick()));
            Wait(() => !Forms().Contains(box));
            // The empty Invoke returns only after the window thread has handled the work that was
            // queued before it.
            form.Invoke(new Action(() => { }));
            return text;
        }

        //Whether a message box with this caption is open once the window has handled what it was given.
        public bool Asks(string caption)
        {
            form.Invoke(new Action(() => { }));
            return Forms().Any(f => f.GetType().Name == "MessageBoxForm" && f.Text == caption);
        }

        //Picks the first folder of the folder browser and answers OK.
        public void Browse()
        {
            Form dialog = null;
            Wait(() => (dialog = Forms().FirstOrDefault(f => f.Visible && f.Controls.OfType<TreeView>().Any())) != null);
            dialog.Invoke(new Action(() =>
            {
                TreeView tree = dialog.Controls.OfType<TreeView>().Single();
                // The first node of the tree is chosen.
                tree.SelectedNode = tree.Nodes[0];
                dialog.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            }));
            Wait(() => !Forms().Contains(dialog));
            form.Invoke(new Action(() => { }));
        }

        Control Find(string name)
        {
            return form.Controls.Find(name, true)[0];
        }

        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static Form[] Forms()
        {
            // OpenForms can change while this thread copies it, which throws
            // InvalidOperationException; the copy is retried until it succeeds.
            while (true)
            {
                try
                {
                    return Application.OpenForms.Cast<Form>().ToArray();
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        public static void Wait(Func<bool> done)
        {
            // The check runs every 50 ms for up to 120 seconds, then a TimeoutException is thrown.
            DateTime end = DateTime.Now.AddSeconds(120);
            while (!done())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException();
                Thread.Sleep(50);
            }
        }
    }
}
