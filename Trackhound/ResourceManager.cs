using System;
using System.Linq;
using System.Windows.Forms;
using WelneVex;
using System.Reflection;

namespace Trackhound
{
    public class ResourceManager
    {
        /// <summary>
        /// Defines the default language id for resource localization.
        /// </summary>
        private const string defaultLanguageId = "de-DE";     // Default German
        /// <summary>
        /// The placeholder value for resource formatting.
        /// </summary>
        private static string placeholderValue;

        /// <summary>
        /// These prefixes keep tooltip, column and list entry keys apart in one resource file;
        /// renaming one requires renaming every matching resource key.
        /// </summary>
        private const string resourceKeyPrefixTooltip = "Tooltip_";
        private const string resourceKeyPrefixColumn = "Column_";
        private const string resourceKeyPrefixListItem = "ListItem_";

        #region Public properties

        public static string PlaceholderValue
        {
            get
            {
                // The field is refreshed from the shared library on every read, so it always
                // mirrors the library's current placeholder and is never read on its own here.
                placeholderValue = ResourceFunctions.GetPlaceHolder();
                return placeholderValue;
            }
        }

        /// <summary>
        /// Gets the current ISO two letter language name like de, fr, us, uk.
        /// </summary>
        /// <value>The get two letter ISO language name.</value>
        public static string GetTwoLetterISOLanguageName
        {
            get
            {
                string langName = string.Empty;

                langName = ResourceFunctions.GetTwoLetterISOLanguageName;
                return langName;
            }
        }

        #endregion Public properties

        #region Public methods
        /// <summary>
        /// Gets the short date and time depending on the current date and time format.
        /// </summary>
        /// <param name="dateTimeValue">Defines the date and time value.</param>
        /// <param name="onlyDate">Only date?</param>
        /// <returns>The specific time value.</returns>
        public static string GetShorttDateTime(DateTime dateTimeValue, bool onlyDate)
        {
            string dateTimeStringValue = string.Empty;

            dateTimeStringValue = ResourceFunctions.GetShorttDateTime(dateTimeValue, onlyDate);
            return dateTimeStringValue;
        }

        /// <summary>
        /// Initializes the language and reads all necessary resources.
        /// </summary>
        /// <param name="frm">Defines the reference to a form whose resources should be loaded.</param>
        /// <param name="languageId">Defines the language identifier. Must be valid language id like en-US, de-DE, etc.</param>
        /// <param name="initializeTooltips">if set to <c>true</c> [initialize tooltips].</param>
        public static void InitializeResources(Form frm, string languageId, bool initializeTooltips)
        {
            // The executing assembly is passed so the resources are read from this program's
            // assembly, not from the shared library.
            ResourceFunctions.InitializeResources(frm, Assembly.GetExecutingAssembly(), languageId, initializeTooltips);
            // Tooltips are applied after the form's resources are loaded for the language, and
            // this happens even when initializeTooltips is false.
            SetToolTips(frm);
        }

        /// <summary>
        /// Gets the data adapter's message string for a key.
        /// </summary>
        /// <param name="keyName">Key name of the message.</param>
        /// <returns>Returns the resource value.</returns>
        public static string GetString(Resources.Key keyName)
        {
            string messageString = string.Empty;

            // The enum member name is used as the resource key as it stands, so renaming a Key
            // member needs the same change in the resource files.
            messageString = ResourceFunctions.GetString(keyName.ToString());
            return messageString;
        }

        /// <summary>
        /// Gets the data adapter's string message string for a key.
        /// </summary>
        /// <param name="keyName">Key name of the message.</param>
        ///  <param name="defaultString">Default string if key is not found.</param>
        /// <returns>Returns the resource value.</returns>
        public static string GetString(Resources.Key keyName, string defaultString)
        {
            string messageString = string.Empty;

            messageString = ResourceFunctions.GetString(keyName.ToString(), defaultString);
            return messageString;
        }


        /// <summary>
        /// Gets the string for tool from the resources.
        /// </summary>
        /// <param name="resKeyName">Name of the resource key.</param>
        /// <param name="defaultString">The default string.</param>
        /// <param name="replacementValue">The replacement value for a &lt;?&gt; placeholder.</param>
        public static string GetString(Resources.Key resKeyName, string defaultString, string replacementValue)
        {
            string messageString = string.Empty;

            // Uses the default-aware lookup first, so the placeholder replacement also applies to
            // the default text when the key is missing.
            messageString = GetString(resKeyName, defaultString);
            // replace the placeholder
            messageString = ResourceFunctions.ReplacePlaceHolder(messageString, replacementValue);

            return messageString;
        }

