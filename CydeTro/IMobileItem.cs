/*
 * Declares what a class must expose to act as a sendable message item with a mobile format. It
 * covers read-only metadata such as sender, sent and received times, size and conversation data,
 * plus editable fields such as Subject, To, the plain, HTML and SMIL bodies, and categories. It
 * also declares operations to save, send, copy, move, display, print and delete the item. The
 * interface holds no state of its own: every value comes from the implementing class, and Session,
 * Application and Parent link the item back to its owners.
 */
using System;
using System.Runtime.InteropServices;


namespace CydeTro
{

public interface IMobileItem
{
  IActions Actions { get; }
  IApplication Application { get; }
  IAttachments Attachments { get; }
  string BillingInformation { get; set; }
  string Body { get; set; }
  string Categories { get; set; }
  OlObjectClass Class { get; }
  /// <summary>
  /// SaveMode is an OlInspectorClose value, and how closing treats unsaved changes depends on the
  /// implementation's handling of that value.
  /// </summary>
  void Close(OlInspectorClose SaveMode);
  string Companies { get; set; }
  string ConversationIndex { get; }
  string ConversationTopic { get; }
  object Copy();
  int Count { get; }
  DateTime CreationTime { get; }
  void Delete();
  /// <summary>
  /// [Optional] lets C# callers leave Modal out entirely; because it is typed object, the interface
  /// puts no limit on what a caller may pass.
  /// </summary>
  void Display([Optional] object Modal);
  string EntryID { get; }
  IFormDescription FormDescription { get; }
  IInspector GetInspector { get; }
  string HTMLBody { get; set; }
  OlImportance Importance { get; set; }
  IItemProperties ItemProperties { get; }
  DateTime LastModificationTime { get; }
  object MAPIOBJECT { get; }
  string MessageClass { get; set; }
  string Mileage { get; set; }
  OlMobileFormat MobileFormat { get; }
  /// <summary>
  /// Move and Copy both return object, so callers must cast the result before using it as an item.
  /// </summary>
  object Move(IMAPIFolder DestFldr);
  bool NoAging { get; set; }
  int OutlookInternalVersion { get; }
  string OutlookVersion { get; }
  object Parent { get; }
  void PrintOut();
  IPropertyAccessor PropertyAccessor { get; }
  string ReceivedByEntryID { get; }
  string ReceivedByName { get; }
  DateTime ReceivedTime { get; }
  IRecipients Recipients { get; }
  string ReplyRecipientNames { get; }
  IRecipients ReplyRecipients { get; }
  string SMILBody { get; set; }
  void Save();
  void SaveAs(string Path, [Optional] object Type);
  bool Saved { get; }
  /// <summary>
  /// ForceSend is a required bool, so every caller has to choose a value explicitly.
  /// </summary>
  void Send(bool ForceSend);
  IAccount SendUsingAccount { get; set; }
  string SenderEmailAddress { get; }
  string SenderEmailType { get; }
  string SenderName { get; }
  OlSensitivity Sensitivity { get; set; }
  bool Sent { get; }
  DateTime SentOn { get; }
  INameSpace Session { get; }
  int Size { get; }
  string Subject { get; set; }
  bool Submitted { get; }
  string To { get; set; }
  bool UnRead { get; set; }
  IUserProperties UserProperties { get; }
}
}
