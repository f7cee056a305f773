/*
 * Turns a Tiled TMX map into the line-based text format returned through txt. The file is loaded
 * into an XmlDocument via MitaTec.FileReaderProxy. Each object in each objectgroup layer is then
 * handed to a TiledData built with the scaled map size. Each object whose data is collected
 * becomes one '#'-separated line: layer name, object name, polygon flag and a flat X,Z coordinate
 * list. AppendPoints divides the coordinates by the same scale.
 */
using ScriptRuntime;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;

/// <summary>
/// 用于将Tmx文件解析成Txt文件。
/// </summary>
namespace DashFireSpatial
{
    [ComVisible(true)]
    public sealed class TmxToTxt
    {
        /// <summary>
        /// Returns false with txt left empty when the file yields no stream or fails to load.
        /// Otherwise returns true with the whole text in txt, even if no objectgroup exists.
        /// </summary>
        public bool ParseTiledData(string xml_file, float mapwidth, float mapheight, float scale,out string txt)
        {
            txt = "";
            XmlDocument doc = new XmlDocument();
            try
            {
                using (Stream stream = MitaTec.FileReaderProxy.ReadFileAsMemoryStream(xml_file))
                {
                    // A null stream is a silent failure, with nothing logged, unlike the catch
                    // branches below.
                    if (stream == null)
                    {
                        return false;
                    }
                    doc.Load(stream);
                }
            }
            catch (FileNotFoundException e)
            {
                MitaTec.LogSystem.Error("Parse TMX file '{0}' error ! {1}", xml_file, e.Message);
                return false;
            }
            catch (Exception e)
            {
                MitaTec.LogSystem.Error("Parse TMX file '{0}' error ! {1}", xml_file, e.Message);
                return false;
            }
            // Only direct objectgroup children of the root map element are read; every child node
            // of a layer is treated as an object and needs a name attribute.
            XmlNode root = doc.SelectSingleNode("map");
            XmlNodeList layers = root.SelectNodes("objectgroup");
            StringBuilder sb = new StringBuilder();
            // Fixed header written as the first line before any object lines.
            sb.AppendLine("#Player=Everyone#ColorType=0");
            foreach (XmlNode node in layers)
            {
                String layername = node.Attributes["name"].Value;
                foreach (XmlNode childnode in node.ChildNodes)
                {
                    String objectname = childnode.Attributes["name"].Value;
                    sb.Append(layername).Append('#').Append(objectname).Append('#');
                    // TiledData receives the map size already multiplied by scale, for example 100
                    // by 50 at scale 2 gives 200 by 100.
                    TiledData objectinfo = new TiledData(mapwidth * scale, mapheight * scale);
                    if (objectinfo.CollectDataFromXml(childnode))
                    {
                        // StringBuilder.Append(bool) writes True or False here.
                        sb.Append(objectinfo.IsPolygon).Append('#');
                        AppendPoints(objectinfo.GetPoints(), scale, sb);
                        sb.AppendLine();
                    }
                }
            }
            txt = sb.ToString();
            return true;
        }
        /// <summary>
        /// Writes the points as one flat list, X then Z, each divided by scale, with Y dropped;
        /// points (2,0,4) and (6,0,8) at scale 2 give "1,2,3,4".
        /// </summary>
        private void AppendPoints(IList<Vector3> pts, float scale, StringBuilder sb)
        {
            bool first = true;
            foreach (Vector3 p in pts)
            {
                if (first)
                {
                    first = false;
                }
                else
                {
                    sb.Append(',');
                }
                // InvariantCulture keeps '.' as the decimal separator, so the commas here only
                // ever separate values.
                sb.AppendFormat(CultureInfo.InvariantCulture, "{0},{1}", p.X / scale, p.Z / scale);
            }
        }
    }
}
