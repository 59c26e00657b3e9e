/*
 * Declares static fields of frmMain that hold flag, index and text state, shared by every instance
 * of the form, each starting at a fixed value.
 */
using Microsoft.Win32;
using WelneVex;
using CydeTro;
using System.Data.OleDb;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace Trackhound
{
	public partial class frmMain : Form
	{
		private static bool searchProcessIsActive = false;

		private static bool exportProcessIsActive = false;

		private static bool displayClassificationColumn = true;

		private static int selectedHitlistColumn = 0;

		/// <summary>
		/// Starts at -1, which lies below any zero-based index.
		/// </summary>
		private static int lastClassificationSelectedIndex = -1;

		private static string lastItemEntryID = string.Empty;

		private static string selectedLanguage = string.Empty;

	}
}
