/*
 * Declares the COM dispatch interface of a named synchronization object that is run with Start and
 * halted with Stop. Apart from Name, it exposes no state of its own.
 */
using System.Runtime.InteropServices;


namespace CydeTro
{

    [TypeLibType(4160)]
	[Guid("000638F4-0000-0000-C000-000000000046")]
	public interface ISyncObject
	{
		
		[DispId(84935332)]
		IApplication Application{get;} 

		[DispId(-516)]
		OlObjectClass Class{get;} 

		[DispId(-512)]
		string Name{get;} 

		[DispId(-525)]
		object Parent{get;} 

		
		[DispId(61443)]
		INameSpace Session{get;} 

		[DispId(106)]
		void Start();

		[DispId(107)]
		void Stop();
		 

	}
}
