/*
 * Searches the tables of database, spreadsheet, project and DatabasedBase files for configured
 * text expressions through OLE DB. SearchContentInFile resolves the file's physical path and has
 * ReadDataSet load every table into a DataSet, over a connection string from GetConnectionString.
 * For each content search configuration it builds a LIKE filter over the string columns of each
 * table and runs it once per search expression. Hits that no exclusion expression rules out are
 * reported through Common as found items, named after the table by GetDataTabelName. Missing or
 * unreadable files are also reported through Common. The abort flag and configuration are held in
 * Common and shared with the rest of the search.
 */
using System;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Text;

namespace MelteVan {
	/// <summary>
	/// Searches the contents of database, spreadsheet and project files.
	/// </summary>
	public class DatabaseSearch {
		#region class constant declarations
		/// <summary>
		/// Joins cell values in the excerpt buffer and is turned back into spaces in the finished
		/// excerpt.
		/// </summary>
		private const string separatorChar = "\t";
		#endregion // class constant declarations


		#region public property declarations

		/// <summary>
		/// Gets the whole search configuration
		/// </summary>
		internal static ISearchConfiguration SearchConfiguration {
			get {
				return Common.SearchConfiguration;
			}
		}


		/// <summary>
		/// Gets or sets the value for aborting current file search
		/// </summary>
		internal static bool AbortSearch {
			// Checked before each table, so setting it during a search skips every remaining table
			// of this file, including those of later classifications.
			get { return Common.AbortSearch; }
			set { Common.AbortSearch = value; }
		}
		#endregion // public property declarations


		#region public methods declarations

