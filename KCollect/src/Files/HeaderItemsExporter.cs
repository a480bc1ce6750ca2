/*
 * Exports rows of the HeaderItems table one at a time as dictionaries of strings. InitData loads
 * either all rows or only those matching ItemTypeFilter, records the count and rewinds. Each
 * NextItem call then turns the row at the current position into fixed keys and advances, returning
 * null once the rows run out. ResetCounter rewinds without reloading. Every call returns the same
 * dictionary instance, refilled, so the caller must use or copy it before the next call.
 */
using System;
using System.Collections.Generic;

using JalmeTro.MobileLibrary.FileProcessing;

using KCollect.Database.KCollectDataSetTableAdapters;
using KCollect.Database;
using JalmeTro.MobileLibrary.Configuration;

namespace KCollect.Files
{
    public class HeaderItemsExporter : IFileExporter
    {
        /// <summary>
        /// Backed by itemDateTimeFormat, the same field InitData(string) sets. NextItem applies it
        /// to every date column.
        /// </summary>
        public string ItemDateTimeFormat
        {
            get { return itemDateTimeFormat; }
            set { itemDateTimeFormat = value; }
        }
        
        public HeaderItemsExporter()
        {
        }

        /// <summary>
        /// When null or empty, all rows are loaded; otherwise FillByType loads only that type. It
        /// takes effect only at the next InitData.
        /// </summary>
        public string ItemTypeFilter
        {
            get;
            set;
        }

        /// <summary>
        /// The row count taken at the last InitData; it stays 0 until InitData runs.
        /// </summary>
        int count = 0;
        /// <summary>
        /// The zero-based index of the next row NextItem will return.
        /// </summary>
        int position = 0;
        KCollectDataSet.HeaderItemsDataTable headerItems = new KCollectDataSet.HeaderItemsDataTable();
        /// <summary>
        /// Cleared and refilled on each NextItem call and handed back as the result.
        /// </summary>
        Dictionary<string, string> data = new Dictionary<string, string>();
        /// <summary>
        /// The default format gives two-digit day and month, a four-digit year, and 24-hour time
        /// with seconds, separated by dots and colons.
        /// </summary>
        string itemDateTimeFormat = "dd.MM.yyyy HH:mm:ss";

        #region IFileExporter Members

        public int Count
        {
            get
            {
                return count;
            }
        }

        public bool FinishProcessing()
        {
            return true;
        }

        /// <summary>
        /// Clears the table first so that a repeated call replaces rows instead of appending them.
        /// The connection string is taken from configuration before filling, and the adapter is
        /// disposed once the fill ends.
        /// </summary>
        public bool InitData()
        {
            headerItems.Clear();
            using (KCollect.Database.KCollectDataSetTableAdapters.HeaderItemsTableAdapter htA = new HeaderItemsTableAdapter())
            {
                htA.Connection.ConnectionString = Configuration.GetConnectionString();
                if (string.IsNullOrEmpty(ItemTypeFilter))
                {
                    htA.Fill(headerItems);
                }
                else
                {
                    htA.FillByType(headerItems, ItemTypeFilter);
                }
            }
            count = headerItems.Count;
            position = 0;
            return true;
        }

        /// <summary>
        /// Loads the same way as InitData() and also replaces the date format used by later
        /// NextItem calls.
        /// </summary>
        public bool InitData(String itemDateTimeFormat)
        {
            headerItems.Clear();
            using (KCollect.Database.KCollectDataSetTableAdapters.HeaderItemsTableAdapter htA = new HeaderItemsTableAdapter())
            {
                htA.Connection.ConnectionString = Configuration.GetConnectionString();
                if (string.IsNullOrEmpty(ItemTypeFilter))
                {
                    htA.Fill(headerItems);
                }
                else
                {
                    htA.FillByType(headerItems, ItemTypeFilter);
                }
            }
            count = headerItems.Count;
            position = 0;
            this.itemDateTimeFormat = itemDateTimeFormat;
            return true;
        }
        
