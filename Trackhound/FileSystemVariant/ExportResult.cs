/*
 * Turns list view contents into string-typed DataTables and writes a DataSet either as delimited
 * text or, through an OleDb connection, as tables in a file-based database or spreadsheet.
 * CreateTableFromListView and InsertListItemIntoDataTable build the tables from list items.
 * ExportDataSetAsText and ExportDataSet then iterate every table and row and raise the static
 * ExportStatus event with a row counter that restarts for each table. Both export methods end with
 * a reset call that carries zero counts. The OleDb path uses GetConnectionString to pick the
 * provider string by file type, then issues CREATE TABLE and parameterized INSERT statements with
 * escaped, bracketed identifiers, all inside one transaction.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using WelneVex;
using MelteVan;

namespace Trackhound
{
    /// <summary>
    /// Progress payload for ExportStatus. CurrentItem is the 1-based row just reached within the
    /// current table, and ItemCount is that table's row count.
    /// </summary>
    public class ExportStatusArgs : System.EventArgs
    {
        public int CurrentItem;
        public int ItemCount;

        public ExportStatusArgs() : base()
        {
        }
    }

    public class ExportResultList 
    {
        /// <summary>
        /// Longest string stored per cell by ExportDataSet. Longer values are cut to this many
        /// characters before they are inserted.
        /// </summary>
        private const int maxDataCellValueLength = 255;

        #region Delegates and Events

        public delegate void ExportEventHandler(object sender, ExportStatusArgs args);
        /// <summary>
        /// Static event shared by both export methods. Handlers are always called with a null
        /// sender.
        /// </summary>
        public static event EventHandler<ExportStatusArgs> ExportStatus;
        /// <summary>
        /// Sends populated ExportStatusArgs when itemCount is positive. Otherwise handlers receive
        /// null args, and the export methods use that call from their finally blocks as the reset
        /// signal.
        /// </summary>
        static void RaiseEventExportStatus(int currentItem, int itemCount)
        {
            ExportStatusArgs exportArgs = null;

            if (itemCount > 0)
            {
                exportArgs = new ExportStatusArgs();
                exportArgs.CurrentItem = currentItem;
                exportArgs.ItemCount = itemCount;
                ExportStatus(null, exportArgs);
                exportArgs = null;
            }
            else
            {
                ExportStatus(null, null);
            }
        }

        #endregion Delegates and Events

        #region Data export

        /// <summary>
        /// Builds a table with one string column per list view column, named after the header text,
        /// and one row per item. If anything throws, for example DataTable rejecting two headers
        /// with the same text, the partial table is disposed, the error is shown in a message box,
        /// and null is returned.
        /// </summary>
        public static DataTable CreateTableFromListView(ListView ctrlListView, string tableName)
        {
            int ColumnNumber = 0;
            string CellData = string.Empty;
            DataTable ReturnDataTable = null;
            DataRow newRow;

            try
            {
                ReturnDataTable = new DataTable();
                ReturnDataTable.TableName = tableName;


                // Add columns
                foreach (ColumnHeader ExportListColumn in ctrlListView.Columns)
                {
                    ReturnDataTable.Columns.Add(new DataColumn(ExportListColumn.Text, typeof(String)));
                }

                ColumnNumber = ReturnDataTable.Columns.Count;
                
                // Add rows with all cell data
                foreach (ListViewItem ExportListItem in ctrlListView.Items)
                {
                    // Create new row and set the values of each column
                    newRow = ReturnDataTable.NewRow();
                    for (int cellPos = 0; cellPos < ColumnNumber; cellPos++)
                    {
                        // SubItems[0] holds the item's own text. An item with fewer subitems than
                        // columns gets empty strings in the remaining cells. For example, 2
                        // subitems in a 4-column table leave cells 2 and 3 empty.
                        if ((ExportListItem.SubItems.Count - 1) >= cellPos)
                        {
                            CellData = ExportListItem.SubItems[cellPos].Text;
                        }
                        else
                        {
                            CellData = string.Empty;
                        }

                        newRow[cellPos] = CellData;
                    }

                    ReturnDataTable.Rows.Add(newRow);
                }
            }
            catch (Exception ex)
            {
                if (ReturnDataTable != null)
                {
                    ReturnDataTable.Dispose();
                    ReturnDataTable = null;
                }

                MessageBox.Show(ex.Source + ": " + ex.Message);
            }

            return ReturnDataTable;
        }

        /// <summary>
        /// Appends one row built from the item's subitem texts and returns true. It returns false
        /// and changes nothing when the table is null or has no columns, when the item or its
        /// subitems are null, or when the item has more subitems than the table has columns. For
        /// example, 3 columns with 2 subitems give a row whose last cell is empty, while 3 columns
        /// with 4 subitems are rejected.
        /// </summary>
        public static bool InsertListItemIntoDataTable(ListViewItem item, DataTable destinationTable)
        {
            bool insertIsSuccessfull = false;
            int columnNumber = 0;
            DataRow newRow;

            if (destinationTable != null)
            {
                columnNumber = destinationTable.Columns.Count;

                if (columnNumber > 0 &&
                    item != null && item.SubItems != null && columnNumber >= item.SubItems.Count)
                {
                    // Create new row and set the values of each column
                    newRow = destinationTable.NewRow();

                    for (int cellPos = 0; cellPos < columnNumber; cellPos++)
                    {
                        // Reads one subitem per table column; missing subitems are padded with
                        // empty strings.
                        newRow[cellPos] = cellPos < item.SubItems.Count ? item.SubItems[cellPos].Text : string.Empty;
                    }

                    destinationTable.Rows.Add(newRow);

                    insertIsSuccessfull = true;
                }
            }

            return insertIsSuccessfull;
        }

        // Export a dataset as text
        public static bool ExportDataSetAsText(DataSet dataSet, string fileName, FileType fileType)
        {
            // Writes every table that has rows as a header line followed by one line per row, all
            // into the same file. Tables with no rows are skipped, header included. The method
            // returns false only when an exception was caught and shown.
            bool exportIsSuccesful = true;
            int tableRowCount = 0;
            int Counter = 0;
            bool fileIsCreated = false;
            string insertSQL = string.Empty;
            string fieldOpenDelimiter = string.Empty;
            string fieldSeparator = string.Empty;
            string columnHeader = string.Empty;
            string cellData = string.Empty;
            string lineData = string.Empty;

            // Tab output has no quoting and uses tab separators. Semicolon output wraps fields in
            // double quotes. Every other file type falls back to comma separators with single
            // quotes.
            switch (fileType)
            {
                case FileType.TabSeparatedText:
                    fieldOpenDelimiter = String.Empty;
                    fieldSeparator = "\t"; // tab
                    break;
                case FileType.SemicolonSeparatedText:
                    fieldOpenDelimiter = "\"";
                    fieldSeparator = ";";
                    break;
                default: // comma separated / csv-file
                    fieldOpenDelimiter = "'";
                    fieldSeparator = ",";
                    break;
            }
            
            try
            {
                // Add data
                foreach (System.Data.DataTable currentTable in dataSet.Tables)
                {
                    columnHeader = string.Empty;

                    foreach (System.Data.DataColumn column in currentTable.Columns)
                    {
                        // Each column adds a delimiter, its name, a delimiter and a separator, so
                        // columns A and B in comma mode give 'A','B', with a trailing comma. The
                        // line after the loop cuts exactly one separator's length from the end.
                        columnHeader = columnHeader + fieldOpenDelimiter + column.ColumnName + fieldOpenDelimiter + fieldSeparator;
                    }

                    // Remove trailing comma
                    columnHeader = columnHeader.Substring(0, columnHeader.Length - fieldSeparator.Length);

                    insertSQL = insertSQL + columnHeader + "\r\n";

                    // Both counts restart for each table, so progress events run from 1 to N
                    // separately for every table.
                    Counter = 0;
                    tableRowCount = 0;

                    // Get the number of rows in the table
                    if (currentTable.Rows != null)
                    {
                        tableRowCount = currentTable.Rows.Count;
                    }

                    // Check if the table contains any rows
                    if (tableRowCount > 0)
                    {
                        // Create the text file with the column header (overwrite if it already exists);
                        // later tables are appended
                        if (fileIsCreated == false)
                        {
                            FileFunctions.WriteTextFile(fileName, columnHeader + "\r\n", System.Text.Encoding.Default, false);
                            fileIsCreated = true;
                        }
                        else
                        {
                            FileFunctions.AppendTextInFile(fileName, columnHeader + "\r\n", System.Text.Encoding.Default, false);
                        }

                        foreach (System.Data.DataRow currentRow in currentTable.Rows)
                        {
                            Counter++;
                            
                            //Update Process State Indicator
                            RaiseEventExportStatus(Counter, tableRowCount);

                            lineData = string.Empty;

                            foreach (System.Data.DataColumn column in currentTable.Columns)
                            {
                                // Null references and DBNull values both become an empty field,
                                // which is still wrapped in the delimiters.
                                if (currentRow[column.ColumnName] == null ||
                                    currentRow[column.ColumnName] == System.Convert.DBNull)
                                {
                                    cellData = string.Empty;
                                }
                                else
                                {
                                    cellData = currentRow[column.ColumnName].ToString();

                                    if (string.IsNullOrEmpty(cellData) == false)
                                    {
                                        // Replace only carriage returns and line feeds since the data is within a single text cell
                                        cellData = CommonFunctions.ReplaceLineBreaksInText(cellData, "_");

                                        switch (fileType)
                                        {
                                            case FileType.TabSeparatedText:
                                                // Tab output has no quoting, so embedded tabs become
                                                // underscores to keep the number of fields on each
                                                // line intact.
                                                cellData = cellData.Replace(fieldSeparator, "_");
                                                break;
                                            case FileType.SemicolonSeparatedText:
                                                // Embedded double quotes are doubled inside the
                                                // quoted field, so a cell holding 5" disk is written
                                                // as "5"" disk".
                                                cellData = cellData.Replace(fieldOpenDelimiter, fieldOpenDelimiter + fieldOpenDelimiter);
                                                break;
                                            // In the comma format embedded single quotes are
                                            // doubled, so commas stay inside the quoted value.
                                            default: // comma separated / csv-file
                                                // For example, O'Neil is written as 'O''Neil'.
                                                cellData = cellData.Replace(fieldOpenDelimiter, fieldOpenDelimiter + fieldOpenDelimiter);
                                                break;
                                        }
                                    }
                                }

                                // lineData ends with one extra separator, which is removed after
                                // the last column.
                                lineData = lineData + fieldOpenDelimiter + cellData + fieldOpenDelimiter + fieldSeparator;
                            }

                            // Remove trailing comma
                            lineData = lineData.Substring(0, lineData.Length - fieldSeparator.Length);

                            // Each row is appended to the file as soon as it is built, so lines
                            // written before an exception stay in the file.
                            insertSQL = lineData + "\r\n";

                            // Append the insert string to the text file
                            FileFunctions.AppendTextInFile(fileName, insertSQL, System.Text.Encoding.Default, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the whole export: the message is shown and false is returned,
                // while the finally block still sends the reset event.
                MessageBox.Show(ex.Source + ": " + ex.Message);
                exportIsSuccesful = false;
            }
            finally
            {
                // Reset the count indicator
                RaiseEventExportStatus(0, 0);
            }

            return exportIsSuccesful;
        }

        // Export a dataset as Excel or Access file
        public static bool ExportDataSet(DataSet dataSet, string fileName, FileType fileType)
        {
            // Creates one database table per DataTable with every column typed VARCHAR, inserts
            // each row through a parameterized command, and commits once at the end. Only
            // OleDbException is caught and turned into false. Other exceptions propagate after the
            // finally block has closed the connection and sent the reset event.
            bool exportIsSuccesful = true;
            int tableRowCount = 0;
            int Counter = 0;
            string setFieldNames = string.Empty;
            string setFieldValues = string.Empty;
            string setCellValue = string.Empty;
            string insertSQL = string.Empty;
            string createTableSQL = string.Empty;
            string fileFieldType = string.Empty;
            // A single space used as padding between SQL tokens, not as a quote.
            char fileFieldOpenDelimiter = ' ';
            string connectionString = string.Empty;
            OleDbConnection oDbConnection = null;
            OleDbTransaction oDbTransaction = null;
            OleDbCommand oDbCommand = null;

            // Get the connection string
            connectionString = GetConnectionString(fileType, fileName);

            try
            {
                oDbConnection = new OleDbConnection();

                if (oDbConnection != null)
                {
                    // Define connection using the returned connectionstring
                    oDbConnection.ConnectionString = connectionString;

                    oDbConnection.Open();

                    // Check if connection was established and open
                    if (oDbConnection.State == ConnectionState.Open)
                    {
                        // Begin transaction
                        oDbTransaction = oDbConnection.BeginTransaction();

                        // Initialize command
                        oDbCommand = oDbConnection.CreateCommand();

                        // Set the transaction used by the command
                        oDbCommand.Transaction = oDbTransaction;

                        // Add data
                        foreach (System.Data.DataTable currentTable in dataSet.Tables)
                        {
                            // Initialize create-table statement
                            createTableSQL = "CREATE TABLE [" + EscapeIdentifier(currentTable.TableName) + "]" + fileFieldOpenDelimiter + "(";

                            foreach (System.Data.DataColumn column in currentTable.Columns)
                            {
                                fileFieldType = "VARCHAR";
                                // For columns A and B this builds "CREATE TABLE [T] ([A] VARCHAR,
                                // [B] VARCHAR, ". Cutting the last two characters removes the
                                // final comma and space before ");" closes the list.
                                createTableSQL = createTableSQL + "[" + EscapeIdentifier(column.ColumnName) + "]" + fileFieldOpenDelimiter + fileFieldType + "," + fileFieldOpenDelimiter;
                            }

                            // Remove trailing comma
                            createTableSQL = createTableSQL.Substring(0, createTableSQL.Length - 2);

                            // Close statement
                            createTableSQL = createTableSQL + ");";

                            // Create table
                            oDbCommand.Parameters.Clear();
                            // No parameters are bound for the CREATE TABLE statement. The Clear
                            // call just before it removes any left over from the previous table's
                            // last insert.
                            oDbCommand.CommandText = createTableSQL;
                            oDbCommand.ExecuteNonQuery();

                            Counter = 0;
                            tableRowCount = 0;

                            // Get the number of rows in the table
                            if (currentTable.Rows != null)
                            {
                                tableRowCount = currentTable.Rows.Count;
                            }

                            // Check if the table contains any rows
                            if (tableRowCount > 0)
                            {
                                foreach (System.Data.DataRow currentRow in currentTable.Rows)
                                {
                                    Counter++;

                                    //Update Process State Indicator
                                    RaiseEventExportStatus(Counter, tableRowCount);

                                    // Define insert statement
                                    insertSQL = "INSERT INTO [" + EscapeIdentifier(currentTable.TableName) + "]" + fileFieldOpenDelimiter + "(";

                                    // Intialize values statement
                                    setFieldNames = "";
                                    setFieldValues = "";
                                    // Parameters are rebuilt for each row. OleDb binds ?
                                    // placeholders by position, so the order of the AddWithValue
                                    // calls must match the column order in setFieldNames.
                                    oDbCommand.Parameters.Clear();

                                    foreach (System.Data.DataColumn column in currentTable.Columns)
                                    {
                                        setFieldNames = setFieldNames + "[" + EscapeIdentifier(column.ColumnName) + "],";

                                        if (currentRow[column.ColumnName] == null ||
                                            currentRow[column.ColumnName] == System.Convert.DBNull)
                                        {
                                            // Null and DBNull cells are inserted as empty strings,
                                            // not as database nulls.
                                            setCellValue = string.Empty;
                                        }
                                        else
                                        {
                                            setCellValue = currentRow[column.ColumnName].ToString();

                                            if (string.IsNullOrEmpty(setCellValue) == false)
                                            {
                                                // Acces has a max char length on a data value
                                                if (setCellValue.Length > maxDataCellValueLength)
                                                {
                                                    // For example, a 300-character value is stored as
                                                    // its first 255 characters.
                                                    setCellValue = setCellValue.Substring(0, maxDataCellValueLength);
                                                }
                                            }
                                        }

                                        setFieldValues = setFieldValues + "?,";
                                        oDbCommand.Parameters.AddWithValue("?", setCellValue);
                                    }

                                    // Remove trailing comma
                                    setFieldNames = setFieldNames.Substring(0, setFieldNames.Length - 1);
                                    // For columns A and B, the statement becomes INSERT INTO [T]
                                    // ([A],[B]) VALUES (?,?); with two parameters bound.
                                    setFieldValues = setFieldValues.Substring(0, setFieldValues.Length - 1);

                                    // Set the columns and values
                                    insertSQL = insertSQL + setFieldNames + ") VALUES (" + setFieldValues + ");";

                                    // Close insert statement
                                    oDbCommand.CommandText = insertSQL;
                                    oDbCommand.ExecuteNonQuery();
                                }
                            }
                        }

                        // Commit transaction
                        if (oDbCommand.Transaction != null)
                        {
                            // Committing once after all tables means a failure discards the
                            // whole export.
                            oDbCommand.Transaction.Commit();
                        }

                        if (oDbCommand != null)
                        {
                            oDbCommand.Dispose();
                            oDbCommand = null;
                        }
                    }
                }
            }
            catch (OleDbException ex)
            {
                MessageBox.Show(ex.Source + ": " + ex.Message);
                exportIsSuccesful = false;
            }
            finally
            {
                // The connection is closed and disposed whether the export succeeded or not.
                if (oDbConnection != null)
                {
                    if (oDbConnection.State == ConnectionState.Open)
                    {
                        oDbConnection.Close();
                    }

                    oDbConnection.Dispose();
                }

                // Reset the count indicator
                RaiseEventExportStatus(0, 0);
            }

            return exportIsSuccesful;
        }

        // Keep a table or column name from closing its brackets
        private static string EscapeIdentifier(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return name;
            }

            // For example, Size]x becomes Size_x.
            return name.Replace("]", "_");
        }

        /// <summary>
        /// Returns an OleDb connection-string to be able to write the records to a text file
        /// </summary>
        /// <param name="fileType">The file type of the resulting file</param>
        /// <param name="fileName">A filename without extension which will host the temporary result</param>
        /// <returns>an OleDb connection string</returns>
        private static string GetConnectionString(FileType fileType, string fileName)
        {
            string connectionString = string.Empty;

            // File types without a case here, such as semicolon-separated text, leave the string
            // empty.
            switch (fileType)
            {
                case FileType.AccessDB:
                    // Access database connection string
                    // Provider=Microsoft.Jet.OLEDB.4.0; Data Source="fileName";Jet OLEDB:Engine Type=5;Mode=ReadWrite;ReadOnly=false
                    connectionString = string.Format(@"Provider=Microsoft.Jet.OLEDB.4.0; Data Source=""{0}"";" + "Jet OLEDB:Engine Type=5;Mode=ReadWrite;ReadOnly=false", fileName);
                    break;

                case FileType.AccessXML:
                    // Access XML database connection string
                    connectionString = string.Format(@"Provider=Microsoft.ACE.OLEDB.12.0; Data Source=""{0}"";" + "Extended Properties=\"Access 12.0 Xml;HDR=YES;\"", fileName);
                    break;

                case FileType.ExcelXLS:
                    // Excel database connection string
                    connectionString = string.Format(@"Provider=Microsoft.Jet.OLEDB.4.0; Data Source=""{0}"";" + "Extended Properties=\"Excel 8.0;HDR=YES;\"", fileName);
                    break;

                case FileType.ExcelXLSX:
                    // Excel ACE database connection string
                    connectionString = string.Format(@"Provider=Microsoft.ACE.OLEDB.12.0; Data Source=""{0}"";" + "Extended Properties=\"Excel 12.0 Xml;HDR=YES;\"", fileName);
                    break;

                case FileType.DBase:
                    // Like tab-separated text below, dBase uses the folder that contains fileName
                    // as its data source, not the file itself.
                    connectionString = string.Format(@"Provider=Microsoft.Jet.OLEDB.4.0; Data Source=""{0}"";" + "Extended Properties=dBASE IV", Path.GetDirectoryName(fileName));
                    break;

                case FileType.TabSeparatedText:
                    // Tab separated values will be treated as a text database, therefore point to the folder only 
                    // (since defining the filename will be done when executing the command SQL-strings)
                    connectionString = string.Format(@"Provider=Microsoft.Jet.OLEDB.4.0;TEXT;DATABASE=""{0}""", Path.GetDirectoryName(fileName) + @"\");
                    break;
            }

            return connectionString;
        }

        #endregion Data export
    }
}
