/*
 * Represents a mail recipient as cached fields that an attached ComObject wrapper can fill, with
 * Instance exposing the raw COM object for calls that must pass the recipient onward. It can also
 * exist detached, holding only a name; in that case Instance is null and Delete does nothing.
 * Attaching and detaching follow the same ComInstance rule as NameSpace: null disposes the
 * wrapper, and non-null triggers a property transfer.
 */
using System;

namespace CydeTro {
  public class Recipient: IRecipient {
    private bool resolvedValue;
    private bool sendableValue;
    private int indexValue;
    private int typeValue;
    private OlDisplayType displayTypeValue;
    private OlResponseStatus meetingResponseStatusValue;
    private OlTrackingStatus trackingStatusValue;
    private object parentObject;
    private IApplication applicationInstance;
    /// <summary>
    /// Wrapper around the underlying COM recipient, null for recipients built only from a name.
    /// </summary>
    private ComObject comInstance;
    /// <summary>
    /// The parameterless form chains to the named constructor with an empty name.
    /// </summary>
    public Recipient(): 
            this(string.Empty) {
    }
    private string addressValue = String.Empty;
    private string autoResponseValue = String.Empty;
    private string nameValue = String.Empty;
    private string entryIDValue = String.Empty;
    private System.DateTime trackingStatusTimeValue = System.DateTime.MinValue;
    /// <summary>
    /// Field initializers run before either constructor body, so nameValue is already empty before
    /// Name is assigned here; Recipient(null) therefore ends with a null Name.
    /// </summary>
    public Recipient(string Name) {
      this.Name = Name;
    }
    /// <summary>
    /// Returns the wrapped COM object, or null when no wrapper is attached. GetSharedDefaultFolder
    /// passes this value straight to COM.
    /// </summary>
    public object Instance {
      get {
        object comObjectInstance = null;
        if ((this.comInstance != null)) {
          comObjectInstance = this.comInstance.Instance;
        }
        return comObjectInstance;
      }
    }
    /// <summary>
    /// Setting null disposes the current wrapper, and setting a wrapper passes this recipient to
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
    public string Address {
      get {
        return this.addressValue;
      }
      internal set {
        this.addressValue = value;
      }
    }
    public IAddressEntry AddressEntry {
      get {
        throw new System.NotImplementedException();
      }
      set {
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
    public string AutoResponse {
      get {
        return this.autoResponseValue;
      }
      set {
        this.autoResponseValue = value;
      }
    }
    public OlObjectClass Class {
      get {
        return OlObjectClass.olRecipient;
      }
    }
    /// <summary>
    /// Forwards Delete with an empty argument array only when a wrapper is attached.
    /// </summary>
    public void Delete() {
      if (this.ComInstance != null) {
        this.ComInstance.InvokeComObjectMethod("Delete", new object[0]);
      }
    }
    public OlDisplayType DisplayType {
      get {
        return this.displayTypeValue;
      }
      internal set {
        this.displayTypeValue = value;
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
    public string FreeBusy(System.DateTime Start, int MinPerChar, [System.Runtime.InteropServices.Optional()] object CompleteFormat) {
      throw new System.NotImplementedException();
    }
    public int Index {
      get {
        return this.indexValue;
      }
      internal set {
        this.indexValue = value;
      }
    }
    public OlResponseStatus MeetingResponseStatus {
      get {
        return this.meetingResponseStatusValue;
      }
      internal set {
        this.meetingResponseStatusValue = value;
      }
    }
    public string Name {
      get {
        return this.nameValue;
      }
      internal set {
        this.nameValue = value;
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
    public IPropertyAccessor PropertyAccessor {
      get {
        throw new System.NotImplementedException();
      }
    }
    public bool Resolve() {
      throw new System.NotImplementedException();
    }
    public bool Resolved {
      get {
        return this.resolvedValue;
      }
      internal set {
        this.resolvedValue = value;
      }
    }
    public bool Sendable {
      get {
        return this.sendableValue;
      }
      set {
        this.sendableValue = value;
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
    public OlTrackingStatus TrackingStatus {
      get {
        return this.trackingStatusValue;
      }
      set {
        this.trackingStatusValue = value;
      }
    }
    public System.DateTime TrackingStatusTime {
      get {
        return this.trackingStatusTimeValue;
      }
      set {
        this.trackingStatusTimeValue = value;
      }
    }
    public int Type {
      get {
        return this.typeValue;
      }
      set {
        this.typeValue = value;
      }
    }
    /// <summary>
    /// Clears the parent reference first, then the wrapper, which disposes it through the
    /// ComInstance setter.
    /// </summary>
    ~Recipient() {
      this.parentObject = null;
      this.ComInstance = null;
    }
  }
}
