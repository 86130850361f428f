// Stand-in for the ArcObjects system types that MXDDoctor names (see README).
namespace ESRI.ArcGIS.esriSystem
{
    public interface ITrackCancel
    {
    }
}
