/*
 * Parses an XML stream into an XmlDocument that stays in CurrentXML, then turns each
 * FilterSources/anyType element into a udFilterSourceData object appended to the FilterSources
 * list.
 */
using System.Collections.Generic;
using System.Text;
using Agda.AgdaPS.Utdata.Common;
using System.IO;
using System.Xml;

using System.Xml.Serialization;

public class FilterSourceLoader
{
    /// <summary>
    /// LoadFilterSources never clears this list, so repeated loads keep appending to it.
    /// </summary>
    public List<udFilterSourceData> FilterSources = new List<udFilterSourceData>();

    private XmlDocument currentXML;

    public XmlDocument CurrentXML
    {
        get { return currentXML; }
        set { currentXML = value; }
    }

    private udFilterSourceBase udBase;
    public udFilterSourceBase CurrentFilterSourceBase
    {
        get { return udBase; }
        set { udBase = value; }
    }

    public void LoadFilterSources(MemoryStream mem)
    {
        this.CurrentXML = new XmlDocument();
        // Rewinds the stream first, so a stream left at its end after being written still loads
        // from the beginning.
        mem.Seek(0, SeekOrigin.Begin);
        CurrentXML.Load(XmlReader.Create(mem));


        // Each anyType's inner XML is wrapped in a udFilterSourceData root element that declares
        // the xsi and xsd namespaces, then deserialized as that type.
        foreach (XmlNode node in CurrentXML.SelectNodes("//FilterSources/anyType"))
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<?xml version=\"1.0\"?>");
            sb.AppendLine("\t\t<udFilterSourceData xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">");
            sb.AppendLine(node.InnerXml);
            sb.AppendLine("\t</udFilterSourceData>");
            XmlSerializer xml = new XmlSerializer(typeof(udFilterSourceData));
            FilterSources.Add((udFilterSourceData)xml.Deserialize(new StringReader(sb.ToString())));
        }
    }
}
