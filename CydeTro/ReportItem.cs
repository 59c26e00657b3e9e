/*
 * Holds a delivery report's fields in ordinary members behind the report item interface and binds
 * them to a ComObject wrapper through the internal ComInstance property. Setting a non-null
 * wrapper copies its values into this object once; clearing it disposes the wrapper. Forwarded
 * actions call InvokeComObjectMethod by name and return quietly when nothing is bound. Compared
 * with the remote item it adds a retention policy name and expiration date, and has no transfer
 * size, transfer time, remote message class or HasAttachment.
 */
using System;
using System.Runtime.InteropServices;

namespace CydeTro
{
  /// <summary>
  /// Plain object for a delivery report; same caching and forwarding pattern as the remote item,
  /// plus retention details.
  /// </summary>
  public
  class ReportItem:IReportItem
  {
    private
    bool autoResolvedWinner;
    private
    bool isConflict;
    private
    bool noAging;
    private
    bool saved;
    private
    bool unRead;
    /// <summary>
    /// Zero until filled in; no default is given for the version or size.
    /// </summary>
    private
    int outlookInternalVersion;
    private
    int sizeValue;
    private
    OlDownloadState downloadState;
    private
    OlSensitivity sensitivity;
    /// <summary>
    /// Untyped parent reference, cleared by the finalizer before the wrapper goes.
    /// </summary>
    private
    object parentObject;
    /// <summary>
    /// Session reads through this reference and returns null while it is unset.
    /// </summary>
    private
    IApplication applicationInstance;
    private
    IAttachments attachments;
    /// <summary>
    /// Changed only by the ComInstance setter, so attaching always copies values in and clearing
    /// always disposes.
    /// </summary>
    private
    ComObject comInstance;
    /// <summary>
    /// Text fields start empty, not null, though any setter can still store null.
    /// </summary>
    private
    string billingInformation = string.Empty;
    private
    string body = string.Empty;
    private
    string categories = string.Empty;
    private
    string companies = string.Empty;
    private
    string conversationID = string.Empty;
    private
    string conversationIndex = string.Empty;
    private
    string conversationTopic = string.Empty;
    private
    string entryID = string.Empty;
    private
    string messageClass = string.Empty;
    private
    string mileage = string.Empty;
    private
    string outlookVersion = string.Empty;
    /// <summary>
    /// Empty means no retention policy name has been filled in.
    /// </summary>
    private
    string retentionPolicyName = string.Empty;
    private
    string subject = string.Empty;
    private
    System.DateTime creationTime = System.DateTime.MinValue;
    private
    System.DateTime lastModificationTime = System.DateTime.MinValue;
    /// <summary>
    /// MinValue means no expiration date has been filled in.
    /// </summary>
    private
    System.DateTime retentionExpirationDate = System.DateTime.MinValue;
    /// <summary>
    /// Importance and download mark start at named values, while downloadState and sensitivity keep
    /// their enum defaults.
    /// </summary>
    private
    OlImportance importance = OlImportance.olImportanceNormal;
    private
    OlRemoteStatus markForDownload = OlRemoteStatus.olUnMarked;

    public
    ReportItem()
    {
      // Attachments always begins as a new empty collection with no public setter.
      attachments = new Attachments();
    }

    /// <summary>
    /// Internal, so only assembly code binds or unbinds the wrapper; a null value means the item is
    /// unbound.
    /// </summary>
    internal
    ComObject ComInstance
    {
      get
      {
        return comInstance;
      }
      set
      {
        // Only clearing the reference disposes the current wrapper; swapping in a different
        // non-null wrapper leaves the old one undisposed.
        if (value == null && comInstance != null)
        {
          // Dispose runs while the old reference is still held; the assignment that follows would
          // lose it.
          comInstance.Dispose();
        }
        comInstance = value;
        if (comInstance != null)
        {
          // Properties are copied from the wrapper once, at assignment, and are not kept in sync
          // afterwards.
          comInstance.TransferPropertyValues(this);
        }
      }
    }

    public
    IActions Actions
    {
      get
      {
        throw new NotImplementedException();
      }
    }

    /// <summary>
    /// Set only from inside the assembly; Session depends on it.
    /// </summary>
    public
    IApplication Application
    {
      get
      {
        return applicationInstance;
      }
      internal
      set
      {
        applicationInstance = value;
      }
    }