        /// <summary>
        /// Gets the data column header's string message string for a key.
        /// </summary>
        /// <param name="columnName">Key name of the column header.</param>
        ///  <param name="defaultString">Default string if key is not found.</param>
        /// <returns>Returns the resource value.</returns>
        public static string GetString(Resources.ColumnHeader columnName, string defaultString)
        {
            string messageString = string.Empty;
            string keyName = string.Empty;

            // Column headers live under the "Column_" prefix, so the enum member Name reads the
            // resource "Column_Name".
            keyName = resourceKeyPrefixColumn + columnName.ToString();
            messageString = ResourceFunctions.GetString(keyName, defaultString);
            return messageString;
        }
        public static string GetListEntry(string keyName, string defaultString)
        {
            string messageString;

            // A null or empty default falls back to the raw key name, so a missing list entry
            // still shows readable text, e.g. key "Open" shows "Open" rather than nothing.
            if (string.IsNullOrEmpty(defaultString))
            {
                defaultString = keyName;
            }
            
            // The prefix is added only after the default is chosen, so the fallback stays the bare
            // name and not "ListItem_" plus the name.
            keyName = resourceKeyPrefixListItem + keyName;

            messageString = ResourceFunctions.GetString(keyName, defaultString);
            return messageString;
        }

        /// <summary>
        /// Gets the tool tip for specified button.
        /// </summary>
        /// <param name="ctrl">Reference to button control.</param>
        /// <returns>Returns the concrete button tool tip. Empty string if no tool tip defined for control.</returns>
        public static string GetToolTip(Control ctrl)
        {
            string returnValue = string.Empty;

            returnValue = ResourceFunctions.GetToolTip(ctrl);
            return returnValue;
        }

        /// <summary>
        /// Gets the tool tip for a concrete tool tip control of a form.
        /// </summary>
        /// <param name="frm">Reference to the form.</param>
        /// <param name="tt">Specified tooltip control.</param>
        /// <returns>
        /// Returns the concrete tooltip text. Empty string if no tool tip defined for control.
        /// </returns>
        public static string GetToolTip(Form frm, Resources.Tooltip tt)
        {
            string returnValue = string.Empty;

            // The Tooltip member name is passed as the key, so it must match both the resource
            // entry and the control name used by SetToolTips.
            returnValue = ResourceFunctions.GetToolTip(frm, tt.ToString());
            return returnValue;
        }

        /// <summary>
        /// Sets the tool tip of a reference control with text from resource file.
        /// </summary>
        /// <param name="ctrl">Reference to the control.</param>
        /// <param name="text">Tool tip text.</param>
        public static void SetToolTip(Control ctrl, string text)
        {
            ResourceFunctions.SetToolTip(ctrl, text);
        }

        /// <summary>
        /// Sets the tool tip of a reference control with text from resource file.
        /// </summary>
        /// <param name="frm">Reference to form that has corresponding control.</param>
        /// <param name="tt">Reference to specific resource text.</param>
        /// <param name="text">Tool tip text.</param>
        public static void SetToolTip(Form frm, Resources.Tooltip tt, string text)
        {
            ResourceFunctions.SetToolTip(frm, tt.ToString(), text);
        }

        /// <summary>
        /// Sets the tool tips on form for controls if key is defined in resource.
        /// </summary>
        /// <param name="frm">Reference to the form.</param>
        public static void SetToolTips(Form frm)
        {
            string keyName = string.Empty;
            string text = string.Empty;
            System.Windows.Forms.Control ctrl;
            // Runs once per Tooltip member, so the cost grows with the enum size times the form's
            // control count; members with no control on this form are skipped.
            foreach (int tt in Enum.GetValues(typeof(Resources.Tooltip)))
            {
                // Enum.GetName returns the first matching name when several Tooltip members share
                // a value, so each value yields one control name; the enum member name must equal
                // the control's Name property for a match.
                keyName = Enum.GetName(typeof(Resources.Tooltip), tt);
                // The search is recursive, so controls nested in panels or group boxes are found
                // too; when names repeat, only the first match receives the tooltip.
                ctrl = frm.Controls.Find(keyName, true).FirstOrDefault();
                if (ctrl != null)
                {
                    // There is a control with this name
                    // try to get tool tip from resource file
                    text = ResourceFunctions.GetString(resourceKeyPrefixTooltip + keyName);
                    SetToolTip(ctrl, text);
                }
            }
        }
        #endregion Public methods
    }
}
