/*
 * Declares a rule: its name, enabled flag, execution order, type, and the action, condition and
 * exception collections. Execute runs the rule on demand.
 */
using System.Runtime.InteropServices;

namespace CydeTro
{
    public interface IRule

    {
        IRuleActions Actions { get; }
        IApplication Application { get; }
        OlObjectClass Class { get; }
        IRuleConditions Conditions { get; }
        bool Enabled { get; set; }
        IRuleConditions Exceptions { get; }
      /// <summary>
      /// All four Execute parameters are optional and untyped, so Execute() with no arguments
      /// compiles.
      /// </summary>
      void Execute([Optional] object ShowProgress, [Optional] object Folder, [Optional] object IncludeSubfolders, [Optional] object RuleExecuteOption);
        int ExecutionOrder { get; set; }
        bool IsLocalRule { get; }
        string Name { get; set; }
      object Parent { get; }
        OlRuleType RuleType { get; }
        INameSpace Session { get; }
    }
}
