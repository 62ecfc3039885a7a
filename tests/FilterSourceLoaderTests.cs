/*
 * Tests FilterSourceLoader against XML that XmlSerializer writes for udFilterSourceBase. A second
 * load appends its sources after the first ones, in saved order. A document without a
 * FilterSources element keeps the list as it was but still becomes CurrentXML.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Agda.AgdaPS.Utdata.Common;
using Xunit;

public class FilterSourceLoaderTests
{
    /// <summary>
    /// Takes alternating names and SQL texts, so ("Kunder", "SELECT Namn FROM Kund") yields one
    /// entry. An odd count makes namnOchSql[i + 1] throw IndexOutOfRangeException.
    /// </summary>
    private static MemoryStream Spara(params string[] namnOchSql)
    {
        udFilterSourceBase bas = new udFilterSourceBase();
        for (int i = 0; i < namnOchSql.Length; i += 2)
        {
            bas.FilterSources.Add(new udFilterSourceData { Namn = namnOchSql[i], Sql = namnOchSql[i + 1] });
        }
        MemoryStream mem = new MemoryStream();
        new XmlSerializer(typeof(udFilterSourceBase)).Serialize(mem, bas);
        return mem;
    }

    [Fact]
    public void SavedSourcesLoadInOrderAndASecondLoadAppends()
    {
        FilterSourceLoader loader = new FilterSourceLoader();
        loader.LoadFilterSources(Spara("Kunder", "SELECT Namn FROM Kund", "Orter", "SELECT Ort FROM Adress"));
        loader.LoadFilterSources(Spara("Lager", "SELECT Id FROM Lager"));

        Assert.Equal(new[] { "Kunder", "Orter", "Lager" }, loader.FilterSources.ConvertAll(f => f.Namn));
        Assert.Equal(new[] { "SELECT Namn FROM Kund", "SELECT Ort FROM Adress", "SELECT Id FROM Lager" }, loader.FilterSources.ConvertAll(f => f.Sql));
        Assert.NotNull(loader.CurrentXML.SelectSingleNode("//FilterSources"));
    }

    [Fact]
    public void XmlWithoutFilterSourcesLeavesTheListAsItWas()
    {
        FilterSourceLoader loader = new FilterSourceLoader();
        loader.LoadFilterSources(Spara("Kunder", "SELECT Namn FROM Kund"));
        // This document has no FilterSources element. The asserts below check that the earlier
        // entry survives and that CurrentXML now holds this document.
        loader.LoadFilterSources(new MemoryStream(Encoding.UTF8.GetBytes("<Annat><Namn>X</Namn></Annat>")));

        Assert.Equal("Kunder", Assert.Single(loader.FilterSources).Namn);
        Assert.Equal("Annat", loader.CurrentXML.DocumentElement.Name);
    }
}
