using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using AxFVXCOMDISPLAYEXLib;
using AxFVXCOMFILEACCESSLib;
using AxFVXCOMIMAGELib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GSBlob.Tests
{
    // Runs a real frnMain on a UI thread of its own, clicks its buttons and answers each modal window
    // it opens (licence, conf dialog, message boxes, file dialogs, region and mask dialogs), in turn, the
    // way a user does. A modal window with no answer left is cancelled and noted in Messages.
    internal sealed class Ui
    {
        // The tests' files. Their images are named .img, not .bmp: Mono's file dialog makes thumbnails of
        // the images it lists on a thread that can hang or crash a dialog answered at once.
        internal static readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "gsblob-tests")).FullName;
        private const BindingFlags ANY = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        // The text of every message box, in order.
        internal readonly List<string> Messages = new List<string>();
        private readonly Queue<Action<Form>> m_answers = new Queue<Action<Form>>();
        private readonly HashSet<Form> m_seen = new HashSet<Form>();
        internal frnMain Main;

        // Each test runs on a UI thread of its own (declining the licence ends that thread's program).
        internal static void Run(Action<Ui> test)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                // The program starts (and its file dialogs open) in the tests' folder.
                Directory.SetCurrentDirectory(Dir);
                Ui ui = new Ui();
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 };
                timer.Tick += (s, e) => ui.Tick();
                timer.Start();
                try
                {
                    test(ui);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                timer.Dispose();
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToArray())
                {
                    f.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        // Starts the program: accepts the licence, then gives the conf file, or checks "no camera", then
        // answers what follows.
        internal void Start(string strConf = null, params Action<Form>[] answers)
        {
            Answer(Click("同意する"), f =>
            {
                ((frmSelectvideoConfFile)f).chkNotUseCamera.Checked = strConf == null;
                f.Controls.Find("txtVideoConfFilePath", true)[0].Text = strConf ?? "";
                Click("OK")(f);
            });
            Answer(answers);
            Main = new frnMain();
            Main.Show();
        }

        internal void Answer(params Action<Form>[] answers)
        {
            // The windows of earlier presses are closed, and may be shown again (a file dialog, say).
            m_seen.Clear();
            foreach (Action<Form> answer in answers)
            {
                m_answers.Enqueue(answer);
            }
        }

        internal void Press(string strButton, params Action<Form>[] answers)
        {
            Answer(answers);
            ((Button)Main.Controls.Find(strButton, true)[0]).PerformClick();
            Assert.Empty(m_answers);
        }

        // A message box closed with its OK.
        internal static readonly Action<Form> Ok = f => f.DialogResult = DialogResult.OK;

        // A file dialog closed with its Cancel.
        internal static readonly Action<Form> Cancel = f => f.DialogResult = DialogResult.Cancel;

        internal static Action<Form> Click(string strText)
        {
            return f => All<Button>(f).First(b => b.Text == strText).PerformClick();
        }

        // A file dialog given the name and closed with OK after the clean-up its Open button ends with
        // (without it, Mono takes the closing for a cancel).
        internal static Action<Form> FileName(string strPath)
        {
            return f =>
            {
                FileDialog dialog = (FileDialog)Get(f, "owner");
                dialog.FileName = strPath;
                typeof(FileDialog).GetMethod("CleanupOnClose", ANY).Invoke(dialog, null);
                f.DialogResult = DialogResult.OK;
            };
        }

        // A region or mask dialog where the left button drags from one pixel to another (and the right
        // button clicks a point when one is given), then OK.
        internal static Action<Form> Drag(Point from, Point to, Point? point = null)
        {
            return f =>
            {
                AxFvxDisplayEx view = All<AxFvxDisplayEx>(f).First();
                int z = (int)Get(view, "Zoom");
                Mouse(view, "OnMouseDown", MouseButtons.Left, from, z);
                Mouse(view, "OnMouseMove", MouseButtons.Left, to, z);
                Mouse(view, "OnMouseUp", MouseButtons.Left, to, z);
                if (point != null)
                {
                    Mouse(view, "OnMouseDown", MouseButtons.Right, point.Value, z);
                }
                Click("OK")(f);
            };
        }

        // A field of the object's class or of a class it derives from.
        internal static object Get(object o, string strField)
        {
            Type type = o.GetType();
            while (type.GetField(strField, ANY) == null)
            {
                type = type.BaseType;
            }
            return type.GetField(strField, ANY).GetValue(o);
        }

        internal T Field<T>(string strField)
        {
            return (T)typeof(frnMain).GetField(strField, ANY).GetValue(Main);
        }

        internal string Result
        {
            get { return Main.Controls.Find("txtResult", true)[0].Text; }
        }

        internal void Set(string strTextBox, string strValue)
        {
            Main.Controls.Find(strTextBox, true)[0].Text = strValue;
        }

        internal void LoadImage(string strPath, params Action<Form>[] answers)
        {
            Press("btnLoadImage", new[] { FileName(strPath) }.Concat(answers).ToArray());
        }

        // A gray scene moved by (dx, dy): a textured background, a mark of three grays at 100..139 by
        // 100..139 and three white 10 x 10 blobs at 200..279 by 300..309.
        internal static string Scene(string strName, int dx, int dy)
        {
            AxFvxImage image = new AxFvxImage();
            for (int i = 0; i < image.Data.Length; i++)
            {
                int x = i % 512 - dx;
                int y = i / 512 - dy;
                int v = 40 + (x * 7 + y * 13) % 23;
                if (x >= 100 && x < 140 && y >= 100 && y < 140)
                {
                    v = x < 120 ? 220 : y < 120 ? 0 : 120;
                }
                if (y >= 300 && y < 310 && x >= 200 && x < 290 && (x - 200) % 30 < 10)
                {
                    v = 255;
                }
                image.Data[i] = (byte)Math.Max(0, v);
            }
            string strPath = Path.Combine(Dir, strName);
            AxFvxFileAccess.Write(strPath, image);
            return strPath;
        }

        private void Tick()
        {
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => !f.InvokeRequired && f.Modal && f.Visible && !m_seen.Contains(f));
            if (form == null)
            {
                return;
            }
            m_seen.Add(form);
            FieldInfo text = form.GetType().GetField("msgbox_text", ANY);
            if (text != null)
            {
                Messages.Add((string)text.GetValue(form));
            }
            if (m_answers.Count > 0)
            {
                m_answers.Dequeue()(form);
            }
            else
            {
                Messages.Add("unanswered: " + form.Text);
                form.DialogResult = DialogResult.Cancel;
            }
        }

        private static IEnumerable<T> All<T>(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => All<T>(c).Concat(c is T ? new[] { (T)(object)c } : new T[0]));
        }

        private static void Mouse(Control view, string strMethod, MouseButtons button, Point p, int z)
        {
            typeof(Control).GetMethod(strMethod, ANY).Invoke(view, new object[] { new MouseEventArgs(button, 1, p.X * z, p.Y * z, 0) });
        }
    }
}
