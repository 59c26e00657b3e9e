/*
 * Declares a contact card that can be shown beside a screen rectangle and then closed.
 */
namespace CydeTro
{
    public interface IContactCard
    {
        object Application { get; }
        void Close();
        int Creator { get; }
        /// <summary>
        /// The card is placed from four rectangle edges and a horizontal position. Unless
        /// ShowWithDelay is passed as true, it defaults to false.
        /// </summary>
        void Show(MsoContactCardStyle CardStyle, int RectangleLeft, int RectangleRight, int RectangleTop, int RectangleBottom, int HorizontalPosition, bool ShowWithDelay = false);
    }

}