		/// <summary>
		/// This function searches the contents in the specified file.
		/// 
		/// </summary>
		public static bool SearchContentInFile(FileItem fileObject) {
			bool returnValue = false;
			bool useCaseSensitivity = false;
			bool isError = false;
			bool hasFilteredRows = false;
			int positionInFile = 0;
			int zaehler = 0;
			int auxPositionValue = 0;
			int auxLength = 0;
			string physicalFilename = string.Empty;
			string lastFoundSearchExpression = string.Empty;
			string auxData = string.Empty;
			string auxValue = string.Empty;
			string auxClassifiaction = string.Empty;
			string filterExpression = string.Empty;
			string likeExpression = string.Empty;
			string tableName = string.Empty;

			DateTime originalLastWriteTime = System.DateTime.MinValue;
			Encoding fileEncoding = System.Text.Encoding.Default;

			IFoundItem foundItemObject = null;
			IContentSearchConfiguration contentSearchConfigurationItem = null;
			DataSet readDataSet = null;

			// Cleared first so that an abort from an earlier file does not stop this one.
			AbortSearch = false;

			physicalFilename = fileObject.GetPhysicalFilename();
			originalLastWriteTime = fileObject.GetOriginalLastWriteTime();

			//
			// Only existent files will be checked...
			//
			if (File.Exists(physicalFilename)) {
				returnValue = false;

				//
				// --- Start filtering file by file ---
				//
				try {
					// A thrown exception and a null DataSet (no connection string, or the
					// connection failed to open) both end up as an Unknown read error.
					readDataSet = ReadDataSet(fileObject.Type, physicalFilename);
					if (readDataSet == null) {
						isError = true;
					}
				} catch {
					isError = true;
				}

				if (isError) {
					isError = true;
					Common.RaiseEventFileCouldNotRead(fileObject, FileCouldNotReadError.Unknown);
				} else {
					if (readDataSet != null) {
						likeExpression = "LIKE '%{0}%' OR ";

						//
						// loop through all given classifications
						//
						for (int j = 0; j < SearchConfiguration.ContentSearchConfigurations.Count; j++) {
							// The loop reads the configurations at positions 1 through Count.
							contentSearchConfigurationItem = SearchConfiguration.ContentSearchConfigurations[j + 1];
							auxClassifiaction = contentSearchConfigurationItem.Classification;

							useCaseSensitivity = contentSearchConfigurationItem.UseCaseSensitivity;

							foreach (DataTable dt in readDataSet.Tables) {
								if (AbortSearch) {
									break;
								}

								//
								// set default value for found expression
								//
								zaehler = 0;
								lastFoundSearchExpression = string.Empty;

								//
								// set case sensitivity on/off
								//
								dt.CaseSensitive = useCaseSensitivity;


								//
								// prepare sql statement for filtering
								//
								filterExpression = String.Empty;

								//
								// prepare sql statement for filtering
								//
								if (dt.Columns.Count > 0) {
									foreach (DataColumn dc in dt.Columns) {
										// Only string columns take part; a table without any is
										// skipped for every expression.
										if (dc.DataType == System.Type.GetType("System.String")) {
											filterExpression = filterExpression + "[" + dc.ColumnName + "] " + likeExpression;
										}
									}

									if (!String.IsNullOrEmpty(filterExpression)) {
										//
										// remove last OR string
										//
										filterExpression = filterExpression.Substring(0, filterExpression.Length - 3);

										//
										// sequential filtering
										//
										foreach (string cont_expression in contentSearchConfigurationItem.SearchExpressionList) {
											foundItemObject = null;
											// Reset for every expression, so the method's result
											// reflects only the last expression evaluated.
											returnValue = false;

											// Doubling single quotes keeps the expression inside
											// the filter's string literal, e.g. O'Neil becomes
											// O''Neil.
											string auxExpression = string.Format(filterExpression, cont_expression.Replace("'", "''"));

											DataRow[] selectedDataRows = null;
											// If Select throws, the catch below drops only this
											// expression and moves on to the next.
											try {
												selectedDataRows = dt.Select(auxExpression);

												if (selectedDataRows != null) {
													if (selectedDataRows.Length > 0) {
														// Becomes true when any exclusion expression matches
														// any row of the whole table, not just the selected
														// rows, and then suppresses this hit.
														hasFilteredRows = false;

														if (contentSearchConfigurationItem.UseExclusionExpression) {
															//
															// check file for exclusion criteria
															//
															foreach (string cont_excl_expression in contentSearchConfigurationItem.ExclusionExpressionList) {
																auxExpression = string.Format(filterExpression, cont_excl_expression.Replace("'", "''"));

																DataRow[] exclusionDataRows = null;
																exclusionDataRows = dt.Select(auxExpression);

																if (exclusionDataRows != null) {
																	if (exclusionDataRows.Length > 0) {
																		hasFilteredRows = true;
																		break;
																	} else {
																		exclusionDataRows = null;
																	}
																}
															}
														} // UseExclusionExpression

														if (!hasFilteredRows) {
															returnValue = true;

															//
															// the following prevents that the same filename is
															// reported multiple times if it contains multiple
															// expressions...
															//
															if (lastFoundSearchExpression == cont_expression) {
																returnValue = false;
															}
															lastFoundSearchExpression = cont_expression;

															if (returnValue) {
																auxData = string.Empty;
																if (contentSearchConfigurationItem.GetContentExcerpt) {
																	// Every cell of every selected row is appended with
																	// a tab, so the excerpt may span neighbouring cells
																	// or rows.
																	foreach (DataRow rowEntry in selectedDataRows) {
																		foreach (DataColumn column in dt.Columns) {
																			auxData = auxData + rowEntry[column.ColumnName].ToString() + separatorChar;
																		}
																	}

																	if (useCaseSensitivity) {
																		positionInFile = auxData.IndexOf(cont_expression, 0, StringComparison.Ordinal);
																	} else {
																		positionInFile = auxData.IndexOf(cont_expression, 0, StringComparison.OrdinalIgnoreCase);
																	}
																	// Starts six characters before the match. A
																	// 3-character expression at index 20 gives start 14
																	// and length 13: six characters before, the match,
																	// and four after. A miss (-1) clamps to 0.
																	auxPositionValue = positionInFile - 5 - 1;
																	if (auxPositionValue < 0) {
																		auxPositionValue = 0;
																	}

																	auxLength = cont_expression.Length + 10;
																	// Keeps the substring inside the buffer. With an
																	// empty buffer the length is 0 and no dots are
																	// added.
																	if (auxPositionValue + auxLength > auxData.Length) {
																		auxLength = auxData.Length - auxPositionValue;
																	}

																	auxValue = auxData.Substring(auxPositionValue, auxLength);
																	if (auxValue.Length > 0) {
																		auxValue = auxValue.Replace(separatorChar, " ");
																		auxValue = "..." + auxValue + "...";
																	}
																}

																zaehler++;
																//
																// only if all expressions shall be reported at once...
																//
																if (contentSearchConfigurationItem.SearchAllExpressions) {
																	// Counts expressions that produced a hit in this
																	// table. Only when the count reaches the list size,
																	// e.g. 3 of 3, is one combined item raised, without
																	// expression or excerpt.
																	if (zaehler == contentSearchConfigurationItem.SearchExpressionList.Count) {
																		foundItemObject = new FoundItem();
																		foundItemObject.Info = fileObject;

																		tableName = GetDataTabelName(dt, fileObject.Type);
																		foundItemObject.SubObjectName = tableName;

																		foundItemObject.Classification = auxClassifiaction;
																		foundItemObject.AllExpressionsHaveBeenFound = true;
																		Common.RaiseEventContentWasFound(foundItemObject);
																		foundItemObject = null;
																	}
																} else {
																	foundItemObject = new FoundItem();
																	foundItemObject.Info = fileObject;
																	foundItemObject.Expression = cont_expression;

																	tableName = GetDataTabelName(dt, fileObject.Type);
																	foundItemObject.SubObjectName = tableName;

																	foundItemObject.EncodingValue = fileEncoding;
																	foundItemObject.ContentExcerpt = auxValue;
																	foundItemObject.Classification = auxClassifiaction;
																	Common.RaiseEventContentWasFound(foundItemObject);
																	foundItemObject = null;
																} // if (contentSearchConfigurationItem.SearchAllExpressions)
															}
														}
													}

													selectedDataRows = null;
												}
											} catch {
												// ignore...
											}
										}
									}
								}
							}
						} // for all given classifications
					}

					//
					// Clear DataSet...
					//
					if (readDataSet != null) {
						// Runs after every search of a readable file, including an aborted one.
						foreach (DataTable table in readDataSet.Tables) {
							table.Clear();
							table.Dispose();
						}

						readDataSet.Dispose();
						readDataSet = null;
					}
				} // if (!isError)

				//
				// --- Stop filtering file by file ---
				//
			} else {
				//
				// File does not exist any longer...?
				//
				isError = true;
				Common.RaiseEventFileCouldNotRead(fileObject, FileCouldNotReadError.FileNotExists);
			}

			return returnValue;
		}
		#endregion // public methods declarations

