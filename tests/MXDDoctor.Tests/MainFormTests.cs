/*
 * Drives the MXDDoctor main form through a Harness that queues dialog answers, calls event
 * handlers by name, reads and sets private members, and records the text of each message shown.
 * The tests follow the form's workflow. A source document is chosen and diagnosed, which sets the
 * status pictures and enables groups. A target is then chosen, and the repair writes the selected
 * parts into it. Previews produce an active view whose extent the navigation tools change, and
 * reports are generated, saved and printed. Each test builds its own Harness in a using block, so
 * the harness is disposed when the test ends.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geometry;
using Xunit;

namespace MXDDoctor.Tests
{
    /// <summary>
    /// Checks the form's state after load, before any document is chosen.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void WindowComesUpThroughLoadWithTheWarningAccepted()
        {
            using (Harness h = new Harness())
            {
                // Each of the five part flags reads false, so no part counts as diagnosed until a
                // document is opened.
                Assert.All(new[] { "Maps", "PageLayout", "VBAProject", "PreviewPicture", "StyleGallery" }, key => Assert.False(h.Status(key)));
                Assert.Same(h.Get<TabPage>("tabDiagnosis"), h.Get<TabControl>("tabsMain").SelectedTab);
                Assert.True(h.Get<CheckBox>("chkTreatAll").Checked);
                Assert.False(h.Get<GroupBox>("grpPreviews").Enabled);
                Assert.Equal("EmptyGrey", h.StatusKey("picStatusMaps"));
                Assert.Empty(h.Messages);
            }
        }
    }

    /// <summary>
    /// Covers choosing a source document and the status each part gets from the diagnosis.
    /// </summary>
    public class DiagnosisTests
    {
        [Fact]
        public void BrowsingToADocumentDiagnosesIt()
        {
            using (Harness h = new Harness())
            {
                string path = h.Sample();
                // Answer queues the path the file dialog returns and its result, so the browse
                // handler goes on as if the user had picked the sample.
                h.Answer(path, DialogResult.OK);
                h.Click("btnBrowseForSourceMXD_Click");

                Assert.Equal(path, h.Get<TextBox>("txtSourceMXD").Text);
                // The sample has two maps, listed as index and name; only World loads, which is
                // why the maps status is Exclamation rather than Green or Red.
                Assert.Equal(new[] { "0 - World", "1 - Invalid Map" }, h.Get<ComboBox>("comboNumberofItems").Items.Cast<string>());
                Assert.Equal("0 - World", h.Get<ComboBox>("comboNumberofItems").Text);
                Assert.Equal("Exclamation", h.StatusKey("picStatusMaps"));
                Assert.Equal("Green", h.StatusKey("picStatusPageLayout"));
                Assert.Equal("Green", h.StatusKey("picStatusPreview"));
                Assert.Equal("Green", h.StatusKey("picStatusStyleGallery"));
                // This sample is built without a VBA project, so that part is Question and its
                // repair box stays unchecked.
                Assert.Equal("Question", h.StatusKey("picStatusVBAProject"));
                Assert.False(h.Get<CheckBox>("chkStatusVBAProject").Checked);
                Assert.True(h.Get<GroupBox>("grpPreviews").Enabled && h.Get<GroupBox>("grpDiagnosticReport").Enabled);
                Assert.True(h.Get<GroupBox>("grpTargetMXDFile").Enabled);
                // Diagnosis opens the target group, but the repair options group stays disabled.
                Assert.False(h.Get<GroupBox>("grpRepairOptions").Enabled);
            }
        }

        [Fact]
        public void PartsThatDoNotLoadAreRedAndMissingPartsAreQuestioned()
        {
            using (Harness h = new Harness())
            {
                // Each part is present but given degenerate content: a map and a page layout of
                // zero width, a zeroed byte array, an empty string, and a VBA project. Parts that
                // are present but do not load turn Red and clear their flags, while the VBA
                // project loads and turns Green.
                h.Diagnose(h.Document("broken.mxd", new[] { "Only=" + Harness.MapClass + " 0 0 0 10" },
                    "{090C55F9-DB91-430E-975B-E16E881FE60A} 0 21", new byte[256], "", vbaProject: true));

                Assert.Equal(new[] { "Red", "Red", "Red", "Red", "Green" },
                    new[] { "picStatusMaps", "picStatusPageLayout", "picStatusPreview", "picStatusStyleGallery", "picStatusVBAProject" }.Select(h.StatusKey));
                Assert.False(h.Status("Maps") || h.Status("PageLayout") || h.Status("PreviewPicture") || h.Status("StyleGallery"));
                Assert.True(h.Status("VBAProject"));
                // The page layout box is checked when its status is Red, unlike the VBA box, which
                // stayed unchecked for a Question status.
                Assert.True(h.Get<CheckBox>("chkStatusPageLayout").Checked);

                // A second diagnosis on the same form resets the four parts this document lacks to
                // Question, so no result carries over from the broken file.
                h.Diagnose(h.Document("maps.mxd", new[] { "World=" + Harness.MapClass + " 0 0 10 10" }));

                Assert.Equal(new[] { "Green", "Question", "Question", "Question", "Question" },
                    new[] { "picStatusMaps", "picStatusPageLayout", "picStatusPreview", "picStatusStyleGallery", "picStatusVBAProject" }.Select(h.StatusKey));
                Assert.True(h.Status("Maps"));
            }
        }

        [Fact]
        public void AFileThatIsNoMapDocumentIsRefused()
        {
            using (Harness h = new Harness())
            {
                string text = Path.Combine(h.Folder, "notes.mxd");
                File.WriteAllText(text, "not a map document");
                // The file has the .mxd extension but holds plain text; the second queued result
                // is there for the message that follows the open dialog.
                h.Answer(text, DialogResult.OK, DialogResult.OK);
                h.Click("btnBrowseForSourceMXD_Click");

                // The refusal leaves the source box empty and the previews disabled, so nothing
                // later runs on the bad file.
                Assert.StartsWith(Properties.Resources.ErrorCaption + ": ", h.Messages.Last());
                Assert.Equal("", h.Get<TextBox>("txtSourceMXD").Text);
                Assert.False(h.Get<GroupBox>("grpPreviews").Enabled);

                string other = Path.Combine(h.Folder, "notes.txt");
                File.WriteAllText(other, "");
                h.Answer(other, DialogResult.OK);
                h.Click("btnBrowseForSourceMXD_Click");

                // A file with another extension is refused with SelectValid instead of the
                // ErrorCaption message.
                Assert.Equal(Properties.Resources.SelectValid, h.Messages.Last());
                Assert.Equal("", h.Get<TextBox>("txtSourceMXD").Text);
            }
        }
    }

    /// <summary>
    /// Covers choosing a target and writing the repaired copy; Harness.Entries lists the entries
    /// written, with nested names joined by a slash.
    /// </summary>
    public class RepairTests
    {
        [Fact]
        public void TreatAllWritesEverythingThatLoads()
        {
            using (Harness h = new Harness())
            {
                h.Diagnose(h.Sample());
                string target = Path.Combine(h.Folder, "fixed.mxd");
                h.Answer(target, DialogResult.OK);
                h.Click("btnBrowseForTargetMXD_Click");

                Assert.Equal(target, h.Get<TextBox>("txtTargetMXD").Text);
                Assert.True(h.Get<Button>("btnCreateFixedDocument").Enabled);
                // With TreatAll checked, the selected option is the page layout plus the valid
                // maps.
                Assert.True(h.Get<RadioButton>("optionPageLayoutandValidMaps").Checked);

                h.Click("btnCreateFixedDocument_Click");

                Assert.Equal(Properties.Resources.RepairDone, h.Messages.Last());
                Assert.Contains(Properties.Resources.RepairMaps, h.Get<TextBox>("txtProgress").Text);
                // Only World, the map that loads, is copied; the broken map is left out, and there
                // is no VBAProject entry because this sample has none.
                Assert.Equal(new[] { "Maps", "Maps/World", "PageLayout", "PreviewPicture", "StyleGallery" }, Harness.Entries(target));

                // Diagnosing the output shows each copied part loading.
                h.Diagnose(target);
                Assert.Equal(new[] { "Green", "Green", "Green", "Green" },
                    new[] { "picStatusMaps", "picStatusPageLayout", "picStatusPreview", "picStatusStyleGallery" }.Select(h.StatusKey));
            }
        }

        /// <summary>
        /// Each row picks an option and one extra part. optionPageLayoutandNewMap writes a map
        /// named New Map in place of World. The null row chooses nothing, and the target ends with
        /// no entries at all.
        /// </summary>
        [Theory]
        [InlineData("optionPageLayoutOnly", "chkRepairPreviewImage", "PageLayout PreviewPicture")]
        [InlineData("optionMapsOnly", "chkRepairVBAProject", "Maps Maps/World VBAProject VBAProject/PROJECT")]
        [InlineData("optionPageLayoutandNewMap", "chkRepairStyleGallery", "Maps Maps/New Map PageLayout StyleGallery")]
        [InlineData(null, null, "")]
        public void OptionsSelectWhatIsCopied(string option, string part, string expected)
        {
            using (Harness h = new Harness())
            {
                h.Diagnose(h.Sample(vbaProject: true));
                string target = Path.Combine(h.Folder, "fixed.mxd");
                h.Answer(target, DialogResult.OK, DialogResult.OK);
                h.Click("btnBrowseForTargetMXD_Click");
                // TreatAll is turned off first, so the single checkboxes and options decide what
                // is copied.
                h.Get<CheckBox>("chkTreatAll").CheckState = CheckState.Unchecked;
                if (option != null)
                {
                    // chkPageLayout is checked in every non-null row, even for optionMapsOnly,
                    // whose expected entries hold no PageLayout.
                    h.Get<CheckBox>("chkPageLayout").CheckState = CheckState.Checked;
                    h.Get<RadioButton>(option).Checked = true;
                    h.Get<CheckBox>(part).CheckState = CheckState.Checked;
                }
                h.Click("btnCreateFixedDocument_Click");

                Assert.Equal(expected, string.Join(" ", Harness.Entries(target)));
            }
        }

        [Fact]
        public void ATargetWithoutMapsLocksTheVBAProjectAndStyleGallery()
        {
            using (Harness h = new Harness())
            {
                h.Diagnose(h.Sample(vbaProject: true));
                // The target already exists and holds only a page layout, with no Maps storage.
                string target = h.Document("layout.mxd", pageLayout: "{090C55F9-DB91-430E-975B-E16E881FE60A} 10 10");
                h.Answer(target, DialogResult.Yes, DialogResult.OK, DialogResult.OK);
                h.Click("btnBrowseForTargetMXD_Click");
                h.Get<CheckBox>("chkTreatAll").CheckState = CheckState.Unchecked;

                Assert.Equal(Properties.Resources.WarnNonArcMap, h.Messages.Last());
                // With no maps in the target, the VBA project box is disabled and cleared and the
                // style gallery box is disabled, while the preview image box stays available.
                Assert.False(h.Get<CheckBox>("chkRepairVBAProject").Enabled || h.Get<CheckBox>("chkRepairVBAProject").Checked);
                Assert.False(h.Get<CheckBox>("chkRepairStyleGallery").Enabled);
                Assert.True(h.Get<CheckBox>("chkRepairPreviewImage").Enabled);
            }
        }
    }

    /// <summary>
    /// Covers the preview window and the navigation tools that move the active view's extent.
    /// </summary>
    public class PreviewTests
    {
        /// <summary>Previews map 0 of the sample (extent 0..1000) in a 400 x 400 window.</summary>
        private static IActiveView PreviewMap(Harness h)
        {
            h.Diagnose(h.Sample());
            h.Get<PictureBox>("picPreview").Size = new Size(400, 400);
            h.Click("btnPreviewMap_Click");
            // _ActiveView is read straight from the form so its Extent can be compared.
            return h.Get<IActiveView>("_ActiveView");
        }

        /// <summary>
        /// Puts the values in the order XMin, YMin, XMax, YMax, which every expected extent below
        /// uses.
        /// </summary>
        private static double[] Coords(IEnvelope envelope)
        {
            return new[] { envelope.XMin, envelope.YMin, envelope.XMax, envelope.YMax };
        }

        [Fact]
        public void MapPreviewShowsTheMapWithZoomInSelected()
        {
            using (Harness h = new Harness())
            {
                IActiveView view = PreviewMap(h);

                Assert.Equal(new double[] { 0, 0, 1000, 1000 }, Coords(view.Extent));
                Assert.True(h.Get<ToolStrip>("NavigationToolstrip").Enabled);
                Assert.True(h.Get<ToolStripButton>("btnZoomIn").Checked);
                // Zoom in is the tool selected when a preview opens, as shown by its checked
                // button and the cross cursor.
                Assert.Equal(Cursors.Cross, h.Get<PictureBox>("picPreview").Cursor);

                // Index 1 is "1 - Invalid Map"; previewing it records InvalidMap and leaves no
                // active view.
                h.Get<ComboBox>("comboNumberofItems").SelectedIndex = 1;
                h.Answer(DialogResult.OK);
                h.Click("btnPreviewMap_Click");
                Assert.Equal(Properties.Resources.InvalidMap, h.Messages.Last());
                Assert.Null(h.Get<IActiveView>("_ActiveView"));
            }
        }

        [Fact]
        public void PageLayoutPreviewShowsTheWholePage()
        {
            using (Harness h = new Harness())
            {
                h.Diagnose(h.Sample());
                h.Click("btnPreviewPageLayout_Click");

                // The page layout preview starts at the page origin and spans the whole page.
                Assert.Equal(new[] { 0, 0, 27.94, 21.59 }, Coords(h.Get<IActiveView>("_ActiveView").Extent));
                Assert.True(h.Get<ToolStrip>("NavigationToolstrip").Enabled);
            }
        }

        /// <summary>
        /// The 400-pixel window shows 1000 map units, so one pixel is 2.5 units and screen y runs
        /// downward: pixel (200, 100) is map point (500, 750). A zoom-in click halves the extent
        /// around that point to 250..750 by 500..1000, and a box from (100, 100) to (300, 300)
        /// becomes 250..750 on both axes.
        /// </summary>
        [Theory]
        [InlineData("btnZoomIn", 200, 100, 200, 100, 250, 500, 750, 1000)]
        [InlineData("btnZoomIn", 100, 100, 300, 300, 250, 250, 750, 750)]
        [InlineData("btnZoomOut", 100, 100, 300, 300, -500, -500, 1500, 1500)]
        [InlineData("btnZoomOut", 100, 200, 100, 200, -750, -500, 1250, 1500)]
        [InlineData("btnPan", 200, 200, 240, 160, -100, -100, 900, 900)]
        public void NavigationToolsChangeTheExtent(string tool, int x1, int y1, int x2, int y2,
            double xMin, double yMin, double xMax, double yMax)
        {
            // Zoom out with a box half the extent's width doubles the extent around the box centre
            // to -500..1500. A click at (100, 200), map point (250, 500), doubles it around that
            // point to -750..1250 by -500..1500. Panning 40 pixels right and 40 up moves the map
            // 100 units, so the extent shifts the other way to -100..900.
            using (Harness h = new Harness())
            {
                IActiveView view = PreviewMap(h);
                h.Call("NavigationToolstrip_Click", h.Get<ToolStripButton>(tool), System.EventArgs.Empty);

                h.Call("picPreview_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
                // MouseMove is sent only when the point changes, so rows with equal start and end
                // points are plain clicks.
                if (x1 != x2 || y1 != y2)
                {
                    h.Call("picPreview_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, x2, y2, 0));
                }
                h.Call("picPreview_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, x2, y2, 0));

                Assert.Equal(new[] { xMin, yMin, xMax, yMax }, Coords(view.Extent));
                Assert.Empty(h.Messages);
            }
        }

        [Fact]
        public void AZoomOutBoxWithoutHeightEndsTheGesture()
        {
            using (Harness h = new Harness())
            {
                IActiveView view = PreviewMap(h);
                h.Call("NavigationToolstrip_Click", h.Get<ToolStripButton>("btnZoomOut"), System.EventArgs.Empty);
                h.Call("picPreview_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0));
                h.Call("picPreview_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, 300, 100, 0));
                h.Call("picPreview_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 300, 100, 0));
                // A zoom-out box with width but no height leaves the extent as it was.
                Assert.Equal(new double[] { 0, 0, 1000, 1000 }, Coords(view.Extent));

                // The next click is a gesture of its own: zoom out doubles the extent around it.
                h.Call("picPreview_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 200, 200, 0));
                h.Call("picPreview_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 200, 200, 0));
                // Pixel (200, 200) is map point (500, 500), so doubling 1000 units gives
                // -500..1500 on both axes.
                Assert.Equal(new double[] { -500, -500, 1500, 1500 }, Coords(view.Extent));
            }
        }

        [Fact]
        public void FullExtentRestoresTheMapAndKeepsTheTool()
        {
            using (Harness h = new Harness())
            {
                IActiveView view = PreviewMap(h);
                // A click with the default zoom-in tool changes the extent first.
                h.Call("picPreview_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                h.Call("picPreview_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                // Full extent returns the view to 0..1000 and keeps zoom in as the checked tool.
                h.Call("NavigationToolstrip_Click", h.Get<ToolStripButton>("btnFullExtent"), System.EventArgs.Empty);

                Assert.Equal(new double[] { 0, 0, 1000, 1000 }, Coords(view.Extent));
                Assert.True(h.Get<ToolStripButton>("btnZoomIn").Checked);
            }
        }
    }

    /// <summary>
    /// Covers building, saving and printing the diagnostic report.
    /// </summary>
    public class ReportTests
    {
        [Fact]
        public void ReportListsTheElementsAndTheCorruptMap()
        {
            using (Harness h = new Harness())
            {
                string path = h.Sample();
                h.Diagnose(path);
                h.Click("btnReportGenerate_Click");
                string report = h.Get<TextBox>("txtReport").Text;

                Assert.Contains(path, report);
                // The sample's four top-level elements are listed with their type and, for
                // streams, their size in bytes.
                Assert.Contains("Elements: 4", report);
                Assert.Contains("\tPageLayout", report);
                Assert.Contains("Maps" + System.Environment.NewLine + "\tType: Storage", report);
                Assert.Contains("StyleGallery" + System.Environment.NewLine + "\tType: Stream" + System.Environment.NewLine + "\tSize: 5 bytes", report);
                // Each class is reported with whether it loads; the one that does not is named as
                // the corrupt object, and its CLSID ends the report.
                Assert.Contains("Damaged\t" + Harness.BrokenMapClass + "\tdoes not load", report);
                Assert.Contains(Properties.Resources.CorruptObject, report);
                Assert.EndsWith(Properties.Resources.CLSID + " = " + Harness.BrokenMapClass, report);
                // Generating the report also switches the viewer to the report tab.
                Assert.Same(h.Get<TabPage>("tabReport"), h.Get<TabControl>("tabsViewer").SelectedTab);

                // With Cancel queued, generating again for another document records SaveReport and
                // leaves the earlier report text unchanged.
                h.Answer(DialogResult.Cancel);
                h.Get<TextBox>("txtSourceMXD").Text = h.Document("empty.mxd");
                h.Click("btnReportGenerate_Click");
                Assert.Equal(Properties.Resources.SaveReport, h.Messages.Last());
                Assert.Equal(report, h.Get<TextBox>("txtReport").Text);
            }
        }

        [Fact]
        public void ACleanDocumentHasNoCorruptObject()
        {
            using (Harness h = new Harness())
            {
                h.Diagnose(h.Document("clean.mxd", new[] { "World=" + Harness.MapClass + " 0 0 1 1" }, "{090C55F9-DB91-430E-975B-E16E881FE60A} 1 1"));
                h.Click("btnReportGenerate_Click");

                // When everything loads, the report ends with a blank line and NoCorruptObject
                // after the page layout entry.
                Assert.EndsWith("PageLayout\t{090C55F9-DB91-430E-975B-E16E881FE60A}\tloads" + System.Environment.NewLine +
                    System.Environment.NewLine + Properties.Resources.NoCorruptObject, h.Get<TextBox>("txtReport").Text);
            }
        }

        [Fact]
        public void SaveWritesTheReportToTheChosenFile()
        {
            using (Harness h = new Harness())
            {
                h.Answer(DialogResult.OK);
                h.Click("btnReportSave_Click");
                // Saving before any report exists records NoReport.
                Assert.Equal(Properties.Resources.NoReport, h.Messages.Last());

                h.Diagnose(h.Sample());
                h.Click("btnReportGenerate_Click");
                string file = Path.Combine(h.Folder, "report.txt");
                // A path queued alone is the file the save dialog returns, and afterwards that
                // file holds exactly the report text.
                h.Answer(file);
                h.Click("btnReportSave_Click");

                Assert.Equal(h.Get<TextBox>("txtReport").Text, File.ReadAllText(file));
            }
        }

        [Fact]
        public void PrintingPagesTheReport()
        {
            using (Harness h = new Harness())
            {
                h.Answer(DialogResult.OK);
                h.Click("btnReportPrint_Click");
                // Printing with no report records NoPrint.
                Assert.Equal(Properties.Resources.NoPrint, h.Messages.Last());

                // _StringReader is set directly to 25 numbered lines, so the print handler pages
                // through them without a report being generated.
                h.Set("_StringReader", new StringReader(string.Join("\n", Enumerable.Range(1, 25))));
                using (Bitmap bitmap = new Bitmap(100, 100))
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    int lineHeight = (int)h.Get<TextBox>("txtReport").Font.GetHeight(graphics);
                    // The margin box is about ten report lines tall, so 25 lines need three pages.
                    Rectangle margins = new Rectangle(0, 0, 100, lineHeight * 10 + 1);
                    List<bool> morePages = new List<bool>();
                    // PrintPage is called again for as long as the previous call set HasMorePages.
                    do
                    {
                        PrintPageEventArgs page = new PrintPageEventArgs(graphics, margins, margins, new PageSettings());
                        h.Call("printDocument_PrintPage", null, page);
                        morePages.Add(page.HasMorePages);
                    }
                    while (morePages.Last());

                    // The pages report true, true, false, and the reader is set back to null after
                    // the last page.
                    Assert.Equal(new[] { true, true, false }, morePages);
                    Assert.Null(h.Get<StringReader>("_StringReader"));
                }
            }
        }
    }
}
