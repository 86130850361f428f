// Stand-in for the ArcObjects geometry types that MXDDoctor calls (see README): real, small
// geometry on envelopes and points.
using System;

namespace ESRI.ArcGIS.Geometry
{
    public interface IPoint
    {
        double X { get; }
        double Y { get; }
    }

    public class PointClass : IPoint
    {
        public PointClass(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; private set; }
        public double Y { get; private set; }
    }

    public interface IEnvelope
    {
        double XMin { get; }
        double YMin { get; }
        double XMax { get; }
        double YMax { get; }
        double Width { get; }
        double Height { get; }
        void PutCoords(double xMin, double yMin, double xMax, double yMax);
        void Expand(double dx, double dy, bool asRatio);
        void CenterAt(IPoint point);
    }

    public class EnvelopeClass : IEnvelope
    {
        public double XMin { get; private set; }
        public double YMin { get; private set; }
        public double XMax { get; private set; }
        public double YMax { get; private set; }

        public double Width
        {
            get { return XMax - XMin; }
        }

        public double Height
        {
            get { return YMax - YMin; }
        }

        public void PutCoords(double xMin, double yMin, double xMax, double yMax)
        {
            XMin = xMin;
            YMin = yMin;
            XMax = xMax;
            YMax = yMax;
        }

        /// <summary>
        /// Grows the envelope about its centre: as a ratio, the width and height are multiplied by
        /// dx and dy; otherwise dx and dy are added on each side.
        /// </summary>
        public void Expand(double dx, double dy, bool asRatio)
        {
            double halfWidth = asRatio ? Width * dx / 2 : Width / 2 + dx;
            double halfHeight = asRatio ? Height * dy / 2 : Height / 2 + dy;
            double centreX = (XMin + XMax) / 2;
            double centreY = (YMin + YMax) / 2;
            PutCoords(centreX - halfWidth, centreY - halfHeight, centreX + halfWidth, centreY + halfHeight);
        }

        /// <summary>Moves the envelope so that its centre is the point; its size stays.</summary>
        public void CenterAt(IPoint point)
        {
            double width = Width;
            double height = Height;
            PutCoords(point.X - width / 2, point.Y - height / 2, point.X + width / 2, point.Y + height / 2);
        }

        internal static IEnvelope Copy(IEnvelope source, double dx, double dy)
        {
            EnvelopeClass copy = new EnvelopeClass();
            copy.PutCoords(source.XMin + dx, source.YMin + dy, source.XMax + dx, source.YMax + dy);
            return copy;
        }

        internal static IEnvelope Between(IPoint first, IPoint second)
        {
            EnvelopeClass box = new EnvelopeClass();
            box.PutCoords(Math.Min(first.X, second.X), Math.Min(first.Y, second.Y),
                Math.Max(first.X, second.X), Math.Max(first.Y, second.Y));
            return box;
        }
    }
}
