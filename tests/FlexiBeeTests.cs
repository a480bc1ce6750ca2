/*
 * Drives the accounting-server flow end to end against a fresh app and database. One test opens
 * the receipt process from the machine menu and checks that the header gets its ids and that the
 * item screen follows the menu's quantities parameter. The other starts a local accounting server,
 * imports operations with a wrong and then a right password, and exports a header with two items.
 * It then checks the document the server received.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Linq;
using FlexiBeeServer;
using JalmeTro.MobileForms.Common;
using JalmeTro.MobileForms.Managers;
using JalmeTro.MobileLibrary;
using JalmeTro.MobileLibrary.Configuration;
using KCollect.Controls;
using KCollect.DataAccess;
using KCollect.Entities;
using Resco.UIElements;
using Xunit;

namespace Tests
{
    public class FlexiBeeTests
    {
        /// <summary>
        /// Seeds one Operation code book row with Text3 PRIJEM and Text4 S1 and opens the machine
        /// menu with the given context. Key 1 starts the process, then the operation code and
        /// document number FB-1 are entered and confirmed; the header asserts in the tests rely on
        /// these exact values.
        /// </summary>
        static StateMachineControl OpenFlexiBeeProcess(App app, Context menu)
        {
            Database.Execute(app.ConnectionString, "INSERT INTO CodeBooks (Type, Text1, Text2, Text3, Text4) VALUES ('Operation', 'x', 'Příjem na sklad', 'PRIJEM', 'S1')");
            NavigationManager.PushControl("machineMenuControl", menu);
            ProcessTests.Key(app.Screen, Keys.D1);
            var process = Assert.IsType<StateMachineControl>(app.Screen);
            // The first field hosts its text box inside a container, so the text goes to that
            // inner box; the second field is itself the text box.
            ProcessTests.Fields(process)[0].Controls.OfType<UITextBox>().Single().Text = "PRIJEM";
            var document = (UITextBox)ProcessTests.Fields(process)[1];
            document.Text = "FB-1";
            document.Focus();
            app.Press("okButton");
            return process;
        }

        [Fact]
        public void CustomActionsGiveTheHeaderItsIdAndChooseTheItemScreen()
        {
            using (var app = new App("menuControl"))
            {
                // With quantities set to true the item screen takes a code and a quantity, so the
                // entered 4 ends up in the item's Int1.
                var menu = new Context { Parameters = new System.Collections.Generic.Dictionary<string, string> { { "quantities", "true" } } };
                StateMachineControl process = OpenFlexiBeeProcess(app, menu);
                var provider = new SQLCEDataProvider(app.ConnectionString);
                Header header = provider.FindHeaderByProperty("FlexiBee", "Text4", "FB-1").Single();
                Assert.Equal("S1", header.Text1);
                Assert.Equal("Příjem na sklad", header.Text2);
                // Text3 is checked only for its shape: exactly twenty letters or digits.
                Assert.Matches("^[A-Za-z0-9]{20}$", header.Text3);

                // quantities set: EAN and quantity
                var fields = ProcessTests.Fields(process);
                fields[0].Text = "123";
                fields[1].Text = "4";
                ((UIControl)fields[1]).Focus();
                app.Press("okButton");
                Assert.Equal(4, provider.GetItemsByHeaderId(header.Id).Single().Int1);
            }
            using (var app = new App("menuControl"))
            {
                // Without the quantities parameter a single scan makes the item, and the asserts
                // show it stored with Int1 of 1.
                StateMachineControl process = OpenFlexiBeeProcess(app, new Context());
                ((UIControl)ProcessTests.Fields(process)[0]).Focus();
                process.ScanEvent(new BarcodeScannerEventArgs("456"));
                var provider = new SQLCEDataProvider(app.ConnectionString);
                Item item = provider.FindItemByProperty("FlexiBee", "Text1", "456").Single();
                Assert.Equal(1, item.Int1);
            }
        }

        /// <summary>
        /// Writes a temporary XML config with the given port and password and points the settings
        /// at it and at the import/export mapping file. It then opens the sync screen in the given
        /// mode and returns the status text. Export is confirmed through App.Answer with answer 1;
        /// Import starts on OK alone.
        /// </summary>
        static string Sync(App app, string mode, int port, string password)
        {
            string config = Path.GetTempFileName();
            new XElement("Config", new XElement("Url", "localhost"), new XElement("Port", port), new XElement("Login", "terminal"),
                new XElement("Password", password), new XElement("CompanyId", "demo")).Save(config);
            Configuration.AppSettings["FlexiBeeConfig"] = config;
            Configuration.AppSettings["IEFile"] = "XML/ImportExportFlexiBee.xml";
            NavigationManager.PushControl("syncControl", new MenuContext { Parameter = mode });
            if (mode == "Export")
                App.Answer(1, () => app.Press("okButton"));
            else
                app.Press("okButton");
            return App.Find<TextBox>(app.Screen, "statusTextBox").Text;
        }

        [Fact]
        public void OperationsComeFromTheAccountingServerAndDocumentsGoToIt()
        {
            int port = App.FreePort();
            string certificate = Path.Combine(Configuration.AppPath, "../../bin/servers/flexibee.pfx");
            using (var server = new AccountingServer(port, certificate, Path.Combine(Configuration.AppPath, "flexibee-data.xml")))
            using (var app = new App("menuControl"))
            {
                server.Start();
                var provider = new SQLCEDataProvider(app.ConnectionString);

                // A wrong password puts a load error in the status, and no operation is imported.
                Assert.Contains("Soubor nelze načíst", Sync(app, "Import", port, "wrong"));
                Assert.Empty(provider.GetAllCodeBookItems("Operation"));
                Sync(app, "Import", port, "terminal");
                // After the good import the three operations from the server's data file are
                // present.
                Assert.Equal(new[] { "INVENTURA", "PRIJEM", "VYDEJ" }, provider.GetAllCodeBookItems("Operation", "Text3").Select(c => c.Text3).ToArray());
                Assert.Equal("S2", provider.FindCodeBookByProperty("Operation", "Text3", "INVENTURA").Single().Text4);

                Header header = provider.InsertHeader(new Header { Type = "FlexiBee", Text2 = "Výdej ze skladu", Text3 = "op-1", Text4 = "FB-9" });
                provider.InsertItem(new Item { IdQuestion = "1", Type = "FlexiBee", Text1 = "8590001", Int1 = 2, IdHeader = header.Id });
                provider.InsertItem(new Item { IdQuestion = "1", Type = "FlexiBee", Text1 = "8590002", Int1 = 5, IdHeader = header.Id });
                // The status reports both items written. The single document the server holds
                // takes idOperace and typPohybu from the header's Text3 and Text2, and its
                // mnozstvi values from each item's Int1.
                Assert.Contains("Data zpracována. Zapsáno 2 položek.", Sync(app, "Export", port, "terminal"));
                XElement document = server.Documents.Single();
                Assert.Equal("op-1", (string)document.Element("idOperace"));
                Assert.Equal("Výdej ze skladu", (string)document.Element("typPohybu"));
                Assert.Equal(new[] { "2", "5" }, document.Descendants("mnozstvi").Select(m => m.Value).ToArray());
            }
        }
    }
}
