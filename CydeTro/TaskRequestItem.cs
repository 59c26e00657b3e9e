/*
 * Represents a task request message as cached item fields plus a few actions forwarded to a
 * ComObject wrapper. Assigning ComInstance passes this object to TransferPropertyValues, and after
 * that the getters read only the stored fields. Public setters such as Subject or Body change only
 * those fields, and this class does not push them back to COM. Actions like Save, Display, Close
 * and PrintOut forward to the wrapper when one is attached and are silent no-ops otherwise.
 * GetAssociatedTask wraps its COM result in a new TaskItem.
 */
using System;
using System.Runtime.CompilerServices;

namespace CydeTro {
  public class TaskRequestItem: ITaskRequestItem {
    private bool autoResolvedWinnerValue;
    private bool isConflictValue;
    private bool noAgingValue;
    private bool savedValue;
    private bool unReadValue;
    private int outlookInternalVersionValue;
    private int sizeValue;
    /// <summary>
    /// Held as a byte array but exposed as object through RTFBody, whose setter filters what may be
    /// stored.
    /// </summary>
    private byte[] rtfBodyValue;
    private OlDownloadState downloadStateValue;
    private OlSensitivity sensitivityValue;
    private object parentObject;
    private IApplication applicationInstance;
    private IAttachments attachments;
    private ComObject comInstance;
    private string billingInformationValue = String.Empty;
    private string bodyValue = String.Empty;
    private string categoriesValue = String.Empty;
    private string companiesValue = String.Empty;
    private string conversationIDValue = String.Empty;
    private string conversationIndexValue = String.Empty;
    private string conversationTopicValue = String.Empty;
    private string entryIDValue = String.Empty;
    private string messageClassValue = String.Empty;
    private string mileageValue = String.Empty;
    private string outlookVersionValue = String.Empty;
    private string subjectValue = String.Empty;
    /// <summary>
    /// Defaults to the task request class, but unlike the fixed Class of NameSpace and Recipient,
    /// the internal setter can replace it.
    /// </summary>
    private OlObjectClass classValue = OlObjectClass.olTaskRequest;
    private OlImportance importanceValue = OlImportance.olImportanceNormal;
    private OlRemoteStatus markForDownloadValue = OlRemoteStatus.olUnMarked;
    /// <summary>
    /// Both times start at DateTime.MinValue until assigned.
    /// </summary>
    private System.DateTime creationTimeValue = System.DateTime.MinValue;
    private System.DateTime lastModificationTimeValue = System.DateTime.MinValue;
    /// <summary>
    /// Creates an empty local Attachments collection, independent of the COM wrapper.
    /// </summary>
    public TaskRequestItem() {
      this.attachments = new Attachments();
    }
    /// <summary>
    /// Setting null disposes the current wrapper, and setting a wrapper passes this item to
    /// TransferPropertyValues.
    /// </summary>
    internal ComObject ComInstance {
      get {
        return this.comInstance;
      }
      set {
        if ((value == null) && (this.comInstance != null)) {
          this.comInstance.Dispose();
        }
        this.comInstance = value;
        if (this.comInstance != null) {
          this.comInstance.TransferPropertyValues(this);
        }
      }
    }
    public IActions Actions {
      get {
        throw new System.NotImplementedException();
      }
    }
    public IApplication Application {
      get {
        return this.applicationInstance;
      }
      internal set {
        this.applicationInstance = value;
      }
    }
    /// <summary>
    /// Returns the collection made in the constructor, not one read from COM.
    /// </summary>
    public IAttachments Attachments {
      get {
        return this.attachments;
      }
    }
    public bool AutoResolvedWinner {
      get {
        return this.autoResolvedWinnerValue;
      }
      internal set {
        this.autoResolvedWinnerValue = false;
      }
    }
    public string BillingInformation {
      get {
        return this.billingInformationValue;
      }
      set {
        this.billingInformationValue = value;
      }
    }
    public string Body {
      get {
        return this.bodyValue;
      }
      set {
        this.bodyValue = value;
      }
    }
    public string Categories {
      get {
        return this.categoriesValue;
      }
      set {
        this.categoriesValue = value;
      }
    }
    public OlObjectClass Class {
      get {
        return this.classValue;
      }
      internal set {
        this.classValue = value;
      }
    }
    /// <summary>
    /// SaveMode is boxed and sent as the only argument.
    /// </summary>
    public void Close(OlInspectorClose SaveMode) {
      if (this.ComInstance != null) {
        this.ComInstance.InvokeComObjectMethod("Close", ((object)SaveMode));
      }
    }
    public string Companies {
      get {
        return this.companiesValue;
      }
      set {
        this.companiesValue = value;
      }
    }
    public IConflicts Conflicts {
      get {
        throw new System.NotImplementedException();
      }
    }
    public string ConversationID {
      get {
        return this.conversationIDValue;
      }
      internal set {
        this.conversationIDValue = value;
      }
    }
    public string ConversationIndex {
      get {
        return this.conversationIndexValue;
      }
      internal set {
        this.conversationIndexValue = value;
      }
    }
    public string ConversationTopic {
      get {
        return this.conversationTopicValue;
      }
      internal set {
        this.conversationTopicValue = value;
      }
    }
    public object Copy() {
      throw new System.NotImplementedException();
    }
    public System.DateTime CreationTime {
      get {
        return this.creationTimeValue;
      }
      internal set {
        this.creationTimeValue = value;
      }
    }
    public void Delete() {
      if (this.ComInstance != null) {
        this.ComInstance.InvokeComObjectMethod("Delete", new object[0]);
      }
    }
    /// <summary>
    /// Modal goes to COM as given, including Missing.Value when the caller omitted it.
    /// </summary>
    public void Display([System.Runtime.InteropServices.Optional()] object Modal) {
      if (this.ComInstance != null) {
        this.ComInstance.InvokeComObjectMethod("Display", Modal);
      }
    }
    public OlDownloadState DownloadState {
      get {
        return this.downloadStateValue;
      }
      internal set {
        this.downloadStateValue = value;
      }
    }
    public string EntryID {
      get {
        return this.entryIDValue;
      }
      internal set {
        this.entryIDValue = value;
      }
    }
    public IFormDescription FormDescription {
      get {
        throw new System.NotImplementedException();
      }
    }
    /// <summary>
    /// Unlike the folder lookups in NameSpace, this method has no try block, so COM errors
    /// propagate. A non-null result becomes a new TaskItem attached through its ComInstance, while
    /// a null result or a missing wrapper gives null. AddToTaskList is forwarded as a boxed bool.
    /// </summary>
    public ITaskItem GetAssociatedTask(bool AddToTaskList) {
      TaskItem taskItem = null;
      ComObject associatedTaskComObject = null;
      if (this.ComInstance != null) {
        associatedTaskComObject = this.ComInstance.InvokeComObjectMethod("GetAssociatedTask", ((object)AddToTaskList));
        if (associatedTaskComObject != null) {
          taskItem = new TaskItem();
          taskItem.ComInstance = associatedTaskComObject;
        }
        associatedTaskComObject = null;
      }
      return taskItem;
    }
    public IConversation GetConversation() {
      throw new System.NotImplementedException();
    }
    public IInspector GetInspector {
      get {
        throw new System.NotImplementedException();
      }
    }
    public OlImportance Importance {
      get {
        return this.importanceValue;
      }
      set {
        this.importanceValue = value;
      }
    }
    public bool IsConflict {
      get {
        return this.isConflictValue;
      }
      // Stores the value transferred from the client.
      internal set {
        this.isConflictValue = value;
      }
    }
    public IItemProperties ItemProperties {
      get {
        throw new System.NotImplementedException();
      }
    }
    public System.DateTime LastModificationTime {
      get {
        return this.lastModificationTimeValue;
      }
      internal set {
        this.lastModificationTimeValue = value;
      }
    }
    public ILinks Links {
      get {
        throw new System.NotImplementedException();
      }
    }
    public object MAPIOBJECT {
      get {
        throw new System.NotImplementedException();
      }
    }
    public OlRemoteStatus MarkForDownload {
      get {
        return this.markForDownloadValue;
      }
      set {
        this.markForDownloadValue = value;
      }
    }
    public string MessageClass {
      get {
        return this.messageClassValue;
      }
      set {
        this.messageClassValue = value;
      }
    }
    public string Mileage {
      get {
        return this.mileageValue;
      }
      set {
        this.mileageValue = value;
      }
    }
    public object Move(IMAPIFolder DestFldr) {
      throw new System.NotImplementedException();
    }
    public bool NoAging {
      get {
        return this.noAgingValue;
      }
      set {
        this.noAgingValue = value;
      }
    }
    public int OutlookInternalVersion {
      get {
        return this.outlookInternalVersionValue;
      }
      internal set {
        this.outlookInternalVersionValue = value;
      }
    }
    public string OutlookVersion {
      get {
        return this.outlookVersionValue;
      }
      internal set {
        this.outlookVersionValue = value;
      }
    }
    public object Parent {
      get {
        return this.parentObject;
      }
      internal set {
        this.parentObject = value;
      }
    }
    public void PrintOut() {
      if (this.ComInstance != null) {
        this.ComInstance.InvokeComObjectMethod("PrintOut", new object[0]);
      }
    }
    public IPropertyAccessor PropertyAccessor {
      get {
        throw new System.NotImplementedException();
      }
    }
    /// <summary>
    /// The getter returns the stored array itself as object, so a caller that changes its bytes
    /// changes this item's value.
    /// </summary>
    public object RTFBody {
      get {
        return this.rtfBodyValue;
      }
      // Null clears the value. A non-null value is kept only when its runtime type name matches
      // System.Byte[] case-insensitively, so a byte array is stored by reference. Anything else,
      // such as a string or an int[], is ignored without error and the previous bytes stay.
      set {
        if ((value == null)) {
          this.rtfBodyValue = ((byte[])(value));
        }
        else {
          if ((value.GetType().ToString().ToLower() == "System.Byte[]".ToLower())) {
            this.rtfBodyValue = ((byte[])(value));
          }
        }
      }
    }
    /// <summary>
    /// Forwards Save to COM only; fields changed through this object's setters, such as Subject,
    /// are not sent with it.
    /// </summary>
    public void Save() {
      if (this.ComInstance != null) {
        this.ComInstance.InvokeComObjectMethod("Save", new object[0]);
      }
    }
    /// <summary>
    /// Path and Type go in one array, in that order, and an omitted Type is sent as Missing.Value.
    /// </summary>
    public void SaveAs(string Path, [System.Runtime.InteropServices.Optional()] object Type) {
      if (this.ComInstance != null) {
        this.ComInstance.InvokeComObjectMethod("SaveAs", new object[] {
          Path,
          Type});
      }
    }
    public bool Saved {
      get {
        return this.savedValue;
      }
      // Stores the value transferred from the client.
      internal set {
        this.savedValue = value;
      }
    }
    public OlSensitivity Sensitivity {
      get {
        return this.sensitivityValue;
      }
      set {
        this.sensitivityValue = value;
      }
    }
    /// <summary>
    /// Delegates to the application's Session and is null while Application is unset.
    /// </summary>
    public INameSpace Session {
      get {
        INameSpace nameSpace = null;
        if ((this.Application != null)) {
          nameSpace = this.Application.Session;
        }
        return nameSpace;
      }
    }
    public void ShowCategoriesDialog() {
      if (this.ComInstance != null) {
        this.ComInstance.InvokeComObjectMethod("ShowCategoriesDialog", new object[0]);
      }
    }
    public int Size {
      get {
        return this.sizeValue;
      }
      internal set {
        this.sizeValue = value;
      }
    }
    public string Subject {
      get {
        return this.subjectValue;
      }
      set {
        this.subjectValue = value;
      }
    }
    public bool UnRead {
      get {
        return this.unReadValue;
      }
      // Public setter that stores the assigned value.
      set {
        this.unReadValue = value;
      }
    }
    public IUserProperties UserProperties {
      get {
        throw new System.NotImplementedException();
      }
    }
    /// <summary>
    /// Drops the attachments and parent references, then clears ComInstance so any remaining
    /// wrapper is disposed.
    /// </summary>
    ~TaskRequestItem() {
      this.attachments = null;
      this.parentObject = null;
      this.ComInstance = null;
    }
  }
}