    /// <summary>
    /// No setter: the constructor's collection is returned on every read until finalization sets it
    /// to null.
    /// </summary>
    public
    IAttachments Attachments
    {
      get
      {
        return attachments;
      }
    }

    /// <summary>
    /// The internal setter keeps this read-only for outside callers while assembly code fills it
    /// in.
    /// </summary>
    public
    bool AutoResolvedWinner
    {
      get
      {
        return autoResolvedWinner;
      }
      internal
      set
      {
        autoResolvedWinner = value;
      }
    }

    /// <summary>
    /// Public setters such as this one change the cached field only and send nothing to the
    /// wrapper.
    /// </summary>
    public
    string BillingInformation
    {
      get
      {
        return billingInformation;
      }
      set
      {
        billingInformation = value;
      }
    }

    public
    string Body
    {
      get
      {
        return body;
      }
      set
      {
        body = value;
      }
    }

    public
    string Categories
    {
      get
      {
        return categories;
      }
      set
      {
        categories = value;
      }
    }

    public
    OlObjectClass Class
    {
      get
      {
        // Fixed class tag regardless of the wrapped object.
        return OlObjectClass.olReport;
      }
    }

    public
    void Close(OlInspectorClose SaveMode)
    {
      // Actions are no-ops when no wrapper is attached.
      if (ComInstance != null)
      {
        // SaveMode is handed on unchanged as the sole argument after the name.
        ComInstance.InvokeComObjectMethod("Close", SaveMode);
      }
    }

    public
    string Companies
    {
      get
      {
        return companies;
      }
      set
      {
        companies = value;
      }
    }

    public
    IConflicts Conflicts
    {
      get
      {
        throw new NotImplementedException();
      }
    }

    public
    string ConversationID
    {
      get
      {
        return conversationID;
      }
      internal
      set
      {
        conversationID = value;
      }
    }

    public
    string ConversationIndex
    {
      get
      {
        return conversationIndex;
      }
      internal
      set
      {
        conversationIndex = value;
      }
    }

    public
    string ConversationTopic
    {
      get
      {
        return conversationTopic;
      }
      internal
      set
      {
        conversationTopic = value;
      }
    }

    public
    object Copy()
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// MinValue until filled in from inside the assembly.
    /// </summary>
    public
    System.DateTime CreationTime
    {
      get
      {
        return creationTime;
      }
      internal
      set
      {
        creationTime = value;
      }
    }

    /// <summary>
    /// Only the wrapped object is asked to delete; the cached fields and wrapper reference here are
    /// untouched.
    /// </summary>
    public
    void Delete()
    {
      if (ComInstance != null)
      {
        ComInstance.InvokeComObjectMethod("Delete");
      }
    }

    public
    void Display([Optional] object Modal)
    {
      if (ComInstance != null)
      {
        // Modal reaches the wrapper exactly as passed, including the Optional default when
        // omitted.
        ComInstance.InvokeComObjectMethod("Display", Modal);
      }
    }

    public
    OlDownloadState DownloadState
    {
      get
      {
        return downloadState;
      }
      internal
      set
      {
        downloadState = value;
      }
    }

    public
    string EntryID
    {
      get
      {
        return entryID;
      }
      internal
      set
      {
        entryID = value;
      }
    }

    public
    IFormDescription FormDescription
    {
      get
      {
        throw new NotImplementedException();
      }
    }

    public
    IConversation GetConversation()
    {
      throw new NotImplementedException();
    }

    public
    IInspector GetInspector
    {
      get
      {
        throw new NotImplementedException();
      }
    }

    public
    OlImportance Importance
    {
      get
      {
        return importance;
      }
      set
      {
        importance = value;
      }
    }

    public
    bool IsConflict
    {
      get
      {
        return isConflict;
      }
      internal
      set
      {
        isConflict = value;
      }
    }

    public
    IItemProperties ItemProperties
    {
      get
      {
        throw new NotImplementedException();
      }
    }

    public
    DateTime LastModificationTime
    {
      get
      {
        return lastModificationTime;
      }
      internal
      set
      {
        lastModificationTime = value;
      }
    }

    public
    ILinks Links
    {
      get
      {
        throw new NotImplementedException();
      }
    }

    public
    object MAPIOBJECT
    {
      get
      {
        throw new NotImplementedException();
      }
    }

