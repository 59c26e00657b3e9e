/*
 * Font settings of a view: name, size, the bold, italic, underline and strikethrough flags, and
 * two colour properties.
 */
namespace CydeTro
{
    public interface IViewFont 
    {
        IApplication Application { get; }

        bool Bold
        { get; set; } 
        OlObjectClass Class { get; }

        /// <summary>
        /// Takes an OlColor value, where olAutoColor (0) means automatic and 1 to 16 are the basic
        /// colours.
        /// </summary>
        OlColor Color
        { get; set; } 
        /// <summary>
        /// Uses the OlCategoryColor palette instead of OlColor.
        /// </summary>
        OlCategoryColor ExtendedColor
        { get; set; } 
        bool Italic
        { get; set; } 
        string Name
        { get; set; } 
        object Parent { get; }

        INameSpace Session { get; }

        int Size
        { get; set; } 
        bool Strikethrough
        { get; set; } 
        bool Underline
        { get; set; } 
    }

}
