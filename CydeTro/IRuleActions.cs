/*
 * Declares a rule's action collection. It exposes each action kind as its own property as well as
 * through an int indexer and enumeration.
 */
using System.Collections;

namespace CydeTro
{
	public interface IRuleActions
	{
		IApplication Application
		{
			get;
		}
		IAssignToCategoryRuleAction AssignToCategory
		{
			get;
		}
		/// <summary>
		/// CC, Forward, ForwardAsAttachment and Redirect all share ISendRuleAction.
		/// </summary>
		ISendRuleAction CC
		{
			get;
		}
		OlObjectClass Class
		{
			get;
		}
		/// <summary>
		/// Seven actions (ClearCategories, Delete, DeletePermanently, DesktopAlert, NotifyDelivery,
		/// NotifyRead and Stop) use the plain IRuleAction.
		/// </summary>
		IRuleAction ClearCategories
		{
			get;
		}
		IMoveOrCopyRuleAction CopyToFolder
		{
			get;
		}
		int Count
		{
			get;
		}
		IRuleAction Delete
		{
			get;
		}
		IRuleAction DeletePermanently
		{
			get;
		}
		IRuleAction DesktopAlert
		{
			get;
		}
		ISendRuleAction Forward
		{
			get;
		}
		ISendRuleAction ForwardAsAttachment
		{
			get;
		}
		IMarkAsTaskRuleAction MarkAsTask
		{
			get;
		}
		IMoveOrCopyRuleAction MoveToFolder
		{
			get;
		}
		INewItemAlertRuleAction NewItemAlert
		{
			get;
		}
		IRuleAction NotifyDelivery
		{
			get;
		}
		IRuleAction NotifyRead
		{
			get;
		}
		object Parent
		{
			get;
		}
		IPlaySoundRuleAction PlaySound
		{
			get;
		}
		ISendRuleAction Redirect
		{
			get;
		}
		INameSpace Session
		{
			get;
		}
		IRuleAction Stop
		{
			get;
		}
		/// <summary>
		/// Unlike the object-keyed indexers elsewhere, this indexer takes an int and returns
		/// IRuleAction, so callers need to cast to reach subtype members.
		/// </summary>
		IRuleAction this[int Index]
		{
			get;
		}

		IEnumerator GetEnumerator();
	}
}
