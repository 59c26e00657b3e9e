/*
 * Declares a read-only COM dispatch collection of stores. A store is read with an untyped object
 * key through the default member, or the stores are enumerated through the dispatch ID -4
 * enumerator.
 */
using System.Runtime.InteropServices;


namespace CydeTro
{
    [TypeLibType(4160)]
	[Guid("00063013-0000-0000-C000-000000000046")]
	public interface IStores
	{
		
		[DispId(84935332)]
		IApplication Application{get;} 

		[DispId(-516)]
		OlObjectClass Class{get;} 

		[DispId(80)]
		int Count{get;} 

		[DispId(-525)]
		object Parent{get;} 

		
		[DispId(61443)]
		INameSpace Session{get;} 

		[DispId(0)]
		IStore this[object Index]{get;} 

		[DispId(-4)]
		System.Collections.IEnumerator GetEnumerator();
		 

	}
}
