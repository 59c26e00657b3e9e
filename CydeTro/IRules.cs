/*
 * Declares the COM dispatch interface for a rule collection. Create adds a named rule of a given
 * type, and the indexer and enumerator read rules back. Remove takes an untyped index, and Save
 * commits the collection, taking an optional progress argument.
 */
using System.Runtime.InteropServices;
using System;


namespace CydeTro
{
    [TypeLibType(4160)]
	[Guid("000638FC-0000-0000-C000-000000000046")]
	public interface IRules
	{
		
		[DispId(84935332)]
		IApplication Application{get;} 

		[DispId(-516)]
		OlObjectClass Class{get;} 

		[DispId(80)]
		int Count{get;} 
		 

        
		[DispId(101)]
		IRule Create(string Name, OlRuleType RuleType);


		[DispId(12543)]
		bool IsRssRulesProcessingEnabled{get; set;} 

		[DispId(-525)]
		object Parent{get;} 

		
		[DispId(102)]
		void Remove(object Index);

		
		[DispId(103)]
		void Save([Optional] object ShowProgress);


		
		[DispId(603980829)]
		INameSpace Session{get;} 

		[DispId(0)]
		IRule this[object Index]{get;} 

		[DispId(-4)]
		System.Collections.IEnumerator GetEnumerator();
		 

	}
}
