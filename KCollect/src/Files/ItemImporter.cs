/*
 * Inserts imported item dictionaries into the Items table through an updatable result set opened
 * directly on the table. HeadersTableAdapter shares the same connection to find the header row
 * each item belongs to. The constructor opens the connection and result set, and ProcessItem adds
 * one record per item. FinishProcessing closes the connection, and InitData reopens it, so a later
 * file must call InitData before ProcessItem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlServerCe;

using KCollect.Database.KCollectDataSetTableAdapters;

using JalmeTro.MobileLibrary.Configuration;
using JalmeTro.MobileLibrary.FileProcessing;

namespace KCollect.Files
{
    public class ItemImporter : IFileImporter
    {
        private SqlCeConnection connection;
        private SqlCeCommand cmd;
        private SqlCeResultSet rsltSet;
        private KCollect.Database.KCollectDataSetTableAdapters.HeadersTableAdapter headersTa;

        public ItemImporter()
        {
            connection = new SqlCeConnection(Configuration.GetConnectionString());
            connection.Open();
            // With TableDirect, the command text is the table name and no SQL is used.
            cmd = new SqlCeCommand("Items", connection);
            cmd.CommandType = System.Data.CommandType.TableDirect;
            // Scrollable and Updatable are needed for CreateRecord and Insert in ProcessItem.
            rsltSet = cmd.ExecuteResultSet(ResultSetOptions.Scrollable | ResultSetOptions.Updatable);
            rsltSet.Read();

            headersTa = new KCollect.Database.KCollectDataSetTableAdapters.HeadersTableAdapter();
            headersTa.Connection = connection;
        }

        #region IFileImporter Members

        /// <summary>
        /// Column ordinals follow the Items table's column order, and ordinals 0 and 16 are never
        /// set. A missing key or a failed insert returns false, and that item is not stored.
        /// Numbers and dates that fail to parse leave their columns unset.
        /// </summary>
        public bool ProcessItem(Dictionary<string, string> item)
        {
            try
            {
                SqlCeUpdatableRecord record = rsltSet.CreateRecord();

                int intValue = 0;
                // A null QuestionId is stored as "0".
                if (item["QuestionId"] != null)
                {
                    record.SetString(1, item["QuestionId"]);
                }
                else
                {
                    record.SetString(1, "0");
                }
                record.SetString(2, item["Type"]);
                record.SetString(3, item["Text1"]);
                record.SetString(4, item["Text2"]);
                record.SetString(5, item["Text3"]);
                record.SetString(6, item["Text4"]);
                record.SetString(7, item["Text5"]);
                record.SetString(8, item["Text6"]);
                if (FileHelper.TryParse(item["Int1"], out intValue))
                {
                    record.SetInt32(9, intValue);
                }
                if (FileHelper.TryParse(item["Int2"], out intValue))
                {
                    record.SetInt32(10, intValue);
                }
                decimal decVal = new decimal();
                if (FileHelper.TryParse(item["Decimal1"], out decVal))
                {
                    record.SetDecimal(11, decVal);
                }
                if (FileHelper.TryParse(item["Decimal2"], out decVal))
                {
                    record.SetDecimal(12, decVal);
                }
                // The creation time is always the time of import, not a value from the file.
                record.SetDateTime(13, DateTime.Now);
                DateTime tempDateVal = DateTime.MinValue;
                if (FileHelper.TryParse(item["DateTime1"], out tempDateVal))
                {
                    record.SetDateTime(14, tempDateVal);
                }
                if (FileHelper.TryParse(item["DateTime2"], out tempDateVal))
                {
                    record.SetDateTime(15, tempDateVal);
                }
                
                // Takes the first header matching the item's Type and HeaderId; when none is
                // found, column 17 stays unset.
                KCollect.Database.KCollectDataSet.HeadersRow header = headersTa.GetDataByText1(item["Type"], item["HeaderId"]).FirstOrDefault();
                if(header != null)
                {
                    record.SetInt32(17, header.Id);
                }

                rsltSet.Insert(record, DbInsertOptions.PositionOnInsertedRow);
            }
            catch 
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Closes only an open connection, and returns false only if Close throws.
        /// </summary>
        public bool FinishProcessing()
        {
            try
            {
                if (connection.State == System.Data.ConnectionState.Open)
                {
                    connection.Close();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        public void Dispose()
        {
            connection.Dispose();
            cmd.Dispose();
            rsltSet.Dispose();
        }

        /// <summary>
        /// When the connection is already open, the existing result set is kept; the method returns
        /// true in both cases.
        /// </summary>
        public bool InitData()
        {
            // A later file opens again what FinishProcessing of the one before closed.
            if (connection.State != System.Data.ConnectionState.Open)
            {
                connection.Open();
                rsltSet = cmd.ExecuteResultSet(ResultSetOptions.Scrollable | ResultSetOptions.Updatable);
                rsltSet.Read();
            }
            return true;
        }
    }
}
