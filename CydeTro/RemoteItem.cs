/*
 * Holds a remote message header as ordinary fields behind the item interface, with an optional
 * ComObject wrapper attached through the internal ComInstance property. Assigning a non-null
 * wrapper makes it push its current values into this object through TransferPropertyValues. Many
 * setters are internal, so assembly code can fill values in while outside callers only read them.
 * Action methods such as Save or Display pass their name and arguments to the wrapper's
 * InvokeComObjectMethod. The finalizer clears the wrapper through the same setter, so disposal is
 * handled in one place.
 */
using System;
using System.Runtime.InteropServices;

namespace CydeTro
{
  /// <summary>
  /// Plain object for a remote message header; properties are cached copies, while actions are
  /// forwarded to the wrapped automation object when one is attached.
  /// </summary>
  public
  class RemoteItem:IRemoteItem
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
    /// Numeric fields start at zero, so an item that has never had a wrapper attached reports zero
    /// for its version, size and transfer values.
    /// </summary>
    private
    int outlookInternalVersion;
    private
    int sizeValue;
    private
    int transferSize;
    private
    int transferTime;
    private
    OlDownloadState downloadState;
    private
    OlSensitivity sensitivity;
    /// <summary>
    /// Holds the parent as an untyped object; the finalizer drops this reference before releasing
    /// the wrapper.
    /// </summary>
    private
    object parentObject;
    /// <summary>
    /// Source for Session; while this stays null, Session returns null as well.
    /// </summary>
    private
    IApplication applicationInstance;
    private
    IAttachments attachments;
    /// <summary>
    /// Written only through the ComInstance setter, so the dispose-on-clear and copy-on-attach
    /// steps run on every change made from this class.
    /// </summary>
    private
    ComObject comInstance;
    /// <summary>
    /// Starts as true, unlike the other flags, so a header not yet filled in reports that it has an
    /// attachment.
    /// </summary>
    private
    bool hasAttachment = true;
    /// <summary>
    /// String fields start empty rather than null, so an unbound item returns empty text; the
    /// setters still store null if given it.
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
    private
    string remoteMessageClass = string.Empty;
    private
    string subject = string.Empty;
    /// <summary>
    /// MinValue here means the time has not been filled in yet.
    /// </summary>
    private
    System.DateTime creationTime = System.DateTime.MinValue;
    private
    System.DateTime lastModificationTime = System.DateTime.MinValue;
    /// <summary>
    /// Unlike downloadState and sensitivity, which keep their enum defaults, these two start at
    /// named values: normal importance and unmarked.
    /// </summary>
    private
    OlImportance importance = OlImportance.olImportanceNormal;
    private
    OlRemoteStatus markForDownload = OlRemoteStatus.olUnMarked;

    public
    RemoteItem()
    {
      // Attachments always begins as a new empty collection; no public setter exists to replace
      // it.
      attachments = new Attachments();
    }

    /// <summary>
    /// Internal, so only code in this assembly can attach or detach the wrapper; null means no
    /// wrapper is bound.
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
        // Only clearing the reference disposes the current wrapper; replacing one non-null wrapper
        // with another does not dispose the old one.
        if (value == null && comInstance != null)
        {
          // Dispose has to run before the field is overwritten, because after the assignment below
          // the old reference is no longer held here.
          comInstance.Dispose();
        }
        comInstance = value;
        if (comInstance != null)
        {
          // Assigning a wrapper immediately pulls its property values into this object, so the
          // cached fields reflect the item at the time of attachment and are not refreshed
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
    /// Only assembly code can set the application; Session reads through it.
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
    /// Get-only: each read returns the collection created in the constructor, until the finalizer
    /// sets it to null.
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
    /// The internal setter lets only assembly code fill this value in; outside callers can only
    /// read it.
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
    /// Public setters like this one change only the cached field; no call reaches the wrapper, even
    /// when one is attached.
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
        // Fixed class tag; it does not depend on the wrapped object.
        return OlObjectClass.olRemote;
      }
    }

    public
    void Close(OlInspectorClose SaveMode)
    {
      // Every action silently does nothing when no wrapper is attached, so callers get no error
      // for an unbound item.
      if (ComInstance != null)
      {
        // SaveMode goes to the wrapper unchanged as the only argument after the method name.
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
    /// Forwards the delete to the wrapper only; this object keeps its cached fields and its wrapper
    /// reference afterwards.
    /// </summary>
    public
    void Delete()
    {
      if (ComInstance != null)
      {
        ComInstance.InvokeComObjectMethod("Delete");
      }
    }

    /// <summary>
    /// Modal is passed through as given; when omitted it reaches the wrapper as the Optional
    /// default.
    /// </summary>
    public
    void Display([Optional] object Modal)
    {
      if (ComInstance != null)
      {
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

    /// <summary>
    /// Reports the cached flag only; it is not derived from the Attachments collection, so the two
    /// can disagree.
    /// </summary>
    public
    bool HasAttachment
    {
      get
      {
        return hasAttachment;
      }
      internal
      set
      {
        hasAttachment = value;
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
    /// Changing the mark here updates the cached value only; the wrapper is not told.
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
    /// Kept apart from MessageClass: that one has a public setter, while this one can be set only
    /// from inside the assembly.
    /// </summary>
    public
    string RemoteMessageClass
    {
      get
      {
        return remoteMessageClass;
      }
      internal
      set
      {
        remoteMessageClass = value;
      }
    }

    /// <summary>
    /// Only the method name is sent, so values changed through this object's public setters are not
    /// passed along by this call.
    /// </summary>
    public
    void Save()
    {
      if (ComInstance != null)
      {
        ComInstance.InvokeComObjectMethod("Save");
      }
    }

    /// <summary>
    /// Path and Type are passed through unchanged; no check is made on the path here.
    /// </summary>
    public
    void SaveAs(string Path, [Optional] object Type)
    {
      if (ComInstance != null)
      {
        // Both arguments go to the wrapper in the order given; an omitted Type arrives as its
        // Optional default.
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
      // Returns null when no application is set, rather than throwing.
      get
      {
        INameSpace sessionObject = null;
        if (this.Application != null)
        {
          // Read from the application on every call, so the result follows whatever Application
          // holds at the time.
          sessionObject = this.Application.Session;
        }
        return sessionObject;
      }
    }

    /// <summary>
    /// The dialog can only come from the wrapper; with none attached, the call returns at once.
    /// </summary>
    public
    void ShowCategoriesDialog()
    {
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

    /// <summary>
    /// Transfer size and time are read-only from outside and stay zero until set inside the
    /// assembly.
    /// </summary>
    public
    int TransferSize
    {
      get
      {
        return transferSize;
      }
      internal
      set
      {
        transferSize = value;
      }
    }

    public
    int TransferTime
    {
      get
      {
        return transferTime;
      }
      internal
      set
      {
        transferTime = value;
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
    /// Runs on the finalizer thread; setting ComInstance to null goes through the setter, which
    /// disposes the wrapper if one is still held.
    /// </summary>
    ~RemoteItem()
    {
      // Dropping the collection and the parent first leaves the wrapper as the last reference
      // released.
      attachments = null;
      parentObject = null;
      // Assigning null takes the dispose branch of the setter and skips the property transfer.
      ComInstance = null;
    }
  }
}
