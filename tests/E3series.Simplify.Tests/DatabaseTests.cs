/*
 * Builds three small SQLite files in a temporary folder and points the application model's
 * component, symbol and configuration database settings at them. It then checks the database
 * look-ups the library adds to the application COM interface. The constructor's rows are the
 * fixtures every test reads: component entries join through LPNTR to Gate names, and symbol
 * entries join to dimensions, sheet information and attributes. The configuration tables hold
 * schematic types and attribute definitions. Each test instance gets its own folder, which Dispose
 * deletes with everything in it.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using E3series.Simplify.Entities;
using E3series.Simplify.Extensions.Entities;
using E3series.Simplify.Extensions.Entities.Enums.Database;
using E3StandIn;
using Microsoft.Data.Sqlite;
using Xunit;

namespace E3series.Simplify.Tests
{
    public class DatabaseTests : IDisposable
    {
        private readonly Application e3 = new Application();
        /// <summary>
        /// A new unique temporary subdirectory for each test instance, so tests do not share
        /// database files.
        /// </summary>
        private readonly string folder = Directory.CreateTempSubdirectory("e3db").FullName;

        public DatabaseTests()
        {
            e3.Model.ComponentDatabase = Create("component.db",
                "CREATE TABLE ComponentData (ENTRY TEXT, ENTRYTYP INTEGER, LPNTR INTEGER)",
                "CREATE TABLE Gate (ENTRY INTEGER, CCTNAME TEXT)",
                "INSERT INTO ComponentData VALUES ('TERM-2.5', 25, 1), ('TERM-4', 25, 2), ('TERM-6', 25, 3), ('DUMMY', 25, 4), ('RELAY', 1, 5)",
                "INSERT INTO Gate VALUES (1, 'KL¶2.5'), (2, 'KL¶4'), (3, 'PE'), (4, 'DUMMYSYM'), (5, 'K')");
            e3.Model.SymbolDatabase = Create("symbol.db",
                "CREATE TABLE SymbolData (ENTRY TEXT, LPNTR INTEGER)",
                "CREATE TABLE SymbolDimension (ENTRY INTEGER, LSHX1 REAL, LSHY1 REAL, LSHX2 REAL, LSHY2 REAL)",
                "CREATE TABLE SheetInformation (ENTRY INTEGER, SheetType INTEGER)",
                "CREATE TABLE SymbolAttribute (ENTRY TEXT, AttributeName TEXT, AttributeValue TEXT)",
                "INSERT INTO SymbolData VALUES ('KL¶2.5', 0), ('KL¶4', 0), ('KL', 0), ('KLX', 0), ('PE', 0), ('K', 0), ('A3', 10), ('A4', 11), ('LOGO', 12)",
                "INSERT INTO SymbolDimension VALUES (10, 0, 0, 420, 297), (11, 0, 0, 297, 210), (12, 0, 0, 50, 20)",
                "INSERT INTO SheetInformation VALUES (10, 1), (11, 1), (12, 0)",
                "INSERT INTO SymbolAttribute VALUES ('K', '.SCHEMATIC_TYPE', '1'), ('PE', '.SCHEMATIC_TYPE', '2'), ('KL', '.SCHEMATIC_TYPE', '1'), ('PE', 'Colour', '1')");
            e3.Model.ConfigurationDatabase = Create("configuration.db",
                "CREATE TABLE SchematicTypes (Type INTEGER, DESCRIPTION_07 TEXT)",
                "CREATE TABLE AttributeDefinition (AttributeName TEXT, Owner INTEGER, Owner2 INTEGER, Typ INTEGER, DESCRIPTION_07 TEXT)",
                "INSERT INTO SchematicTypes VALUES (2, 'Hydraulic'), (1, 'Electric')",
                "INSERT INTO AttributeDefinition VALUES ('Length', 2050, NULL, 2, 'Length of the cable'), ('Length', 2, NULL, 2, 'Again'), " +
                "('Function', 2048, 2, 4, 'Function text'), ('Count', NULL, 1024, 1, 'Count in group'), ('Sheet title', 33554432, NULL, 4, 'Title')");
        }

        public void Dispose() => Directory.Delete(folder, true);

        /// <summary>
        /// Runs each statement in order against a new SQLite file at the given name and returns an
        /// OLE DB-style connection string for the same path, the form the model's database settings
        /// take; the provider named in it is what the fallback test swaps.
        /// </summary>
        private string Create(string file, params string[] statements)
        {
            var path = Path.Combine(folder, file);
            using (var connection = new SqliteConnection($"Data Source={path}"))
            {
                connection.Open();
                foreach (var statement in statements)
                {
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = statement;
                        command.ExecuteNonQuery();
                    }
                }
            }
            // Clears SQLite's connection pool so no pooled handle keeps the file open; otherwise
            // the later reads or the recursive delete in Dispose may hit a locked file.
            SqliteConnection.ClearAllPools();
            return $"Provider=Microsoft.ACE.OLEDB.12.0;Data Source={path}";
        }

        [Fact]
        public void DatabaseLookUps()
        {
            // The look-ups are called on the raw COM interface taken from the wrapper, not on the
            // wrapper itself.
            var application = new E3Application(e3).ComObject;

            // Only ENTRYTYP 25 rows count, so RELAY is left out; DUMMYSYM is dropped because
            // SymbolData has no such entry, the list also holds KL, a SymbolData entry that no
            // Gate row names, and KLX stays out.
            Assert.Equal(new[] { "KL¶2.5", "KL¶4", "KL", "PE" }, application.GetTerminalSymbols());
            // Only symbols whose SheetInformation row has SheetType 1 are formats, so LOGO is
            // excluded; the row (0, 0, 420, 297) maps to X1 0, Y1 0, X2 420, Y2 297, printed here
            // in X1 X2 Y1 Y2 order.
            Assert.Equal(new[] { "A3 0 420 0 297", "A4 0 297 0 210" }, application.GetSheetFormats().Select(s => $"{s.Name} {s.X1} {s.X2} {s.Y1} {s.Y2}"));
            // The rows were inserted as 2 then 1 but are expected in ascending type order.
            Assert.Equal(new[] { "1 Electric", "2 Hydraulic" }, application.GetSchematicTypes().Select(t => $"{t.Type} {t.Description}"));
            // Length has two definition rows yet appears once.
            Assert.Equal(new[] { "Length", "Function", "Count", "Sheet title" }, application.GetAttributes().Select(a => a.Name));
            Assert.Equal(new[] { "K", "KL" }, application.GetSymbolsForSchemeType(1));
        }

        [Fact]
        public void AttributesAreFilteredByOwnerOwner2AndTypeOncePerName()
        {
            var application = new E3Application(e3).ComObject;

            // Both Length rows match Cable; Single together with the description shows that only
            // the first row per name is returned.
            var cable = application.GetAttributes(AttributeOwner.Cable).Single();
            Assert.Equal("Length of the cable", cable.Description);
            // Device keeps the first Length row and the Function row, in insertion order.
            Assert.Equal(new[] { "Length", "Function" }, application.GetAttributes(AttributeOwner.Device).Select(a => a.Name));
            Assert.Equal(new[] { "Count" }, application.GetAttributes(attributeOwner2: AttributeOwner2.Group).Select(a => a.Name));
            // Filters combine: only Function matches the owner, the second owner and the String
            // type at once.
            Assert.Equal(new[] { "Function" }, application.GetAttributes(AttributeOwner.Device, AttributeOwner2.StructureNode, AttributeType.String).Select(a => a.Name));
            // Function and Sheet title are the two rows with Typ 4.
            Assert.Equal(new[] { "Function", "Sheet title" }, application.GetAttributes(attributeType: AttributeType.String).Select(a => a.Name));
        }

        [Fact]
        public void AProviderThatIsNotInstalledFallsBackToTheInstalledOne()
        {
            // Points the configuration database at a different provider name; the look-up is still
            // expected to read both schematic types.
            e3.Model.ConfigurationDatabase = e3.Model.ConfigurationDatabase.Replace("Microsoft.ACE.OLEDB.12.0", "Microsoft.Jet.OLEDB.4.0");

            Assert.Equal(2, new E3Application(e3).ComObject.GetSchematicTypes().Count());
        }

        [Fact]
        public void LookUpsRefuseANullApplication()
        {
            e3.IApplicationInterface application = null;

            // Both calls must throw NoNullAllowedException; ToList forces enumeration, so the
            // check is reached even if the symbols are produced lazily.
            Assert.Throws<NoNullAllowedException>(() => application.GetAttributes());
            Assert.Throws<NoNullAllowedException>(() => application.GetSymbolsForSchemeType(1).ToList());
        }
    }
}
