// Stand-in for the sketch host's client library and its host application, which can't be had
// here (see README). The "host application" is a plain top-level window that shows the current
// page; it is no sketching program, so nothing raises the editing events (SketchModified, the
// symbol and area events, GeoReferencePointsPlaced): they are here for the caller to attach.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Apex.Integration.Client
{
    public class SketchClient : Control, ISketchClient
    {
        Sketch _sketch;
        Form _host;
        PictureBox _hostView;

        // The editing events are never raised here (see the top of this file).
#pragma warning disable 67
        public event CancelEventHandler ApplicationClosing;
        public event EventHandler ApplicationClosed;
        public event EventHandler SketchLoaded;
        public event CancelEventHandler SketchClosing;
        public event EventHandler SketchClosed;
        public event EventHandler SketchModified;
        public event EventHandler PageChanged;
        public event EventHandler SketchSaved;
        public event CancelEventHandler GeoReferencePointsPlaced;
        public event EventHandler<SymbolEventArgs> SymbolAdded;
        public event EventHandler<SymbolEventArgs> SymbolRemoved;
        public event EventHandler<SketchItemEventArgs> AreaAdded;
        public event EventHandler<SketchItemEventArgs> AreaRemoved;
        public event EventHandler<SketchItemEventArgs> AreaChanged;
#pragma warning restore 67

        public ISketch Sketch { get { return _sketch; } }

        /// <summary>True while the host window is open.</summary>
        public bool IsAppRunning { get { return _host != null; } }

        public ISketch OpenToPage(string path, int page)
        {
            return Load(Apex.Integration.Client.Sketch.Read(path, page));
        }

        public ISketch NewAs(string path)
        {
            return Load(new Sketch(path) { new Page() });
        }

        /// <summary>An empty sketch named after the first free UntitledN.ax6 in the working folder.</summary>
        public ISketch New()
        {
            string path;
            for (int n = 1; File.Exists(path = Path.GetFullPath("Untitled" + n + ".ax6")); n++) { }
            return NewAs(path);
        }

        ISketch Load(Sketch sketch)
        {
            _sketch = sketch;
            sketch.PageChanged += (s, e) =>
            {
                ShowPage();
                PageChanged?.Invoke(this, EventArgs.Empty);
            };
            if (_host == null)
            {
                _host = new Form { Text = "Sketch host (stand-in)", ClientSize = new Size(480, 360) };
                _hostView = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
                _host.Controls.Add(_hostView);
                _host.FormClosing += Host_FormClosing;
                _host.FormClosed += Host_FormClosed;
                _host.Show();
            }
            ShowPage();
            SketchLoaded?.Invoke(this, EventArgs.Empty);
            return sketch;
        }

        void ShowPage()
        {
            if (_host != null)
                _hostView.Image = _sketch == null ? null : _sketch[_sketch.PageIndex].ToImage();
        }

        // Exit clears _host first, so only the user's closing raises the application events.
        void Host_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_host == null) return;
            CancelEventArgs closing = new CancelEventArgs();
            ApplicationClosing?.Invoke(this, closing);
            e.Cancel = closing.Cancel;
        }

        void Host_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_host == null) return;
            _host = null;
            ApplicationClosed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Closes the host window without raising ApplicationClosing or ApplicationClosed.</summary>
        public void Exit()
        {
            Form host = _host;
            _host = null;
            if (host != null)
                host.Close();
        }

        /// <summary>Raises SketchClosing; unless cancelled, drops the sketch and raises SketchClosed.</summary>
        public void Close()
        {
            CancelEventArgs closing = new CancelEventArgs();
            SketchClosing?.Invoke(this, closing);
            if (closing.Cancel) return;
            _sketch = null;
            ShowPage();
            SketchClosed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Writes the sketch to the file that it is named after, then raises SketchSaved.</summary>
        public void Save()
        {
            File.WriteAllText(_sketch.Name, _sketch.Format());
            SketchSaved?.Invoke(this, EventArgs.Empty);
        }

        public string SaveAsBase64String()
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(_sketch.Format()));
        }

        /// <summary>
        /// pages is a comma-separated list of options: "page:N" writes page N to fileName, and
        /// "form" draws the subject's fields above each page. Without a page every page is written,
        /// page 0 to fileName and each later one with its number before the extension. A .jpg or
        /// .jpeg file is written as JPEG, any other as PNG. False when a file can't be written.
        /// </summary>
        public bool ExportPageImages(string fileName, string pages)
        {
            string[] options = pages.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            bool withForm = options.Contains("form");
            int[] chosen = options.Where(o => o.StartsWith("page:")).Select(o => int.Parse(o.Substring(5))).ToArray();
            string extension = Path.GetExtension(fileName).ToLowerInvariant();
            ImageFormat format = extension == ".jpg" || extension == ".jpeg" ? ImageFormat.Jpeg : ImageFormat.Png;
            try
            {
                foreach (int p in chosen.Length > 0 ? chosen : Enumerable.Range(0, _sketch.Count))
                {
                    string file = chosen.Length > 0 || p == 0 ? fileName
                        : Path.ChangeExtension(fileName, null) + p + Path.GetExtension(fileName);
                    using (Image page = _sketch[p].ToImage())
                    using (Image image = withForm ? WithForm(page) : page)
                    {
                        image.Save(file, format);
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        Image WithForm(Image page)
        {
            Image form = Page.Draw(_sketch.Subject.Tags.Select(t => t.ToString()));
            Bitmap image = new Bitmap(page.Width, form.Height + page.Height);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.DrawImage(form, 0, 0);
                g.DrawImage(page, 0, form.Height);
            }
            form.Dispose();
            return image;
        }
    }
}
