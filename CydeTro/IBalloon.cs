/*
 * Declares a balloon message whose heading, text, icon, buttons, mode, type and callback can be
 * set. Show displays it and returns an MsoBalloonButtonType, and Close dismisses it.
 */
namespace CydeTro
{
    public interface IBalloon
    {
        MsoAnimationType Animation
        {
            get;
            set;
        }

        object Application
        {
            get;
        }
        MsoBalloonType BalloonType
        {
            get;
            set;
        }
        MsoButtonSetType Button
        {
            get;
            set;
        }
        string Callback
        {
            get;
            set;
        }

        /// <summary>
        /// Checkboxes and Labels are read-only and typed object, so the shape of their elements is
        /// not fixed by this contract.
        /// </summary>
        object Checkboxes
        {
            get;
        }
        void Close();

        int Creator
        {
            get;
        }
        string Heading
        {
            get;
            set;
        }
        MsoIconType Icon
        {
            get;
            set;
        }

        object Labels
        {
            get;
        }
        MsoModeType Mode
        {
            get;
            set;
        }
        string Name
        {
            get;
        }

        object Parent
        {
            get;
        }

        int Private
        {
            get;
            set;
        }
        void SetAvoidRectangle(int Left, int Top, int Right, int Bottom);
        MsoBalloonButtonType Show();

        string Text
        {
            get;
            set;
        }

    }

}
