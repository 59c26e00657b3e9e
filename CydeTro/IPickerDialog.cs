/*
 * Declares a picker dialog and the objects it works with. The dialog builds an empty
 * IPickerResults through CreatePickerResults, and it fills one through Show or Resolve. Each
 * IPickerResult carries an ID, display name, type, optional data and an IPickerFields list of
 * IPickerField entries. IPickerProperties is the dialog's key-value configuration, and each entry
 * is an IPickerProperty typed by MsoPickerField.
 */
using System;
using System.Collections;

namespace CydeTro
{
    public interface IPickerDialog

    {
        object Application { get; }
        IPickerResults CreatePickerResults();
        int Creator { get; }
        string DataHandlerId { set; get; }
        IPickerProperties Properties { get; }

        IPickerResults Resolve(string TokenText, int duplicateDlgMode);

        /// <summary>
        /// Calling Show() through this interface passes IsMultiSelect = true and ExistingResults =
        /// null; these defaults apply only when the call is made through this interface type.
        /// </summary>
        IPickerResults Show(bool IsMultiSelect = true, IPickerResults ExistingResults = null);
        string Title { set; get; }
    }

    /// <summary>
    /// Fields and ItemData are settable, so a caller can attach its own data to a result after it
    /// is created.
    /// </summary>
    public interface IPickerResult
  {
      object Application { get; }
      int Creator { get; }
    string Id { get; }
      string Type { get; set; }
      string DisplayName { get; set; }
          string SIPId { get; set; }
          IPickerFields Fields { get; set; }
      object ItemData { get; set; }
    object SubItems { get; set; }
    object DuplicateResults { get; }
    }

public interface IPickerResults
  {
    /// <summary>
    /// Only Id, DisplayName and Type are required; the remaining parameters have defaults, with
    /// ItemData and SubItems defaulting to null.
    /// </summary>
    IPickerResult Add(string Id, string DisplayName, string Type, string SIPId = "", object ItemData = null, object SubItems = null);
    object Application { get; }
    int Count { get; }
    int Creator { get; }
    IPickerResult this[int Index] { get; }
    IEnumerator GetEnumerator();
  }

public interface IPickerProperty
    {
      object Application { get; }
      int Creator { get; }
      string Id { get; }
      MsoPickerField Type { get; }
      object Value { get; }
    }

/// <summary>
/// Entries are added and removed by string Id, but the indexer reads them by int position.
/// </summary>
public interface IPickerProperties
  {
    IPickerProperty Add(string Id, string Value, MsoPickerField Type);
    object Application { get; }
    int Count { get; }
    int Creator { get; }
    IEnumerator GetEnumerator();
    void Remove(string Id);
    IPickerProperty this[int Index] { get; }
  }

public interface IPickerFields
    {
    object Application { get; }
    int Count { get; }
    int Creator { get; }
    IEnumerator GetEnumerator();
    IPickerField this[int Index] { get; }
}

public interface IPickerField
  {
    object Application { get; }
    int Creator { get; }
    bool IsHidden { get; }
    string Name { get; }
    MsoPickerField Type { get; }
  }


}
