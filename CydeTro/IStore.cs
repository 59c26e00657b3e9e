/*
 * Declares the COM dispatch interface of a message store. The Get methods return its root,
 * default, special and search folders and its rules. The Is properties, FilePath and
 * ExchangeStoreType describe how the store is held, and StoreID and DisplayName identify it.
 */
using System.Runtime.InteropServices;


namespace CydeTro
{
    [TypeLibType(4160)]
	[Guid("00063012-0000-0000-C000-000000000046")]
	public interface IStore
	{
		
		[DispId(84935332)]
		IApplication Application{get;} 

		[DispId(36865)]
		ICategories Categories{get;} 

		[DispId(-516)]
		OlObjectClass Class{get;} 

		[DispId(12288)]
		string DisplayName{get;} 

		[DispId(26879)]
		OlExchangeStoreType ExchangeStoreType{get;} 

		[DispId(15363)]
		string FilePath{get;} 

		/// <summary>
		/// GetDefaultFolder and GetSpecialFolder each take an enum value naming the folder wanted,
		/// while GetSearchFolders returns a folder collection instead of one folder.
		/// </summary>
		[DispId(101)]
		IMAPIFolder GetDefaultFolder(OlDefaultFolders FolderType);

        
		[DispId(103)]
		IMAPIFolder GetRootFolder();


		[DispId(108)]
		IRules GetRules();
		

		[DispId(105)]
		IFolders GetSearchFolders();

		[DispId(104)]
		IMAPIFolder GetSpecialFolder(OlSpecialFolders FolderType);
		

		[DispId(26390)]
		bool IsCachedExchange{get;} 

		[DispId(15362)]
		bool IsConversationEnabled{get;} 

		[DispId(12289)]
		bool IsDataFileStore{get;} 

		[DispId(26107)]
		bool IsInstantSearchEnabled{get;} 

		[DispId(15361)]
		bool IsOpen{get;} 

		[DispId(14337)]
		object MAPIOBJECT{get;} 

		[DispId(-525)]
		object Parent{get;} 

		[DispId(65534)]
		IPropertyAccessor PropertyAccessor{get;} 

		
		[DispId(106)]
		void RefreshQuotaDisplay();


		
		[DispId(61443)]
		INameSpace Session{get;} 

		[DispId(12290)]
		string StoreID{get;} 
		 

	}
}