		#region private methods declarations

		/// <summary>
		/// Returns the correct OLE connection string for the given DB file type
		/// </summary>
		private static string GetConnectionString(FileType fileType, string fileName) {
			string connString = string.Empty;

			// Any other file type leaves the string empty, and ReadDataSet then returns null.
			switch (fileType) {
				case FileType.DatabaseAccessFile:
					connString = String.Format(
						"Provider=Microsoft.Jet.OLEDB.4.0; Data Source=\"{0}\";Persist Security Info=False", fileName);
					break;

				case FileType.DatabaseAccessFileX:
					connString = String.Format(
						"Provider=Microsoft.ACE.OLEDB.12.0; Data Source=\"{0}\";Persist Security Info=False", fileName);
					break;

				// HDR=NO reads the first row as data rather than headers, and IMEX=1 reads
				// mixed-type columns as text.
				case FileType.Spreadsheet:
					connString = String.Format(
						"Provider=Microsoft.Jet.OLEDB.4.0; Data Source=\"{0}\";Extended Properties=\"Excel 8.0;HDR=NO;IMEX=1\"",
						fileName);
					break;

				case FileType.SpreadsheetOpenXml:
					connString = String.Format(
						"Provider=Microsoft.ACE.OLEDB.12.0; Data Source=\"{0}\";Extended Properties=\"Excel 12.0 Xml;HDR=NO;IMEX=1\"",
						fileName);
					break;

				case FileType.ProjectFile:
					connString = String.Format("Provider=Microsoft.Project.OLEDB.11.0;Project Name=\"{0}\";", fileName);
					break;

				// This provider takes the folder as its data source, so every file there shows up
				// as a table.
				case FileType.DatabasedBase:
					connString = String.Format(
						"Provider=Microsoft.Jet.OLEDB.4.0; Data Source=\"{0}\";Extended Properties=dBASE IV",
						Path.GetDirectoryName(fileName));
					break;
			}
			return connString;
		}

