/*
 * Declares the COM dispatch interface of a table-style view. Most members are settable display
 * options, such as fonts, grouping, conversation display, reading pane, grid lines and multi-line
 * layout. Apply, Save, Reset and Delete act on the view itself, and GetTable returns its rows.
 * XML, Filter, SortFields and GroupByFields carry the view's definition, and Copy makes a new view
 * under another name.
 */
using System.Runtime.InteropServices;
using System;


namespace CydeTro
{

    [TypeLibType(4160)]
	[Guid("00061060-0000-0000-C000-000000000046")]
	public interface ITableView
	{
		[DispId(116)]
		bool AllowInCellEditing{get; set;} 

		[DispId(120)]
		bool AlwaysExpandConversation{get; set;} 

		
		[DispId(84935332)]
		IApplication Application{get;} 

		[DispId(102)]
		void Apply();


		[DispId(137)]
		IAutoFormatRules AutoFormatRules{get;} 

		[DispId(121)]
		OlAutoPreview AutoPreview{get; set;} 

		/// <summary>
		/// AutoPreviewFont, ColumnFont and RowFont are read-only, so a font is changed through the
		/// IViewFont object they return rather than by assigning a new one.
		/// </summary>
		[DispId(122)]
		IViewFont AutoPreviewFont{get;} 

		[DispId(110)]
		bool AutomaticColumnSizing{get; set;} 

		[DispId(109)]
		bool AutomaticGrouping{get; set;} 

		[DispId(-516)]
		OlObjectClass Class{get;} 

		[DispId(104)]
		IViewFont ColumnFont{get;} 

		
		/// <summary>
		/// When the caller leaves SaveOption out, it takes olViewSaveOptionThisFolderEveryone;
		/// ComAliasName records the enum name for the type library.
		/// </summary>
		[DispId(115)]
		IView Copy(string Name, [ComAliasName("CydeTro.OlViewSaveOption")] OlViewSaveOption SaveOption = OlViewSaveOption.olViewSaveOptionThisFolderEveryone);

		[DispId(118)]
		OlDefaultExpandCollapseSetting DefaultExpandCollapseSetting{get; set;} 

		
		[DispId(-518)]
		void Delete();


		[DispId(111)]
		string Filter{get; set;} 

		
		[DispId(101)]
		ITable GetTable();


		/// <summary>
		/// GoToDate takes a DateTime value rather than a string.
		/// </summary>
		[DispId(114)]
		void GoToDate(DateTime Date);

		[DispId(106)]
		OlGridLineStyle GridLineStyle{get; set;} 

		[DispId(103)]
		IOrderFields GroupByFields{get;} 

		[DispId(123)]
		bool HideReadingPaneHeaderInfo{get; set;} 

		[DispId(107)]
		string Language{get; set;} 

		[DispId(119)]
		bool LockUserChanges{get; set;} 

		[DispId(124)]
		int MaxLinesInMultiLineView{get; set;} 

		[DispId(105)]
		OlMultiLine MultiLine{get; set;} 

		[DispId(125)]
		int MultiLineWidth{get; set;} 

		[DispId(14337)]
		string Name{get; set;} 

		[DispId(-525)]
		object Parent{get;} 

		 

		
		[DispId(135)]
		IViewFont RowFont{get;} 
		[DispId(134)]
		void Reset();


		
		[DispId(117)]
		void Save();


		
		
		[DispId(112)]
		OlViewSaveOption SaveOption{get;} 

		[DispId(61443)] 
		INameSpace Session{get;}

		[DispId(132)]
		bool ShowConversationByDate{get; set;} 

		[DispId(131)]
		bool ShowConversationSendersAboveSubject{get; set;} 

		[DispId(128)]
		bool ShowFullConversations{get; set;} 

		[DispId(127)]
		bool ShowItemsInGroups{get; set;} 

		[DispId(113)]
		bool ShowNewItemRow{get; set;} 

		[DispId(126)]
		bool ShowReadingPane{get; set;} 

		[DispId(130)]
		bool ShowUnreadAndFlaggedMessages{get; set;} 

		[DispId(133)]
		IOrderFields SortFields{get;} 


		[DispId(108)]
		bool Standard{get;} 

		 

		[DispId(129)]
		IViewFields ViewFields{get;} 

		
		/// <summary>
		/// ViewType and Standard are read-only, so they describe the view but cannot change it.
		/// </summary>
		[DispId(100)]
		OlViewType ViewType{get;} 

		
		[DispId(136)]
		string XML{get; set;} 
		 

	}
}
