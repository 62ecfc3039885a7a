/*
 * Checks that an UpdatePackage survives a BinaryFormatter round trip with its version,
 * data-definition rows, stored procedures and plugin bytes intact. It also checks that Rapporter,
 * which is never set, comes back null.
 */
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using DatadefinitionExport;
using Xunit;

public class UpdatePackageTests
{
    [Fact]
    public void PackageComesBackWholeThroughBinaryFormatter()
    {
        DataTable tabell = new DataTable("DataDefinition");
        tabell.Columns.Add("Namn", typeof(string));
        tabell.Rows.Add("Kund");
        tabell.Rows.Add("Order");
        UpdatePackage paket = new UpdatePackage();
        // 3.5 is exactly representable as a float, so the equality assert after the round trip
        // compares exactly.
        paket.Version = 3.5f;
        paket.DataDefinition = tabell;
        paket.SparadeProcedurer = new StoredProcedure[] { new StoredProcedure("sp_a", "SELECT 1"), new StoredProcedure("sp_b", "SELECT 2") };
        paket.ExternaPlugin = new ExternalPlugin[] { new ExternalPlugin { Namn = "Plugin", DLL = new byte[] { 1, 2, 3 } } };

        BinaryFormatter formatter = new BinaryFormatter();
        MemoryStream mem = new MemoryStream();
        formatter.Serialize(mem, paket);
        // Rewinds the stream so Deserialize starts at the first byte written rather than at the
        // end.
        mem.Position = 0;
        UpdatePackage tillbaka = (UpdatePackage)formatter.Deserialize(mem);

        Assert.Equal(3.5f, tillbaka.Version);
        // Rows are compared by index, so this also checks that row order survives.
        Assert.Equal(new object[] { "Kund", "Order" }, new object[] { tillbaka.DataDefinition.Rows[0]["Namn"], tillbaka.DataDefinition.Rows[1]["Namn"] });
        Assert.Equal(new[] { "sp_a", "sp_b" }, new[] { tillbaka.SparadeProcedurer[0].Namn, tillbaka.SparadeProcedurer[1].Namn });
        Assert.Equal(new[] { "SELECT 1", "SELECT 2" }, new[] { tillbaka.SparadeProcedurer[0].Script, tillbaka.SparadeProcedurer[1].Script });
        Assert.Equal("Plugin", tillbaka.ExternaPlugin[0].Namn);
        Assert.Equal(new byte[] { 1, 2, 3 }, tillbaka.ExternaPlugin[0].DLL);
        Assert.Null(tillbaka.Rapporter);
    }
}
