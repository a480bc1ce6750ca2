/*
 * Holds part of a typed DataSet: the HeaderItems table's columns, row factory, row events and XML
 * schema hook, plus typed row classes for the CodeBooks and Headers tables. InitClass builds the
 * HeaderItems columns in a fixed order and sets their read-only and length limits, while InitVars
 * points the same column fields at columns already in the collection, found by name. Rows are
 * created through NewRow, which calls NewRowFromBuilder, so each row is its table's row class.
 * Each typed row keeps its owning table and uses that table's column objects for every get and
 * set, turning a DBNull read into a StrongTypingException.
 */
using log4net;
using System.Collections.Generic;

namespace KCollect.Database
{


    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class KCollectDataSet : global::System.Data.DataSet
	{

		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		public partial class HeaderItemsDataTable : global::System.Data.TypedTableBase<HeaderItemsRow>
        {

			/// <summary>
			/// Points each column field at a column already in base.Columns, looked up by name,
			/// instead of creating new columns as InitClass does. The string indexer of a
			/// DataColumnCollection returns null for a name it lacks, so each name here must match
			/// the name InitClass gives that column exactly. If a column is added to or renamed in
			/// InitClass and this list is not updated, the field stays null or keeps pointing at a
			/// stale column object.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			internal void InitVars()
			{
				// The first fourteen lookups cover the header-level columns, from Id to UserId, in
				// the same order InitClass adds them.
				this.columnId = base.Columns["Id"];
				this.columnType = base.Columns["Type"];
				this.columnText1 = base.Columns["Text1"];
				this.columnText2 = base.Columns["Text2"];
				this.columnText3 = base.Columns["Text3"];
				this.columnText4 = base.Columns["Text4"];
				this.columnText5 = base.Columns["Text5"];
				this.columnText6 = base.Columns["Text6"];
				this.columnInt1 = base.Columns["Int1"];
				this.columnDecimal1 = base.Columns["Decimal1"];
				this.columnDateCreated = base.Columns["DateCreated"];
				this.columnDateTime1 = base.Columns["DateTime1"];
				this.columnDateTime2 = base.Columns["DateTime2"];
				this.columnUserId = base.Columns["UserId"];
				// The Items-prefixed names form the second group of seventeen columns; together
				// with the first group this gives 31 fields, one per column InitClass creates.
				this.columnItemsId = base.Columns["ItemsId"];
				this.columnItemsQuestionId = base.Columns["ItemsQuestionId"];
				this.columnItemsType = base.Columns["ItemsType"];
				this.columnItemsText1 = base.Columns["ItemsText1"];
				this.columnItemsText2 = base.Columns["ItemsText2"];
				this.columnItemsText3 = base.Columns["ItemsText3"];
				this.columnItemsText4 = base.Columns["ItemsText4"];
				this.columnItemsText5 = base.Columns["ItemsText5"];
				this.columnItemsText6 = base.Columns["ItemsText6"];
				this.columnItemsInt1 = base.Columns["ItemsInt1"];
				this.columnItemsInt2 = base.Columns["ItemsInt2"];
				this.columnItemsDecimal1 = base.Columns["ItemsDecimal1"];
				this.columnItemsDecimal2 = base.Columns["ItemsDecimal2"];
				this.columnItemsDateCreated = base.Columns["ItemsDateCreated"];
				this.columnItemsDateTime1 = base.Columns["ItemsDateTime1"];
				this.columnItemsDateTime2 = base.Columns["ItemsDateTime2"];
				this.columnItemsUserId = base.Columns["ItemsUserId"];
			}

			/// <summary>
			/// Creates all 31 columns and adds them to the table, then sets their constraints. The
			/// order of the Add calls sets each column's ordinal, so an index-based read, such as
			/// row[0] for Id, depends on this order. MappingType.Element makes each column
			/// serialize as a child element in the table's XML rather than as an attribute.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			private void InitClass()
			{
				// Each column is created with a null expression, so it holds stored values and is
				// never computed from other columns.
				this.columnId = new global::System.Data.DataColumn("Id", typeof(int), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnId);
				this.columnType = new global::System.Data.DataColumn("Type", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnType);
				this.columnText1 = new global::System.Data.DataColumn("Text1", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnText1);
				this.columnText2 = new global::System.Data.DataColumn("Text2", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnText2);
				this.columnText3 = new global::System.Data.DataColumn("Text3", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnText3);
				this.columnText4 = new global::System.Data.DataColumn("Text4", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnText4);
				this.columnText5 = new global::System.Data.DataColumn("Text5", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnText5);
				this.columnText6 = new global::System.Data.DataColumn("Text6", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnText6);
				this.columnInt1 = new global::System.Data.DataColumn("Int1", typeof(int), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnInt1);
				this.columnDecimal1 = new global::System.Data.DataColumn("Decimal1", typeof(decimal), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnDecimal1);
				this.columnDateCreated = new global::System.Data.DataColumn("DateCreated", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnDateCreated);
				this.columnDateTime1 = new global::System.Data.DataColumn("DateTime1", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnDateTime1);
				this.columnDateTime2 = new global::System.Data.DataColumn("DateTime2", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnDateTime2);
				this.columnUserId = new global::System.Data.DataColumn("UserId", typeof(int), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnUserId);
                // The Items group reuses the header-level pattern of text, number and date columns
                // and adds a second integer column and a second decimal column.
                columnItemsId = new global::System.Data.DataColumn("ItemsId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnItemsId);
                // ItemsQuestionId is typed as string, unlike the int Id columns, and is limited to
                // 10 characters further down.
                this.columnItemsQuestionId = new global::System.Data.DataColumn("ItemsQuestionId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemsQuestionId);
				this.columnItemsType = new global::System.Data.DataColumn("ItemsType", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnItemsType);
				this.columnItemsText1 = new global::System.Data.DataColumn("ItemsText1", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnItemsText1);
				this.columnItemsText2 = new global::System.Data.DataColumn("ItemsText2", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnItemsText2);
				this.columnItemsText3 = new global::System.Data.DataColumn("ItemsText3", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnItemsText3);
				this.columnItemsText4 = new global::System.Data.DataColumn("ItemsText4", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnItemsText4);
				this.columnItemsText5 = new global::System.Data.DataColumn("ItemsText5", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnItemsText5);
				this.columnItemsText6 = new global::System.Data.DataColumn("ItemsText6", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnItemsText6);
				this.columnItemsInt1 = new global::System.Data.DataColumn("ItemsInt1", typeof(int), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnItemsInt1);
				this.columnItemsInt2 = new global::System.Data.DataColumn("ItemsInt2", typeof(int), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnItemsInt2);
				this.columnItemsDecimal1 = new global::System.Data.DataColumn("ItemsDecimal1", typeof(decimal), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnItemsDecimal1);
				this.columnItemsDecimal2 = new global::System.Data.DataColumn("ItemsDecimal2", typeof(decimal), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnItemsDecimal2);
				this.columnItemsDateCreated = new global::System.Data.DataColumn("ItemsDateCreated", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnItemsDateCreated);
				this.columnItemsDateTime1 = new global::System.Data.DataColumn("ItemsDateTime1", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnItemsDateTime1);
				this.columnItemsDateTime2 = new global::System.Data.DataColumn("ItemsDateTime2", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnItemsDateTime2);
				this.columnItemsUserId = new global::System.Data.DataColumn("ItemsUserId", typeof(int), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnItemsUserId);
				// With ReadOnly set, a column's value can still be assigned on a detached row from
				// NewHeaderItemsRow, but it can no longer be changed once that row has been added
				// to Rows. The setting is applied to all 31 columns, so rows of this table are
				// fixed once added.
				this.columnId.ReadOnly = true;
				this.columnType.ReadOnly = true;
					// MaxLength makes the column reject a longer string on assignment. For
					// example, Type accepts a 10-character value, but an 11-character value throws
					// instead of being truncated.
					this.columnType.MaxLength = 10;
				this.columnText1.ReadOnly = true;
					// Each header text limit matches its Items counterpart: Text1 and ItemsText1
					// allow 25 characters, Text2 and ItemsText2 allow 50, and so on down to Text6.
					this.columnText1.MaxLength = 25;
				this.columnText2.ReadOnly = true;
					this.columnText2.MaxLength = 50;
				this.columnText3.ReadOnly = true;
					this.columnText3.MaxLength = 20;
				this.columnText4.ReadOnly = true;
					this.columnText4.MaxLength = 20;
				this.columnText5.ReadOnly = true;
					this.columnText5.MaxLength = 50;
				this.columnText6.ReadOnly = true;
					this.columnText6.MaxLength = 50;
				this.columnInt1.ReadOnly = true;
				this.columnDecimal1.ReadOnly = true;
				this.columnDateCreated.ReadOnly = true;
				this.columnDateTime1.ReadOnly = true;
				this.columnDateTime2.ReadOnly = true;
				this.columnUserId.ReadOnly = true;
				this.columnItemsId.ReadOnly = true;
				this.columnItemsQuestionId.ReadOnly = true;
					// ItemsQuestionId gets the same 10-character limit as the two Type columns.
					this.columnItemsQuestionId.MaxLength = 10;
				this.columnItemsType.ReadOnly = true;
					this.columnItemsType.MaxLength = 10;
				this.columnItemsText1.ReadOnly = true;
					this.columnItemsText1.MaxLength = 25;
				this.columnItemsText2.ReadOnly = true;
					this.columnItemsText2.MaxLength = 50;
				this.columnItemsText3.ReadOnly = true;
					this.columnItemsText3.MaxLength = 20;
				this.columnItemsText4.ReadOnly = true;
					this.columnItemsText4.MaxLength = 20;
				this.columnItemsText5.ReadOnly = true;
					this.columnItemsText5.MaxLength = 50;
				this.columnItemsText6.ReadOnly = true;
					this.columnItemsText6.MaxLength = 50;
				// The integer, decimal and DateTime columns get no MaxLength, because that limit
				// applies only to string columns.
				this.columnItemsInt1.ReadOnly = true;
				this.columnItemsInt2.ReadOnly = true;
				this.columnItemsDecimal1.ReadOnly = true;
				this.columnItemsDecimal2.ReadOnly = true;
				this.columnItemsDateCreated.ReadOnly = true;
				this.columnItemsDateTime1.ReadOnly = true;
				this.columnItemsDateTime2.ReadOnly = true;
				this.columnItemsUserId.ReadOnly = true;
            }

			/// <summary>
			/// NewRow goes through the NewRowFromBuilder override below, so the cast to
			/// HeaderItemsRow holds. The returned row is detached: it belongs to no row collection
			/// until it is added to Rows, which is also the last point at which its read-only
			/// columns can be filled.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public HeaderItemsRow NewHeaderItemsRow()
			{
				return ((HeaderItemsRow)(this.NewRow()));
			}

			/// <summary>
			/// Every row the base DataTable creates, whether through NewRow, loading or merging,
			/// passes through this factory, which makes HeaderItemsRow the row type of this table.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
			{
				return new HeaderItemsRow(builder);
			}

			/// <summary>
			/// Tells the DataTable base which row class this table uses, so the row arrays the base
			/// builds internally are typed to match HeaderItemsRow.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			protected override global::System.Type GetRowType()
			{
				return typeof(HeaderItemsRow);
			}

			/// <summary>
			/// The base handler runs first, so its RowChanged processing finishes before the typed
			/// call below. Casting e.Row to HeaderItemsRow relies on NewRowFromBuilder having
			/// created every row of this table.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e)
			{
				base.OnRowChanged(e);
				// A null check guards the call, so a table with nothing attached raises only the
				// base event.
				if ((this.cd != null))
				{
					this.cd(this, new HeaderItemsRowChangeEvent(((HeaderItemsRow)(e.Row)), e.Action));
				}
			}

			/// <summary>
			/// Runs before a change is committed. The base handler comes first, then the same typed
			/// call pattern as OnRowChanged, with the row and the action taken from e.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e)
			{
				base.OnRowChanging(e);
				if ((this.cc != null))
				{
					this.cc(this, new HeaderItemsRowChangeEvent(((HeaderItemsRow)(e.Row)), e.Action));
				}
			}

			/// <summary>
			/// Called after a row has been marked deleted. The row passed on is still the deleted
			/// row, so only its original version can be read; current-version reads throw
			/// DeletedRowInaccessibleException.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e)
			{
				base.OnRowDeleted(e);
				if ((this.cf != null))
				{
					this.cf(this, new HeaderItemsRowChangeEvent(((HeaderItemsRow)(e.Row)), e.Action));
				}
			}

			/// <summary>
			/// Called before a deletion is applied. It follows the same base-first order as the
			/// other three row-event overrides.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e)
			{
				base.OnRowDeleting(e);
				if ((this.ce != null))
				{
					this.ce(this, new HeaderItemsRowChangeEvent(((HeaderItemsRow)(e.Row)), e.Action));
				}
			}

			/// <summary>
			/// DataRowCollection.Remove takes the row out of the table at once rather than marking
			/// it Deleted. A later data-adapter update therefore has no deleted row to send for it;
			/// Delete on the row keeps that change tracked.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void RemoveHeaderItemsRow(HeaderItemsRow row)
			{
				this.Rows.Remove(row);
			}

			/// <summary>
			/// Builds the XML schema type that describes this table as a lax sequence of schema
			/// elements followed by a diffgram element, with fixed namespace and tableTypeName
			/// attributes. It also makes sure the whole dataset schema is present in xs: the schema
			/// is added unless xs already holds a byte-identical schema for the same target
			/// namespace.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs)
			{
				global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
				global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
				// A new dataset instance is created only to read its Namespace and its
				// serializable schema; it is not returned or kept.
				KCollectDataSet ds = new KCollectDataSet();
				global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
				any1.Namespace = "http://www.w3.org/2001/XMLSchema";
				any1.MinOccurs = new decimal(0);
				// decimal.MaxValue stands for an unbounded maximum, so the first part of the
				// sequence allows any number of XML Schema elements, including none.
				any1.MaxOccurs = decimal.MaxValue;
				any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
				sequence.Items.Add(any1);
				global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
				any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
				// MinOccurs is 1 and MaxOccurs keeps its default of 1, so exactly one
				// diffgram-namespace element must follow the schema elements.
				any2.MinOccurs = new decimal(1);
				any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
				sequence.Items.Add(any2);
				global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
				attribute1.Name = "namespace";
				// The fixed namespace attribute copies the dataset's own Namespace, so the type
				// carries the same namespace as the schema added to xs below.
				attribute1.FixedValue = ds.Namespace;
				type.Attributes.Add(attribute1);
				global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
				attribute2.Name = "tableTypeName";
				attribute2.FixedValue = "HeaderItemsDataTable";
				type.Attributes.Add(attribute2);
				type.Particle = sequence;
				global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
				// The byte comparison below runs only when xs already has a schema for the
				// dataset's target namespace; otherwise the schema is added straight away.
				if (xs.Contains(dsSchema.TargetNamespace))
				{
					global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
					global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
					try
					{
						global::System.Xml.Schema.XmlSchema schema = null;
						// The dataset schema is written to s1 once, and every candidate with the
						// same target namespace is compared against those bytes.
						dsSchema.Write(s1);
						for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); )
						{
							schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
							// s2 is cleared before each candidate so that bytes from an earlier
							// candidate cannot affect the length check or the comparison.
							s2.SetLength(0);
							schema.Write(s2);
							// A length mismatch rules a candidate out without reading any bytes;
							// only candidates of equal length are compared byte by byte.
							if ((s1.Length == s2.Length))
							{
								s1.Position = 0;
								s2.Position = 0;
								// Both streams are rewound and read in step, one byte from each
								// per pass, until s1 is used up or a pair of bytes differs. The
								// loop body is empty because ReadByte itself moves both positions
								// forward.
								for (; ((s1.Position != s1.Length) 
											&& (s1.ReadByte() == s2.ReadByte())); )
								{
									;
								}
								// Reaching the end of s1 counts as a match, so the method returns
								// the type and leaves xs unchanged.
								if ((s1.Position == s1.Length))
								{
									return type;
								}
							}
						}
					}
					finally
					{
						// The finally block closes both memory streams whether the method returns
						// from inside the loop or after it.
						if ((s1 != null))
						{
							s1.Close();
						}
						if ((s2 != null))
						{
							s2.Close();
						}
					}
				}
				// Adds the dataset schema when xs had no schema for its target namespace or when
				// no candidate matched byte for byte.
				xs.Add(dsSchema);
				return type;
			}
		}
        

		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		public class CodeBooksRow : global::System.Data.DataRow
        {

			/// <summary>
			/// Holds the owning table, cast once in the constructor, so that every accessor reaches
			/// its column object directly instead of looking it up by name.
			/// </summary>
			private CodeBooksDataTable tableCodeBooks;

			/// <summary>
			/// Internal because rows are created only through the table's row builder. The cast to
			/// CodeBooksDataTable throws InvalidCastException if the builder belongs to a table of
			/// another type.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			internal CodeBooksRow(global::System.Data.DataRowBuilder rb) : 
					base(rb)
			{
				this.tableCodeBooks = ((CodeBooksDataTable)(this.Table));
			}

			/// <summary>
			/// Id and Type have no DBNull handling: a DBNull in either column reaches the caller as
			/// a plain InvalidCastException, unlike the nullable columns below.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int Id
			{
				get
				{
					return ((int)(this[this.tableCodeBooks.IdColumn]));
				}
				set
				{
					this[this.tableCodeBooks.IdColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Type
			{
				get
				{
					return ((string)(this[this.tableCodeBooks.TypeColumn]));
				}
				set
				{
					this[this.tableCodeBooks.TypeColumn] = value;
				}
			}
			
			/// <summary>
			/// Casting DBNull to string throws InvalidCastException. The getter rethrows it as a
			/// StrongTypingException that names the column and table and keeps the original
			/// exception as the inner one. Callers should check IsText1Null before reading.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Text1
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCodeBooks.Text1Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("The value for column \'Text1\' in table \'CodeBooks\' is DBNull.", e);
					}
				}
				// Writes go straight into the current version of the row, so the usual DataColumn
				// checks, such as type conversion and any read-only or length limits on the
				// column, apply here.
				set
				{
					this[this.tableCodeBooks.Text1Column] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Text2
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCodeBooks.Text2Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("The value for column \'Text2\' in table \'CodeBooks\' is DBNull.", e);
					}
				}
				set
				{
					this[this.tableCodeBooks.Text2Column] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Text3
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCodeBooks.Text3Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("The value for column \'Text3\' in table \'CodeBooks\' is DBNull.", e);
					}
				}
				set
				{
					this[this.tableCodeBooks.Text3Column] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Text4
			{
				get
				{
					try
					{
						return ((string)(this[this.tableCodeBooks.Text4Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("The value for column \'Text4\' in table \'CodeBooks\' is DBNull.", e);
					}
				}
				set
				{
					this[this.tableCodeBooks.Text4Column] = value;
				}
			}
			
			/// <summary>
			/// Unboxing DBNull to int throws in the same way as the string cast, so Int1 through
			/// Int4 all use the same pattern of catching the cast error and rethrowing it with the
			/// column name.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int Int1
			{
				get
				{
					try
					{
						return ((int)(this[this.tableCodeBooks.Int1Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("The value for column \'Int1\' in table \'CodeBooks\' is DBNull.", e);
					}
				}
				set
				{
					this[this.tableCodeBooks.Int1Column] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int Int2
			{
				get
				{
					try
					{
						return ((int)(this[this.tableCodeBooks.Int2Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("The value for column \'Int2\' in table \'CodeBooks\' is DBNull.", e);
					}
				}
				set
				{
					this[this.tableCodeBooks.Int2Column] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int Int3
			{
				get
				{
					try
					{
						return ((int)(this[this.tableCodeBooks.Int3Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("The value for column \'Int3\' in table \'CodeBooks\' is DBNull.", e);
					}
				}
				set
				{
					this[this.tableCodeBooks.Int3Column] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int Int4
			{
				get
				{
					try
					{
						return ((int)(this[this.tableCodeBooks.Int4Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("The value for column \'Int4\' in table \'CodeBooks\' is DBNull.", e);
					}
				}
				set
				{
					this[this.tableCodeBooks.Int4Column] = value;
				}
			}
			
			/// <summary>
			/// Decimal1 and Decimal2 use the same catch-and-rethrow pattern for a DBNull value.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public decimal Decimal1
			{
				get
				{
					try
					{
						return ((decimal)(this[this.tableCodeBooks.Decimal1Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("The value for column \'Decimal1\' in table \'CodeBooks\' is DBNull.", e);
					}
				}
				set
				{
					this[this.tableCodeBooks.Decimal1Column] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public decimal Decimal2
			{
				get
				{
					try
					{
						return ((decimal)(this[this.tableCodeBooks.Decimal2Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("The value for column \'Decimal2\' in table \'CodeBooks\' is DBNull.", e);
					}
				}
				set
				{
					this[this.tableCodeBooks.Decimal2Column] = value;
				}
			}
			
			/// <summary>
			/// DateTime1 and DateTime2 unbox to DateTime, so a null column throws
			/// StrongTypingException rather than returning DateTime.MinValue or any other default.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public System.DateTime DateTime1
			{
				get
				{
					try
					{
						return ((global::System.DateTime)(this[this.tableCodeBooks.DateTime1Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("The value for column \'DateTime1\' in table \'CodeBooks\' is DBNull.", e);
					}
				}
				set
				{
					this[this.tableCodeBooks.DateTime1Column] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public System.DateTime DateTime2
			{
				get
				{
					try
					{
						return ((global::System.DateTime)(this[this.tableCodeBooks.DateTime2Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("The value for column \'DateTime2\' in table \'CodeBooks\' is DBNull.", e);
					}
				}
				set
				{
					this[this.tableCodeBooks.DateTime2Column] = value;
				}
			}
			
			/// <summary>
			/// Reads the null state without casting, so it is the safe check to make before calling
			/// the Text1 getter, which throws on DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsText1Null()
			{
				return this.IsNull(this.tableCodeBooks.Text1Column);
			}
			
			/// <summary>
			/// Stores Convert.DBNull, which marks the column as null in the DataSet sense; after
			/// this call IsText1Null returns true and the Text1 getter throws
			/// StrongTypingException.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetText1Null()
			{
				this[this.tableCodeBooks.Text1Column] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsText2Null()
			{
				return this.IsNull(this.tableCodeBooks.Text2Column);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetText2Null()
			{
				this[this.tableCodeBooks.Text2Column] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsText3Null()
			{
				return this.IsNull(this.tableCodeBooks.Text3Column);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetText3Null()
			{
				this[this.tableCodeBooks.Text3Column] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsText4Null()
			{
				return this.IsNull(this.tableCodeBooks.Text4Column);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetText4Null()
			{
				this[this.tableCodeBooks.Text4Column] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// The Is/Set null pairs for the numeric and date columns follow the same pattern as
			/// the text pairs, because value types such as int and DateTime have no null of their
			/// own inside a row.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsInt1Null()
			{
				return this.IsNull(this.tableCodeBooks.Int1Column);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetInt1Null()
			{
				this[this.tableCodeBooks.Int1Column] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsInt2Null()
			{
				return this.IsNull(this.tableCodeBooks.Int2Column);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetInt2Null()
			{
				this[this.tableCodeBooks.Int2Column] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsInt3Null()
			{
				return this.IsNull(this.tableCodeBooks.Int3Column);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetInt3Null()
			{
				this[this.tableCodeBooks.Int3Column] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsInt4Null()
			{
				return this.IsNull(this.tableCodeBooks.Int4Column);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetInt4Null()
			{
				this[this.tableCodeBooks.Int4Column] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDecimal1Null()
			{
				return this.IsNull(this.tableCodeBooks.Decimal1Column);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDecimal1Null()
			{
				this[this.tableCodeBooks.Decimal1Column] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDecimal2Null()
			{
				return this.IsNull(this.tableCodeBooks.Decimal2Column);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDecimal2Null()
			{
				this[this.tableCodeBooks.Decimal2Column] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDateTime1Null()
			{
				return this.IsNull(this.tableCodeBooks.DateTime1Column);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDateTime1Null()
			{
				this[this.tableCodeBooks.DateTime1Column] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDateTime2Null()
			{
				return this.IsNull(this.tableCodeBooks.DateTime2Column);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDateTime2Null()
			{
				this[this.tableCodeBooks.DateTime2Column] = global::System.Convert.DBNull;
			}
		}
        

		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		public partial class HeadersRow : global::System.Data.DataRow
        {
			
			/// <summary>
			/// Holds the owning Headers table, cast once in the constructor and used by every
			/// accessor to reach the table's column objects.
			/// </summary>
			private HeadersDataTable tableHeaders;

			/// <summary>
			/// Rows are built by the Headers table's builder; if the builder belongs to another
			/// table type, the cast throws InvalidCastException.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			internal HeadersRow(global::System.Data.DataRowBuilder rb) : 
					base(rb)
			{
				this.tableHeaders = ((HeadersDataTable)(this.Table));
			}

			/// <summary>
			/// Id and Type are read without a null guard, so a DBNull in either column surfaces as
			/// a plain InvalidCastException.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int Id
			{
				get
				{
					return ((int)(this[this.tableHeaders.IdColumn]));
				}
				set
				{
					this[this.tableHeaders.IdColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Type
			{
				get
				{
					return ((string)(this[this.tableHeaders.TypeColumn]));
				}
				set
				{
					this[this.tableHeaders.TypeColumn] = value;
				}
			}
			
			/// <summary>
			/// Text1 through Text6 each rethrow a DBNull cast failure as a StrongTypingException
			/// that names the Headers table and the column.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Text1
			{
				get
				{
					try
					{
						return ((string)(this[this.tableHeaders.Text1Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("The value for column \'Text1\' in table \'Headers\' is DBNull.", e);
					}
				}
				set
				{
					this[this.tableHeaders.Text1Column] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Text2
			{
				get
				{
					try
					{
						return ((string)(this[this.tableHeaders.Text2Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("The value for column \'Text2\' in table \'Headers\' is DBNull.", e);
					}
				}
				set
				{
					this[this.tableHeaders.Text2Column] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Text3
			{
				get
				{
					try
					{
						return ((string)(this[this.tableHeaders.Text3Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("The value for column \'Text3\' in table \'Headers\' is DBNull.", e);
					}
				}
				set
				{
					this[this.tableHeaders.Text3Column] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Text4
			{
				get
				{
					try
					{
						return ((string)(this[this.tableHeaders.Text4Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("The value for column \'Text4\' in table \'Headers\' is DBNull.", e);
					}
				}
				set
				{
					this[this.tableHeaders.Text4Column] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Text5
			{
				get
				{
					try
					{
						return ((string)(this[this.tableHeaders.Text5Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("The value for column \'Text5\' in table \'Headers\' is DBNull.", e);
					}
				}
				set
				{
					this[this.tableHeaders.Text5Column] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Text6
			{
				get
				{
					try
					{
						return ((string)(this[this.tableHeaders.Text6Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("The value for column \'Text6\' in table \'Headers\' is DBNull.", e);
					}
				}
				set
				{
					this[this.tableHeaders.Text6Column] = value;
				}
			}
			
			/// <summary>
			/// Int1 unboxes the stored value to int; DBNull fails the unboxing and is reported
			/// through StrongTypingException.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int Int1
			{
				get
				{
					try
					{
						return ((int)(this[this.tableHeaders.Int1Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("The value for column \'Int1\' in table \'Headers\' is DBNull.", e);
					}
				}
				set
				{
					this[this.tableHeaders.Int1Column] = value;
				}
			}
			
			/// <summary>
			/// Decimal1 follows the same pattern; a DBNull value throws instead of being read as
			/// zero.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public decimal Decimal1
			{
				get
				{
					try
					{
						return ((decimal)(this[this.tableHeaders.Decimal1Column]));
					}
					catch (global::System.InvalidCastException e)
					{
						throw new global::System.Data.StrongTypingException("The value for column \'Decimal1\' in table \'Headers\' is DBNull.", e);
					}
				}
				set
				{
					this[this.tableHeaders.Decimal1Column] = value;
				}
			}
		}
	}
}
