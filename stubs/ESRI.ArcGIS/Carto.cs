// Stand-in for the ArcObjects mapping types that MXDDoctor calls (see README). Maps and page
// layouts are views over an extent read from the document; Draw paints nothing, because the
// renderer is not rebuilt.
using System;
using System.IO;
using System.Windows.Forms;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geometry;
using OpenMcdf;

namespace ESRI.ArcGIS.Carto
{
    public interface IActiveView
    {
        IEnvelope Extent { get; set; }
        IEnvelope FullExtent { get; }
        IScreenDisplay ScreenDisplay { get; }
        bool ShowScrollBars { set; }
        void Activate(int hWnd);
        void Deactivate();
        void Draw(int hDC, ITrackCancel trackCancel);
        void Refresh();
    }

    public interface IMap
    {
        string Name { get; }
    }

    public interface IPageLayout
    {
    }

    public interface IMapDocument
    {
        bool get_IsMapDocument(string sDocument);
        bool get_IsReadOnly(string sDocument);
        void New(string sDocument);
        void Save(bool useRelativePaths, bool createThumbnail);
    }

    /// <summary>
    /// A view keeps its full extent; its visible extent lives in its screen display. Extents are
    /// handed out and taken in as copies.
    /// </summary>
    public abstract class ActiveView : IActiveView
    {
        private readonly ScreenDisplay _ScreenDisplay = new ScreenDisplay();
        private readonly IEnvelope _FullExtent;

        protected ActiveView(IEnvelope fullExtent)
        {
            _FullExtent = fullExtent;
            _ScreenDisplay.VisibleBounds = EnvelopeClass.Copy(fullExtent, 0, 0);
        }

        public IEnvelope Extent
        {
            get { return EnvelopeClass.Copy(_ScreenDisplay.VisibleBounds, 0, 0); }
            set { _ScreenDisplay.VisibleBounds = EnvelopeClass.Copy(value, 0, 0); }
        }

        public IEnvelope FullExtent
        {
            get { return EnvelopeClass.Copy(_FullExtent, 0, 0); }
        }

        public IScreenDisplay ScreenDisplay
        {
            get { return _ScreenDisplay; }
        }

        public bool ShowScrollBars { get; set; }

        public void Activate(int hWnd)
        {
            _ScreenDisplay.hWnd = hWnd;
        }

        public void Deactivate()
        {
            _ScreenDisplay.hWnd = 0;
        }

        public void Draw(int hDC, ITrackCancel trackCancel)
        {
        }

        public void Refresh()
        {
            Control window = Control.FromHandle(new IntPtr(_ScreenDisplay.hWnd));
            if (window != null)
            {
                window.Refresh();
            }
        }
    }

    public class Map : ActiveView, IMap
    {
        public Map(string name, IEnvelope fullExtent) : base(fullExtent)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>A page layout's full extent is its page: (0, 0, width, height).</summary>
    public class PageLayout : ActiveView, IPageLayout
    {
        public PageLayout(double width, double height) : base(Page(width, height))
        {
        }

        private static IEnvelope Page(double width, double height)
        {
            IEnvelope page = new EnvelopeClass();
            page.PutCoords(0, 0, width, height);
            return page;
        }
    }

    /// <summary>
    /// A map document is a compound file. New and Save write an empty one; a file is a map
    /// document when it opens as a compound file.
    /// </summary>
    public class MapDocument : IMapDocument
    {
        private string _DocumentPath;

        public bool get_IsMapDocument(string sDocument)
        {
            if (!File.Exists(sDocument))
            {
                return false;
            }
            try
            {
                using (RootStorage.OpenRead(sDocument))
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool get_IsReadOnly(string sDocument)
        {
            return (File.GetAttributes(sDocument) & FileAttributes.ReadOnly) != 0;
        }

        public void New(string sDocument)
        {
            _DocumentPath = sDocument;
        }

        /// <summary>Writes the document; no thumbnail is made, because nothing is drawn.</summary>
        public void Save(bool useRelativePaths, bool createThumbnail)
        {
            using (RootStorage.Create(_DocumentPath))
            {
            }
        }
    }
}