		/// <summary>
		/// This function read all tables of a database file and fills them in a DataSet
		/// </summary>
		private static DataSet ReadDataSet(FileType fileType, string fileName) {
			bool isError = false;
			string tableName = string.Empty;
			string sql = string.Empty;
			string connectionString = string.Empty;

			DataTable dataTable = null;
			DataSet dataSet = null;

			connectionString = GetConnectionString(fileType, fileName);
			// Mono has no OLE DB: its OleDbConnection throws from the constructor and again from the
			// finalizer, which ends the process. No connection is made there, so the caller reports
			// the file as unreadable.
			if (Type.GetType("Mono.Runtime") != null) {
				connectionString = string.Empty;
			}

			if (!String.IsNullOrEmpty(connectionString)) {
				dataSet = new DataSet(Path.GetFileNameWithoutExtension(fileName));

				using (OleDbConnection connection = new OleDbConnection(connectionString)) {
					try {
						connection.Open();
					} catch {
						// A null DataSet is what tells the caller that the file could not be read.
						dataSet = null;
						isError = true;
					}

					if (!isError) {
						dataTable = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
						if (dataTable != null) {
							foreach (DataRow dataRow in dataTable.Rows) {
								tableName = dataRow["TABLE_NAME"].ToString();
								switch (fileType) {
									case FileType.DatabasedBase:
										tableName = tableName.Replace("'", "");
										// Only the table named like the file, ignoring case, is
										// loaded. The folder's other tables get an empty statement
										// and are skipped.
										sql = String.Equals(tableName, Path.GetFileNameWithoutExtension(fileName), StringComparison.OrdinalIgnoreCase)
											? string.Format("SELECT * FROM [{0}]", tableName)
											: string.Empty;
										break;
									default:
										// Single quotes the schema may wrap around a table name
										// are removed before it is bracketed.
										sql = string.Format("SELECT * FROM [{0}]", tableName.Replace("'", ""));
										break;
								}

								if (!String.IsNullOrEmpty(sql)) {
									try {
										using (var dataAdapter = new OleDbDataAdapter(sql, connection)) {
											var newDataTable = new DataTable(tableName);
											// A table that fails to fill is left out and the
											// remaining tables are still read.
											dataAdapter.Fill(newDataTable);
											dataSet.Tables.Add(newDataTable);
										}
									} catch {
										// ignore...
									}
								}
							}

							dataTable.Dispose();
							dataTable = null;
						}
					}

					if (connection != null) {
						connection.Close();
						connection.Dispose();
					}
				}
			}

			return dataSet;
		}

		private static string GetDataTabelName(DataTable dataTable, FileType filetype) {
			string returnValue = String.Empty;

			if (dataTable != null) {
				switch (filetype) {
					case FileType.Spreadsheet:
					case FileType.SpreadsheetOpenXml:
						returnValue = dataTable.TableName;

						// Spreadsheet sheets appear as tables whose names end in "$", so "Sheet1$"
						// is reported as "Sheet1".
						if (returnValue.EndsWith("$")) {
							returnValue = returnValue.Substring(0, returnValue.Length - 1);
						}
						break;
					default:
						returnValue = dataTable.TableName;
						break;
				}
			}

			return returnValue;
		}

		#endregion // private methods declarations
	}
}
