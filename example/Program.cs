/*
 * Builds an update package with a one-row data-definition table, two stored procedures and one
 * plugin, sends it through BinaryFormatter in memory and prints what comes back. It then saves two
 * filter sources with XmlSerializer and prints them as FilterSourceLoader reads them.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using Agda.AgdaPS.Utdata.Common;
using DatadefinitionExport;

// The update package: fill it, serialize it with BinaryFormatter, read it back.
DataTable tabell = new DataTable("DataDefinition");
tabell.Columns.Add("Namn", typeof(string));
tabell.Rows.Add("Kund");
UpdatePackage paket = new UpdatePackage();
paket.DataDefinition = tabell;
paket.SparadeProcedurer = new StoredProcedure[] { new StoredProcedure("sp_Kunder", "SELECT * FROM Kund"), new StoredProcedure("sp_Order", "SELECT * FROM [Order]") };
paket.ExternaPlugin = new ExternalPlugin[] { new ExternalPlugin { Namn = "Export.dll", DLL = new byte[] { 77, 90, 144 } } };

BinaryFormatter formatter = new BinaryFormatter();
MemoryStream mem = new MemoryStream();
formatter.Serialize(mem, paket);
// Serialize leaves the stream at its end, so without this rewind Deserialize would find no data to
// read.
mem.Position = 0;
UpdatePackage tillbaka = (UpdatePackage)formatter.Deserialize(mem);

// Version is never assigned above, so this prints whatever value the package carries after the
// round trip.
Console.WriteLine("Version " + tillbaka.Version + ", DataDefinition rows: " + tillbaka.DataDefinition.Rows.Count);
foreach (StoredProcedure sp in tillbaka.SparadeProcedurer)
{
    Console.WriteLine("Procedure " + sp.Namn + ": " + sp.Script);
}
foreach (ExternalPlugin plugin in tillbaka.ExternaPlugin)
{
    // The plugin was given three bytes, so this prints 3 bytes.
    Console.WriteLine("Plugin " + plugin.Namn + ": " + plugin.DLL.Length + " bytes");
}

// Saved filter sources: save two with XmlSerializer, then load them with FilterSourceLoader.
udFilterSourceBase bas = new udFilterSourceBase();
bas.FilterSources.Add(new udFilterSourceData { Namn = "Kunder", Sql = "SELECT Namn FROM Kund" });
bas.FilterSources.Add(new udFilterSourceData { Namn = "Orter", Sql = "SELECT Ort FROM Adress" });
MemoryStream sparat = new MemoryStream();
new XmlSerializer(typeof(udFilterSourceBase)).Serialize(sparat, bas);
FilterSourceLoader loader = new FilterSourceLoader();
// The stream holds both entries in the XmlSerializer format for udFilterSourceBase, which the
// loader reads.
loader.LoadFilterSources(sparat);
foreach (udFilterSourceData kalla in loader.FilterSources)
{
    Console.WriteLine("Filter source " + kalla.Namn + ": " + kalla.Sql);
}
