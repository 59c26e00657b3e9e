using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Text;

namespace MelteVan {
	/// <summary>
	/// Class for different kind of file searches.
	/// 
	/// </summary>
	public class FileSearch {
		#region private property declarations

		/// <summary>
		/// Gets the whole search configuration
		/// </summary>
		internal static ISearchConfiguration SearchConfiguration {
			get {
				return Common.SearchConfiguration;
			}
		}
		#endregion // private property declarations

		#region public property declarations

		/// <summary>
		/// Gets or sets the value for aborting current file search
		/// </summary>
		internal static bool AbortSearch {
			get { return Common.AbortSearch; }
			set { Common.AbortSearch = value; }
		}
		#endregion // public property declarations

		#region private class declaration ...
		private enum DateComparisonResult {
			Earlier = -1,
			Later = 1,
			TheSame = 0
		}
		#endregion // private class declaration ...

		#region public methods declarations

		/// <summary>
		/// Searches files in all directories that are specified by the search configuration...
		/// </summary>
		/// <returns>True (file has been found) or false</returns>
		public static bool SearchFiles() {
			bool returnValue = false;

			AbortSearch = false;

			FileTypeAnalyzer.CreateFileTypeList();

			if (SearchConfiguration != null) {
				foreach (string path in SearchConfiguration.SearchPathList) {
					if (AbortSearch) {
						break;
					}

					if (SearchFiles(path)) {
						returnValue = true;
					}
				}
			}

			return returnValue;
		}

		/// <summary>
		/// Searches files that match the configuration in the given directory.
		/// </summary>
		public static bool SearchFiles(string directoryName) {
			bool returnValue = false;
			bool searchInSubfolders = false;
			bool isError = false;
			bool guiltyFileSize = true;
			bool guiltyFileDateTime = true;
			bool leaveOut = false;
			bool checkLeaveOut = false;
			string auxValue = string.Empty;
			string currentFilename = string.Empty;
			string searchPattern = string.Empty;

			searchInSubfolders = SearchConfiguration.SearchInSubfolders;
			searchPattern = SearchConfiguration.FileSearchPattern;
			// A null or empty leave-out list skips the pattern checks entirely.
			if (SearchConfiguration.LeaveOutFilePattern != null && SearchConfiguration.LeaveOutFilePattern.Count > 0) {
				checkLeaveOut = true;
			}

			if (!AbortSearch) {
				DirectoryInfo dirInfo = null;

				try {
					dirInfo = new DirectoryInfo(directoryName);
				} catch {
					isError = true;
				}

				if (dirInfo != null) {
					if (!dirInfo.Exists) {
						isError = true;
						auxValue = "Error: Directory does not exist or could not be found: " + directoryName;
						// A missing folder throws instead of raising an event, which ends the
						// whole SearchFiles() run at that path.
						throw new DirectoryNotFoundException(auxValue);
					}
				}

				if (!isError) {
					try {
						Common.RaiseEventDirectoryScanStarted(dirInfo);
						FileInfo[] files = dirInfo.GetFiles(searchPattern);
						foreach (FileInfo file in files) {
							if (AbortSearch) {
								break;
							}

							currentFilename = file.Name;

							guiltyFileSize = true;
							if (SearchConfiguration.UseFilesizeLimitation) {
								guiltyFileSize = IsGuiltyFileSize(file.Length);
							}

							guiltyFileDateTime = true;
							if (SearchConfiguration.UseDateTimeLimitation) {
								guiltyFileDateTime = IsGuiltyDateTime(file.LastWriteTime.Date);
							}

							leaveOut = false;
							if (checkLeaveOut) {
								foreach (string leaveOutPattern in SearchConfiguration.LeaveOutFilePattern) {
									if (FileNameCorrespondsToPattern(currentFilename, leaveOutPattern)) {
										leaveOut = true;
										break;
									}
								}
							}

							if (!leaveOut) {
								if (guiltyFileDateTime) {
									if (guiltyFileSize) {
										Common.RaiseEventFileWasFound(file);
										returnValue = true;
									}
								}
							}
						}

						//
						// get files from sub directories...
						//
						if (searchInSubfolders) {
							DirectoryInfo[] dirsInfo = dirInfo.GetDirectories();
							foreach (DirectoryInfo dirInf in dirsInfo) {
								if (AbortSearch) {
									break;
								}

								// Results from subfolders are not merged into the return value,
								// which reflects only files in this folder.
								SearchFiles(dirInf.FullName);
							}
						}
					} catch {
						isError = true;
						Common.RaiseEventDirectoryScanNotPossible(dirInfo);
					}
				} else {
					returnValue = false;
				}

				dirInfo = null;
			}

			return returnValue;
		}
		#endregion // public methods declarations

