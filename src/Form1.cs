/*
 * Drives an external sketch app through the Apex client control: it opens or creates the sketch
 * named on the command line and hands results back to a calling program through files next to it.
 * An empty .sok marks that the app is running, a .jpg holds page 0, a .dat holds one record per
 * area, and an empty .end is written after the other files as the signal to read them. With "Y" as
 * args[3], the constructor exports the .jpg, exits the app and writes .end at once; otherwise the
 * ApplicationClosing handler writes the .jpg, .dat and .end. The form shares _sketch and the
 * lazily created _sketchClient between handlers: UpdatePagePreview syncs the preview, page
 * selector, menus and area tree from them, and DisconnectFromSketchApp tears them down.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using Apex.Integration.Client;

namespace CamaApex2021
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Null until the SketchClient property first runs, and set back to null by
        /// DisconnectFromSketchApp, so a later property access builds a fresh control.
        /// </summary>
        SketchClient _sketchClient;

        /// <summary>
        /// Created once in the constructor and reused: Find Symbol shows it and UpdatePagePreview
        /// hides it when no page is loaded.
        /// </summary>
        FindSymbolForm _symbolFinder;

        /// <summary>
        /// The sketch currently shown; null means nothing is open, which makes CurrentPage null and
        /// disables the menus.
        /// </summary>
        ISketch _sketch = null;

        /// <summary>
        /// Closing the form leads to OnClosed, which disconnects from and exits the sketch app.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
       
        /// <summary>
        /// Reads the command line: args[0] is this program's path, args[1] the sketch file and
        /// args[3], when present, a flag that defaults to "N". With no sketch argument the form
        /// closes before the sketch app is touched.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            WindowState = FormWindowState.Minimized;

            this.Text = "Cama Apex Link Controller";

            _symbolFinder = new FindSymbolForm();
            string[] args = Environment.GetCommandLineArgs();
            string arg = "";
            string dat = "N";
            if (args.Length < 2)
            {
                Close();
                return; 
            }
            else {
                arg = args[1];
            }

            if (args.Length > 3)
            {
                dat = args[3];
            }

            // An existing file opens at page 0, and any other path gets a new sketch under that
            // name. Either way the SketchClient property creates the client control here.
            if (File.Exists(arg)) {
                _sketch = SketchClient.OpenToPage(arg, 0);
            } else
            {
                _sketch = SketchClient.NewAs(arg);
            }
            
            // The .sok, .jpg and .end files are written here only when the client reports the
            // sketch app running.
            if (SketchClient.IsAppRunning)
            {
                string filename = arg;
                // Drops the last three characters, the extension, and appends "sok":
                // "C:\jobs\p1.ax6" becomes "C:\jobs\p1.sok". The file is an empty marker, and a
                // failure to create it is ignored.
                filename = filename.Substring(0, filename.Length - 3);
                filename += "sok";
                try
                {
                    using (FileStream fs = File.Create(filename))
                    {
                        fs.Close();
                    }
                }
                catch (Exception) { }
                
                if (dat == "Y")
                {
                    // _sketchClient is not null here because the SketchClient property created it
                    // above.
                    _sketchClient.Hide();
                    Log("Apex Sketch app closing");
                    string jpeg_filename = args[1];
                    // Drops four characters, the dot and a three-letter extension:
                    // "C:\jobs\p1.ax6" gives the stem "C:\jobs\p1", so the files are p1.jpg and
                    // p1.end.
                    jpeg_filename = jpeg_filename.Substring(0, jpeg_filename.Length - 4);
                    string end_filename = jpeg_filename;
                    end_filename += ".end";

                    jpeg_filename += ".jpg";

                    _sketchClient.ExportPageImages(jpeg_filename, "page:0");
                    // The .end marker is created only after the export and Exit calls return, so
                    // its presence tells the caller the image is done.
                    SketchClient.Exit();
                    //try to tell calling prog that it can now send the .end 
                    try
                    {
                        using (FileStream fs = File.Create(end_filename))
                        {
                            fs.Close();
                        }
                    }
                    catch (Exception) { }
                    Close();
                }
            }
            

        }

        /// <summary>
        /// The control is created on first access, added to Controls and hooked for sketch loaded
        /// and application closing/closed. _sketchClient stays null until then, so direct uses of
        /// the field must come after an access through this property.
        /// </summary>
        ISketchClient SketchClient
        {
            get
            {
                // A new control is created and its handlers hooked only while the field is null,
                // so each control gets these three handlers once.
                if (_sketchClient == null)
                {
                    _sketchClient = new SketchClient();
                    Controls.Add(_sketchClient);
                    // Only these three events are hooked on creation. The sketch events are attached
                    // by StartObservingSketchEvents, which only the Open and New menus call.
                    _sketchClient.SketchLoaded += _sketchClient_SketchLoaded;
                    _sketchClient.ApplicationClosing += _sketchClient_ApplicationClosing;
                    _sketchClient.ApplicationClosed += _sketchClient_ApplicationClosed;
                }
                return _sketchClient;
            }
        }
        /// <summary>
        /// Rebuilds the constructor's file names from args[1] and adds a .dat. It writes the page 0
        /// image, then the .dat, then the empty .end, so a caller that waits for .end can read the
        /// other two. Errors writing the .dat or .end are swallowed, so .end is still created even
        /// if the .dat could not be written.
        /// </summary>
        private void _sketchClient_ApplicationClosing(object sender, CancelEventArgs e)
        {
            Log("Apex Sketch app closing");
            string jpeg_filename = System.Environment.GetCommandLineArgs()[1];
            jpeg_filename = jpeg_filename.Substring(0, jpeg_filename.Length - 4);
            string end_filename = jpeg_filename;
            end_filename += ".end";
            string dat_filename = jpeg_filename;
            dat_filename += ".dat";
            jpeg_filename += ".jpg";

            _sketchClient.ExportPageImages(jpeg_filename, "page:0");
            string textToWrite = "";
            // Walks every area of every page in page order, one record per area; a sketch with no
            // areas gives an empty .dat.
            for (int p = 0, pendp = _sketch.Count; p < pendp; p++)
            {
                IPage pg = _sketch[p];
                for (int z = 0, lastz = pg.Count; z < lastz; z++)
                {
                    IArea area = pg[z];
                    string code = area.Code;
                    string desc = area.Name;
                    double landarea = area.NetArea;
                    double lotlength = area.Perimeter;

                    // PadRight only widens: "GL" becomes "GL  ", while a code of five or more
                    // characters is kept whole.
                    string code4 = code.PadRight(4);

                    // Each record is perimeter|code|name|net area|, then seven empty fields and
                    // the padded code again, twelve fields in all, ending with a bare "\r" and no
                    // "\n". Example: "120|GLA |Living|900||||||||GLA \r". The numbers use the
                    // current culture's decimal separator.
                    textToWrite += lotlength.ToString();
                    textToWrite += "|";
                    textToWrite += code4;
                    textToWrite += "|";
                    textToWrite += desc;
                    textToWrite += "|";
                    textToWrite += landarea.ToString();
                    textToWrite += "|";
                    // next 7 fields are unused but the parser expects them, so insert 7 dividers
                    textToWrite += "|";
                    textToWrite += "|";
                    textToWrite += "|";
                    textToWrite += "|";
                    textToWrite += "|";
                    textToWrite += "|";
                    textToWrite += "|";
                    textToWrite += code4;
                    textToWrite += "\r";
                }
            }
            try
            {
                System.IO.File.WriteAllText(dat_filename, textToWrite);
            }
            catch (Exception)
            {
            }
            //tell calling prog that it can now grab .jpg and .dat
            try
            {
                using (FileStream fs = File.Create(end_filename))
                {
                    fs.Close();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// After the client is torn down, UpdatePagePreview finds no sketch and disables the page
        /// selector, menus and panel. Close then reaches OnClosed, whose second
        /// DisconnectFromSketchApp finds _sketchClient null and only clears the status text.
        /// </summary>
        private void _sketchClient_ApplicationClosed(object sender, EventArgs e)
        {
            Log("Apex Sketch app closed");

            DisconnectFromSketchApp();
            UpdatePagePreview();
            this.Close();
        }


        /// <summary>
        /// Can run more than once: after the first call _sketchClient is null, so later calls only
        /// null _sketch and clear the status label.
        /// </summary>
        private void DisconnectFromSketchApp()
        {
            StopObservingSketchEvents();
            
            _sketch = null;

            if (_sketchClient != null)
            {
                // The three application handlers are detached before Exit, so any closing events
                // that Exit raises do not reach this form's handlers and run the export again.
                _sketchClient.SketchLoaded -= _sketchClient_SketchLoaded;
                _sketchClient.ApplicationClosing -= _sketchClient_ApplicationClosing;
                _sketchClient.ApplicationClosed -= _sketchClient_ApplicationClosed;
                Controls.Remove(_sketchClient);

                _sketchClient.Exit();
                // Disposed and nulled so that the next SketchClient access creates a new control
                // instead of reusing an exited one.
                _sketchClient.Dispose();
                _sketchClient = null;
            }
        }

        private void StartObservingSketchEvents() 
        {
            // Detached first, so that a second Open or New does not attach the handlers twice.
            StopObservingSketchEvents();
            if (null != _sketchClient)
            {
                _sketchClient.SketchClosing += _sketchClient_SketchClosing;
                _sketchClient.SketchClosed += _sketchClient_SketchClosed;
                _sketchClient.SketchModified += _sketchClient_SketchModified;
                _sketchClient.PageChanged += _sketch_PageChanged;
                _sketchClient.SymbolAdded += _sketch_SymbolAdded;
                _sketchClient.SymbolRemoved += _sketch_SymbolRemoved;
                _sketchClient.AreaAdded += _sketch_AreaAdded;
                _sketchClient.AreaRemoved += _sketch_AreaRemoved;
                _sketchClient.AreaChanged += _sketch_AreaChanged;
                _sketchClient.SketchSaved += _sketchClient_SketchSaved;
                _sketchClient.GeoReferencePointsPlaced += _sketchClient_GeoReferencePointsPlaced;
            }
        }
        /// <summary>
        /// Removes the same eleven handlers that StartObservingSketchEvents adds, so the two lists
        /// must change together. The status label is cleared even when there is no client.
        /// </summary>
        private void StopObservingSketchEvents()
        {
            if (null != _sketchClient)
            {
                _sketchClient.SketchClosing -= _sketchClient_SketchClosing;
                _sketchClient.SketchClosed -= _sketchClient_SketchClosed;
                _sketchClient.SketchModified -= _sketchClient_SketchModified;
                _sketchClient.PageChanged -= _sketch_PageChanged;
                _sketchClient.SymbolAdded -= _sketch_SymbolAdded;
                _sketchClient.SymbolRemoved -= _sketch_SymbolRemoved;
                _sketchClient.AreaAdded -= _sketch_AreaAdded;
                _sketchClient.AreaRemoved -= _sketch_AreaRemoved;
                _sketchClient.AreaChanged -= _sketch_AreaChanged;
                _sketchClient.SketchSaved -= _sketchClient_SketchSaved;
                _sketchClient.GeoReferencePointsPlaced -= _sketchClient_GeoReferencePointsPlaced;
            }

            statusLabel.Text = "";
        }


        private void _sketchClient_SketchLoaded(object sender, EventArgs e)
        {
            Log("Sketch Loaded");
        }

        /// <summary>
        /// Exports every page (empty option string) as a .jpg beside the sketch file, then closes
        /// this form, which through OnClosed exits the sketch app.
        /// </summary>
        private void _sketchClient_SketchClosing(object sender, CancelEventArgs e)
        {
            Log("Sketch closing");
            _sketchClient.ExportPageImages(Path.ChangeExtension(_sketchClient.Sketch.Name, ".jpg"), "");
            Close();
        }

        private void _sketchClient_SketchClosed(object sender, EventArgs e)
        {
            Log("Sketch closed");
        }

        private void _sketchClient_SketchModified(object sender, EventArgs e)
        {
            Log("Sketch modified");
        }

        /// <summary>
        /// Logs the saved path and the first 16 characters of the Base64 form, then writes a .png
        /// export beside the saved file.
        /// </summary>
        private void _sketchClient_SketchSaved(object sender, EventArgs e)
        {
            string path = _sketchClient.Sketch.Name;
            Log("Saved: " + path);
            string base64 = _sketchClient.SaveAsBase64String();
            Log("Base64 (initial chars): " + base64.Substring(0, 16) + "...");
            _sketchClient.ExportPageImages(Path.ChangeExtension(path, ".png"), "");
        }

        private void _sketchClient_GeoReferencePointsPlaced(object sender, CancelEventArgs e)
        {
            Log("GeoReference points placed.");
        }

        private void _sketch_SymbolAdded(object sender, SymbolEventArgs e)
        {
            Log("Symbol Added ID=" + e.KeyCode.ToString());
        }

        private void _sketch_SymbolRemoved(object sender, SymbolEventArgs e)
        {
            Log("Symbol Removed ID=" + e.KeyCode.ToString());
        }

        private void _sketch_AreaAdded(object sender, SketchItemEventArgs e)
        {
            Log(string.Format("Area added index[{0}], id={1}", e.ItemIndex, e.ItemUniqueId));
        }

        private void _sketch_AreaRemoved(object sender, SketchItemEventArgs e)
        {
            Log(string.Format("Area removed index[{0}], id={1}", e.ItemIndex, e.ItemUniqueId));
        }

        private void _sketch_AreaChanged(object sender, SketchItemEventArgs e)
        {
            Log(string.Format("Area changed index[{0}], id={1}", e.ItemIndex, e.ItemUniqueId));
        }

        /// <summary>
        /// The Exit menu, SketchClosing and ApplicationClosed all close the form, so this is where
        /// the client is unhooked, exited and disposed.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            DisconnectFromSketchApp();
            base.OnClosed(e);
        }

        internal ISketch CurrentSketch
        {
            get
            {
                return _sketch;
            }
        }

        /// <summary>
        /// Null when no sketch is loaded; otherwise the page that the sketch's PageIndex selects.
        /// </summary>
        internal IPage CurrentPage
        {
            get
            {
                if (_sketch == null) return null;
                int index = _sketch.PageIndex;
                return _sketch[index];
            }
        }

        /// <summary>
        /// Syncs every sketch-dependent control from CurrentPage: one branch clears and disables
        /// them, the other fills and enables them.
        /// </summary>
        private void UpdatePagePreview()
        {
            IPage page = CurrentPage;
            if (page == null)
            {
                pagePreview.Image = null;
                // ValueChanged is detached before Value is reset to 0, so the reset does not write
                // a page index into a sketch that is no longer there.
                pageUpDown.ValueChanged -= pageUpDown_ValueChanged;
                pageUpDown.Enabled = false;
                pageUpDown.Value = 0;
                closeToolStripMenuItem.Enabled = false;
                saveToolStripMenuItem.Enabled = false;
                saveAsToolStripMenuItem.Enabled = false;
                exportToolStripMenuItem.Enabled = false;
                exportWithFormToolStripMenuItem.Enabled = false;
                findSymbolToolStripMenuItem.Enabled = false;
                refreshToolStripMenuItem.Enabled = false;

                listGeoRefPointsToolStripMenuItem.Enabled = false;
                _symbolFinder.Hide();

                splitContainer1.Panel1.Enabled = false;

            }
            else
            {
                pagePreview.Image = page.ToImage();
                pageUpDown.Enabled = true;
                // The handler is detached while the control is synced, so the code-driven change
                // does not set PageIndex back on the sketch. Maximum is set before Value because
                // NumericUpDown rejects a Value above Maximum; with 3 pages and PageIndex 2,
                // Maximum is 2 and Value is 2.
                pageUpDown.ValueChanged -= pageUpDown_ValueChanged;
                pageUpDown.Maximum = _sketch.Count - 1;
                pageUpDown.Value = _sketch.PageIndex;
                pageUpDown.ValueChanged += pageUpDown_ValueChanged;
                pageUpDown.Enabled = true;
                closeToolStripMenuItem.Enabled = true;
                saveToolStripMenuItem.Enabled = true;
                saveAsToolStripMenuItem.Enabled = true;
                exportToolStripMenuItem.Enabled = true;
                exportWithFormToolStripMenuItem.Enabled = true;
                findSymbolToolStripMenuItem.Enabled = true;
                refreshToolStripMenuItem.Enabled = true;

                listGeoRefPointsToolStripMenuItem.Enabled = true;

                splitContainer1.Panel1.Enabled = true;
            }

            // The tree is rebuilt in both branches, so it empties when there is no page.
            UpdateAreaView();
        }



        private void _sketch_PageChanged(object sender, EventArgs e)
        {
            UpdatePagePreview();
        }

        /// <summary>
        /// Attached only by the branch of UpdatePagePreview that runs when a page exists.
        /// </summary>
        private void pageUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The client raises PageChanged, whose handler redraws the preview and the tree.
            _sketch.PageIndex = (int)pageUpDown.Value;
        }

        /// <summary>
        /// Rebuilds the tree from scratch on each call, so nodes lose their expanded state and each
        /// Breakdown returns to its placeholder.
        /// </summary>
        private void UpdateAreaView()
        {
            areaView.SuspendLayout();
            areaView.Nodes.Clear();

            if (_sketch != null)
            {
                // Add a node to the tree to display the subject information.
                TreeNode subjectInfoNode = CreateSubjectInformationNode(_sketch.Subject);
                areaView.Nodes.Add(subjectInfoNode);
            }

            IPage page = CurrentPage;
            // The "Areas" root is left out entirely when the current page has no areas.
            if (page != null && page.Count > 0)
            {
                TreeNode rootNode = new TreeNode("Areas");

                for (int index = 0; index < page.Count; index++)
                {
                    IArea area = page[index];
                    TreeNode node = CreateAreaNode(area);
                    rootNode.Nodes.Add(node);
                }

                areaView.Nodes.Add(rootNode);
            }

            areaView.ResumeLayout();
        }

        /// <summary>
        /// Twelve fixed fields, then the tags from index 12 onward; a subject with twelve or fewer
        /// tags gets no tags node.
        /// </summary>
        private TreeNode CreateSubjectInformationNode(ISubject subject)
        {
            TreeNode subjectNode = new TreeNode("Subject");

            subjectNode.Nodes.Add("property: " + subject.PropertyAddress);
            subjectNode.Nodes.Add("city: " + subject.City);
            subjectNode.Nodes.Add("county: " + subject.County);
            subjectNode.Nodes.Add("state: " + subject.State);
            subjectNode.Nodes.Add("zip: " + subject.ZipCode);
            subjectNode.Nodes.Add("Lender/Client: " + subject.LenderClient);
            subjectNode.Nodes.Add("Lender/Client address: " + subject.LenderClientAddress);
            subjectNode.Nodes.Add("file number: " + subject.FileNumber);
            subjectNode.Nodes.Add("case number: " + subject.CaseNumber);
            subjectNode.Nodes.Add("borrower: " + subject.Borrower);
            subjectNode.Nodes.Add("appraiser: " + subject.Appraiser);
            subjectNode.Nodes.Add("appraiser address: " + subject.AppraiserAddress);

            // Create the attribute tags node that describes any tags beyond those.
            TreeNode tagsNode = CreateTagsNode(subject.Tags, 12);
            if (tagsNode != null)
            {
                subjectNode.Nodes.Add(tagsNode);
            }

            return subjectNode;
        }

        /// <summary>
        /// Labels the node by name, or by code for an unnamed area: code "GLA" with an empty name
        /// gives "GLA(unnamed)".
        /// </summary>
        private TreeNode CreateAreaNode(IArea area)
        {
            // Root area node
            TreeNode areaNode = new TreeNode((area.Name.Length > 0) ? area.Name : (area.Code + "(unnamed)"));

            // Sub nodes
            areaNode.Nodes.Add("code: " + area.Code);
            areaNode.Nodes.Add("description: " + area.Description);
            areaNode.Nodes.Add("multiplier: " + area.Multiplier.ToString());
            // Sign is applied after rounding, and Math.Round rounds halves to even by default:
            // 900.5 gives 900, 901.5 gives 902, and Sign -1 with 899.6 gives -900.
            areaNode.Nodes.Add("area: " + (area.Sign * Math.Round(area.NetArea)).ToString());
            areaNode.Nodes.Add("perimeter: " + Math.Round(area.Perimeter).ToString());
            // Wall area is listed only when the average wall height is not zero.
            if (area.AverageWallHeight != 0)
            {
                areaNode.Nodes.Add("wall area: " + Math.Round(area.WallArea).ToString());
            }

            // Create the attribute tags node that describes any tags beyond those used to build the area description.
            TreeNode tagsNode = CreateTagsNode(area.Tags, 0);
            if (tagsNode != null)
            {
                areaNode.Nodes.Add(tagsNode);
            }

            // Create the breakdown node, holding the area and a placeholder child.
            TreeNode breakdownNode = new TreeNode("Breakdown") { Tag = area };
            // The placeholder child gives the node an expand glyph. BeforeExpand swaps it for the
            // shapes, so Breakdown() runs only when a user opens the node.
            breakdownNode.Nodes.Add("calcs");
            
            areaNode.Nodes.Add(breakdownNode);

            return areaNode;
        }

        /// <summary>
        /// Returns null when startingIndex is at or past Count, for example an area with no tags
        /// and start 0, and callers then add nothing.
        /// </summary>
        private TreeNode CreateTagsNode(ITagCollection tags, int startingIndex)
        {
            if (startingIndex >= tags.Count)
                return null;

            // Create the attribute tags node that describes any tags beyond those used to build the area description.
            TreeNode tagsNode = new TreeNode("Attribute Tags");

            for (int index = startingIndex; index < tags.Count; index++)
            {
                ITag tag = tags[index];
                tagsNode.Nodes.Add(tag.ToString());
            }

            return tagsNode;
        }

        /// <summary>
        /// Adds one line per shape. "{0,6:0.00}" right-aligns two decimals in six characters, so
        /// 12.5 becomes " 12.50", and areas use eight. A curve shows its central angle in whole
        /// degrees, and any other shape name shows only its area. The tree's Courier New font keeps
        /// these columns lined up.
        /// </summary>
        private void AddBreakdownNodes(TreeNode parentNode, IArea definedArea)
        {
            foreach (IBreakdownShape shape in definedArea.Breakdown())
            {
                TreeNode shapeNode;
                switch (shape.Name)
                {
                    case "RECTANGLE":
                        shapeNode = new TreeNode("Rect:      " + string.Format("{0,6:0.00}", shape.Length)
                                                      + " x " + string.Format("{0,6:0.00}", shape.Height)
                                                      + " = " + string.Format("{0,8:0.00}", shape.Area));
                        break;
                    case "TRIANGLE":
                        shapeNode = new TreeNode("Tri: 0.5 x " + string.Format("{0,6:0.00}", shape.Length)
                                                       + " x " + string.Format("{0,6:0.00}", shape.Height)
                                                       + " = " + string.Format("{0,8:0.00}", shape.Area));
                        break;
                    case "CURVE":
                        shapeNode = new TreeNode("Curve:     " + string.Format("{0,6:0.00}", shape.Length)
                                                        + " @ " + string.Format("{0,5:0}°", shape.CentralAngle)
                                                        + " = " + string.Format("{0,8:0.00}", shape.Area));
                        break;
                    default:
                        shapeNode = new TreeNode("Polygon area: " + string.Format("{0,8:0.00}", shape.Area));
                        break;
                }

                parentNode.Nodes.Add(shapeNode);
            }
        }

        private void areaView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Only a "Breakdown" node holds its area in Tag. Its "calcs" placeholder is replaced
            // by the shapes on the first expand.
            IArea area = e.Node.Tag as IArea;
            // The node must have exactly one child named "calcs", so later expands, after the
            // shapes were added, skip the rebuild. If Breakdown yields no shapes, the node is left
            // with no children.
            if (area != null && e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Text == "calcs")
            {
                e.Node.Nodes.Clear();
                AddBreakdownNodes(e.Node, area);
            }
        }

        /// <summary>
        /// Keeps the 100 newest messages and drops the oldest first.
        /// </summary>
        private void Log(string message)
        {
            logList.Items.Add(message);
            while (logList.Items.Count > 100)
                logList.Items.RemoveAt(0);
        }


        /// <summary>
        /// The SketchClient property creates the client if needed. Sketch events are hooked only
        /// after the new sketch exists and the preview is updated.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _sketch = SketchClient.New();
            UpdatePagePreview();

            StartObservingSketchEvents();
        }

        /// <summary>
        /// Cancelling the dialog leaves the current sketch and its handlers unchanged.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openSketchDialog.ShowDialog(this) != DialogResult.OK)
                return;
            string arg = openSketchDialog.FileName;

            _sketch = SketchClient.OpenToPage(arg, 0);
            UpdatePagePreview();

            StartObservingSketchEvents();
        }

        /// <summary>
        /// Uses the field directly; this menu item is enabled only while a page is shown.
        /// </summary>
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _sketchClient.Close();
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _sketchClient.Save();
        }

        /// <summary>
        /// Writes the Base64 text to the chosen path itself, separately from the app's own Save.
        /// </summary>
        private void saveAstoolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (saveSketchDialog.ShowDialog(this) == DialogResult.OK)
            {
                File.WriteAllText(saveSketchDialog.FileName, _sketchClient.SaveAsBase64String());
            }
        }

        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (exportFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                _sketchClient.ExportPageImages(exportFileDialog.FileName, "");
            }
        }

        /// <summary>
        /// The option string "form" is the only difference from the plain Export, which passes an
        /// empty one.
        /// </summary>
        private void exportWithFormToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (exportFormFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                _sketchClient.ExportPageImages(exportFormFileDialog.FileName, "form");
            }
        }

        /// <summary>
        /// The same finder instance is shown each time; UpdatePagePreview hides it again when no
        /// page is loaded.
        /// </summary>
        private void findSymbolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _symbolFinder.Show(this);

        }

        private void listGeoRefPointsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no points the message is logged and the loop below adds nothing.
            if (_sketch.GeoReferencePoints.Count == 0)
            {
                Log("No GeoRef points");
            }
            foreach (IGeoReferencePoint point in _sketch.GeoReferencePoints)
            {
                Log(string.Format("GeoRef point ({0}, {1}) at lat {2}, long {3}", point.X, point.Y, point.Latitude, point.Longitude));
            }
        }

        /// <summary>
        /// Rebuilds the preview, page selector, menus and area tree from the current sketch state.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdatePagePreview();
        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }
    }
}
