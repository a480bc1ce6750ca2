/*
 * Runs online sync against a local sync service. OnlineSync switches the settings to online mode
 * with the service URL on the given port and opens the sync screen. The first test imports code
 * books, headers and items, then exports new headers and checks the server's counts. The second
 * points at a free port and checks the error status.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using JalmeTro.MobileForms.Common;
using JalmeTro.MobileForms.Managers;
using JalmeTro.MobileLibrary.Configuration;
using KCollect.Controls;
using KCollect.DataAccess;
using KCollect.Entities;
using SyncService;
using Xunit;

namespace Tests
{
    public class OnlineSyncTests
    {
        static SyncControl OnlineSync(App app, int port, string mode)
        {
            Configuration.AppSettings["IsSyncOnline"] = "true";
            Configuration.AppSettings["URL"] = "http://localhost:" + port + "/KCollectService";
            NavigationManager.PushControl("syncControl", new MenuContext { Parameter = mode });
            return (SyncControl)app.Screen;
        }

        [Fact]
        public void ImportTakesWhatTheServiceHoldsAndExportSendsTheDocuments()
        {
            int port = App.FreePort();
            using (var server = new SyncServer(port, Path.Combine(Configuration.AppPath, "data.xml")))
            using (var app = new App("menuControl"))
            {
                server.Start();
                var provider = new SQLCEDataProvider(app.ConnectionString);
                // W-1 exists before the import, and afterwards exactly one W-1 remains, with Text3
                // changed from old to S3.
                provider.InsertHeader(new Header { Type = "Prijem", Text1 = "W-1", Text3 = "old" });

                SyncControl sync = OnlineSync(app, port, "Import");
                app.Press("okButton");
                string status = App.Find<System.Windows.Forms.TextBox>(sync, "statusTextBox").Text;
                Assert.Contains("Importuji číselníky", status);
                Assert.Contains("Import úspěšně dokončen!", status);
                Assert.Equal("Jogurt bílý", provider.FindCodeBookByProperty("Goods", "Text1", "8590010").Single().Text2);
                Header office = provider.FindHeaderByProperty("Prijem", "Text1", "W-1").Single();
                Assert.Equal("S3", office.Text3);
                // the item list finds a document's items under the local Id of their header
                Assert.Equal(12, provider.FindItemByProperty("Prijem", "HeaderId", office.Id.ToString()).Single().Int1);

                Header mine = provider.InsertHeader(new Header { Type = "Prijem", Text1 = "T-1" });
                provider.InsertItem(new Item { IdQuestion = "1", Type = "Prijem", Text1 = "8590010", Int1 = 3, IdHeader = mine.Id });
                // a header as the file import leaves it, without a user
                Database.Execute(app.ConnectionString, "INSERT INTO Headers (Type, Text1) VALUES ('Prijem', 'N-1')");
                // Export runs after import on the same server, sending T-1 with its item and N-1,
                // which has no user.
                sync = OnlineSync(app, port, "Export");
                App.Answer(1, () => app.Press("okButton"));
                Assert.Contains("Export úspěšně dokončen!", App.Find<System.Windows.Forms.TextBox>(sync, "statusTextBox").Text);
                // These are the server's totals after export, covering what it already held and
                // what was sent.
                Assert.Equal(4, server.HeaderCount);
                Assert.Equal(3, server.ItemCount);
            }
        }

        [Fact]
        public void AnUnreachableServiceIsReported()
        {
            using (var app = new App("menuControl"))
            {
                // Nothing listens on a freshly chosen free port, so the import fails and the
                // status shows the import error.
                SyncControl sync = OnlineSync(app, App.FreePort(), "Import");
                app.Press("okButton");
                Assert.Contains("Chyba importu:", App.Find<System.Windows.Forms.TextBox>(sync, "statusTextBox").Text);
            }
        }
    }
}