    /// <summary>
    /// Updates only the cached value; the wrapper is not called.
    /// </summary>
    public
    OlRemoteStatus MarkForDownload
    {
      get
      {
        return markForDownload;
      }
      set
      {
        markForDownload = value;
      }
    }

    public
    string MessageClass
    {
      get
      {
        return messageClass;
      }
      set
      {
        messageClass = value;
      }
    }

    public
    string Mileage
    {
      get
      {
        return mileage;
      }
      set
      {
        mileage = value;
      }
    }

    public
    object Move(IMAPIFolder DestFldr)
    {
      throw new NotImplementedException();
    }

    public
    bool NoAging
    {
      get
      {
        return noAging;
      }
      set
      {
        noAging = value;
      }
    }

    public
    int OutlookInternalVersion
    {
      get
      {
        return outlookInternalVersion;
      }
      internal
      set
      {
        outlookInternalVersion = value;
      }
    }

    public
    string OutlookVersion
    {
      get
      {
        return outlookVersion;
      }
      internal
      set
      {
        outlookVersion = value;
      }
    }

    /// <summary>
    /// Set only from inside the assembly; outside callers see whatever parent was assigned there.
    /// </summary>
    public
    object Parent
    {
      get
      {
        return parentObject;
      }
      internal
      set
      {
        parentObject = value;
      }
    }

    public
    void PrintOut()
    {
      // Takes no arguments and forwards only the method name.
      if (ComInstance != null)
      {
        ComInstance.InvokeComObjectMethod("PrintOut");
      }
    }

    public
    IPropertyAccessor PropertyAccessor
    {
      get
      {
        throw new NotImplementedException();
      }
    }

    /// <summary>
    /// Read-only to callers outside the assembly, like the policy name below.
    /// </summary>
    public
    DateTime RetentionExpirationDate
    {
      get
      {
        return retentionExpirationDate;
      }
      internal
      set
      {
        retentionExpirationDate = value;
      }
    }

    public
    string RetentionPolicyName
    {
      get
      {
        return retentionPolicyName;
      }
      internal
      set
      {
        retentionPolicyName = value;
      }
    }

    /// <summary>
    /// Sends only the method name, so values changed through the public setters here are not
    /// included in the call.
    /// </summary>
    public
    void Save()
    {
      if (ComInstance != null)
      {
        ComInstance.InvokeComObjectMethod("Save");
      }
    }

    public
    void SaveAs(string Path, [Optional] object Type)
    {
      if (ComInstance != null)
      {
        // Path and Type go to the wrapper in the order given.
        ComInstance.InvokeComObjectMethod("SaveAs", Path, Type);
      }
    }

    public
    bool Saved
    {
      get
      {
        return saved;
      }
      internal
      set
      {
        saved = value;
      }
    }

    public
    OlSensitivity Sensitivity
    {
      get
      {
        return sensitivity;
      }
      set
      {
        sensitivity = value;
      }
    }

    public
    INameSpace Session
    {
      // Null when no application is set.
      get
      {
        INameSpace sessionObject = null;
        if (this.Application != null)
        {
          // Fetched from the application on each read, so it follows the current Application
          // value.
          sessionObject = this.Application.Session;
        }
        return sessionObject;
      }
    }

    public
    void ShowCategoriesDialog()
    {
      // With no wrapper bound, the dialog request returns without effect.
      if (ComInstance != null)
      {
        ComInstance.InvokeComObjectMethod("ShowCategoriesDialog");
      }
    }

    public
    int Size
    {
      get
      {
        return sizeValue;
      }
      internal
      set
      {
        sizeValue = value;
      }
    }

    public
    string Subject
    {
      get
      {
        return subject;
      }
      set
      {
        subject = value;
      }
    }

    public
    bool UnRead
    {
      get
      {
        return unRead;
      }
      set
      {
        unRead = value;
      }
    }

    public
    IUserProperties UserProperties
    {
      get
      {
        throw new NotImplementedException();
      }
    }

    /// <summary>
    /// Clearing ComInstance through the setter disposes the wrapper, so finalization releases it if
    /// no one cleared it earlier.
    /// </summary>
    ~ReportItem()
    {
      // Collection and parent are dropped first, leaving the wrapper as the last reference
      // released.
      attachments = null;
      parentObject = null;
      // Null takes the setter's dispose branch and skips the property copy.
      ComInstance = null;
    }
  }
}
