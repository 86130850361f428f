// Stand-in for the ArcObjects document helper that MXDDoctor calls (see README). It reads and
// writes map documents as compound files (OpenMcdf); the elements are the root entries, and the
// parts that MXDDoctor checks are in the stand-in's own plain format:
//   Maps            storage, one stream per map named after it: "{class-id} xmin ymin xmax ymax"
//   PageLayout      stream "{class-id} width height"
//   PreviewPicture  stream holding an image file
//   StyleGallery    stream, any bytes
//   VBAProject      storage, anything
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geometry;
using OpenMcdf;

namespace ESRI.ArcGIS.SystemUtility
{
    public enum esriDocumentHelperObjectTypes
    {
        esriDocumentPageLayout,
        esriDocumentPreviewPicture,
        esriDocumentStyleGallery
    }

    public enum esriDocumentHelperElementTypes
    {
        esriDocumentHelperElementName,
        esriDocumentHelperElementType,
        esriDocumentHelperElementSize
    }

    public enum esriDocumentHelperReplacementObjectTypes
    {
        esriDocumentReplacePageLayout,
        esriDocumentReplaceMaps,
        esriDocumentReplaceNewMap,
        esriDocumentReplaceVBAProject,
        esriDocumentReplaceStyleGallery,
        esriDocumentReplacePreviewPicture
    }

    public interface IDocumentHelper
    {
        object get_Object(string sourceDoc, esriDocumentHelperObjectTypes objType);
        IMap get_Map(string sourceDoc, int index);
        int get_MapCount(string sourceDoc);
        void Present(string sourceDoc, string element, out bool present);
        void ReplaceObject(string sourceDoc, string targetDoc, esriDocumentHelperReplacementObjectTypes type);
    }

    public interface IElementHelper
    {
        int get_ElementCount(string docName);
        string get_ElementDetail(string docName, int index, esriDocumentHelperElementTypes elementType);
    }

    public interface IDocumentHelper3
    {
        void DebugMapPageLayoutStream(string docName, ref string result, ref string lastGUID);
    }

    public class DocumentHelper : IDocumentHelper, IElementHelper, IDocumentHelper3
    {
        /// <summary>The content of the map that esriDocumentReplaceNewMap adds.</summary>
        private const string NewMap = "{706D477D-B57C-4C0A-A0F7-79D1860C83A6} 0 0 1 1";

        #region IDocumentHelper

        /// <summary>The part, or null when it is missing or does not load.</summary>
        public object get_Object(string sourceDoc, esriDocumentHelperObjectTypes objType)
        {
            string element = objType.ToString().Substring("esriDocument".Length);
            byte[] content = Read(sourceDoc, root => root.ContainsEntry(element) ? ReadStream(root, element) : null);
            if (content == null || content.Length == 0)
            {
                return null;
            }
            if (objType == esriDocumentHelperObjectTypes.esriDocumentPageLayout)
            {
                return LoadPageLayout(Encoding.UTF8.GetString(content));
            }
            if (objType == esriDocumentHelperObjectTypes.esriDocumentPreviewPicture)
            {
                return Picture.Load(content);
            }
            return content;
        }

        /// <summary>The map at the index, or null when it does not load.</summary>
        public IMap get_Map(string sourceDoc, int index)
        {
            KeyValuePair<string, string> map = Read(sourceDoc, ReadMaps)[index];
            return LoadMap(map.Key, map.Value);
        }

        public int get_MapCount(string sourceDoc)
        {
            return Read(sourceDoc, ReadMaps).Count;
        }

        public void Present(string sourceDoc, string element, out bool present)
        {
            present = Read(sourceDoc, root => root.ContainsEntry(element));
        }

        /// <summary>
        /// Replaces the part in the target document with the source's: the maps are the source's
        /// maps that load, the new map is one empty map, the others are copied as they are.
        /// </summary>
        public void ReplaceObject(string sourceDoc, string targetDoc, esriDocumentHelperReplacementObjectTypes type)
        {
            string element = type.ToString().Substring("esriDocumentReplace".Length);
            using (RootStorage source = RootStorage.OpenRead(sourceDoc))
            using (RootStorage target = RootStorage.Open(targetDoc, FileMode.Open))
            {
                if (type == esriDocumentHelperReplacementObjectTypes.esriDocumentReplaceMaps ||
                    type == esriDocumentHelperReplacementObjectTypes.esriDocumentReplaceNewMap)
                {
                    Storage maps = Recreate(target, "Maps").CreateStorage("Maps");
                    if (type == esriDocumentHelperReplacementObjectTypes.esriDocumentReplaceNewMap)
                    {
                        WriteStream(maps, "New Map", Encoding.UTF8.GetBytes(NewMap));
                    }
                    else
                    {
                        foreach (KeyValuePair<string, string> map in ReadMaps(source))
                        {
                            if (LoadMap(map.Key, map.Value) != null)
                            {
                                WriteStream(maps, map.Key, Encoding.UTF8.GetBytes(map.Value));
                            }
                        }
                    }
                }
                else if (type == esriDocumentHelperReplacementObjectTypes.esriDocumentReplaceVBAProject)
                {
                    source.OpenStorage(element).CopyTo(Recreate(target, element).CreateStorage(element));
                }
                else
                {
                    WriteStream(Recreate(target, element), element, ReadStream(source, element));
                }
            }
        }