        /// <summary>
        /// RowNumber is one-based, so position 0 gives "1". Null columns become "", and numbers use
        /// the current culture's formatting. Any exception also returns null, which looks the same
        /// as the end of data, and position is not advanced in that case.
        /// </summary>
        public Dictionary<string, string> NextItem()
        {
            try
            {
                if (position < headerItems.Count)
                {

                    data.Clear();
                    data.Add("RowNumber", (position + 1).ToString());
                    data.Add("Id", (headerItems[position].IsIdNull()) ? "" : headerItems[position].Id.ToString());
                    data.Add("Type", (headerItems[position].IsTypeNull()) ? "" : headerItems[position].Type);
                    data.Add("Text1", (headerItems[position].IsText1Null()) ? "" : headerItems[position].Text1);
                    data.Add("Text2", (headerItems[position].IsText2Null()) ? "" : headerItems[position].Text2);
                    data.Add("Text3", (headerItems[position].IsText3Null()) ? "" : headerItems[position].Text3);
                    data.Add("Text4", (headerItems[position].IsText4Null()) ? "" : headerItems[position].Text4);
                    data.Add("Text5", (headerItems[position].IsText5Null()) ? "" : headerItems[position].Text5);
                    data.Add("Text6", (headerItems[position].IsText6Null()) ? "" : headerItems[position].Text6);
                    data.Add("Int1", (headerItems[position].IsInt1Null()) ? "" : headerItems[position].Int1.ToString());
                    data.Add("Decimal1", (headerItems[position].IsDecimal1Null()) ? "" : headerItems[position].Decimal1.ToString());
                    data.Add("DateCreated", (headerItems[position].IsDateCreatedNull()) ? "" : headerItems[position].DateCreated.ToString(itemDateTimeFormat));
                    data.Add("DateTime1", (headerItems[position].IsDateTime1Null()) ? "" : headerItems[position].DateTime1.ToString(ItemDateTimeFormat));
                    data.Add("DateTime2", (headerItems[position].IsDateTime2Null()) ? "" : headerItems[position].DateTime2.ToString(ItemDateTimeFormat));
                    data.Add("UserId", (headerItems[position].IsUserIdNull()) ? "" : headerItems[position].UserId.ToString());
                    data.Add("ItemsId", (headerItems[position].IsItemsIdNull()) ? "" : headerItems[position].ItemsId.ToString());
                    data.Add("ItemsQuestionId", (headerItems[position].IsItemsQuestionIdNull()) ? "" : headerItems[position].ItemsQuestionId);
                    data.Add("ItemsType", (headerItems[position].IsItemsTypeNull()) ? "" : headerItems[position].ItemsType);
                    data.Add("ItemsText1", (headerItems[position].IsItemsText1Null()) ? "" : headerItems[position].ItemsText1);
                    data.Add("ItemsText2", (headerItems[position].IsItemsText2Null()) ? "" : headerItems[position].ItemsText2);
                    data.Add("ItemsText3", (headerItems[position].IsItemsText3Null()) ? "" : headerItems[position].ItemsText3);
                    data.Add("ItemsText4", (headerItems[position].IsItemsText4Null()) ? "" : headerItems[position].ItemsText4);
                    data.Add("ItemsText5", (headerItems[position].IsItemsText5Null()) ? "" : headerItems[position].ItemsText5);
                    data.Add("ItemsText6", (headerItems[position].IsItemsText6Null()) ? "" : headerItems[position].ItemsText6);
                    data.Add("ItemsInt1", (headerItems[position].IsItemsInt1Null()) ? "" : headerItems[position].ItemsInt1.ToString());
                    data.Add("ItemsInt2", (headerItems[position].IsItemsInt2Null()) ? "" : headerItems[position].ItemsInt2.ToString());
                    data.Add("ItemsDecimal1", (headerItems[position].IsItemsDecimal1Null()) ? "" : headerItems[position].ItemsDecimal1.ToString());
                    data.Add("ItemsDecimal2", (headerItems[position].IsItemsDecimal2Null()) ? "" : headerItems[position].ItemsDecimal2.ToString());
                    data.Add("ItemsDateCreated", (headerItems[position].IsItemsDateCreatedNull()) ? "" : headerItems[position].ItemsDateCreated.ToString(ItemDateTimeFormat));
                    data.Add("ItemsDateTime1", (headerItems[position].IsItemsDateTime1Null()) ? "" : headerItems[position].ItemsDateTime1.ToString(ItemDateTimeFormat));
                    data.Add("ItemsDateTime2", (headerItems[position].IsItemsDateTime2Null()) ? "" : headerItems[position].ItemsDateTime2.ToString(ItemDateTimeFormat));
                    data.Add("ItemsUserId", (headerItems[position].IsItemsUserIdNull()) ? "" : headerItems[position].ItemsUserId.ToString());
                    position++;
                    return data;
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Replays the rows already loaded; count and the table stay unchanged.
        /// </summary>
        public bool ResetCounter()
        {
            position = 0;
            return true;
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
