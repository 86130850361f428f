// Stand-in for the ArcObjects display types that MXDDoctor calls (see README). It computes the
// transformation between a window's pixels and the visible extent, the pan and the envelope
// feedback; it draws nothing, because the renderer is not rebuilt.
using System.Drawing;
using System.Windows.Forms;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Display
{
    public interface IDisplayTransformation
    {
        IPoint ToMapPoint(int x, int y);
    }

    public interface IScreenDisplay
    {
        IDisplayTransformation DisplayTransformation { get; }
        void PanStart(IPoint point);
        void PanMoveTo(IPoint point);
        IEnvelope PanStop();
    }

    public interface INewEnvelopeFeedback2
    {
        IScreenDisplay Display { set; }
        void Start(IPoint point);
        void MoveTo(IPoint point);
        IEnvelope Stop();
    }

    /// <summary>
    /// The display of a view and its transformation in one: the device frame is the client area
    /// of the window bound to it, the visible bounds are the view's extent (y grows upward).
    /// </summary>
    public class ScreenDisplay : IScreenDisplay, IDisplayTransformation
    {
        private IPoint _PanStart;
        private IPoint _PanLast;

        internal int hWnd { get; set; }
        internal IEnvelope VisibleBounds { get; set; }

        public IDisplayTransformation DisplayTransformation
        {
            get { return this; }
        }

        public IPoint ToMapPoint(int x, int y)
        {
            Size frame = Control.FromHandle(new System.IntPtr(hWnd)).ClientSize;
            return new PointClass(VisibleBounds.XMin + x * VisibleBounds.Width / frame.Width,
                VisibleBounds.YMax - y * VisibleBounds.Height / frame.Height);
        }

        public void PanStart(IPoint point)
        {
            _PanStart = point;
            _PanLast = point;
        }

        public void PanMoveTo(IPoint point)
        {
            _PanLast = point;
        }

        /// <summary>The visible bounds moved by the drag: start point minus last point.</summary>
        public IEnvelope PanStop()
        {
            return EnvelopeClass.Copy(VisibleBounds, _PanStart.X - _PanLast.X, _PanStart.Y - _PanLast.Y);
        }
    }

    public class NewEnvelopeFeedback : INewEnvelopeFeedback2
    {
        private IPoint _Start;
        private IPoint _Last;

        public IScreenDisplay Display { get; set; }

        public void Start(IPoint point)
        {
            _Start = point;
            _Last = point;
        }

        public void MoveTo(IPoint point)
        {
            _Last = point;
        }

        /// <summary>The box between the start point and the last point.</summary>
        public IEnvelope Stop()
        {
            return EnvelopeClass.Between(_Start, _Last);
        }
    }
}
