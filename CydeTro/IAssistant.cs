/*
 * Declares an on-screen assistant whose animation, position, visibility and tip settings can be
 * read and set. It can also start, activate and end wizards, raise alerts, show help and hand out
 * balloons.
 */
namespace CydeTro
{
    using System.Runtime.InteropServices;
    public interface IAssistant
    {
        /// <summary>
        /// StartWizard returns an int, and ActivateWizard and EndWizard each take an int WizardID;
        /// keeping that value is how a caller addresses a started wizard.
        /// </summary>
        void ActivateWizard(int WizardID, MsoWizardActType act, [Optional] object Animation);
        MsoAnimationType Animation
        {
            get;
            set;
        }

        object Application
        {
            get;
        }
        bool AssistWithAlerts
        {
            get;
            set;
        }
        bool AssistWithHelp
        {
            get;
            set;
        }
        bool AssistWithWizards
        {
            get;
            set;
        }
        MsoBalloonErrorType BalloonError
        {
            get;
        }
        int Creator
        {
            get;
        }
        /// <summary>
        /// Every argument here is required, including the title, text, four alert settings and a
        /// bool, and the call returns an int result.
        /// </summary>
        int DoAlert(string bstrAlertTitle, string bstrAlertText, MsoAlertButtonType alb, MsoAlertIconType alc, MsoAlertDefaultType ald, MsoAlertCancelType alq, bool varfSysAlert);
        void EndWizard(int WizardID, bool varfSuccess, [Optional] object Animation);
        bool FeatureTips
        {
            get;
            set;
        }
        string FileName
        {
            get;
            set;
        }
        bool GuessHelp
        {
            get;
            set;
        }
        void Help();
        bool HighPriorityTips
        {
            get;
            set;
        }
        string Item
        {
            get;
        }
        bool KeyboardShortcutTips
        {
            get;
            set;
        }
        int Left
        {
            get;
            set;
        }
        bool MouseTips
        {
            get;
            set;
        }
        void Move(int xLeft, int yTop);
        bool MoveWhenInTheWay
        {
            get;
            set;
        }
        string Name
        {
            get;
        }
        /// <summary>
        /// NewBalloon is a property, not a method, and it is the only member here typed IBalloon.
        /// It is therefore the route from the assistant to the balloon contract.
        /// </summary>
        IBalloon NewBalloon
        {
            get;
        }
        bool On
        {
            get;
            set;
        }
        object Parent
        {
            get;
        }
        bool Reduced
        {
            get;
            set;
        }
        void ResetTips();
        bool SearchWhenProgramming
        {
            get;
            set;
        }
        bool Sounds
        {
            get;
            set;
        }
        /// <summary>
        /// Takes three required arguments followed by six optional object ones for animation,
        /// teaser and the four edges, which C# callers may leave out.
        /// </summary>
        int StartWizard(bool On, string Callback, int PrivateX, [Optional] object Animation, [Optional] object CustomTeaser, [Optional] object Top, [Optional] object Left, [Optional] object Bottom, [Optional] object Right);
        bool TipOfDay
        {
            get;
            set;
        }
        int Top
        {
            get;
            set;
        }
        bool Visible
        {
            get;
            set;
        }

    }
}
