/*
 * Drives MainForm from tests without a person. A Windows Forms timer ticks every 100 ms on the UI
 * thread, and it keeps ticking inside modal dialog loops. Each tick answers the newest open dialog
 * with the next queued answer. Tests queue their answers before the action that opens the dialogs.
 * They then read and call MainForm's private members by reflection and build map documents in a
 * temporary folder that Dispose deletes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using OpenMcdf;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MXDDoctor.Tests
{
    /// <summary>
    /// Starts MainForm as the program does and answers its modal dialogs in turn: a DialogResult
    /// closes a message or the warning, a path is typed into a file dialog. Message texts are kept.
    /// </summary>
    internal sealed class Harness : IDisposable
    {
        public const string MapClass = "{706D477D-B57C-4C0A-A0F7-79D1860C83A6}";
        /// <summary>
        /// Put on maps meant not to load, so a test can find it in the lastGUID that
        /// DebugMapPageLayoutStream fills.
        /// </summary>
        public const string BrokenMapClass = "{11111111-2222-3333-4444-555555555555}";
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public readonly MainForm Form;
        public readonly List<string> Messages = new List<string>();
        public readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly Queue<object> _Answers = new Queue<object>();
        private readonly Timer _Timer = new Timer { Interval = 100 };
        /// <summary>
        /// MaxValue while no file dialog is waiting; otherwise the time the current one was first
        /// seen.
        /// </summary>
        private DateTime _FileDialogSeen = DateTime.MaxValue;

        public Harness()
        {
            Directory.CreateDirectory(Folder);
            _Timer.Tick += delegate { AnswerOpenDialog(); };
            _Timer.Start();
            Form = new MainForm();
            // Queued before Show, so the first dialog that opens after it is closed with OK.
            Answer(DialogResult.OK);
            Form.Show();
        }

        public void Answer(params object[] answers)
        {
            foreach (object answer in answers)
            {
                _Answers.Enqueue(answer);
            }
        }

        private void AnswerOpenDialog()
        {
            // The last visible form other than MainForm in Application.OpenForms is the one
            // answered. With no such form or no answer queued, the tick does nothing.
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != Form && f.Visible);
            if (dialog == null || _Answers.Count == 0)
            {
                return;
            }
            // A file dialog is told apart by its file name box, a ComboBox of exactly that type
            // with the DropDown style.
            ComboBox fileName = dialog.Controls.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
            if (fileName != null)
            {
                // The file dialog reads its folder on another thread; it is answered once that is done.
                _FileDialogSeen = _FileDialogSeen == DateTime.MaxValue ? DateTime.Now : _FileDialogSeen;
                // Example: first seen at one tick, the dialog is answered at the first tick a
                // second later, about the tenth at 100 ms.
                if (DateTime.Now - _FileDialogSeen < TimeSpan.FromSeconds(1))
                {
                    return;
                }
                // Reset so that the next file dialog waits its own second.
                _FileDialogSeen = DateTime.MaxValue;
                // A file dialog's answer must be a string; a queued DialogResult here throws on
                // the cast.
                fileName.Text = (string)_Answers.Dequeue();
                // Clicked after this tick, so that an overwrite prompt can be answered by the next.
                Button accept = dialog.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open");
                dialog.BeginInvoke(new Action(accept.PerformClick));
                return;
            }
            // Message forms keep their text in a private msgbox_text field. A dialog without it is
            // still answered, but no text is recorded.
            FieldInfo text = dialog.GetType().GetField("msgbox_text", Private);
            if (text != null)
            {
                Messages.Add((string)text.GetValue(dialog));
            }
            // Setting DialogResult closes the modal form, and its ShowDialog returns this value.
            dialog.DialogResult = (DialogResult)_Answers.Dequeue();
        }

        public T Get<T>(string field)
        {
            // A name that is not a private instance field of MainForm gives null and throws; so
            // does a wrong T.
            return (T)typeof(MainForm).GetField(field, Private).GetValue(Form);
        }

        public void Set(string field, object value)
        {
            typeof(MainForm).GetField(field, Private).SetValue(Form, value);
        }

        public object Call(string method, params object[] args)
        {
            // Exceptions thrown by the invoked method come back wrapped in
            // TargetInvocationException.
            return typeof(MainForm).GetMethod(method, Private).Invoke(Form, args);
        }

        public void Click(string handler)
        {
            // Handlers take a sender and EventArgs; the sender passed is null.
            Call(handler, null, EventArgs.Empty);
        }

        /// <summary>Runs the diagnosis the way choosing a source does.</summary>
        public void Diagnose(string path)
        {
            Get<TextBox>("txtSourceMXD").Text = path;
            Call("ValidateMapdocument");
        }

        /// <summary>The imlChecks key of the picture a status box shows.</summary>
        public string StatusKey(string pictureBox)
        {
            // Pictures are matched by their colour at pixel (8, 8), so the imlChecks images must
            // differ there and be at least 9 by 9 pixels.
            Color shown = ((Bitmap)Get<PictureBox>(pictureBox).Image).GetPixel(8, 8);
            return Form.imlChecks.Images.Keys.Cast<string>().First(key => ((Bitmap)Form.imlChecks.Images[key]).GetPixel(8, 8) == shown);
        }

        public bool Status(string key)
        {
            // Throws KeyNotFoundException when the key has not been set.
            return Get<Dictionary<string, bool>>("_StatusCollection")[key];
        }

        /// <summary>
        /// Writes a map document in the stand-in's layout. Maps are "name=content"; a null part is
        /// left out.
        /// </summary>
        public string Document(string name, string[] maps = null, string pageLayout = null, byte[] preview = null,
            string styleGallery = null, bool vbaProject = false)
        {
            string path = Path.Combine(Folder, name);
            using (RootStorage root = RootStorage.Create(path))
            {
                if (maps != null)
                {
                    Storage storage = root.CreateStorage("Maps");
                    foreach (string map in maps)
                    {
                        // The stream name is the text before the first '=', and the content runs
                        // from there to any next '='. An entry without '=' throws.
                        Write(storage, map.Split('=')[0], Encoding.UTF8.GetBytes(map.Split('=')[1]));
                    }
                }
                if (pageLayout != null) Write(root, "PageLayout", Encoding.UTF8.GetBytes(pageLayout));
                if (preview != null) Write(root, "PreviewPicture", preview);
                if (styleGallery != null) Write(root, "StyleGallery", Encoding.UTF8.GetBytes(styleGallery));
                // The VBA project is one storage holding a single three-byte stream, enough for
                // Present to find it and for ReplaceObject to copy it.
                if (vbaProject) Write(root.CreateStorage("VBAProject"), "PROJECT", new byte[] { 1, 2, 3 });
            }
            return path;
        }

        /// <summary>A document like stubs/Sample.mxd: one map that loads, one that does not.</summary>
        public string Sample(string name = "sample.mxd", bool vbaProject = false)
        {
            // World's extent 0 0 1000 1000 has each minimum below its maximum, so it loads.
            // Damaged fails because x is not a number. The page 27.94 by 21.59 has both sides
            // positive, so it loads.
            return Document(name, new[] { "World=" + MapClass + " 0 0 1000 1000", "Damaged=" + BrokenMapClass + " 5 5 x 1" },
                "{090C55F9-DB91-430E-975B-E16E881FE60A} 27.94 21.59", Png(), "style", vbaProject);
        }

        public static byte[] Png()
        {
            using (Bitmap bitmap = new Bitmap(4, 4))
            using (MemoryStream png = new MemoryStream())
            {
                // A blank 4 by 4 bitmap in PNG form decodes with Image.FromStream, so the preview
                // picture loads.
                bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                return png.ToArray();
            }
        }

        private static void Write(Storage storage, string name, byte[] content)
        {
            using (CfbStream stream = storage.CreateStream(name))
            {
                stream.Write(content, 0, content.Length);
            }
        }

        /// <summary>The root entries of a document, and the entries of each root storage as "storage/name".</summary>
        public static List<string> Entries(string path)
        {
            List<string> entries = new List<string>();
            using (RootStorage root = RootStorage.OpenRead(path))
            {
                foreach (EntryInfo entry in root.EnumerateEntries())
                {
                    entries.Add(entry.Name);
                    if (entry.Type == EntryType.Storage)
                    {
                        // Only one level below the root is listed.
                        entries.AddRange(root.OpenStorage(entry.Name).EnumerateEntries().Select(child => entry.Name + "/" + child.Name));
                    }
                }
            }
            // Sorted by ordinal, so comparisons do not rest on the order in which the compound
            // file enumerates its entries.
            entries.Sort(StringComparer.Ordinal);
            return entries;
        }

        public void Dispose()
        {
            // The timer stops first, so no tick answers a dialog while the form is disposed.
            _Timer.Stop();
            Form.Dispose();
            Directory.Delete(Folder, true);
        }
    }
}
