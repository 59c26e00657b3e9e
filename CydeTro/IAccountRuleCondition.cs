/*
 * Declares a rule condition tied to an account. Only Account and Enabled have setters, so a
 * condition can be pointed at another account or switched off.
 */
namespace CydeTro
{
    public interface IAccountRuleCondition
    {
        IAccount Account
        {
            get;
            set;
        }
        IApplication Application
        {
            get;
        }
        OlObjectClass Class
        {
            get;
        }
        OlRuleConditionType ConditionType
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
