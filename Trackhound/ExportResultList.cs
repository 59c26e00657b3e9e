/*
 * Turns ListView contents into DataTables of string columns and writes whole DataSets to files,
 * either as delimited text lines or through OLE DB into database and spreadsheet files.
 * CreateTableFromListView and InsertListItemIntoDataTable fill the tables; ExportDataSetAsText and
 * ExportDataSet consume a DataSet table by table, the latter using GetConnectionString to choose
 * the provider for the FileType. Both exports raise the static ExportStatus event once per row
 * with the running count and the table's total, and once more from their finally block with null
 * arguments, so listeners can tell progress from completion. The exports and
 * CreateTableFromListView show errors in a message box and return false or null instead of
 * throwing.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Text;

using MelteVan;
using WelneVex;

namespace Trackhound
{
   // EventHandlerArguments
   public class ExportStatusArgs :  System.EventArgs
   {
      /// <summary>
      /// The 1-based number of the row just reached within the current table.
      /// </summary>
      public int CurrentItem;
      /// <summary>
      /// Row count of the current table; counting restarts for each table, so CurrentItem /
      /// ItemCount is the share done for that table.
      /// </summary>
      public int ItemCount;
   }

   public class ExportResultList
   {
      /// <summary>
      /// ExportDataSet cuts longer values to this many characters before inserting them.
      /// </summary>
      private const int maxDataCellValueLength = 255;

      // EventHandler
      public static event EventHandler<ExportStatusArgs> ExportStatus;

      /// <summary>
      /// A positive itemCount sends progress; zero or less sends null args, which the exports use
      /// as the end signal, so handlers have to accept null.
      /// </summary>
      private static void RaiseEventExportStatus(int currentItem,
                                                 int itemCount)
      {
         ExportStatusArgs args = null;

         if (itemCount > 0)
         {
            args = new ExportStatusArgs();
            args.CurrentItem = currentItem;
            args.ItemCount = itemCount;
            ExportResultList.ExportStatus(null, args);
            args = null;
         }
         else
         {
            ExportResultList.ExportStatus(null, null);
         }
      }

      /// <summary>
      /// Builds one string column per header, named by its text; subitem 0 is the item's own text,
      /// so column 0 holds it.
      /// </summary>
      public static DataTable CreateTableFromListView(ListView ctrlListView, 
                                                      string tableName)
      {
         int columnCount = 0;
         string data = string.Empty;
         DataTable dataTable = null;
         DataRow dataRow = null;

         try
         {
            dataTable = new DataTable();
            dataTable.TableName = tableName;

            // add columns
            foreach (ColumnHeader columnHeader in ctrlListView.Columns)
            {
               // Two headers with the same text make Add throw DuplicateNameException; the catch
               // then disposes the table and the method returns null.
               dataTable.Columns.Add(new DataColumn(columnHeader.Text,
                                                    typeof(string)));
            }

            // read entries
            columnCount = dataTable.Columns.Count;
            foreach (ListViewItem item in ctrlListView.Items)
            {
               dataRow = dataTable.NewRow();

               for (int columnCounter = 0; 
                    columnCounter < columnCount; 
                    columnCounter++)
               {
                  // Missing subitems become empty strings and subitems beyond the column count are
                  // dropped: with 4 columns and 2 subitems, columns 2 and 3 are empty.
                  if (((item.SubItems.Count - 1) >= columnCounter))
                  {
                     data = item.SubItems[columnCounter].Text;
                  }
                  else
                  {
                     data = string.Empty;
                  }

                  dataRow[columnCounter] = data;
               }
               dataTable.Rows.Add(dataRow);
            }
         }
         catch (Exception ex)
         {
            if (dataTable != null)
            {
               dataTable.Dispose();
               dataTable = null;
            }

            MessageBox.Show(ex.Source + ": " + ex.Message);
         }

         return dataTable;
      }

      public static bool InsertListItemIntoDataTable(ListViewItem item,
                                                     DataTable destinationTable)
      {
         bool result = false;
         int columnCount = 0;
         DataRow dataRow = null;

         if (destinationTable != null)
         {
            columnCount = destinationTable.Columns.Count;
            // Adds nothing and returns false when the table has no columns, the item is null, or
            // it has more subitems than the table has columns: 3 columns and 5 subitems are
            // rejected, not cut.
            if ((columnCount > 0) &&
                (item != null) &&
                (item.SubItems != null) &&
                (columnCount >= item.SubItems.Count))
            {
               dataRow = destinationTable.NewRow();

               for (int columnCounter = 0; 
                    columnCounter < columnCount; 
                    columnCounter++)
               {
                  // Fewer subitems than columns are padded with empty strings, as in
                  // CreateTableFromListView.
                  dataRow[columnCounter] = (columnCounter < item.SubItems.Count) ?
                                           item.SubItems[columnCounter].Text : string.Empty;
               }
               destinationTable.Rows.Add(dataRow);
               result = true;
            }
         }

         return result;
      }

      /// <summary>
      /// Exports a ListView into one of the text formats.
      /// </summary>
      /// <param name="dataSet">DataSet supposed to be exported.</param>
      /// <param name="fileName">Name of the export file.</param>
      /// <param name="fileType">Type of file to be exported.</param>
      /// <returns>Indicating success of processing.</returns>
      public static bool ExportDataSetAsText(DataSet dataSet,
                                             string fileName,
                                             FileType fileType)
      {
         bool result = true;
         int rowCount = 0; 
         int rowCounter = 0;
         string completeLine = string.Empty;
         string dataDelimiter = string.Empty;
         string columnDelimiter = string.Empty;
         string line = string.Empty;
         string data = string.Empty;
         string origData = string.Empty;
         bool fileStarted = false;

         // Text files write bare values split by tabs; CSV wraps each value in double quotes and
         // splits by semicolons.
         switch (fileType)
         {
            case FileType.Textfile:
            {
               dataDelimiter = "";
               columnDelimiter = "\t";
               break;
            }
            case FileType.Csvfile:
            {
               dataDelimiter = "\"";
               columnDelimiter = ";";
               break;
            }
            default:
            {
               // All other types use single quotes and commas; quotes inside values are doubled.
               dataDelimiter = "'";
               columnDelimiter = ",";
               break;
            }
         }

         try
         {
            foreach (DataTable dataTable in dataSet.Tables)
            {
               line = string.Empty;
               foreach (DataColumn column in dataTable.Columns)
               {
                  // For columns Name and Size in CSV this builds "Name";"Size"; and the Substring
                  // below drops the final separator, leaving "Name";"Size".
                  line = line + dataDelimiter + column.ColumnName + dataDelimiter + columnDelimiter;
               }
               // With no columns, line is empty and Substring throws, which ends in the catch with
               // result false.
               line = line.Substring(0, line.Length - columnDelimiter.Length);
               // Each table's header line is written before its rows.
               completeLine = line + "\r\n";

               rowCounter = 0;
               rowCount = 0;
               if (dataTable.Rows != null)
               {
                  rowCount = dataTable.Rows.Count;
               }
               if (rowCount > 0)
               {
                  // The first table with rows overwrites the file, later tables append; this is
                  // only reached when the table has rows, so an empty table produces no file.
                  if (fileStarted)
                  {
                     FileFunctions.AppendTextInFile(fileName, completeLine, Encoding.Default);
                  }
                  else
                  {
                     FileFunctions.WriteTextFile(fileName, completeLine, Encoding.Default);
                     fileStarted = true;
                  }

                  foreach (DataRow dataRow in dataTable.Rows)
                  {
                     rowCounter++;
                     // Reports progress per row within the current table.
                     RaiseEventExportStatus(rowCounter, rowCount);

                     line = string.Empty;
                     foreach (DataColumn column in dataTable.Columns)
                     {
                        // Null and DBNull become empty fields, still wrapped in delimiters, so CSV
                        // writes "".
                        if((dataRow[column.ColumnName] == null) || 
                           (dataRow[column.ColumnName] == Convert.DBNull))
                        {
                           data = string.Empty;
                        }
                        else
                        {
                           data = dataRow[column.ColumnName].ToString();
                           if (!string.IsNullOrEmpty(data))
                           {
                              // ReplaceLineBreaksInText is applied with "_" before the per-type
                              // escaping below.
                              data = CommonFunctions.ReplaceLineBreaksInText(data, "_");
                              switch (fileType)
                              {
                                 case FileType.Textfile:
                                 {
                                    // Text values are not quoted, so a tab inside one is replaced
                                    // by "_" to keep the columns aligned.
                                    data = data.Replace(columnDelimiter, "_");
                                    break;
                                 }
                                 case FileType.Csvfile:
                                 {
                                    // Embedded quotes are doubled: He said "hi" is written as "He
                                    // said ""hi""" once wrapped.
                                    data = data.Replace(dataDelimiter, dataDelimiter + dataDelimiter);
                                    break;
                                 }
                                 default:
                                 {
                                    data = data.Replace(dataDelimiter, dataDelimiter + dataDelimiter);
                                    break;
                                 }
                              }
                           }
                        }
                        line = line + dataDelimiter + data + dataDelimiter + columnDelimiter;
                     }
                     line = line.Substring(0, line.Length - columnDelimiter.Length);
                     completeLine = line + "\r\n";
                     // Each row is appended separately with Encoding.Default, the same encoding
                     // the header was written with.
                     FileFunctions.AppendTextInFile(fileName, completeLine, Encoding.Default);
                  }
               }
            }
         }
         catch (Exception ex)
         {
            MessageBox.Show(ex.Source + ": " + ex.Message);
            result = false;
         }
         finally
         {
            // Runs after success and failure alike, sending the null-args end signal.
            RaiseEventExportStatus(0, 0);
         }

         return result;
      }

      /// <summary>
      /// Exports a ListView into one of the OleDB formats.
      /// </summary>
      /// <param name="dataSet">DataSet supposed to be exported.</param>
      /// <param name="fileName">Name of the export file.</param>
      /// <param name="fileType">Type of file to be exported.</param>
      /// <returns>Indicating success of processing.</returns>
      public static bool ExportDataSet(DataSet dataSet, 
                                       string fileName,
                                       FileType fileType)
      {
         bool result = true;
         int rowCount = 0;
         int rowCounter = 0;
         string createTable = string.Empty;
         string columnType = string.Empty;
         string insertInto = string.Empty;
         string columns = string.Empty;
         string values = string.Empty;
         string fieldValue = string.Empty;
         string connectionString = string.Empty;
         char separator = ' ';
         OleDbConnection connection = null;
         OleDbTransaction transaction = null;
         OleDbCommand oleDbCommand = null;

         // Built before the try; a FileType GetConnectionString doesn't list yields an empty
         // string, Open then throws inside the try, and the method returns false.
         connectionString = GetConnectionString(fileType, fileName);

         try
         {
            // Mono has no OLE DB: its OleDbConnection throws from the constructor and again from
            // the finalizer, which ends the process. No connection is made there, and the export
            // fails to the caller as a failed open does.
            if (Type.GetType("Mono.Runtime") != null)
            {
               throw new PlatformNotSupportedException();
            }

            connection = new OleDbConnection();
            if (connection != null)
            {
               connection.ConnectionString = connectionString;
               connection.Open();
               if ((connection.State == ConnectionState.Open))
               {
                  // One command object carries every statement, and setting its Transaction makes
                  // each statement run inside that transaction.
                  transaction = connection.BeginTransaction();
                  oleDbCommand = connection.CreateCommand();
                  oleDbCommand.Transaction = transaction;

                  foreach (DataTable dataTable in dataSet.Tables)
                  {
                     // Each DataTable becomes one table named after TableName, in brackets so
                     // names with spaces still parse.
                     createTable = "CREATE TABLE [" + 
                                   dataTable.TableName + "]" + 
                                   separator.ToString() + "(";

                     foreach (DataColumn column in dataTable.Columns)
                     {
                        // Every column is VARCHAR whatever the DataColumn's type, matching the
                        // string columns CreateTableFromListView makes.
                        columnType = "VARCHAR";

                        createTable = createTable + "[" +
                                      column.ColumnName + "]" +
                                      separator.ToString() +
                                      columnType + "," +
                                      separator.ToString();
                     }
                     // Removes the trailing ", ": columns A and B give "CREATE TABLE [T] ([A]
                     // VARCHAR, [B] VARCHAR, ", which is cut after VARCHAR and then closed with
                     // ");".
                     createTable = createTable.Substring(0, createTable.Length - 2);
                     createTable += ");";

                     oleDbCommand.CommandText = createTable;
                     oleDbCommand.ExecuteNonQuery();

                     rowCounter = 0;
                     rowCount = 0;
                     if (dataTable.Rows != null)
                     {
                        rowCount = dataTable.Rows.Count;
                     }
                     // A table without rows is still created, just left empty.
                     if (rowCount > 0)
                     {
                        foreach (DataRow dataRow in dataTable.Rows)
                        {
                           rowCounter++;
                           RaiseEventExportStatus(rowCounter, rowCount);

                           insertInto = "INSERT INTO [" +
                                        dataTable.TableName + "]" + 
                                        separator.ToString() + "(";

                           columns = string.Empty;
                           values = string.Empty;
                           foreach (DataColumn column in dataTable.Columns)
                           {
                              columns = columns + "[" + column.ColumnName + "],";
                              if((dataRow[column.ColumnName] == null) || 
                                 (dataRow[column.ColumnName] == Convert.DBNull))
                              {
                                 fieldValue = string.Empty;
                              }
                              else
                              {
                                 fieldValue = dataRow[column.ColumnName].ToString();
                                 if (!String.IsNullOrEmpty(fieldValue))
                                 {
                                    // A 300-character value keeps only its first 255 characters;
                                    // null and DBNull were turned into empty strings above, not
                                    // database NULL.
                                    if (fieldValue.Length > maxDataCellValueLength)
                                    {
                                       fieldValue = fieldValue.Substring(0, maxDataCellValueLength);
                                    }
                                 }
                              }
                              values = values + "?,";
                              // OLE DB binds "?" markers by position, so the parameters must be
                              // added in the same column order as the column list, which this loop
                              // guarantees.
                              oleDbCommand.Parameters.AddWithValue("?", fieldValue);
                           }

                           // Drops the trailing commas: "[A],[B]," and "?,?," become "[A],[B]" and
                           // "?,?".
                           columns = columns.Substring(0, columns.Length - 1);
                           values = values.Substring(0, values.Length - 1);
                           insertInto = insertInto + columns + ")" + 
                                        " VALUES " +
                                        "(" + values + ");";

                           oleDbCommand.CommandText = insertInto;
                           oleDbCommand.ExecuteNonQuery();
                           // Without clearing, the next row's parameters would be appended after
                           // this row's.
                           oleDbCommand.Parameters.Clear();
                        }
                     }
                  }

                  if(oleDbCommand.Transaction != null)
                  {
                     // The commit happens once after all tables, so a failure discards the whole
                     // export.
                     oleDbCommand.Transaction.Commit();
                  }

                  if (oleDbCommand != null)
                  {
                     oleDbCommand.Dispose();
                     oleDbCommand = null;
                  }
               }
            }
         }
         catch (Exception ex)
         {
            MessageBox.Show(ex.Source + ": " + ex.Message);
            result = false;
         }
         finally
         {
            // Closes and disposes the connection on every path before sending the end signal.
            if (connection != null)
            {
               if (connection.State == ConnectionState.Open)
               {
                  connection.Close();
               }
               connection.Dispose();
            }
            RaiseEventExportStatus(0, 0);
         }

         return result;
      }

      /// <summary>
      /// Get connection string for export file.
      /// Info: http://www.codeproject.com/Articles/7278/Various-ways-to-connect-to-a-Microsoft-Excel-Sprea.aspx
      /// </summary>
      /// <param name="fileType">Type of file to be exported.</param>
      /// <param name="fileName">Full qualified name for that file.</param>
      /// <returns>Connection string for export file.</returns>
      private static string GetConnectionString(FileType fileType,
                                                string fileName)
      {
         string connectionString = string.Empty;
         string dataSourceTable = string.Empty;

         // Jet 4.0 handles the MDB, XLS, dBASE and text cases and ACE 12.0 the ACCDB and XLSX
         // ones; any other FileType leaves the result empty.
         switch (fileType)
         {
            case FileType.DatabaseAccessFile:
            {
               //Connection string for MDB files
               connectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0; " +
                                              "Data Source=\"{0}\";" +
                                              "Jet OLEDB:Engine Type=5;" +
                                              "Mode=ReadWrite;" +
                                              "ReadOnly=false",
                                              fileName);
               break;
            }
            case FileType.DatabaseAccessFileX:
            {
               //Connection string for ACCDB files
               connectionString = string.Format("Provider=Microsoft.ACE.OLEDB.12.0; " +
                                              "Data Source=\"{0}\";" +
                                              "Extended Properties=\"Access 12.0 Xml;HDR=YES;\"",
                                              fileName);
               break;
            }
            // HDR=YES makes the provider treat the first row as column names.
            case FileType.Spreadsheet:
            {
               //Connection string for XLS files
               connectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0; " +
                                              "Data Source=\"{0}\";" +
                                              "Extended Properties=\"Excel 8.0;HDR=YES;\"",
                                              fileName);
               break;
            }
            case FileType.SpreadsheetOpenXml:
            {
               //Connection string for XLSX files
               connectionString = string.Format("Provider=Microsoft.ACE.OLEDB.12.0; " +
                                              "Data Source=\"{0}\";" +
                                              "Extended Properties=\"Excel 12.0 Xml;HDR=YES;\"",
                                              fileName);
               break;
            }
            // dBASE and text sources take a folder, not a file: the directory of fileName serves
            // as the database, each file in it as a table; the text case adds a trailing
            // backslash.
            case FileType.DatabasedBase:
            {
               //Connection string for dBASE files
               connectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0; " +
                                              "Data Source=\"{0}\";" +
                                              "Extended Properties=dBASE IV",
                                              Path.GetDirectoryName(fileName));
               break;
            }
            case FileType.Textfile:
            {
               //Connection string for TXT files (tab separated files).
               connectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;" +
                                              "Data Source=\"{0}\";" +
                                              "Extended Properties=\"TEXT;HDR=YES;\"",
                                              Path.GetDirectoryName(fileName) + @"\");
               break;
            }
         }

         return connectionString;
      }

      public delegate void ExportEventHandler(object sender, 
                                              ExportStatusArgs args);
   }
}