        #endregion

        #region IElementHelper

        public int get_ElementCount(string docName)
        {
            return Read(docName, ReadEntries).Count;
        }

        /// <summary>The root entry's name, its type (Stream or Storage) or its size in bytes.</summary>
        public string get_ElementDetail(string docName, int index, esriDocumentHelperElementTypes elementType)
        {
            EntryInfo entry = Read(docName, ReadEntries)[index];
            switch (elementType)
            {
                case esriDocumentHelperElementTypes.esriDocumentHelperElementName:
                    return entry.Name;
                case esriDocumentHelperElementTypes.esriDocumentHelperElementType:
                    return entry.Type.ToString();
                default:
                    return entry.Length.ToString(CultureInfo.InvariantCulture);
            }
        }

        #endregion

        #region IDocumentHelper3

        /// <summary>
        /// One line for each map stream, then the page layout stream: name, class id and whether it
        /// loads. lastGUID gets the class id of the first one that does not load.
        /// </summary>
        public void DebugMapPageLayoutStream(string docName, ref string result, ref string lastGUID)
        {
            StringBuilder lines = new StringBuilder();
            lastGUID = "";
            foreach (KeyValuePair<string, string> map in Read(docName, ReadMaps))
            {
                Describe(lines, map.Key, map.Value, LoadMap(map.Key, map.Value) != null, ref lastGUID);
            }
            string pageLayout = Read(docName, root => root.ContainsEntry("PageLayout") ? Encoding.UTF8.GetString(ReadStream(root, "PageLayout")) : null);
            if (pageLayout != null)
            {
                Describe(lines, "PageLayout", pageLayout, LoadPageLayout(pageLayout) != null, ref lastGUID);
            }
            result = lines.ToString();
        }

        private static void Describe(StringBuilder lines, string name, string content, bool loads, ref string lastGUID)
        {
            string[] tokens = Tokens(content);
            string classId = tokens.Length > 0 ? tokens[0] : "";
            lines.AppendLine(string.Format("{0}\t{1}\t{2}", name, classId, loads ? "loads" : "does not load"));
            if (!loads && lastGUID == "")
            {
                lastGUID = classId;
            }
        }

        #endregion

        #region Document format

        private static T Read<T>(string docName, Func<RootStorage, T> read)
        {
            using (RootStorage root = RootStorage.OpenRead(docName))
            {
                return read(root);
            }
        }

        private static List<EntryInfo> ReadEntries(RootStorage root)
        {
            return new List<EntryInfo>(root.EnumerateEntries());
        }

        /// <summary>The map streams in the order the Maps storage enumerates them: name, content.</summary>
        private static List<KeyValuePair<string, string>> ReadMaps(RootStorage root)
        {
            List<KeyValuePair<string, string>> maps = new List<KeyValuePair<string, string>>();
            Storage storage;
            if (root.TryOpenStorage("Maps", out storage))
            {
                foreach (EntryInfo entry in storage.EnumerateEntries())
                {
                    if (entry.Type == EntryType.Stream)
                    {
                        maps.Add(new KeyValuePair<string, string>(entry.Name, Encoding.UTF8.GetString(ReadStream(storage, entry.Name))));
                    }
                }
            }
            return maps;
        }

        private static byte[] ReadStream(Storage storage, string name)
        {
            using (CfbStream stream = storage.OpenStream(name))
            using (MemoryStream content = new MemoryStream())
            {
                stream.CopyTo(content);
                return content.ToArray();
            }
        }

        private static void WriteStream(Storage storage, string name, byte[] content)
        {
            using (CfbStream stream = storage.CreateStream(name))
            {
                stream.Write(content, 0, content.Length);
            }
        }

        /// <summary>Deletes the entry so that it can be created anew; returns the storage.</summary>
        private static Storage Recreate(Storage storage, string name)
        {
            if (storage.ContainsEntry(name))
            {
                storage.Delete(name);
            }
            return storage;
        }

        private static string[] Tokens(string content)
        {
            return content.Split(new char[0], StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>The numbers after the class id, or null unless there are exactly count of them.</summary>
        private static double[] Numbers(string content, int count)
        {
            string[] tokens = Tokens(content);
            if (tokens.Length != count + 1)
            {
                return null;
            }
            double[] numbers = new double[count];
            for (int i = 0; i < count; i++)
            {
                if (!double.TryParse(tokens[i + 1], NumberStyles.Float, CultureInfo.InvariantCulture, out numbers[i]))
                {
                    return null;
                }
            }
            return numbers;
        }

        private static IMap LoadMap(string name, string content)
        {
            double[] extent = Numbers(content, 4);
            if (extent == null || extent[0] >= extent[2] || extent[1] >= extent[3])
            {
                return null;
            }
            IEnvelope fullExtent = new EnvelopeClass();
            fullExtent.PutCoords(extent[0], extent[1], extent[2], extent[3]);
            return new Map(name, fullExtent);
        }

        private static IPageLayout LoadPageLayout(string content)
        {
            double[] size = Numbers(content, 2);
            return (size != null && size[0] > 0 && size[1] > 0) ? new PageLayout(size[0], size[1]) : null;
        }

        #endregion
    }
}
