/*
 * Declares the contracts for command bars, their controls and the collections holding them.
 * ICommandBars holds bars and can search controls across them. Each ICommandBar exposes its
 * ICommandBarControls, and each ICommandBarControl links back to its bar through Parent. Bars and
 * controls also carry accessibility members, so assistive tools can query them by child, position
 * or navigation direction. Many parameters are [Optional] object, so callers pass only the
 * arguments they need.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using stdole;

namespace CydeTro
{
    /// <summary>
    /// A single bar: its position, size, visibility and protection, plus lookup and accessibility
    /// members.
    /// </summary>
    public interface ICommandBar
    {
        bool AdaptiveMenu { get; set; }
        /// <summary>
        /// The acc-prefixed members, together with the get_acc and set_acc methods, follow the
        /// IAccessible pattern. varChild picks a child element, and omitting it refers to the bar
        /// itself.
        /// </summary>
        int accChildCount { get; }
        void accDoDefaultAction([Optional] object varChild);
        object accFocus { get; }
        object accHitTest(int xLeft, int yTop);
        /// <summary>
        /// The location comes back through four out parameters (left, top, width, height) instead
        /// of a return value.
        /// </summary>
        void accLocation(out int pxLeft, out int pyTop, out int pcxWidth, out int pcyHeight, [Optional] object varChild);
        object accNavigate(int navDir, [Optional] object varStart);
        object accParent { get; }
        void accSelect(int flagsSelect, [Optional] object varChild);
        object accSelection { get; }
        object Application { get; }
        bool BuiltIn { get; }
        string Context { get; set; }
        ICommandBarControls Controls { get; }
        int Creator { get; }
        void Delete();
        bool Enabled { get; set; }
        /// <summary>
        /// All five search criteria are optional. Recursive exists only on the bar version, so this
        /// search can also look into nested controls.
        /// </summary>
        ICommandBarControl FindControl([Optional] object Type, [Optional] object Id, [Optional] object Tag, [Optional] object Visible, [Optional] object Recursive);
        object get_accChild(object varChild);
        string get_accDefaultAction([Optional] object varChild);
        string get_accDescription([Optional] object varChild);
        string get_accHelp([Optional] object varChild);
        /// <summary>
        /// Returns the help topic number and passes the help file name back through pszHelpFile.
        /// </summary>
        int get_accHelpTopic(out string pszHelpFile, [Optional] object varChild);
        string get_accKeyboardShortcut([Optional] object varChild);
        string get_accName([Optional] object varChild);
        object get_accRole([Optional] object varChild);
        object get_accState([Optional] object varChild);
        string get_accValue([Optional] object varChild);
        int Height { get; set; }
        int Id { get; }
        int Index { get; }
        int InstanceId { get; }
        object InstanceIdPtr { get; }
        int Left { get; set; }
        string Name { get; set; }
        string NameLocal { get; set; }
        object Parent { get; }
        MsoBarPosition Position { get; set; }
        MsoBarProtection Protection { get; set; }
        void Reset();
        int RowIndex { get; set; }
        /// <summary>
        /// The new name is the second parameter, with a default of null, so it follows the optional
        /// varChild.
        /// </summary>
        void set_accName([Optional] object varChild, string pszName = null);
        void set_accValue([Optional] object varChild, string pszValue = null);
        void ShowPopup([Optional] object x, [Optional] object y);
        int Top { get; set; }
        MsoBarType Type { get; }
        bool Visible { get; set; }
        int Width { get; set; }

    }

    /// <summary>
    /// A single control on a bar. Parent is typed ICommandBar, unlike the object-typed Parent on
    /// the bar itself.
    /// </summary>
    public interface ICommandBarControl
    {
        int accChildCount { get; }
        void accDoDefaultAction([Optional] object varChild);
        object accFocus { get; }
        object accHitTest(int xLeft, int yTop);
        void accLocation(out int pxLeft, out int pyTop, out int pcxWidth, out int pcyHeight, [Optional] object varChild);
        object accNavigate(int navDir, [Optional] object varStart);
        object accParent { get; }
        void accSelect(int flagsSelect, [Optional] object varChild);
        object accSelection { get; }
        object Application { get; }
        bool BeginGroup { get; set; }
        bool BuiltIn { get; }
        string Caption { get; set; }
        object Control { get; }
        /// <summary>
        /// Copy and Move both take an optional target bar and an optional Before position, and
        /// return the resulting control.
        /// </summary>
        ICommandBarControl Copy([Optional] object Bar, [Optional] object Before);
        int Creator { get; }
        /// <summary>
        /// Temporary is optional, and its meaning is left to the implementation.
        /// </summary>
        void Delete([Optional] object Temporary);
        string DescriptionText { get; set; }
        bool Enabled { get; set; }
        bool IsPriorityDropped { get; }
        void Execute();
        object get_accChild(object varChild);
        string get_accDefaultAction([Optional] object varChild);
        string get_accDescription([Optional] object varChild);
        string get_accHelp([Optional] object varChild);
        int get_accHelpTopic(out string pszHelpFile, [Optional] object varChild);
        string get_accKeyboardShortcut([Optional] object varChild);
        string get_accName([Optional] object varChild);
        object get_accRole([Optional] object varChild);
        object get_accState([Optional] object varChild);
        string get_accValue([Optional] object varChild);
        int Height { get; set; }
        int HelpContextId { get; set; }
        string HelpFile { get; set; }
        int Id { get; }
        int Index { get; }
        int InstanceId { get; }
        int Left { get; }
        ICommandBarControl Move([Optional] object Bar, [Optional] object Before);
        MsoControlOLEUsage OLEUsage { get; set; }
        string OnAction { get; set; }
        ICommandBar Parent { get; }
        string Parameter { get; set; }
        int Priority { get; set; }
        /// <summary>
        /// Reserved1 through Reserved7 have no parameters or results. They are part of the
        /// contract, so every implementer must supply them.
        /// </summary>
        void Reserved1();
        void Reserved2();
        void Reserved3();
        void Reserved4();
        void Reserved5();
        void Reserved6();
        void Reserved7();
        void Reset();
        void set_accName([Optional] object varChild, string pszName = null);
        void set_accValue([Optional] object varChild, string pszValue = null);
        void SetFocus();
        string Tag { get; set; }
        string TooltipText { get; set; }
        int Top { get; }
        MsoControlType Type { get; }
        bool Visible { get; set; }
        int Width { get; set; }
    }

    /// <summary>
    /// The controls on one bar. Parent gives back the owning ICommandBar.
    /// </summary>
    public interface ICommandBarControls
    {
        /// <summary>
        /// Every argument is optional. Before sets the insert position and Temporary is handed to
        /// the implementation.
        /// </summary>
        ICommandBarControl Add([Optional] object Type, [Optional] object Id, [Optional] object Parameter, [Optional] object Before, [Optional] object Temporary);
        object Application { get; }
        int Count { get; }
        int Creator { get; }
        System.Collections.IEnumerator GetEnumerator();
        ICommandBar Parent { get; }
        ICommandBarControl this[object Index] { get; }

    }

    /// <summary>
    /// The top-level collection of bars. It also holds display settings that apply to all bars, and
    /// the Mso calls that work on commands by string id.
    /// </summary>
    public interface ICommandBars
    {
        ICommandBarControl ActionControl { get; }
        /// <summary>
        /// AddEx has the same shape as Add, but its first argument is TbidOrName and it adds a
        /// TbtrProtection argument.
        /// </summary>
        ICommandBar Add([Optional] object Name, [Optional] object Position, [Optional] object MenuBar, [Optional] object Temporary);
        ICommandBar AddEx([Optional] object TbidOrName, [Optional] object Position, [Optional] object MenuBar, [Optional] object Temporary, [Optional] object TbtrProtection);
        ICommandBar ActiveMenuBar { get; }
        object Application { get; }
        bool AdaptiveMenus { get; set; }
        void CommitRenderingTransaction(int hwnd);
        int Count { get; }
        int Creator { get; }
        bool DisableAskAQuestionDropdown { get; set; }
        bool DisableCustomize { get; set; }
        bool DisplayFonts { get; set; }
        bool DisplayKeysInTooltips { get; set; }
        bool DisplayTooltips { get; set; }
        /// <summary>
        /// ExecuteMso and the Get...Mso methods all name a command by its idMso string instead of
        /// by a control object.
        /// </summary>
        void ExecuteMso(string idMso);
        /// <summary>
        /// Unlike ICommandBar.FindControl, this one has no Recursive argument. FindControls returns
        /// a whole collection instead of a single control.
        /// </summary>
        ICommandBarControl FindControl([Optional] object Type, [Optional] object Id, [Optional] object Tag, [Optional] object Visible);
        ICommandBarControls FindControls([Optional] object Type, [Optional] object Id, [Optional] object Tag, [Optional] object Visible);
        bool GetEnabledMso(string idMso);
        System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// The image comes back as an stdole IPictureDisp at the Width and Height the caller asks
        /// for.
        /// </summary>
        stdole.IPictureDisp GetImageMso(string idMso, int Width, int Height);
        string GetLabelMso(string idMso);
        bool GetPressedMso(string idMso);
        string GetScreentipMso(string idMso);
        string GetSupertipMso(string idMso);
        bool GetVisibleMso(string idMso);
        /// <summary>
        /// Both methods look up a name by numeric id, pass it out through pbstrName and return an
        /// int.
        /// </summary>
        int get_TmcGetName(int tmc, out string pbstrName);
        int get_IdsString(int ids, out string pbstrName);
        bool LargeButtons { get; set; }
        MsoMenuAnimation MenuAnimationStyle { get; set; }
        object Parent { get; }
        void ReleaseFocus();
        ICommandBar this[object Index] { get; }

    }

}
