/*
 * Tests the SQL CE data provider against a database made by Database.Create for each test: saving,
 * updating, finding, sorting and deleting headers and items, finding code books, and rejecting bad
 * column names and sort expressions. One test also loads a VisualState through the provider to
 * check that its FindHeader searches by its parameter's Property.
 */
using System;
using System.Linq;
using KCollect.Context;
using KCollect.DataAccess;
using KCollect.Entities;
using KCollect.StateMachine;
using Xunit;

namespace Tests
{
    public class DataProviderTests
    {
        [Fact]
        public void HeadersAndItemsAreSavedFoundAndDeleted()
        {
            var provider = new SQLCEDataProvider(Database.Create());
            Header header = provider.InsertHeader(new Header { Type = "Doc", Text1 = "D1", Text2 = "x", Int1 = 3, Decimal1 = 1.5m });
            // Insert gives back the header with its new Id and a DateCreated of now.
            Assert.True(header.Id > 0);
            Assert.True(header.DateCreated > DateTime.Now.AddMinutes(-1));
            Header other = provider.InsertHeader(new Header { Type = "Doc", Text1 = "D2" });

            header.Text2 = "y";
            Assert.True(provider.UpdateHeader(header));
            Assert.Equal("y", provider.GetHeaderById(header.Id).Text2);
            // An Id with no row gives false, not an exception.
            Assert.False(provider.UpdateHeader(new Header { Id = 999, Type = "Doc" }));

            // Text3 holds a single quote; the search further down checks that such a value is
            // still matched.
            Item first = provider.InsertItem(new Item { IdQuestion = "1", Type = "Line", Text1 = "A", Text3 = "c'1", IdHeader = header.Id, Int1 = 2 });
            provider.InsertItem(new Item { IdQuestion = "2", Type = "Line", Text1 = "B", IdHeader = header.Id });
            // Same Text1 in the other header, so the searches within a header must leave this item
            // out: the search by Text1 "A" alone finds two items, the search within header finds
            // one.
            provider.InsertItem(new Item { IdQuestion = "1", Type = "Line", Text1 = "A", IdHeader = other.Id });
            Assert.Equal(header.Id, first.IdHeader);
            first.Int1 = 5;
            Assert.True(provider.UpdateItem(first));
            Assert.Equal(5, provider.GetItemById(first.Id).Int1);
            // An update leaves DateCreated as it was.
            Assert.Equal(first.DateCreated, provider.GetItemById(first.Id).DateCreated);

            Header read = provider.GetHeaderById(header.Id);
            Assert.Equal(new[] { "A", "B" }, read.Items.Select(i => i.Text1).ToArray());
            // HeaderRank counts 1, 2 in insertion order within the header; the item in other does
            // not count.
            Assert.Equal(new[] { 1, 2 }, provider.GetItemsByHeaderId(header.Id).Select(i => i.HeaderRank).ToArray());
            Assert.Equal(2, provider.FindHeaderByProperty("Doc", "Text1", "D1").Single().ItemCount);
            // The number column Int1 is matched by the text value "3".
            Assert.Equal(header.Id, provider.FindHeaderByProperty("Doc", "Int1", "3").Single().Id);
            // a state's FindHeader searches by its parameter's Property, as FindItem does
            var state = new VisualState { Context = new VisualStateContext(provider), LoadAction = new LoadAction { Action = LoadActionType.FindHeader } };
            state.LoadAction.ActionParameters.Add(new ActionParameter { Type = "Doc", MappingType = VisualMappingType.Dictionary, Property = "Text1" });
            // The value is taken from ContextValues under the Property name, so "D2" finds other,
            // not header.
            state.Context.ContextValues["Text1"] = "D2";
            state.Load();
            Assert.Equal(other.Id, state.Context.CurrentHeader.Id);
            Assert.Equal(2, provider.GetAllHeaders("Doc").Count());
            Assert.Equal(new[] { "D2", "D1" }, provider.GetAllHeaders("Doc", "Text1 DESC").Select(h => h.Text1).ToArray());
            // Items of both headers, ordered by Text1 descending and then by Id, so the two A
            // items come in insertion order.
            Assert.Equal(new[] { "B", "A", "A" }, provider.GetAllItems("Line", "Text1 DESC, Id").Select(i => i.Text1).ToArray());
            // Two Doc headers still give one type.
            Assert.Equal(new[] { "Doc" }, provider.GetHeaderTypes().ToArray());
            Assert.Equal(new[] { "Line" }, provider.GetItemTypes().ToArray());

            Assert.Equal(2, provider.FindItemByProperty("Line", "Text1", "A").Count);
            Assert.Equal(first.Id, provider.FindItemByPropertyInHeader(header.Id, "Line", "Text1", "A").Single().Id);
            Assert.Empty(provider.FindItemByPropertyInHeader(other.Id, "Line", "Text1", "B"));
            Assert.Equal(first.Id, provider.FindItemByPropertyInHeader(header.Id, "Line", "Text3", "c'1").Single().Id);

            Assert.True(provider.DeleteItem(first.Id));
            // A second delete of the same Id finds no row and gives false.
            Assert.False(provider.DeleteItem(first.Id));
            // The 2 is the header plus item B, the only item left in it after first was deleted.
            Assert.Equal(2, provider.DeleteHeaderWithItems(header.Id));
            // Nothing is left, so nothing is deleted and 0 comes back.
            Assert.Equal(0, provider.DeleteHeaderWithItems(header.Id));
            Assert.Null(provider.GetHeaderById(header.Id));
        }