		#region private methods declarations
		/// <summary>
		/// This function checks the given file size for filtering
		/// </summary>
		/// <param name="fileSize">The file size for check</param>
		/// <returns>True or false</returns>
		private static bool IsGuiltyFileSize(Int64 fileSize) {
			bool returnValue = false;

			// Both bounds are inclusive: start <= size <= end.
			if (fileSize >= SearchConfiguration.FilesizeLimitationStartValue) {
                if (fileSize <= SearchConfiguration.FilesizeLimitationEndValue) {
					returnValue = true;
				}
			}

			return returnValue;
		}

		/// <summary>
		/// This function checks the given file date for filtering
		/// </summary>
		/// <param name="checkDateTimeValue">The file date for checking...</param>
		/// <returns>True or false</returns>
		private static bool IsGuiltyDateTime(DateTime checkDateTimeValue) {
			bool returnValue = true;
			DateTime testDate = SearchConfiguration.DateTimeLimitationStartValue;

			// Compares whole days; a file written any time on the end date still passes.
			if (checkDateTimeValue.CompareTo(testDate.Date) == (int)DateComparisonResult.Earlier 
			    || (checkDateTimeValue.CompareTo(SearchConfiguration.DateTimeLimitationEndValue.Date)) == (int)DateComparisonResult.Later) {
				returnValue = false;
			}

			return returnValue;
		}

		/// <summary>
		/// This function checks is the given file name corresponds to the given search pattern string
		/// </summary>
		/// <param name="fileName">The name of the file</param>
		/// <param name="pattern">The pattern for the filter...</param>
		/// <returns>True or false</returns>
		private static bool FileNameCorrespondsToPattern(string fileName, string pattern) {
			bool returnValue = false;

			if (!String.IsNullOrEmpty(pattern)) {
				try {
					pattern = WildcardToRegex(pattern);
					
					// The pattern is anchored, so "*.tmp" matches whole file names only; a bad
					// pattern counts as no match.
					Match match = Regex.Match(fileName, "^" + pattern + "$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
					returnValue = match.Success;
				} catch {
				}
			} else {
				returnValue = true;
			}

			return returnValue;
		}

		/// <summary>
		/// Converts file DOS search pattern into corresponding regular expression string...
		/// </summary>
		/// <param name="wildcard">The DOS search pattern</param>
		/// <returns>Regular expression string</returns>
		private static string WildcardToRegex(string wildcard) {
			string returnValue = string.Empty;

			if (!String.IsNullOrEmpty(wildcard)) {
				StringBuilder sbBuild = new StringBuilder();
				char[] chrbuffer = wildcard.ToCharArray();

				for (int i = 0; i < chrbuffer.Length; i++) {
					if (chrbuffer[i] == '*') {
						sbBuild.Append(".*");
					} else if (chrbuffer[i] == '?') {
						// '?' becomes ".?", matching zero or one char, so "a?c" also matches "ac".
						sbBuild.Append(".?");
					} else if ("+()^$.{}[]|\\".IndexOf(chrbuffer[i]) != -1) {
						sbBuild.Append('\\').Append(chrbuffer[i]);
					} else {
						sbBuild.Append(chrbuffer[i]);
					}
				}

				// Lowering is harmless since the match uses IgnoreCase.
				returnValue = sbBuild.ToString().ToLower();
			}

			return returnValue;
		}

		#endregion // private methods declarations
	}
}
