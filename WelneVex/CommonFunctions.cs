/*
 * Static helpers that locate application folders and files, query and start processes, fit a path
 * into a control's width, normalise line breaks, compute calendar date ranges, block for a time
 * span and split strings while keeping the delimiter. The methods share no fields and each stands
 * alone. The Split overloads work as a pair: the shorter one forwards with
 * StringSplitOptions.None. The DateTimePeriods enum picks the branch taken in
 * GetDateTimePeriodValue.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;

namespace WelneVex
{
	public class CommonFunctions
	{
		public enum DateTimePeriods
		{
			ToDay,
			Yesterday,
			CurrentWeek,
			LastWeek,
			CurrentMonth,
			LastMonth,
			CurrentYear,
			LastYear
		} // DateTimePeriods

		~CommonFunctions()
		{
		}

		public static string GetAppCopyright()
		{
			string copyright = string.Empty;

			Assembly entryAssembly = Assembly.GetEntryAssembly();
			if (entryAssembly != null)
			{
				copyright = entryAssembly.GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright ?? string.Empty;
			}

			// return something to the calling code
			return copyright;
		} // GetAppCopyright

		public static string GetAppDataFolderPath()
		{
			string result = string.Empty;
			result = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData).ToString();
			return result;
		} // GetAppDataFolderPath

		public static string GetDocumentFolderPath()
		{
			string result = string.Empty;
			result = Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString();
			return result;
		} // GetDocumentFolderPath

		public static string GetTempFolderPath()
		{
			string result = string.Empty;
			result = Path.GetTempPath();
			return result;
		} // GetTempFolderPath

		/// <summary>
		/// Returns the folder path for which the application is been run
		/// </summary>
		/// <returns></returns>
		public static string GetExecutingFolderPath()
		{
			string result = string.Empty;
			// Uses the assembly that contains this code, while GetExecutingFilename and
			// GetApplicationName use the entry assembly; the two differ when this class lives in a
			// library.
			result = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location.ToString()) ?? "";
			return result;
		} // GetExecutingFolderPath

		/// <summary>
		/// Returns the path and filename of the application 
		/// </summary>
		/// <returns></returns>
		public static string GetExecutingFilename()
		{
			string result = string.Empty;
			result = Assembly.GetEntryAssembly().Location;
			return result;
		} // GetExecutingFilename

		/// <summary>
		/// Returns the filename of the application 
		/// </summary>
		/// <returns></returns>
		public static string GetApplicationName()
		{
			string result = string.Empty;
			result = Assembly.GetEntryAssembly().GetName().Name;
			return result;
		} // GetApplicationName

		/// <summary>
		/// This subroutine checks if an application is already running.
		/// </summary>
		/// <returns></returns>
		public static bool IsApplicationAlreadyRunning()
		{
			bool result = false;

			// The Process class is in the System.Diagnostics 
			// There are various methods like GetCurrentProcess, GetProcesses()
			// Here we have used GetProcessesByName() to get the array of currently running process based
			// on our currently running process.

			string currentProcess = Process.GetCurrentProcess().ProcessName;
			Process[] proc_By_Name = Process.GetProcessesByName(currentProcess);

			// The list includes the current process itself, so a count above one means another
			// process with the same name is running.
			if (proc_By_Name.Length > 1)
			{
				result = true;
			} // if

			else
			{
				result = false;
			} // else

			return result;
		} // IsApplicationAlreadyRunning

		public static bool CheckIfAProcessIsRunning(string processname)
		{
			bool result = false;
			try
			{
				// Any exception from the lookup is swallowed and reported as false.
				result = Process.GetProcessesByName(processname).Length > 0;
			}
			catch
			{ }
			return result;
		}

		public static bool ExecuteFileByExtension(string fileName)
		{
			bool result = false;
			Process p = new Process();
			try
			{
				p.StartInfo.FileName = fileName;

				p.Start();
				// True only means Start returned without throwing; any exception gives false.
				result = true;
			}
			catch
			{
				result = false;
			}
			finally
			{
				p = null;
			}

			return result;
		} // ExecuteFileByExtension

		public static string CompactPath(string pathName, Control control)
		{
			int increment = 0;
			int width = 0;
			string resultPath = string.Empty;
			string truncPath = string.Empty;
			string filePart = string.Empty;
			Font font = null;

			width = control.Width;
			font = control.Font;

			string[] split = pathName.Split('\\');

			// The last backslash-separated segment is kept whole, e.g. "file.txt" from
			// "C:\Users\Docs\file.txt".
			filePart = split[split.Length - 1];

			// Paths that already fit are returned unchanged.
			if (TextRenderer.MeasureText(pathName, font).Width >= width)
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder(pathName.Length);
				// Folders are added one at a time, each time measuring prefix + "...\" + file. For
				// "C:\Users\Docs\file.txt" the candidates are "C:\...\file.txt", then
				// "C:\Users\...\file.txt", and the last one that fits is kept.
				for (int i = 0; i < split.Length - 1; ++i)
				{
					sb.Append(split[i] + "\\");
					increment = TextRenderer.MeasureText(sb.ToString() + "...\\" + filePart, font).Width;
					if (increment >= width)
					{
						// If even the first folder overflows, only that folder plus "..." is
						// returned and the file name is dropped.
						if (i == 0)
						{
							truncPath = sb.ToString() + "...";
						}
						break;
					}

					truncPath = sb.ToString() + "...\\" + filePart;
				}

				resultPath = truncPath;
			}
			else
			{
				resultPath = pathName;
			}

			return resultPath;
		} // CompactPath

		/// <summary>
		/// This subroutine converts all line breaks in a string to a given value.
		/// </summary>
		/// <param name="text"></param>
		/// <param name="replacement"></param>
		/// <returns></returns>
		public static string ReplaceLineBreaksInText(string text, string replacement)
		{
			if (!string.IsNullOrEmpty(text))
				text = text.Replace("\r\n", replacement).Replace("\r", replacement).Replace("\n", replacement);

			return text;
		} // ReplaceLineBreaksInText

		public static void GetDateTimePeriodValue(DateTimePeriods periodType, out DateTime periodStartValue, out DateTime periodEndValue)
		{
			DayOfWeek dayStartWeek = DayOfWeek.Monday;
			DateTime tempDate = DateTime.Today;

			periodStartValue = DateTime.Now;
			periodEndValue = DateTime.Now;

			switch (periodType)
			{
				case DateTimePeriods.ToDay:
					periodStartValue = DateTime.Now;
					periodEndValue = periodStartValue;
					break;
				case DateTimePeriods.Yesterday:
					periodStartValue = DateTime.Now.AddDays(-1);
					periodEndValue = periodStartValue;
					break;
				case DateTimePeriods.CurrentWeek:
					// Weeks start on Monday: on a Wednesday this walks back two days, and the
					// range ends six days later, on Sunday.
					while (tempDate.DayOfWeek != dayStartWeek) // span back to start of week
						tempDate = tempDate.AddDays(-1);
					periodStartValue = tempDate;
					periodEndValue = periodStartValue.AddDays(6);
					break;
				case DateTimePeriods.LastWeek:
					while (tempDate.DayOfWeek != dayStartWeek) // span back to start of week
						tempDate = tempDate.AddDays(-1);
					// Last week is the Monday seven days before this week's Monday, through the
					// following Sunday.
					periodStartValue = tempDate.AddDays(-7);
					periodEndValue = periodStartValue.AddDays(6);
					break;
				case DateTimePeriods.CurrentMonth:
					periodStartValue = new DateTime(tempDate.Year, tempDate.Month, 1);
					// The month end is the first of the next month minus one day; December rolls
					// into 1 January of the next year, giving 31 December.
					if (tempDate.Month == 12)
					{
						periodEndValue = new DateTime(tempDate.Year + 1, 1, 1).AddDays(-1);
					}
					else
					{
						periodEndValue = new DateTime(tempDate.Year, tempDate.Month + 1, 1).AddDays(-1);
					}
					break;
				case DateTimePeriods.LastMonth:
					// In January the previous month is December of the prior year, and its end is
					// 1 January minus one day.
					if (tempDate.Month == 1)
					{
						periodStartValue = new DateTime(tempDate.Year - 1, 12, 1);
						periodEndValue = new DateTime(tempDate.Year, tempDate.Month, 1).AddDays(-1);
					}
					else
					{
						periodStartValue = new DateTime(tempDate.Year, tempDate.Month - 1, 1);
						periodEndValue = new DateTime(tempDate.Year, tempDate.Month, 1).AddDays(-1);
					}
					break;
				case DateTimePeriods.CurrentYear:
					periodStartValue = new DateTime(tempDate.Year, 1, 1);
					periodEndValue = new DateTime(tempDate.Year, 12, 31);
					break;
				case DateTimePeriods.LastYear:
					periodStartValue = new DateTime(tempDate.Year - 1, 1, 1);
					periodEndValue = new DateTime(tempDate.Year - 1, 12, 31);
					break;
			} // switch

			// Let's change the hour, minutes and seconds of the startDate and endDate
			periodStartValue = new DateTime(periodStartValue.Year, periodStartValue.Month, periodStartValue.Day, 0, 0, 0);
			periodEndValue = new DateTime(periodEndValue.Year, periodEndValue.Month, periodEndValue.Day, 23, 59, 59);
		} // GetDateTimePeriodValue

		public static void SetWaitingTimer(double durationValue)
		{
			DateTime currentTime = DateTime.Now;
			double timerTick = currentTime.Ticks;

			TimeSpan timToAdd = TimeSpan.FromMilliseconds(durationValue);
			// One millisecond is 10,000 ticks, so 250 ms gives a limit of 2,500,000 ticks.
			double timerLimit = timToAdd.Ticks;

			DateTime rightNow;
			// Busy-waits by polling the clock, keeping the calling thread and a CPU core occupied
			// until the span has passed.
			do
			{
				rightNow = DateTime.Now;
			} while (rightNow.Ticks - timerTick < timerLimit);
		} // SetWaitingTimer

		public static void ShutdownConsoleApplication()
		{
			Environment.Exit(0);
		} // ShutdownConsoleApplication

		public static string[] Split(string s, char c, bool after)
		{
			string[] result = null;

			result = Split(s, c, after, StringSplitOptions.None);

			return result;

		} // Split

		public static string[] Split(string s, char c, bool after, StringSplitOptions o)
		{
			string regex = string.Empty;
			string[] result = null;

			// Characters with special meaning in regular expressions are escaped with a backslash
			// so they match literally.
			switch (c)
			{
				case '.':
				case ',':
				case '+':
				case '-':
				case '*':
				case '(':
				case ')':
				case '[':
				case ']':
				case '{':
				case '}':
				case '|':
				case '?':
				case '\\':
					regex = @"\" + c;
					break;
				case ' ':
					// A space becomes \s, so tabs and other whitespace also act as the delimiter.
					regex = "\\s";
					break;
				default:
					regex = c.ToString();
					break;
			} // switch

			if (o == StringSplitOptions.None)
			{
				if (after)
				{
					// A lookahead splits before each delimiter and keeps it at the start of the
					// next piece: "a.b.c" with '.' gives "a", ".b", ".c". A delimiter at position
					// 0 yields a leading empty string.
					result = Regex.Split(s, "(?=" + regex + ")");
				}
				else
				{
					// A lookbehind splits after each delimiter and keeps it at the end of the
					// piece: "a.b.c" gives "a.", "b.", "c".
					result = Regex.Split(s, "(?<=" + regex + ")");
				}
			}
			else
			{
				List<string> listResult = new List<string>();

				if (after)
				{
					listResult.AddRange(Regex.Split(s, "(?=" + regex + ")"));
				}
				else
				{
					listResult.AddRange(Regex.Split(s, "(?<=" + regex + ")"));
				}

				// List.Remove drops the first empty string found before the list becomes an array.
				listResult.Remove("");
				result = listResult.ToArray();
			}

			return result;

		} // Split
	} // CommonFunctions
} // WelneVex
