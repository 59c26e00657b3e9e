/*
 * Declares a COM dispatch collection of synchronization objects, read by object index or by
 * enumeration. AppFolders returns one ISyncObject directly, apart from the index.
 */
using System.Runtime.InteropServices;


namespace CydeTro
{
    [TypeLibType(4160)]
	[Guid("000638F2-0000-0000-C000-000000000046")]
	public interface ISyncObjects
	{
		[DispId(103)]
		ISyncObject AppFolders{get;} 

		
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
		ISyncObject this[object Index]{get;} 

		[DispId(-4)]
		System.Collections.IEnumerator GetEnumerator();
		 

	}
}
