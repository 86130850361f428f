/*
 * Diagnoses a map document and writes a repaired copy of it, using a document helper object from
 * the ArcGIS libraries. Picking a source runs ValidateMapdocument, which fills the map list and
 * the shared _StatusCollection. Those status flags then decide which preview and repair controls
 * are enabled. A preview either shows a bitmap in picPreview or activates a map or page layout as
 * _ActiveView on picPreview's window, which the paint and mouse handlers then draw and navigate.
 * The report is built into txtReport, saved to a file, or printed page by page through
 * _StringReader, while the repair button creates a new target document and copies the chosen parts
 * into it.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.SystemUtility;
using stdole;
using System;
using System.Drawing;
using Font = System.Drawing.Font;

namespace MXDDoctor
{
    public partial class MainForm : Form
    {
        #region class private members

        /// <summary>
        /// Created in SetUpUIDuringFormLoad and kept for the form's lifetime. Every read of the
        /// source and every copy into the target goes through this one object, which is also cast
        /// to IElementHelper and IDocumentHelper3 for the report.
        /// </summary>
        private IDocumentHelper _DocumentHelper;
        /// <summary>
        /// The map or page layout bound to picPreview's window. While it is null, the paint and
        /// mouse handlers return at once. ClearPreview deactivates it before another view is set.
        /// </summary>
        private IActiveView _ActiveView = null;
        /// <summary>
        /// Holds the Name of the checked toolbar button ("btnZoomIn", "btnZoomOut" or "btnPan"), or
        /// "" while the toolbar is disabled. The mouse handlers, SetCursor and
        /// NavigationToolstrip_Click compare against exactly these names.
        /// </summary>
        private string _CurrentTool = "";    // variable stores currently selected navigation tool
        /// <summary>
        /// Map point under the cursor at mouse-down. It anchors a pan, is the first corner of a
        /// dragged zoom box, and is the new center for a click zoom.
        /// </summary>
        private IPoint _Point;
        /// <summary>
        /// Rubber-band box for a dragged zoom. It is created on the first mouse move and cleared on
        /// mouse-up, so a click without movement leaves it null and takes the fixed-factor zoom
        /// path.
        /// </summary>
        private INewEnvelopeFeedback2 _Feedback;
        /// <summary>
        /// True from mouse-down to mouse-up while a view is active. It keeps moves without a
        /// pressed button from acting, and it makes picPreview_Paint skip drawing during a drag.
        /// </summary>
        private bool _InUse;
        /// <summary>
        /// Load result of each document part, under the keys "Maps", "PageLayout", "VBAProject",
        /// "PreviewPicture" and "StyleGallery". The keys are added once at load and only their
        /// values change afterwards. The enable handlers index it directly, so it must exist before
        /// any of them run.
        /// </summary>
        private Dictionary<string, bool> _StatusCollection;
        /// <summary>
        /// Reader over the report text for the current print job. printDocument_PrintPage takes
        /// lines from it across successive pages and sets it to null after the last line.
        /// </summary>
        private StringReader _StringReader;

        #endregion

        #region constructor
        public MainForm()
        {
            // Only builds the controls and wires their events. _StatusCollection and
            // _DocumentHelper are set up later, in Main_Load.
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Runs once from Main_Load. It asks for the warning to be accepted, then puts the form
        /// into its "no source yet" state: every part is flagged as not loaded, and the document,
        /// repair, toolbar, report and preview areas are disabled or hidden.
        /// </summary>
        void SetUpUIDuringFormLoad()
        {
            WarningForm frmWarning = new WarningForm();
            // Only OK dismisses the warning and keeps the form open.
            if (frmWarning.ShowDialog(this) == DialogResult.OK)
            {
                frmWarning.Dispose();
            }
            else
            {
                // if cancelled close the MXD Doctor
                frmWarning.Dispose();
                this.Close();
            }

            try
            {
                // All five flags start false, so anything that reads them before a diagnosis
                // treats every part as unavailable.
                _StatusCollection = new Dictionary<string, bool>();
                _StatusCollection.Add("Maps", false);
                _StatusCollection.Add("PageLayout", false);
                _StatusCollection.Add("VBAProject", false);
                _StatusCollection.Add("PreviewPicture", false);
                _StatusCollection.Add("StyleGallery", false);

                // One helper instance serves every source and target path chosen later.
                _DocumentHelper = new DocumentHelper();
                // These "Empty" images are replaced by "EmptyGrey" a few lines below, when
                // EnableDocUI(false) runs.
                picStatusMaps.Image = imlChecks.Images["Empty"];
                picStatusPageLayout.Image = imlChecks.Images["Empty"];
                picStatusPreview.Image = imlChecks.Images["Empty"];
                picStatusStyleGallery.Image = imlChecks.Images["Empty"];
                picStatusVBAProject.Image = imlChecks.Images["Empty"];

                // Looks the page up by its control name, "tabDiagnosis".
                tabsMain.SelectedTab = tabsMain.TabPages["tabDiagnosis"];

                // GroupBoxes
                EnableDocUI(false);
                // EnableRepairUI(false) reads _StatusCollection, so the dictionary has to be
                // filled before this call.
                EnableRepairUI(false);
                // Clears _CurrentTool and restores the default cursor on picPreview.
                EnableToolBarUI(false);
                EnableReport(false);
                EnablePreview(false);

                // The box starts unchecked, so setting it raises chkTreatAll_CheckStateChanged.
                // With every flag false, that handler unchecks and disables every repair box and
                // selects no option.
                chkTreatAll.Checked = true;
            }
            catch (Exception ex)
            {
                RTLMessageBox.Show(Properties.Resources.ErrorCaption + ": " + ex.Message);
            }
        }

        #region Previews

        /// <summary>
        /// Reads the preview picture stored in the source as a COM picture, turns its bitmap and
        /// palette handles into a managed Image, and shows it in picPreview. No view is activated,
        /// so the navigation toolbar stays disabled.
        /// </summary>
        private void btnDocumentPreview_Click(object sender, EventArgs e)
        {
            // Disposes any earlier image, deactivates any earlier view and disables the toolbar
            // before the new preview is loaded.
            ClearPreview();
            EnablePreview(true);

            try
            {
                object Picture = _DocumentHelper.get_Object(txtSourceMXD.Text,
                    esriDocumentHelperObjectTypes.esriDocumentPreviewPicture);

                // IPicture gives its bitmap and palette handles as integers, and they are wrapped
                // in IntPtr for Image.FromHbitmap.
                IntPtr Handle = new IntPtr((Picture as IPicture).Handle);
                IntPtr hPal = new IntPtr((Picture as IPicture).hPal);

                // The Image is built before the COM picture is released on the next line.
                Image img = System.Drawing.Image.FromHbitmap(Handle, hPal);
                // Releases the runtime wrapper's reference now rather than at garbage collection.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(Picture);

                if (img != null)
                {
                    picPreview.Image = img;
                    picPreview.Refresh();
                }
                else
                {
                    RTLMessageBox.Show(MXDDoctor.Properties.Resources.NoPreview, MXDDoctor.Properties.Resources.NoPreviewCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            catch (Exception ex)
            {
                RTLMessageBox.Show(Properties.Resources.ErrorCaption + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Previews the map chosen in comboNumberofItems by activating it on picPreview's window
        /// handle. From then on, picPreview_Paint draws it and the toolbar and mouse handlers
        /// navigate it.
        /// </summary>
        private void PreviewDataFrame()
        {
            ClearPreview();
            EnablePreview(true);

            try
            {
                // Empty text means the list holds no entry, for example when no source has been
                // diagnosed.
                if (comboNumberofItems.Text == "")
                {
                    RTLMessageBox.Show(Properties.Resources.NoValidMaps);
                    return;
                }

                // ValidateMapdocument adds this marker to the entries of maps that failed to load,
                // and such maps cannot be activated.
                if (comboNumberofItems.Text.Contains("Invalid Map"))
                {
                    RTLMessageBox.Show(MXDDoctor.Properties.Resources.InvalidMap, MXDDoctor.Properties.Resources.InvalidMapCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // The combo text must start with the map index, which ends at the first space. A
                // non-number throws into the catch below.
                int index = Convert.ToInt16(comboNumberofItems.Text.Split(' ')[0]);
                // The map is loaded again from the file, not reused from the diagnosis. For
                // example, the entry "2 - Layers" gives index 2.
                IMap map = _DocumentHelper.get_Map(txtSourceMXD.Text, index);
                if (map != null)
                {
                    _ActiveView = map as IActiveView;
                    // Activate ties the view's display to picPreview's window, so later Draw and
                    // Refresh calls on the view paint there.
                    _ActiveView.Activate(picPreview.Handle.ToInt32());
                    // Showing a view always makes zoom in the current tool again.
                    EnableToolBarUI(true);
                }
                else
                {
                    // Reached when the helper returns no map for an index whose entry was not
                    // marked invalid.
                    RTLMessageBox.Show(string.Format(Properties.Resources.InvalidMapAtIndex, index.ToString()), Properties.Resources.InvalidMapCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            catch (Exception ex) {
                RTLMessageBox.Show(Properties.Resources.ErrorCaption + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Follows the same steps as PreviewDataFrame for the page layout. It also resets the
        /// extent to the full extent, so the whole page shows on the first paint.
        /// </summary>
        private void PreviewPageLayout()
        {
            ClearPreview();
            EnablePreview(true);

            try
            {
                IPageLayout pageLayout = _DocumentHelper.get_Object(txtSourceMXD.Text,
                        esriDocumentHelperObjectTypes.esriDocumentPageLayout) as IPageLayout;

                if (pageLayout != null)
                {
                    _ActiveView = pageLayout as IActiveView;
                    _ActiveView.Activate(picPreview.Handle.ToInt32());
                    _ActiveView.Extent = _ActiveView.FullExtent;
                    // The refresh raises picPreview_Paint, which draws the newly activated layout.
                    picPreview.Refresh();
                    EnableToolBarUI(true);
                }
                else
                {
                    RTLMessageBox.Show(Properties.Resources.NoValidPageLayout, Properties.Resources.NoValidPageLayoutCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                RTLMessageBox.Show(Properties.Resources.ErrorCaption + ": " + ex.Message);
            }
        }

        #endregion

        #region Mouse click functions

        /// <summary>
        /// Draws _ActiveView into the control's device context on each repaint. It is skipped while
        /// a drag is in progress, so the pan image or the zoom box that the display shows is not
        /// painted over.
        /// </summary>
        void picPreview_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (_ActiveView == null) return;

                if (_InUse) return;

                // GetHdc locks the Graphics for native drawing, so ReleaseHdc has to follow before
                // the Graphics is used again.
                _ActiveView.Draw(e.Graphics.GetHdc().ToInt32(), null);
                e.Graphics.ReleaseHdc();
            }
            catch (Exception ex)
            {
                RTLMessageBox.Show(string.Format("{0}: {1}", MXDDoctor.Properties.Resources.ErrorDrawMap, ex.Message),
                    MXDDoctor.Properties.Resources.ErrorDrawMapCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Starts a gesture: it records the map point under the cursor, starts a pan when the pan
        /// tool is current, and sets _InUse so that the move and up handlers act. The zoom tools
        /// draw nothing until the mouse moves.
        /// </summary>
        private void picPreview_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (_ActiveView != null)
                {
                    // DisplayTransformation converts the control's pixel coordinates into map
                    // units.
                    _Point = _ActiveView.ScreenDisplay.DisplayTransformation.ToMapPoint(e.X, e.Y);
                    if (_CurrentTool == "btnPan")
                    {
                        _ActiveView.ScreenDisplay.PanStart(_Point);
                    }
                    _InUse = true;
                }
            }
            catch (Exception ex)
            {
                RTLMessageBox.Show(string.Format("{0}: {1}", Properties.Resources.ErrorCaption, ex.Message));
            }
        }

        /// <summary>
        /// While the button is down, this either moves the pan or stretches the zoom box to the
        /// cursor.
        /// </summary>
        private void picPreview_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (_ActiveView == null) return;

                if (_InUse == false) return;

                IPoint point = _ActiveView.ScreenDisplay.DisplayTransformation.ToMapPoint(e.X, e.Y);
                if (_CurrentTool == "btnPan")
                {
                    _ActiveView.ScreenDisplay.PanMoveTo(point);
                }
                else
                {
                    // The box is created on the first move and starts at the mouse-down point, so
                    // a plain click never creates one.
                    if (_Feedback == null)
                    {
                        _Feedback = new NewEnvelopeFeedback();
                        _Feedback.Display = _ActiveView.ScreenDisplay;
                        _Feedback.Start(_Point);
                    }
                    _Feedback.MoveTo(point);
                }
            }
            catch (Exception ex)
            {
                RTLMessageBox.Show(string.Format("{0}: {1}", Properties.Resources.ErrorCaption, ex.Message));
            }
        }

        /// <summary>
        /// Ends a gesture and sets the new extent. A pan takes the panned envelope. A dragged box
        /// is either applied as it is (zoom in) or used to stretch the extent (zoom out). A click
        /// without a drag zooms by a fixed factor around the clicked point. The view is then
        /// refreshed and the gesture state is reset.
        /// </summary>
        private void picPreview_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (_ActiveView == null) return;

                if (_InUse == false) return;

                IEnvelope envelope = null;
                if (_CurrentTool == "btnPan")
                {
                    // PanStop ends the pan and returns the extent shown at its end.
                    envelope = _ActiveView.ScreenDisplay.PanStop();
                    _ActiveView.Extent = envelope;
                }
                else
                {
                    if (_Feedback != null)
                    {
                        // Stop takes the box off the display and returns it in map units.
                        envelope = _Feedback.Stop();
                    }
                    if (envelope != null)
                    {
                        if (_CurrentTool == "btnZoomIn")
                        {
                            // A zoom-in box without area is ignored, and so is one whose width or
                            // height is not above a millionth of the full extent. For example,
                            // with a full width of 2,000,000 the box must be wider than 2. The
                            // view is still refreshed.
                            if (envelope.Width > 0 &&
                                envelope.Height > 0 &&
                                _ActiveView.FullExtent.Width / 1000000 < envelope.Width &&
                                _ActiveView.FullExtent.Height / 1000000 < envelope.Height)
                            {
                                _ActiveView.Extent = envelope;
                            }
                        }
                        else if (envelope.Width != 0 && envelope.Height != 0)
                        {
                            // Only a zoom-out box with area gets here: one with zero width or height
                            // would divide by zero in the scaling below, so it leaves the extent.
                            // Zoom out stretches the current extent so that what is on screen now
                            // fits inside the dragged box. Each axis is scaled by extent/box. For
                            // an extent from 0 to 100 and a box from 25 to 75, the factor is 2 and
                            // the width becomes 200. XMin becomes 0 - (25 - 0) * 2 = -50 and XMax
                            // becomes 150.
                            double width = _ActiveView.Extent.Width *
                                (_ActiveView.Extent.Width / envelope.Width);
                            double height = _ActiveView.Extent.Height *
                                (_ActiveView.Extent.Height / envelope.Height);
                            IEnvelope env = new EnvelopeClass();
                            env.PutCoords(_ActiveView.Extent.XMin -
                                ((envelope.XMin - _ActiveView.Extent.XMin) *
                                    (_ActiveView.Extent.Width / envelope.Width)),
                                _ActiveView.Extent.YMin -
                                ((envelope.YMin - _ActiveView.Extent.YMin) *
                                    (_ActiveView.Extent.Height / envelope.Height)),
                                _ActiveView.Extent.XMin -
                                ((envelope.XMin - _ActiveView.Extent.XMin) *
                                    (_ActiveView.Extent.Width / envelope.Width)) + width,
                                _ActiveView.Extent.YMin -
                                ((envelope.YMin - _ActiveView.Extent.YMin) *
                                    (_ActiveView.Extent.Height / envelope.Height)) + height
                                );

                            _ActiveView.Extent = env;
                        }
                    }
                    else
                    {
                        // No box was dragged, so this was a click. Expand with asRatio true scales
                        // about the center: 0.5 halves the width and height, and 2 doubles them,
                        // so an extent 100 wide becomes 50 or 200. CenterAt then moves it onto the
                        // clicked point.
                        envelope = _ActiveView.Extent;
                        if (_CurrentTool == "btnZoomIn")
                        {
                            envelope.Expand(0.5, 0.5, true);
                        }
                        else
                        {
                            envelope.Expand(2, 2, true);
                        }
                        envelope.CenterAt(_Point);
                        _ActiveView.Extent = envelope;
                    }
                }

                // After the refresh, clearing _InUse and _Feedback lets the next mouse-down start
                // a fresh gesture.
                _ActiveView.Refresh();
                _InUse = false;
                _Feedback = null;

            }
            catch (Exception ex)
            {
                RTLMessageBox.Show(string.Format("{0}: {1}", Properties.Resources.ErrorCaption, ex.Message));
            }

        }

        #endregion

        #region Utility Routines

        /// <summary>
        /// Empty text clears the progress box. Any other text is appended with no separator, so
        /// callers add their own line ends.
        /// </summary>
        private void AddText(string text)
        {
            if (text == "")
            {
                txtProgress.Text = "";
            }
            else
            {
                txtProgress.Text = txtProgress.Text + text;
            }
        }

        /// <summary>
        /// Returns true only for a writable map document in which the helper reports no "Maps"
        /// part. Any error is shown and the result stays false. chkTreatAll_CheckStateChanged calls
        /// it with the target path.
        /// </summary>
        private bool IsArcMapFreeDoc(string filePath)
        {
            // check whether the source document is an ArcMap type document that 
            // was saved as an ArcReader type (fast load) document

            bool isArcMapFreeDoc = false;

            try
            {
                MapDocument mapDocument = new MapDocument();
                // A read-only or non-map file skips the presence check and counts as not this kind
                // of document.
                if (mapDocument.get_IsMapDocument(filePath) == true &&
                    mapDocument.get_IsReadOnly(filePath) == false)
                {
                    bool isPresent;
                    _DocumentHelper.Present(filePath, "Maps", out isPresent);
                    if (isPresent == false)
                    {
                        isArcMapFreeDoc = true;
                    }
                }
            }
            catch (Exception ex)
            {
                RTLMessageBox.Show(Properties.Resources.ErrorCaption + ": " + ex.Message);
            }

            return isArcMapFreeDoc;
        }

        /// <summary>
        /// Builds the text report for the source. It holds a heading, the element names, then each
        /// element's name, type and size in bytes, then the helper's diagnosis of the map and page
        /// layout stream. When a report is already shown, the user can cancel and keep it.
        /// </summary>
        private void GenerateReport()
        {
            try
            {
                if (txtReport.Text != "")
                {
                    if (RTLMessageBox.Show(Properties.Resources.SaveReport, Properties.Resources.SaveReportCaption,
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                    {
                        EnableReport(true);
                        return;
                    }
                }

                // The helper is used here through its element interface. An object without that
                // interface gives null, and the call below then throws into the catch.
                IElementHelper elementHelper = _DocumentHelper as IElementHelper;

                string strReport;
                int intInnerLoop = 0;

                // Fills positions 0, 1 and 2 of the ReportHeading resource with the source path,
                // the current time and the element count.
                strReport = string.Format(Properties.Resources.ReportHeading + Environment.NewLine, txtSourceMXD.Text, DateTime.Now.ToString(),
                                                          elementHelper.get_ElementCount(txtSourceMXD.Text).ToString());

                // The element count is read from the file again on every test of the loop
                // condition.
                for (intInnerLoop = 0; intInnerLoop < elementHelper.get_ElementCount(txtSourceMXD.Text); intInnerLoop++)
                {
                    strReport += "\t" + elementHelper.get_ElementDetail(txtSourceMXD.Text, intInnerLoop,
                        esriDocumentHelperElementTypes.esriDocumentHelperElementName) + Environment.NewLine;
                }

                strReport += Environment.NewLine + Environment.NewLine + Properties.Resources.DocDetails +
                    ":" + Environment.NewLine;
                // A second pass over the same elements, this time adding each one's type and size
                // under its name.
                for (intInnerLoop = 0; intInnerLoop < elementHelper.get_ElementCount(txtSourceMXD.Text); intInnerLoop++)
                {
                    strReport +=
                       elementHelper.get_ElementDetail(txtSourceMXD.Text, intInnerLoop,
                                                        esriDocumentHelperElementTypes.esriDocumentHelperElementName) + Environment.NewLine +
                        "\t" + Properties.Resources.Type + ": " + elementHelper.get_ElementDetail(txtSourceMXD.Text, intInnerLoop,
                                                        esriDocumentHelperElementTypes.esriDocumentHelperElementType) + Environment.NewLine +
                        "\t" + Properties.Resources.Size + ": " + elementHelper.get_ElementDetail(txtSourceMXD.Text, intInnerLoop,
                                                        esriDocumentHelperElementTypes.esriDocumentHelperElementSize) +
                         " " + Properties.Resources.Bytes + Environment.NewLine;
                }

                strReport += Environment.NewLine + Environment.NewLine + Properties.Resources.ObjectInfo +
                    ":" + Environment.NewLine;

                IDocumentHelper3 objDoc = _DocumentHelper as IDocumentHelper3;
                string strObjectID = "";
                string strDetail = "";
                // The helper fills strDetail with text for the report and strObjectID with a class
                // id. An empty id leads to the "no corrupt object" line, and any other id is
                // reported as the corrupt object's class id.
                objDoc.DebugMapPageLayoutStream(txtSourceMXD.Text, ref strDetail, ref strObjectID);
                strReport += Environment.NewLine + strDetail;

                if (strObjectID.Length > 0)
                {
                    strReport += Environment.NewLine + Properties.Resources.CorruptObject;
                    strReport += Environment.NewLine + Properties.Resources.CLSID + " = " + strObjectID;
                }
                else
                    strReport += Environment.NewLine + Properties.Resources.NoCorruptObject;

                // Replaces any earlier report as a whole; nothing is appended to it.
                this.txtReport.Text = strReport; // Report includes input source.
                EnableReport(true);
            }
            catch (Exception ex)
            {
                RTLMessageBox.Show(string.Format("{0}: {1}", Properties.Resources.ErrorCaption, ex.Message));
            }
        }

        /// <summary>
        /// Writes the shown report to a file chosen by the user, where StreamWriter creates the
        /// file or overwrites an existing one. Nothing happens when no report exists or when the
        /// dialog is cancelled.
        /// </summary>
        private void SaveReport()
        {
            if (txtReport.Text == "")
            {
                RTLMessageBox.Show(Properties.Resources.NoReport, Properties.Resources.NoReportCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Suggests "MXDDoctor.txt" as the file name. GetSaveFileName returns "" for anything
            // but OK.
            string filePath = GetSaveFileName("MXDDoctor.txt", Properties.Resources.ReportFile,
                Properties.Resources.TextFiles + " (*.txt)|*.txt");

            if (filePath == "")
            {
                return;
            }
            else
            {
                using (StreamWriter s = new StreamWriter(filePath))
                {
                    s.Write(txtReport.Text);
                    s.Close();
                }
            }
        }

        /// <summary>
        /// Turns a tool name into the cursor for picPreview. "" and any unknown name give the
        /// default cursor.
        /// </summary>
        void SetCursor(string icon)
        {
            if (icon == "btnPan")
            {
                picPreview.Cursor = Cursors.Hand;
            }
            else if (icon == "btnZoomIn" || icon == "btnZoomOut")
            {
                picPreview.Cursor = Cursors.Cross;
            }
            else
            {
                picPreview.Cursor = Cursors.Default;
            }
        }

        #endregion

        #region User Interface Functions

        private void Main_Load(object sender, EventArgs e)
        {
            // All setup runs through this handler, after the controls exist.
            SetUpUIDuringFormLoad();
        }

        /// <summary>
        /// Clears the report, preview, map list and target before a new source is chosen, so
        /// nothing on screen still refers to the previous document. It then picks the file,
        /// confirms the slow diagnosis and runs ValidateMapdocument.
        /// </summary>
        private void btnBrowseForSourceMXD_Click(object sender, EventArgs e)
        {
            #region Reset UI Status

            EnableReport(false);
            EnablePreview(false);
            ClearPreview();

            comboNumberofItems.Items.Clear();
            txtTargetMXD.Text = "";
            txtReport.Text = "";
            #endregion

            try
            {
                // Pick input source.
                string strMXD = GetFileName(Properties.Resources.SelectDoc,
                    Properties.Resources.MapDoc + " (*.mxd)|*.mxd|" + Properties.Resources.AllFiles + " (*.*)|*.*");

                // "" means the dialog was cancelled or the name was rejected, and the source box
                // keeps its old text.
                if (strMXD == "")
                {
                    return;
                }
                txtSourceMXD.Text = strMXD;

                #region Warn the User when Beginning to Diagnose

                // Warn the User that this may take some time
                if (RTLMessageBox.Show(Properties.Resources.WarnSlow, Properties.Resources.WarnCaption,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel)
                {
                    // User selected no             
                    txtSourceMXD.Text = "";
                    // A declined diagnosis leaves no source, so nothing later reads the chosen
                    // path.
                    return;
                }
                #endregion

                // Errors from the diagnosis reach the catch below, which disables the document
                // groups and clears the source path.
                ValidateMapdocument();

            }
            catch (Exception ex)
            {
                // Greys the status pictures and disables the diagnosis groups and the target
                // group.
                EnableDocUI(false);
                txtSourceMXD.Text = "";
                RTLMessageBox.Show(Properties.Resources.ErrorCaption + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Diagnoses the source document. A part's status key is true when it loads, its status box
        /// is checked when it is present, and its status picture tells which of the two holds. A
        /// file that is not a map document throws to the caller.
        /// </summary>
        private void ValidateMapdocument()
        {
            string strMXD = txtSourceMXD.Text;

            // Every map is listed, starting with its index, because PreviewDataFrame parses the
            // index from the entry and refuses the entries marked "Invalid Map".
            comboNumberofItems.Items.Clear();
            // Maps are numbered from 0 to the count minus 1, and these are the indexes that
            // get_Map accepts.
            int intMapCount = _DocumentHelper.get_MapCount(strMXD);
            int intValidMaps = 0;
            for (int intIndex = 0; intIndex < intMapCount; intIndex++)
            {
                // LoadPart turns a throwing map into null, so one damaged map does not stop the
                // loop.
                IMap map = LoadPart(() => _DocumentHelper.get_Map(strMXD, intIndex)) as IMap;
                if (map != null)
                {
                    // For example "0 - Layers". The number before the first space is what
                    // PreviewDataFrame reads back.
                    comboNumberofItems.Items.Add(intIndex.ToString() + " - " + map.Name);
                    intValidMaps++;
                }
                else
                {
                    comboNumberofItems.Items.Add(intIndex.ToString() + " - Invalid Map");
                }
            }
            if (comboNumberofItems.Items.Count > 0)
            {
                // Selecting the first entry means Preview Map works without the user choosing one.
                comboNumberofItems.SelectedIndex = 0;
            }

            bool blnVBAProject;
            // The VBA project is judged only by presence; it is never loaded here.
            _DocumentHelper.Present(strMXD, "VBAProject", out blnVBAProject);
            // Maps count as loaded when at least one of them loads.
            _StatusCollection["Maps"] = intValidMaps > 0;
            _StatusCollection["PageLayout"] = LoadPart(() => _DocumentHelper.get_Object(strMXD,
                esriDocumentHelperObjectTypes.esriDocumentPageLayout)) != null;
            _StatusCollection["PreviewPicture"] = LoadPart(() => _DocumentHelper.get_Object(strMXD,
                esriDocumentHelperObjectTypes.esriDocumentPreviewPicture)) != null;
            _StatusCollection["StyleGallery"] = LoadPart(() => _DocumentHelper.get_Object(strMXD,
                esriDocumentHelperObjectTypes.esriDocumentStyleGallery)) != null;
            _StatusCollection["VBAProject"] = blnVBAProject;

            // EnableRepairUI(false) disables the target group too, so EnableDocUI(true) follows it
            // and the repair options wait for a target. EnableDocUI resets the status pictures.
            EnableRepairUI(false);
            EnableDocUI(true);

            // Maps alone can be partly valid. With 3 maps of which 2 load, the picture is
            // "Exclamation". With none loading, the flag is false and the picture is "Red".
            ShowStatus("Maps", chkStatusMaps, picStatusMaps, intValidMaps < intMapCount);
            ShowStatus("PageLayout", chkStatusPageLayout, picStatusPageLayout, false);
            ShowStatus("PreviewPicture", chkStatusPreview, picStatusPreview, false);
            ShowStatus("StyleGallery", chkStatusStyleGallery, picStatusStyleGallery, false);
            ShowStatus("VBAProject", chkStatusVBAProject, picStatusVBAProject, false);
        }

        /// <summary>
        /// A part whose loading throws is a part that does not load.
        /// </summary>
        private object LoadPart(Func<object> load)
        {
            // Any exception counts, so a missing part and a damaged one look alike here.
            // ShowStatus asks about presence separately.
            try
            {
                return load();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// "Question" when the part is missing, "Red" when it does not load, "Exclamation" when only
        /// some of it loads, "Green" when it loads.
        /// </summary>
        private void ShowStatus(string strElement, CheckBox chkStatus, PictureBox picStatus, bool blnPartly)
        {
            // Presence is asked of the helper again here, apart from the load flags. The order of
            // the tests matters: missing outranks not loading, which outranks partly loading.
            bool blnPresent;
            _DocumentHelper.Present(txtSourceMXD.Text, strElement, out blnPresent);
            chkStatus.Checked = blnPresent;

            if (blnPresent == false)
            {
                picStatus.Image = imlChecks.Images["Question"];
            }
            else if (_StatusCollection[strElement] == false)
            {
                picStatus.Image = imlChecks.Images["Red"];
            }
            else if (blnPartly)
            {
                picStatus.Image = imlChecks.Images["Exclamation"];
            }
            else
            {
                picStatus.Image = imlChecks.Images["Green"];
            }
        }

        /// <summary>
        /// Asks for the target path, suggesting the source's base name plus "_fixed.mxd", then
        /// refreshes the repair options for the new target.
        /// </summary>
        private void btnBrowseForTargetMXD_Click(object sender, EventArgs e)
        {
            try
            {
                // A cancelled dialog leaves the target as it is.
                string strTarget = GetSaveFileName(Path.GetFileNameWithoutExtension(txtSourceMXD.Text) + "_fixed.mxd",
                    Properties.Resources.SelectTarget, Properties.Resources.MapDoc + " (*.mxd)|*.mxd");
                if (strTarget == "")
                {
                    return;
                }
                // The path is shown in the box, and the repair button reads it back from there.
                txtTargetMXD.Text = strTarget;
                // With both paths now set, this enables the repair controls and reapplies the
                // treat-all defaults.
                SyncTargetTab();
            }
            catch (Exception ex)
            {
                RTLMessageBox.Show(Properties.Resources.ErrorCaption + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Writes the target anew: an empty map document into which the parts that the options
        /// select are copied from the source, each step reported in the progress box.
        /// </summary>
        private void btnCreateFixedDocument_Click(object sender, EventArgs e)
        {
            string strTarget = txtTargetMXD.Text;
            // Clears the progress of any earlier run.
            AddText("");

            try
            {
                AddText(string.Format(Properties.Resources.RepairCreate, strTarget) + Environment.NewLine);
                IMapDocument mapDocument = new MapDocument();
                // The target is created and saved first, so it exists as a map document before
                // ReplaceObject copies parts into it.
                mapDocument.New(strTarget);
                mapDocument.Save(true, false);

                // Page layout and maps are copied only when their box is checked. "Page layout and
                // valid maps" runs the page layout step and then the maps step. "Page layout and
                // new map" runs the page layout step and then the new map step.
                if (chkPageLayout.Checked)
                {
                    if (optionPageLayoutOnly.Checked || optionPageLayoutandValidMaps.Checked || optionPageLayoutandNewMap.Checked)
                    {
                        ReplacePart(esriDocumentHelperReplacementObjectTypes.esriDocumentReplacePageLayout, Properties.Resources.RepairPageLayout);
                    }
                    if (optionMapsOnly.Checked || optionPageLayoutandValidMaps.Checked)
                    {
                        ReplacePart(esriDocumentHelperReplacementObjectTypes.esriDocumentReplaceMaps, Properties.Resources.RepairMaps);
                    }
                    if (optionPageLayoutandNewMap.Checked)
                    {
                        ReplacePart(esriDocumentHelperReplacementObjectTypes.esriDocumentReplaceNewMap, Properties.Resources.RepairNewMap);
                    }
                }
                // Each remaining part is copied on its own box, whatever the page layout choice.
                if (chkRepairVBAProject.Checked)
                {
                    ReplacePart(esriDocumentHelperReplacementObjectTypes.esriDocumentReplaceVBAProject, Properties.Resources.RepairVBAProject);
                }
                if (chkRepairStyleGallery.Checked)
                {
                    ReplacePart(esriDocumentHelperReplacementObjectTypes.esriDocumentReplaceStyleGallery, Properties.Resources.RepairStyleGallery);
                }
                if (chkRepairPreviewImage.Checked)
                {
                    ReplacePart(esriDocumentHelperReplacementObjectTypes.esriDocumentReplacePreviewPicture, Properties.Resources.RepairPreviewPicture);
                }

                AddText(Properties.Resources.RepairDone);
                RTLMessageBox.Show(Properties.Resources.RepairDone);
            }
            catch (Exception ex)
            {
                // An error stops the steps that follow, and the progress box ends with the error
                // text.
                AddText(Properties.Resources.ErrorCaption + ": " + ex.Message);
                RTLMessageBox.Show(Properties.Resources.ErrorCaption + ": " + ex.Message);
            }
        }

        /// <summary>
        /// The step is logged before the copy, so after a failure the last progress line names the
        /// step that failed.
        /// </summary>
        private void ReplacePart(esriDocumentHelperReplacementObjectTypes type, string strStep)
        {
            AddText(strStep + Environment.NewLine);
            _DocumentHelper.ReplaceObject(txtSourceMXD.Text, txtTargetMXD.Text, type);
        }

        /// <summary>
        /// Enables or disables the diagnosis groups and the target group together. It also resets
        /// every PictureBox in the status group to "Empty" or to "EmptyGrey". The exact type
        /// comparison skips controls of any other type.
        /// </summary>
        private void EnableDocUI(bool enable)
        {
            this.grpDocumentStatus.Enabled = enable;
            this.grpPreviews.Enabled = enable;
            this.grpViewer.Enabled = enable;
            this.grpDiagnosticReport.Enabled = enable;
            this.grpTargetMXDFile.Enabled = enable;

            if (enable == true)
            {
                // Gray out status Icons
                foreach (Control ctrl in grpDocumentStatus.Controls)
                {
                    if (ctrl.GetType() == typeof(PictureBox))
                    {
                        PictureBox pBox = ctrl as PictureBox;
                        pBox.Image = imlChecks.Images["Empty"];
                    }
                }
            }
            else
            {
                // Gray out status Icons
                foreach (Control ctrl in grpDocumentStatus.Controls)
                {
                    if (ctrl.GetType() == typeof(PictureBox))
                    {
                        PictureBox pBox = ctrl as PictureBox;
                        pBox.Image = imlChecks.Images["EmptyGrey"];
                    }
                }
            }
        }

        /// <summary>
        /// Enabling turns on all four repair boxes. Disabling leaves each box enabled only when its
        /// part loaded, and the page layout box when either maps or the page layout loaded. The
        /// four options are enabled only when enabling with chkPageLayout checked, and even then
        /// only when the part they need loaded.
        /// </summary>
        private void EnableRepairUI(bool enable)
        {
            this.grpTargetMXDFile.Enabled = enable;
            this.grpRepairOptions.Enabled = enable;
            if (enable == true)
            {
                this.chkRepairVBAProject.Enabled = enable;
                this.chkRepairStyleGallery.Enabled = enable;
                this.chkRepairPreviewImage.Enabled = enable;
                this.chkPageLayout.Enabled = enable;
            }
            else
            {
                this.chkRepairVBAProject.Enabled = _StatusCollection["VBAProject"];
                this.chkRepairStyleGallery.Enabled = _StatusCollection["StyleGallery"];
                this.chkRepairPreviewImage.Enabled = _StatusCollection["PreviewPicture"];
                this.chkPageLayout.Enabled = (_StatusCollection["Maps"] || _StatusCollection["PageLayout"]) ? true : false;
            }

            this.optionPageLayoutOnly.Enabled = (enable && (chkPageLayout.Checked == true)) ? _StatusCollection["PageLayout"] : false;
            this.optionMapsOnly.Enabled = (enable && (chkPageLayout.Checked == true)) ? _StatusCollection["Maps"] : false;
            this.optionPageLayoutandValidMaps.Enabled = (enable && (chkPageLayout.Checked == true)) ? _StatusCollection["PageLayout"] : false;
            this.optionPageLayoutandNewMap.Enabled = (enable && (chkPageLayout.Checked == true)) ? _StatusCollection["PageLayout"] : false;

        }

        /// <summary>
        /// Enabling always starts with zoom in checked and current. Disabling clears the tool, so
        /// the mouse handlers fall to the zoom-out branches and SetCursor gives the default cursor.
        /// </summary>
        private void EnableToolBarUI(bool enable)
        {
            if (enable == true)
            {
                this.NavigationToolstrip.Enabled = true;
                // The button's Name is stored so that NavigationToolstrip_Click can find this
                // button again through Items[_CurrentTool].
                _CurrentTool = this.btnZoomIn.Name;
                btnZoomIn.Checked = true;
                SetCursor(_CurrentTool);
            }
            else
            {
                _CurrentTool = "";
                this.NavigationToolstrip.Enabled = false;
                SetCursor(_CurrentTool);
            }

        }

        /// <summary>
        /// Shows or hides the report box, and brings its tab forward only when showing it.
        /// </summary>
        private void EnableReport(bool enable)
        {
            this.txtReport.Visible = enable;
            if (enable == true) tabsViewer.SelectedTab = this.tabReport;
        }

        /// <summary>
        /// Shows or hides the picture and the toolbar together, and brings the preview tab forward
        /// only when showing them.
        /// </summary>
        private void EnablePreview(bool enable)
        {
            this.picPreview.Visible = enable;
            this.NavigationToolstrip.Visible = enable;
            if (enable == true) tabsViewer.SelectedTab = this.tabPreview;
        }

        private void btnPreviewMap_Click(object sender, EventArgs e)
        {
            PreviewDataFrame();
        }

        private void btnPreviewPageLayout_Click(object sender, EventArgs e)
        {
            PreviewPageLayout();
        }

        /// <summary>
        /// Returns the chosen path, or "" when the dialog is cancelled, when the name does not
        /// contain ".mxd" (after a message), or when an error occurs. The check is a substring
        /// test, so "a.mxd.bak" also passes.
        /// </summary>
        private string GetFileName(string title, string filter)
        {
            string filePath = string.Empty;

            OpenFileDialog openFileDialog = new OpenFileDialog();

            try
            {
                openFileDialog.Title = title;
                openFileDialog.Filter = filter;
                if (openFileDialog.ShowDialog() == DialogResult.Cancel)
                {
                    return filePath;
                }
                else
                {
                    if (!openFileDialog.FileName.Contains(".mxd"))
                    {
                        RTLMessageBox.Show(Properties.Resources.SelectValid);
                        return filePath;
                    }
                    else
                    {
                        filePath = openFileDialog.FileName;
                    }
                }
            }
            catch (Exception ex)
            {
                RTLMessageBox.Show(Properties.Resources.ErrorOpen + ": " + ex.Message);
            }

            return filePath;
        }

        /// <summary>
        /// Full extent is a one-shot command: it resets the view and checks the current tool again,
        /// keeping _CurrentTool. Any other button becomes the current tool, and the previous one,
        /// found by name in Items, is unchecked.
        /// </summary>
        private void NavigationToolstrip_Click(object sender, EventArgs e)
        {
            ToolStripButton btnCurrent = this.NavigationToolstrip.Items[_CurrentTool] as ToolStripButton;
            ToolStripButton btnSelected = sender as ToolStripButton;

            if (btnSelected.Name == "btnFullExtent")
            {
                if (_ActiveView != null)
                {
                    _ActiveView.Extent = _ActiveView.FullExtent;
                    _ActiveView.Refresh();
                }
                btnCurrent.Checked = true;
                SetCursor(_CurrentTool);
            }
            else
            {
                btnCurrent.Checked = false;
                _CurrentTool = btnSelected.Name;
                SetCursor(_CurrentTool);
                btnSelected.Checked = true;
            }
        }

        /// <summary>
        /// Runs after a target is chosen. The repair options follow whether a source is set, and
        /// Treat All and the repair button need both paths. The box ends checked either way, so the
        /// repair boxes take their all-parts defaults.
        /// </summary>
        private void SyncTargetTab()
        {
            this.grpRepairOptions.Enabled = txtSourceMXD.Text != "";
            this.chkTreatAll.Enabled = (txtSourceMXD.Text != "" && txtTargetMXD.Text != "") ? true : false;
            // Checking the box raises chkTreatAll_CheckStateChanged only when it was unchecked, so
            // the handler is called directly when the box is already checked.
            if (this.chkTreatAll.Checked)
            {
                this.chkTreatAll_CheckStateChanged(this.chkTreatAll, new EventArgs());
            }
            // When the box was unchecked, this assignment raises the handler itself.
            this.chkTreatAll.CheckState = CheckState.Checked;
             this.btnCreateFixedDocument.Enabled =( txtSourceMXD.Text != "" && txtTargetMXD.Text != "" ) ? true : false;
            // Puts the caret at the end so the file name at the end of a long path stays visible.
            this.txtTargetMXD.SelectionStart = txtTargetMXD.Text.Length;
        }

        /// <summary>
        /// Order matters here. The old image is disposed before its reference is dropped. The view
        /// is deactivated so it stops drawing into picPreview's window, the box is repainted empty,
        /// and the toolbar is disabled.
        /// </summary>
        private void ClearPreview()
        {
            #region Remove active view from Picturebox

            try
            {
                if (picPreview.Image != null) picPreview.Image.Dispose();
                picPreview.Image = null;

                if (_ActiveView != null)
                {
                    // Scroll bars are switched off on the view before it is deactivated.
                    _ActiveView.ShowScrollBars = false;
                    _ActiveView.Deactivate();
                    _ActiveView = null;
                }
                picPreview.Refresh();

                EnableToolBarUI(false);
            }
            catch (Exception ex)
            {
                RTLMessageBox.Show(Properties.Resources.ErrorCaption + ": " + ex.Message);
            }

            #endregion
        }

        /// <summary>
        /// With Treat All checked, the single boxes are disabled, and each one is checked only when
        /// its part loaded. With it unchecked, those boxes are enabled as far as their parts
        /// loaded, and cleared. The target is then checked for a missing maps part. Finally the
        /// page layout box and one option are set from the maps and page layout flags.
        /// </summary>
        private void chkTreatAll_CheckStateChanged(object sender, EventArgs e)
        {
            this.grpRepairPageLayoutAndMaps.Enabled = (this.chkTreatAll.CheckState == CheckState.Unchecked) ? true : false;
            this.grpRepairMisc.Enabled = (this.chkTreatAll.CheckState == CheckState.Unchecked) ? true : false;

            this.chkRepairVBAProject.Enabled = (this.chkTreatAll.CheckState == CheckState.Unchecked && _StatusCollection["VBAProject"]) ? true : false;
            this.chkRepairStyleGallery.Enabled = (this.chkTreatAll.CheckState == CheckState.Unchecked && _StatusCollection["StyleGallery"]) ? true : false;
            this.chkRepairPreviewImage.Enabled = (this.chkTreatAll.CheckState == CheckState.Unchecked && _StatusCollection["PreviewPicture"]) ? true : false;

            this.chkRepairVBAProject.CheckState = this.chkTreatAll.CheckState;
            this.chkRepairStyleGallery.CheckState = this.chkTreatAll.CheckState;
            this.chkRepairPreviewImage.CheckState = this.chkTreatAll.CheckState;

            // A part that did not load is never copied, whatever Treat All says.
            if (!_StatusCollection["VBAProject"]) this.chkRepairVBAProject.CheckState = CheckState.Unchecked;
            if (!_StatusCollection["StyleGallery"]) this.chkRepairStyleGallery.CheckState = CheckState.Unchecked;
            if (!_StatusCollection["PreviewPicture"]) this.chkRepairPreviewImage.CheckState = CheckState.Unchecked;

            // The target path is tested here. When the test passes, the VBA project and style
            // gallery boxes are cleared and locked.
            if (IsArcMapFreeDoc(txtTargetMXD.Text) == true)
            {
                RTLMessageBox.Show(Properties.Resources.WarnNonArcMap, Properties.Resources.DevDocCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

                chkRepairVBAProject.CheckState = CheckState.Unchecked;
                chkRepairStyleGallery.CheckState = CheckState.Unchecked;

                this.chkRepairVBAProject.Enabled = false;
                this.chkRepairStyleGallery.Enabled = false;
            }

            this.chkPageLayout.Enabled = (this.chkTreatAll.CheckState == CheckState.Unchecked && (_StatusCollection["PageLayout"]  || _StatusCollection["Maps"]) ) ? true : false;
            this.chkPageLayout.CheckState = CheckState.Unchecked;
            // Called directly so the options' enabled state is worked out again, even when no
            // event was raised because the box was already unchecked.
            this.chkPageLayout_CheckStateChanged(this.chkPageLayout, new EventArgs());

            this.optionPageLayoutOnly.Checked = false;
            this.optionMapsOnly.Checked = false;
            this.optionPageLayoutandValidMaps.Checked = false;
            this.optionPageLayoutandNewMap.Checked = false;

            // The box takes Treat All's state only when there is a page layout or a map to copy.
            if (_StatusCollection["PageLayout"] || _StatusCollection["Maps"]) this.chkPageLayout.CheckState = this.chkTreatAll.CheckState;

            // Loaded flags choose the option. Both give "page layout and valid maps", the page
            // layout alone gives "page layout only", maps alone give "maps only", and neither
            // leaves no option checked.
            if (_StatusCollection["PageLayout"] && _StatusCollection["Maps"])
                this.optionPageLayoutandValidMaps.Checked = true;
            else if (_StatusCollection["PageLayout"])
                this.optionPageLayoutOnly.Checked = true;
            else if (_StatusCollection["Maps"])
                this.optionMapsOnly.Checked = true;

        }

        /// <summary>
        /// An option is enabled only when Treat All is off, the page layout box is checked and the
        /// part it needs loaded. "Maps only" needs the maps, and the other three need the page
        /// layout.
        /// </summary>
        private void chkPageLayout_CheckStateChanged(object sender, EventArgs e)
        {
            this.optionPageLayoutOnly.Enabled = (this.chkTreatAll.CheckState == CheckState.Unchecked && this.chkPageLayout.CheckState == CheckState.Checked && _StatusCollection["PageLayout"]) ? true : false;
            this.optionMapsOnly.Enabled = (this.chkTreatAll.CheckState == CheckState.Unchecked && this.chkPageLayout.CheckState == CheckState.Checked && _StatusCollection["Maps"]) ? true : false;
            this.optionPageLayoutandValidMaps.Enabled = (this.chkTreatAll.CheckState == CheckState.Unchecked && this.chkPageLayout.CheckState == CheckState.Checked && _StatusCollection["PageLayout"]) ? true : false;
            this.optionPageLayoutandNewMap.Enabled = (this.chkTreatAll.CheckState == CheckState.Unchecked && this.chkPageLayout.CheckState == CheckState.Checked && _StatusCollection["PageLayout"]) ? true : false;
        }

        private void btnReportGenerate_Click(object sender, EventArgs e)
        {
            GenerateReport();
        }

        private void btnReportPrinterSetup_Click(object sender, EventArgs e)
        {
            // Fresh settings are used every time, so earlier choices are not carried over. The
            // chosen printer and page settings are passed to printDocument.
            pageSetupDialog.PageSettings = new System.Drawing.Printing.PageSettings();
            pageSetupDialog.PrinterSettings = new System.Drawing.Printing.PrinterSettings();
            pageSetupDialog.ShowNetwork = false;
            // Cancelling keeps the settings that printDocument already has.
            if (pageSetupDialog.ShowDialog() == DialogResult.OK)
            {
                printDocument.PrinterSettings = pageSetupDialog.PrinterSettings;
                printDocument.DefaultPageSettings = pageSetupDialog.PageSettings;
            }
        }

        private void btnReportSave_Click(object sender, EventArgs e)
        {
            SaveReport();
        }

        /// <summary>
        /// Returns the chosen path, or "" for any result other than OK. FilterIndex 1 selects the
        /// first pair in the filter.
        /// </summary>
        private string GetSaveFileName(string startFile, string title, string filter)
        {
            string filePath = "";

            SaveFileDialog save = new SaveFileDialog();
            save.Title = title;
            save.Filter = filter;
            save.FilterIndex = 1;
            save.FileName = startFile;

            if (save.ShowDialog() == DialogResult.OK)
            {
                filePath = save.FileName;
            }

            return filePath;
        }

        private void btnReportPrint_Click(object sender, EventArgs e)
        {
            if (txtReport.Text == "")
            {
                RTLMessageBox.Show(Properties.Resources.NoPrint);
                return;
            }

            this.printDialog.Document = printDocument;
            // A fresh reader for each request means printing starts at the first line. When the
            // dialog is cancelled, this reader is simply replaced on the next request.
            _StringReader = new StringReader(txtReport.Text);

            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                printDocument.Print();
            }
        }

        /// <summary>
        /// Prints one page per call. The loop draws lines from _StringReader at the top-left margin
        /// until the page is full or the text runs out, and HasMorePages tells the print system
        /// whether to call again.
        /// </summary>
        private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            if (_StringReader == null)
            {
                RTLMessageBox.Show(Properties.Resources.NoPrint);
                return;
            }

            float LinesPerPage = 0;
            float YPosition = 0;
            int Count = 0;
            float LeftMargin = e.MarginBounds.Left;
            float TopMargin = e.MarginBounds.Top;
            string Line = null;
            Font PrintFont = this.txtReport.Font;
            SolidBrush PrintBrush = new SolidBrush(Color.Black);

            // Page height divided by line height. For example, a 900-unit margin height and a
            // 15-unit line give 60 lines, drawn at offsets 0, 15 and so on up to 885.
            LinesPerPage = e.MarginBounds.Height / PrintFont.GetHeight(e.Graphics);

            // The count is tested before reading, so a full page stops without taking the next
            // line from the reader.
            while (Count < LinesPerPage && ((Line = _StringReader.ReadLine()) != null))
            {
                YPosition = TopMargin + (Count * PrintFont.GetHeight(e.Graphics));

                e.Graphics.DrawString(Line, PrintFont, PrintBrush, LeftMargin, YPosition, new StringFormat());

                Count++;
            }

            // A non-null Line means the loop stopped because the page was full, not because the
            // text ended.
            if (Line != null)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
                // Dropping the reader ends this job, and the next print request creates a new one.
                _StringReader = null;
            }

            // The brush is created per page, so it is disposed at the end of each page.
            PrintBrush.Dispose();
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Only clears the references. Nothing is deactivated or released explicitly here.
        /// </summary>
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            _DocumentHelper = null;
            _ActiveView = null;
            _Point = null;
            _Feedback = null;
            _StatusCollection = null;
            _StringReader = null;
        }

        #endregion



    }
}
