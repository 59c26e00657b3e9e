/*
 * Declares the COM dispatch interface for a set of selected objects. Items come back as plain
 * object from the indexer or the enumerator, so callers cast them. GetSelection returns another
 * ISelection narrowed to the requested contents.
 */
using System.Runtime.InteropServices;
using System;


namespace CydeTro
{
    [TypeLibType(4160)]
	[Guid("00063084-0000-0000-C000-000000000046")]
	public interface ISelection
	{
		
		[DispId(84935332)]
		IApplication Application{get;} 

		[DispId(-516)]
		OlObjectClass Class{get;} 

		[DispId(80)]
		int Count{get;} 

        [DispId(101)]
		ISelection GetSelection([ComAliasName("CydeTro.OlSelectionContents")] OlSelectionContents SelectionContents);
		

		
		[DispId(12287)]
		OlSelectionLocation Location{get;} 

		[DispId(-525)]
		object Parent{get;} 

		
		[DispId(61443)]
		INameSpace Session{get;} 

		[DispId(0)]
		object this[object Index]{get;} 

		[DispId(-4)]
		System.Collections.IEnumerator GetEnumerator();
		 

		

	}
}
