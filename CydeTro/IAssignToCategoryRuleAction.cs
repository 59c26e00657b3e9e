/*
 * Declares a rule action that assigns categories. Categories is typed object, so the contract does
 * not fix how several names are held, and the action can be switched on or off.
 */
namespace CydeTro
{
    public interface IAssignToCategoryRuleAction
    {
        OlRuleActionType ActionType
        {
            get;
        }
        IApplication Application
        {
            get;
        }
        object Categories
        {
            get;
            set;
        }
        OlObjectClass Class
        {
            get;
        }
        bool Enabled
        {
            get;
            set;
        }
        object Parent
        {
            get;
        }
        INameSpace Session
        {
            get;
        }
    }
}
