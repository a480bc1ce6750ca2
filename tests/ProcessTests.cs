/*
 * Drives the shipped data-collection process through its screens, using a fresh database that
 * StartWithData seeds with one goods row and one store row. Key sends a key to a list on the
 * screen, and Fields reads the controls of the visible state panel. OpenProcess presses 1 and then
 * 2 to reach the state machine screen. The tests cover entering a document and its items, choosing
 * code book entries, browsing and deleting in the lists, and picking a header or item back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JalmeTro.MobileForms.Common;
using JalmeTro.MobileForms.Controls;
using JalmeTro.MobileForms.Interfaces;
using JalmeTro.MobileForms.Managers;
using JalmeTro.MobileForms.RescoUtils;
using JalmeTro.MobileLibrary;
using KCollect.Context;
using KCollect.Controls;
using KCollect.DataAccess;
using KCollect.Entities;
using Resco.Controls.AdvancedList;
using Resco.UIElements;
using Resco.UIElements.Controls;
using Xunit;

namespace Tests
{
    public class ProcessTests
    {
        /// <summary>
        /// Non-public members are included because OnKeyDown is protected.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        static App StartWithData()
        {
            var app = new App("menuControl");
            Database.Execute(app.ConnectionString, "INSERT INTO CodeBooks (Type, Text1, Text2) VALUES ('Goods', '8590001', 'Mléko 1l')");
            Database.Execute(app.ConnectionString, "INSERT INTO CodeBooks (Type, Text1, Text2) VALUES ('Stores', 'S1', 'Hlavní sklad')");
            return app;
        }

        internal static void Key(Control screen, Keys key)
        {
            // Takes the screen's first direct AdvancedList, or else the one named findList found
            // deeper.
            AdvancedList list = screen.Controls.OfType<AdvancedList>().FirstOrDefault() ?? App.Find<AdvancedList>(screen, "findList");
            // OnKeyDown is protected on Control, so it is invoked by reflection. DoEvents then
            // processes pending messages so the screen change has happened before the caller reads
            // app.Screen.
            typeof(Control).GetMethod("OnKeyDown", Any).Invoke(list, new object[] { new KeyEventArgs(key) });
            Application.DoEvents();
        }

        /// <summary>The fields of the state on screen, in order.</summary>
        internal static List<UIElement> Fields(Control screen)
        {
            // Expects exactly one element panel and, inside it, exactly one visible stack panel;
            // Single throws if either count differs.
            UIElementPanelControl host = screen.Controls.OfType<UIElementPanelControl>().Single();
            return ((UIStackPanel)host.Children.Single(p => p.Visible)).Children.ToList();
        }

        static StateMachineControl OpenProcess(App app)
        {
            Key(app.Screen, Keys.D1);
            // Key 1 opens the machine menu, and key 2 there opens the process.
            Assert.IsType<MachineMenuControl>(app.Screen);
            Key(app.Screen, Keys.D2);
            return Assert.IsType<StateMachineControl>(app.Screen);
        }

        [Fact]
        public void TheShippedProcessRecordsAHeaderAndItsCheckedItems()
        {
            using (var app = StartWithData())
            {
                StateMachineControl process = OpenProcess(app);
                // The store field shows the name of the only seeded store, S1.
                var document = (UITextBox)Fields(process)[1];
                Assert.Equal("Hlavní sklad", Fields(process)[0].Text);
                document.Focus();
                // Scanning into the focused document field sets D-200, and the next screen's
                // fields are code and quantity.
                process.ScanEvent(new BarcodeScannerEventArgs("D-200"));

                // item: an unknown code leads to its own screen, a bad quantity is refused
                var code = Fields(process)[0].Controls.OfType<UITextBox>().Single();
                var quantity = (UITextBox)Fields(process)[1];
                code.Text = "999";
                quantity.Text = "x";
                quantity.Focus();
                // App.Answer returns the messages shown. Since x is not a number, the only message
                // is the number error and the state does not advance.
                Assert.Equal(new[] { "Nesprávně zadané číslo." }, App.Answer(0, () => app.Press("okButton")));
                quantity.Text = "2";
                quantity.Focus();
                app.Press("okButton");
                // 999 appears on the next screen, whose button returns to item entry, so the
                // fields are looked up again below.
                Assert.Contains("999", Fields(process)[0].Text);
                ((UIButton)Fields(process)[1]).PerformClick();

                code = Fields(process)[0].Controls.OfType<UITextBox>().Single();
                quantity = (UITextBox)Fields(process)[1];
                code.Text = "8590001";
                quantity.Text = "4";
                quantity.Focus();
                app.Press("okButton");

                // the function-key menu ends the document
                App.Answer(0, () => app.Press("toolButton"));
                // Answer 0 picks the menu entry that saves the document, and the screen then shows
                // the saved message.
                Assert.Equal("Doklad D-200 je uložen.", Fields(process)[0].Text);

                var provider = new SQLCEDataProvider(app.ConnectionString);
                Header header = provider.FindHeaderByProperty("Prijem", "Text1", "D-200").Single();
                // The header keeps the store code in Text3. Only the known item 8590001 is among
                // its items, with the goods name and quantity 4; the 999 entry is not.
                Assert.Equal("S1", header.Text3);
                Item item = provider.GetHeaderById(header.Id).Items.Single();
                Assert.Equal("Mléko 1l", item.Text2);
                Assert.Equal(4, item.Int1);

                // the same document is not taken twice
                app.Press("backButton");
                Key(app.Screen, Keys.D2);
                document = (UITextBox)Fields(app.Screen)[1];
                document.Text = "D-200";
                document.Focus();
                // Entering the saved document number again is refused with a message instead of
                // opening a new document.
                Assert.Equal(new[] { "Hlavička již byla zpracována" },
                    App.Answer(0, () => ((StateMachineControl)app.Screen).ScanEvent(new BarcodeScannerEventArgs("D-200"))));
            }
        }

        [Fact]
        public void ChooseButtonsAndKeysBringTheChosenEntryBack()
        {
            using (var app = StartWithData())
            {
                StateMachineControl process = OpenProcess(app);
                ((UITextBox)Fields(process)[1]).Focus();
                // The scan fills the document field and opens item entry.
                process.ScanEvent(new BarcodeScannerEventArgs("D-300"));

                var choose = Fields(process)[0].Controls.OfType<UIButton>().Single();
                // The choose button opens the code book list, and OK there returns to the process
                // with the selected goods code in the code box.
                choose.PerformClick();
                Assert.IsType<CodeBookListControl>(app.Screen);
                app.Press("okButton");
                Assert.Same(process, app.Screen);
                var code = Fields(process)[0].Controls.OfType<UITextBox>().Single();
                Assert.Equal("8590001", code.Text);
                // a scan fills the focused code, and not the label after it
                code.Focus();
                process.ScanEvent(new BarcodeScannerEventArgs("8590002"));
                Assert.Equal("8590002", code.Text);
                // The third field is a label that begins with the document number.
                Assert.StartsWith("Doklad D-300:", Fields(process)[2].Text);

                // F5 ends the document as its key-down transition says
                process.IKeyDownEvent_KeyDown(app.Form, new KeyEventArgs(Keys.F5));
                Assert.Equal("Doklad D-300 je uložen.", Fields(process)[0].Text);
            }
        }

        [Fact]
        public void HeaderListBrowsesSearchesOpensItemsAndDeletesWithItems()
        {
            using (var app = StartWithData())
            {
                var provider = new SQLCEDataProvider(app.ConnectionString);
                Header first = provider.InsertHeader(new Header { Type = "Prijem", Text1 = "A-1" });
                provider.InsertHeader(new Header { Type = "Prijem", Text1 = "A-2" });
                provider.InsertItem(new Item { IdQuestion = "1", Type = "Prijem", Text1 = "X", IdHeader = first.Id });
                provider.InsertItem(new Item { IdQuestion = "1", Type = "Prijem", Text1 = "Y", IdHeader = first.Id });

                Key(app.Screen, Keys.D2);
                var headers = Assert.IsType<HeaderListControl>(app.Screen);
                var list = App.Find<AdvancedList>(headers, "findList");
                // Both headers are listed, and reloading through a data connector over
                // GetAllHeaders shows the same two.
                Assert.Equal(2, list.DataRows.Count);
                list.DataConnector = new IEnumerableDataConnector<Header> { Items = provider.GetAllHeaders("Prijem") };
                list.LoadData();
                Assert.Equal(2, list.DataRows.Count);
                // A scan filters the list down to the header whose Text1 matches it.
                headers.ScanEvent(new BarcodeScannerEventArgs("A-1"));
                Assert.Equal("A-1", list.DataRows.Single()["Text1"]);

                list.Focus();
                // OK on the focused list opens the items of the selected header.
                app.Press("okButton");
                var items = Assert.IsType<ItemListControl>(app.Screen);
                var itemList = App.Find<AdvancedList>(items, "findList");
                Assert.Equal(new[] { "X", "Y" }, itemList.DataRows.Select(r => r["Text1"]).ToArray());
                items.ScanEvent(new BarcodeScannerEventArgs("Y"));
                Assert.Equal("Y", itemList.DataRows.Single()["Text1"]);
                // The tool button asks to delete the selected item, and answer 0 deletes it,
                // leaving one.
                Assert.Equal(new[] { "Smazat vybranou položku?" }, App.Answer(0, () => app.Press("toolButton")));
                Assert.Single(provider.GetItemsByHeaderId(first.Id));
                app.Press("backButton");

                Assert.Same(headers, app.Screen);
                // On the header list, answer 1 keeps the header, while answer 0 deletes it
                // together with its remaining item.
                App.Answer(1, () => app.Press("toolButton"));
                Assert.NotNull(provider.GetHeaderById(first.Id));
                App.Answer(0, () => app.Press("toolButton"));
                Assert.Null(provider.GetHeaderById(first.Id));
                Assert.Empty(provider.GetItemsByHeaderId(first.Id));
            }
        }

        [Fact]
        public void ListsInPickModeGiveTheChosenHeaderAndItemBack()
        {
            using (var app = StartWithData())
            {
                var provider = new SQLCEDataProvider(app.ConnectionString);
                Header header = provider.InsertHeader(new Header { Type = "Prijem", Text1 = "B-1" });
                provider.InsertItem(new Item { IdQuestion = "1", Type = "Prijem", Text1 = "P", IdHeader = header.Id });
                provider.InsertItem(new Item { IdQuestion = "1", Type = "Prijem", Text1 = "Q", IdHeader = header.Id });

                var pick = new ItemContext { Type = "Prijem" };
                // Given an ItemContext, the list runs in pick mode and writes the chosen header
                // back into that context.
                NavigationManager.PushControl("headerListControl", pick);
                // OK with no row selected keeps the screen in pick mode
                var headerList = App.Find<AdvancedList>(app.Screen, "findList");
                headerList.SelectedRow = null;
                app.Press("okButton");
                headerList.SelectedRow = headerList.DataRows[0];
                app.Press("okButton");
                // After the pick, the list pops back to the menu beneath it.
                Assert.IsType<MenuControl>(app.Screen);
                Assert.Equal("B-1", pick.Header.Text1);

                var pickItem = new ItemContext { Type = "Prijem", IdHeader = header.Id };
                NavigationManager.PushControl("itemListControl", pickItem);
                var itemList = App.Find<AdvancedList>(app.Screen, "findList");
                // The second row, Q, is picked and written into pickItem.Item.
                itemList.SelectedRow = itemList.DataRows[1];
                app.Press("okButton");
                Assert.IsType<MenuControl>(app.Screen);
                Assert.Equal("Q", pickItem.Item.Text1);
            }
        }
    }
}
