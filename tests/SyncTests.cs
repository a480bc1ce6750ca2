/*
 * Tests SyncControl's import, export and delete actions against the SQL CE database through
 * SQLCEDataProvider. OpenSync pushes the sync screen with the mode as its parameter, and Status
 * reads the text box where the control reports results. Import tests check what landed in code
 * books, headers and items. The export test reads the written file and imports it back into a new
 * database. The IEFile setting is changed to point imports at other definition files.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JalmeTro.MobileForms.Common;
using JalmeTro.MobileForms.Managers;
using JalmeTro.MobileLibrary.Configuration;
using KCollect.Controls;
using KCollect.DataAccess;
using KCollect.Entities;
using Xunit;

namespace Tests
{
    public class SyncTests
    {
        static SyncControl OpenSync(App app, string mode)
        {
            // A null mode gives a plain Context; the delete test uses this for the screen whose
            // tool button deletes.
            NavigationManager.PushControl("syncControl", mode == null ? new Context() : new MenuContext { Parameter = mode });
            return Assert.IsType<SyncControl>(app.Screen);
        }

        static string Status(SyncControl sync)
        {
            return App.Find<TextBox>(sync, "statusTextBox").Text;
        }

        [Fact]
        public void ImportReadsUsersCodeBooksHeadersAndItems()
        {
            using (var app = new App("menuControl"))
            {
                SyncControl sync = OpenSync(app, "Import");
                app.Press("okButton");

                var provider = new SQLCEDataProvider(app.ConnectionString);
                Assert.Equal("NOVAK01", provider.FindCodeBookByProperty("Users", "Text1", "novak").Single().Text2);
                // Sorted by Text1: the three goods codes, in order.
                Assert.Equal(new[] { "8590001", "8590002", "8590003" }, provider.GetAllCodeBookItems("Goods", "Text1").Select(c => c.Text1).ToArray());
                Assert.Equal(2, provider.GetAllCodeBookItems("Stores").Count());
                Header header = provider.FindHeaderByProperty("Prijem", "Text1", "D-1").Single();
                Assert.Equal(new[] { 10, 5 }, provider.GetItemsByHeaderId(header.Id).Select(i => i.Int1).ToArray());
                // All 5 code-book rows were read, and none was rejected.
                Assert.Contains("Číselníky: načteno 5 z 5 řádků.", Status(sync));

                // the code books are replaced by Text1, not added again
                app.Press("okButton");
                // A second import leaves three goods, as after the first one.
                Assert.Equal(3, provider.GetAllCodeBookItems("Goods").Count());
            }
        }

        [Fact]
        public void ExportWritesHeadersWithItemsAndAFileThatReadsBack()
        {
            using (var app = new App("menuControl"))
            {
                var provider = new SQLCEDataProvider(app.ConnectionString);
                Header header = provider.InsertHeader(new Header { Type = "Prijem", Text1 = "E-1", Text3 = "S1" });
                provider.InsertItem(new Item { IdQuestion = "1", Type = "Prijem", Text1 = "8590001", Text2 = "Mléko 1l", Int1 = 7, IdHeader = header.Id });
                provider.InsertItem(new Item { IdQuestion = "1", Type = "Prijem", Text1 = "8590002", Text2 = "Chléb", Int1 = 1, IdHeader = header.Id });

                SyncControl sync = OpenSync(app, "Export");
                // Answering 1 to the delete question still writes the export file.
                Assert.Equal(new[] { "Smazat data?" }, App.Answer(1, () => app.Press("okButton")));

                string[] lines = File.ReadAllLines(Configuration.GetAbsolutePathFromRelative("Export/export.txt"));
                Assert.Equal(2, lines.Length);
                // A header line starts with 1, the header id, its type and Text1, an empty Text2
                // and then Text3; an item line ends with type, code, name and quantity.
                Assert.StartsWith("1;" + header.Id + ";Prijem;E-1;;S1;", lines[0]);
                Assert.EndsWith(";Prijem;8590002;Chléb;1", lines[1]);

                // the headers file has the import's columns: read back into an empty database
                string fresh = Database.Create();
                Configuration.AppSettings["IEFile"] = "data/readback.xml";
                OpenSync(app, "Import");
                app.Press("okButton");
                Assert.Equal("S1", new SQLCEDataProvider(fresh).FindHeaderByProperty("Prijem", "Text1", "E-1").Single().Text3);
            }
        }

        [Fact]
        public void AMalformedLineAndAMissingFileAreReportedAndLaterFilesOfTheSameKindRead()
        {
            using (var app = new App("menuControl"))
            {
                Configuration.AppSettings["IEFile"] = "data/bad-import.xml";
                SyncControl sync = OpenSync(app, "Import");
                app.Press("okButton");

                string status = Status(sync);
                // The 3-column line and the missing file are reported, but goods 111 and 333 from
                // the valid lines are still stored.
                Assert.Contains("Řádek 2 souboru data/Import/bad.txt má 3 sloupců místo 4.", status);
                Assert.Contains("Soubor data/Import/missing.txt nebyl nalezen.", status);
                Assert.Equal(new[] { "111", "333" }, new SQLCEDataProvider(app.ConnectionString).GetAllCodeBookItems("Goods", "Text1").Select(c => c.Text1).ToArray());
                // a second file through the same importer is read as well: replaced, or added
                Assert.DoesNotContain("nebyl uložen", status);
                // Two users with Text1 novak show that the second users file was read as well.
                Assert.Equal(2, new SQLCEDataProvider(app.ConnectionString).FindCodeBookByProperty("Users", "Text1", "novak").Count);
            }
        }

        [Fact]
        public void DeleteMenuCountsWhatItDeletes()
        {
            using (var app = new App("menuControl"))
            {
                var provider = new SQLCEDataProvider(app.ConnectionString);
                Header header = provider.InsertHeader(new Header { Type = "Prijem", Text1 = "F-1" });
                provider.InsertItem(new Item { IdQuestion = "1", Type = "Prijem", Text1 = "x", IdHeader = header.Id });

                SyncControl sync = OpenSync(app, null);
                // Answer 0 deletes the code books and reports their count; answer 1 deletes the
                // data, counting 1 header and 1 item.
                App.Answer(0, () => app.Press("toolButton"));
                Assert.Equal("Číselníky byly smazány. Celkem 1 položek.", Status(sync));
                App.Answer(1, () => app.Press("toolButton"));
                Assert.Contains("Data byla smazána. Celkem 1 hlaviček a 1 položek.", Status(sync));
                Assert.Empty(provider.GetAllHeaders("Prijem"));
                Assert.Empty(provider.GetAllCodeBookItems("Users"));
            }
        }
    }
}
