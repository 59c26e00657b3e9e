/*
 * Holds process-wide localization state for a Windows Forms application in static fields: one
 * ResourceManager and one ToolTip shared by every form. InitializeResources switches the thread's
 * UI culture, builds the resource base name from the form's namespace, loads the placeholder token
 * and recreates the ToolTip. The GetString overloads then read from that manager, adding a
 * fallback text and then placeholder substitution on top. The tooltip helpers act on the current
 * ToolTip, and until InitializeResources runs, or after Dispose, lookups return empty strings and
 * tooltip calls do nothing. Path helpers build per-language folder and file names next to the
 * executing assembly.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.IO;

namespace WelneVex
{
    public class ResourceFunctions
    {
        /// <summary>
        /// Token that ReplacePlaceHolder looks for; InitializeResources sets it from the
        /// PLACEHOLDER resource, and the getter falls back to "{PLACEHOLDER}" when it is still
        /// empty.
        /// </summary>
        private static String placeholderValue;

        private const string defaultLanguageId = "de-DE";
        private const string defaultResourceKeyPlaceholder = "PLACEHOLDER";
        /// <summary>
        /// Appended to the form's namespace to form the ResourceManager base name, e.g. a form in
        /// namespace App gives "App.Properties.Resources".
        /// </summary>
        private const string embeddedResourceFile = ".Properties.Resources";

        private static ResourceManager resourceManager = null;
        /// <summary>
        /// A single instance serves every form; InitializeResources replaces it, so texts set on
        /// the previous instance are lost.
        /// </summary>
        private static ToolTip toolTipCollection = null;

        public static string PlaceholderValue
        {
            set
            {
                placeholderValue = value;
            }

            get
            {
                // The getter stores the fallback in the field, so later reads and
                // ReplacePlaceHolder see the same token.
                if (placeholderValue == null || placeholderValue.Length == 0)
                {
                    // no default value found ==> use class constant value
                    placeholderValue = "{PLACEHOLDER}";
                }

                return placeholderValue;
            }

        }

        public static string GetTwoLetterISOLanguageName
        {
            get
            {
                // Lower-cased two-letter code of the UI culture, used for the comparison in
                // InitializeResources and as the folder name in GetAppResourcePathname.
                string Result = string.Empty;

                // delivers something like "de"
                Result = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower().ToString();

                return Result;
            }
        }

        public static System.Globalization.DateTimeFormatInfo GetDateTimeFormatInfo
        {
            get
            {
                // as a reference ==> no Dispose needed!
                System.Globalization.DateTimeFormatInfo Result = Thread.CurrentThread.CurrentUICulture.DateTimeFormat;

                // Reflects the UI culture rather than CurrentCulture, so GetShorttDateTime formats
                // with the language chosen in InitializeResources.
                return Result;
            }
        }
   
        public static void InitializeResources(Form frm, Assembly executingAssembly, string languageId, bool initializeTooltips)
        {
            string ResPathFilename = string.Empty;

            // retrieve the current Windows Forms namespace
            ResPathFilename = frm.GetType().Namespace.ToString();

            // initializing must be done here
            if (languageId != null && languageId.Length == 0)
            {
                // no default value found ==> use class constant value
                languageId = defaultLanguageId;
            }

            // The comparison is against the two-letter code, so a full name such as "de-DE"
            // (lowered to "de-de") never equals "de" and the culture is always reassigned, while
            // "de" under a German UI culture leaves it untouched. An unknown culture name makes
            // CultureInfo throw and a null languageId fails at ToLower; both reach the catch,
            // which falls back to de-DE.
            try
            {
                // switch between the languages given as parameter
                if (Thread.CurrentThread.CurrentUICulture != null && (GetTwoLetterISOLanguageName != languageId.ToLower().ToString()))
                {
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(languageId);
                }
            }
            catch
            {
                // set the default language to Germany
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(defaultLanguageId);
            }

            // since we have to (re)initialize the resource manager ==> remove the old object first
            if (resourceManager != null)
            {
                // ResourceManager has no Dispose, so clearing the reference is all that happens
                // before a new manager is built from the form's namespace.
                resourceManager = null;
            }

            // create the constant path of the executing Windows Forms project
            ResPathFilename += embeddedResourceFile;

            // load the resource bundle
            resourceManager = new ResourceManager(ResPathFilename, executingAssembly);

            // initialize the constant placeholder value by load the corresponding string resource
            placeholderValue = GetPlaceHolder();

            // initialize the tooltip for each form
            if (toolTipCollection != null)
            {
                // Disposing releases the old ToolTip's resources; texts set through SetToolTip are
                // not carried over to the new instance.
                toolTipCollection.Dispose();
                toolTipCollection = null;
            }

            toolTipCollection = new ToolTip();
            // Delays are in milliseconds: a tip appears after 1 s, stays for 5 s and moves between
            // controls after 0.5 s; ShowAlways shows tips even when the form is inactive.
            toolTipCollection.AutoPopDelay = 5000;
            toolTipCollection.InitialDelay = 1000;
            toolTipCollection.ReshowDelay = 500;
            toolTipCollection.ShowAlways = true;
        }

        public static string GetAppResourcePathname()
        {
            string Result = string.Empty;

            // Follows the current UI culture, so after InitializeResources with "de-DE" this
            // yields the "de" folder.
            string languageName = GetTwoLetterISOLanguageName;

            Result = GetAppResourcePathname(languageName);

            return Result;
        }

        // returns something like "<application directory>\de"
        public static string GetAppResourcePathname(string languageId)
        {
            string Result = string.Empty;

            // A null or empty id falls back to the UI culture's two-letter code, not to a class
            // constant.
            if (languageId == null || languageId.Length == 0)
            {
                // no default value found ==> use class constant value
                languageId = GetTwoLetterISOLanguageName;
            }

            // Uses the location of the assembly containing this class, not the entry assembly; the
            // ?? covers GetDirectoryName returning null for a root path.
            Result = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location.ToString()) ?? "";
            Result = Path.Combine(Result, languageId);

            return Result;
        }

        public static string GetAppResourceFilename(string languageId)
        {
            string pathname = string.Empty;
            string filename = string.Empty;

            pathname = WelneVex.ResourceFunctions.GetAppResourcePathname(languageId);
            // Joins the language folder with the entry assembly's name, e.g. entry assembly "Tool"
            // and id "de" give "<dir>\de\Tool.resources.dll", the satellite assembly layout.
            filename = WelneVex.ResourceFunctions.GetAppFilename(".resources.dll");
            filename = Path.Combine(pathname, filename);

            return filename;
        }

        public static string GetAppFilename()
        {
            string Result = string.Empty;

            Result = Assembly.GetEntryAssembly().GetName().Name.ToString();

            return Result;
        }

        public static string GetAppFilename(string filenameExtension)
        {
            string Result = string.Empty;

            Result = GetAppFilename();
            // Path.GetFileName keeps only the text after the last directory separator, so an
            // extension containing a separator is cut down to its final segment.
            Result = Path.GetFileName(Result + filenameExtension);

            return Result;
        }
        
        public static string GetUserGuideFilename(string languageId)
        {
            string pathname = string.Empty;
            string filename = string.Empty;

            pathname = WelneVex.ResourceFunctions.GetAppResourcePathname(languageId);
            // The language id appears both as the folder and inside the name, e.g. "de" gives
            // "<dir>\de\Tool.de.pdf".
            filename = WelneVex.ResourceFunctions.GetAppFilename("." + languageId + ".pdf");
            filename = Path.Combine(pathname, filename);

            return filename;
        }

        public static string GetString(string keyName)
        {
            string Result = string.Empty;

            // Without a manager or with an empty key the result stays empty.
            // ResourceManager.GetString returns null for an unknown key and throws when no
            // resource set can be found; that exception is swallowed, leaving the empty string.
            if (resourceManager != null && keyName != null && keyName.Length > 0)
            {
                try
                {
                    Result = resourceManager.GetString(keyName);
                }
                catch
                {
                    // do nothing
                }
            }

            return Result;
        }

        public static string GetString(string keyName, string defaultString)
        {
            string Result = string.Empty;

            Result = GetString(keyName);
            // Null (unknown key) and empty (no manager, failed lookup or an empty resource) both
            // count as missing.
            if (Result == null || Result.Length == 0)
            {
                Result = defaultString;
            }

            return Result;
        }

        public static string GetString(string keyName, string defaultString, string replacementValue)
        {
            string Result = string.Empty;

            // The fallback applies before substitution, so the default text may carry the token
            // too, e.g. default "Saving {PLACEHOLDER}" with "a.txt" yields "Saving a.txt" under
            // the default token.
            Result = GetString(keyName, defaultString);
            Result = ReplacePlaceHolder(Result, replacementValue);

            return Result;
        }

        public static string GetPlaceHolder()
        {
            string Result = string.Empty;

            // Runs during InitializeResources right after the new manager is set; a missing
            // PLACEHOLDER resource keeps the current token, or "{PLACEHOLDER}" when none was set.
            Result = GetString(defaultResourceKeyPlaceholder);
            if (Result == null || Result.Length == 0)
            {
                Result = PlaceholderValue;
            }

            return Result;
        }

        public static string ReplacePlaceHolder(string resString, string newValue)
        {
            // Every occurrence is replaced; a null text or null value returns resString unchanged.
            if (resString != null && newValue != null && resString.Contains(PlaceholderValue))
            {
                resString = resString.Replace(PlaceholderValue, newValue);
            }

            return resString;
        }

        public static string GetToolTip(Control ctrl)
        {
            string Result = string.Empty;

            if (toolTipCollection != null)
            {
                Result = toolTipCollection.GetToolTip(ctrl);
            }

            return Result;
        }

        public static string GetToolTip(Form frm, string controlName)
        {
            string Result = string.Empty;

            if (toolTipCollection != null)
            {
                // Find with true also searches nested containers; only the first control with that
                // name is used, and an unknown name gives an empty string.
                Control ctrl = frm.Controls.Find(controlName, true).FirstOrDefault();

                if (ctrl != null)
                {
                    Result = GetToolTip(ctrl);
                }
            }

            return Result;
        }

        public static void SetToolTip(Control ctrl, string text)
        {
            if (toolTipCollection != null)
            {
                // Does nothing before InitializeResources or after Dispose.
                toolTipCollection.SetToolTip(ctrl, text);
            }
        }

        public static void SetToolTip(Form frm, string controlName, string text)
        {
            if (toolTipCollection != null)
            {
                // A name that matches no control leaves all tooltips unchanged.
                Control ctrl = frm.Controls.Find(controlName, true).FirstOrDefault();

                if (ctrl != null)
                {
                    SetToolTip(ctrl, text);
                }
            }
        }


        public static string GetShorttDateTime(DateTime dateTimeValue, bool onlyDate)
        {
            string Result = string.Empty;

            string formatString = string.Empty;

            var dateTimeFI = GetDateTimeFormatInfo;

            if (onlyDate == true)
            {
                // ShortDatePattern (e.g dd.MM.yyyy)
                formatString = "d";
            }
            else
            {
                // general date with short time (e.g. dd.MM.yyyy HH:mm)
                formatString = "g";
            }

            // The pattern comes from the UI culture's DateTimeFormatInfo, so it follows the
            // language set in InitializeResources rather than the regional format settings.
            Result = dateTimeValue.ToString(formatString, dateTimeFI);

            return Result;
        }

        /// <summary>
        /// Afterwards GetString returns empty strings and tooltip calls do nothing until
        /// InitializeResources runs again.
        /// </summary>
        public static void Dispose()
        {
            if (toolTipCollection != null)
            {
                toolTipCollection.Dispose();
            }
            toolTipCollection = null;

            resourceManager = null;
        }
    }
}
