using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using ScriptRuntime;

namespace DashFireSpatial
{
    /// <summary>
    /// One object of a Tiled (.tmx) object layer in map coordinates. Tiled counts y downward from
    /// the top of the map, so z = map height - y. An object with a polygon child, or a plain
    /// rectangle, is a closed polygon; a polyline child is an open line.
    /// </summary>
    public sealed class TiledData
    {
        public TiledData(float mapWidth, float mapHeight)
        {
            m_MapWidth = mapWidth;
            m_MapHeight = mapHeight;
        }

        public bool IsPolygon
        {
            get { return m_IsPolygon; }
        }

        public IList<Vector3> GetPoints()
        {
            return m_Points;
        }

        /// <summary>
        /// False when the node has no position or no points.
        /// </summary>
        public bool CollectDataFromXml(XmlNode node)
        {
            m_Points.Clear();
            if (null == node || null == node.Attributes || null == node.Attributes["x"] || null == node.Attributes["y"])
            {
                return false;
            }
            float x = ParseFloat(node.Attributes["x"].Value);
            float y = ParseFloat(node.Attributes["y"].Value);
            XmlNode polygon = node.SelectSingleNode("polygon");
            XmlNode polyline = node.SelectSingleNode("polyline");
            XmlNode shape = null != polygon ? polygon : polyline;
            if (null != shape)
            {
                m_IsPolygon = null != polygon;
                XmlAttribute points = shape.Attributes["points"];
                if (null == points)
                {
                    return false;
                }
                foreach (string pair in points.Value.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] xy = pair.Split(',');
                    if (xy.Length == 2)
                    {
                        AddPoint(x + ParseFloat(xy[0]), y + ParseFloat(xy[1]));
                    }
                }
            }
            else
            {
                float w = null != node.Attributes["width"] ? ParseFloat(node.Attributes["width"].Value) : 0;
                float h = null != node.Attributes["height"] ? ParseFloat(node.Attributes["height"].Value) : 0;
                m_IsPolygon = true;
                AddPoint(x, y);
                AddPoint(x + w, y);
                AddPoint(x + w, y + h);
                AddPoint(x, y + h);
            }
            return m_Points.Count > 0;
        }

        private void AddPoint(float x, float y)
        {
            m_Points.Add(new Vector3(x, 0, m_MapHeight - y));
        }

        private static float ParseFloat(string s)
        {
            return float.Parse(s, CultureInfo.InvariantCulture);
        }

        private float m_MapWidth;
        private float m_MapHeight;
        private bool m_IsPolygon;
        private List<Vector3> m_Points = new List<Vector3>();
    }
}