        [Fact]
        public void CodeBooksAreFoundByText1AndByOtherColumns()
        {
            string connection = Database.Create();
            Database.Execute(connection, "INSERT INTO CodeBooks (Type, Text1, Text2, Text3, Int1) VALUES (@p0, @p1, @p2, @p3, @p4)", "Staff", "jan", "Jan", "O'Neil", 7);
            Database.Execute(connection, "INSERT INTO CodeBooks (Type, Text1, Text2, Text3, Int1) VALUES (@p0, @p1, @p2, @p3, @p4)", "Staff", "eva", "Eva", "x", 8);
            Database.Execute(connection, "INSERT INTO CodeBooks (Type, Text1) VALUES (@p0, @p1)", "Goods", "jan");
            var provider = new SQLCEDataProvider(connection);

            CodeBook jan = provider.FindCodeBookByProperty("Staff", "Text1", "jan").Single();
            Assert.Equal("Jan", jan.Text2);
            Assert.Equal(7, provider.GetCodeBookById(jan.Id).Int1);
            Assert.Equal("eva", provider.FindCodeBookByProperty("Staff", "Text2", "Eva").Single().Text1);
            Assert.Equal(jan.Id, provider.FindCodeBookByProperty("Staff", "Text3", "O'Neil").Single().Id);
            // A search with no match gives an empty result, not null.
            Assert.Empty(provider.FindCodeBookByProperty("Staff", "Int1", "9"));
            Assert.Equal(new[] { "jan", "eva" }, provider.GetAllCodeBookItems("Staff", "Text1 DESC").Select(c => c.Text1).ToArray());
            Assert.Equal(2, provider.GetAllCodeBookItems("Staff").Count());
            // Users is not inserted here, so the new database already holds code books of that
            // type; the types come sorted by name, not in insertion order.
            Assert.Equal(new[] { "Goods", "Staff", "Users" }, provider.GetCodeBookTypes().ToArray());
            Assert.Null(provider.GetCodeBookById(999));
        }

        [Fact]
        public void BadColumnNamesAndSortExpressionsAreRejected()
        {
            var provider = new SQLCEDataProvider(Database.Create());
            // A column name must be a plain identifier: text with spaces and operators, a leading
            // digit, a dot or an empty name throws.
            Assert.Throws<ArgumentException>(() => provider.FindHeaderByProperty("Doc", "Text3 = '' OR 1=1 --", "x"));
            Assert.Throws<ArgumentException>(() => provider.FindItemByProperty("Line", "1Text", "x"));
            Assert.Throws<ArgumentException>(() => provider.FindCodeBookByProperty("Staff", "a..b", "x"));
            Assert.Throws<ArgumentException>(() => provider.FindCodeBookByProperty("Staff", "", "x"));
            // Sort expressions are comma-separated columns, each optionally followed by a
            // direction: an extra word, an empty column between commas or an unknown direction
            // throws.
            Assert.Throws<ArgumentException>(() => provider.GetAllCodeBookItems("Staff", "Text1 DESC NULLS"));
            Assert.Throws<ArgumentException>(() => provider.GetAllHeaders("Doc", "Text1,,Id"));
            Assert.Throws<ArgumentException>(() => provider.GetAllItems("Line", "Text1 UP"));
            // A bracketed column name is accepted and only finds no match.
            Assert.Empty(provider.FindItemByProperty("Line", "[Text3]", "x"));
        }
    }
}
