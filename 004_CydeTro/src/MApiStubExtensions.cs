namespace CydeTro {
  /// <summary>
  /// The button sets an alert can show. Values run from 0 to 6.
  /// </summary>
  public enum MsoAlertButtonType {
    /// <summary>1 button: OK</summary>
    msoAlertButtonOK = 0,

    /// <summary>2 buttons: OK and Cancel</summary>
    msoAlertButtonOKCancel = 1,

    /// <summary>3 buttons: Abort, Retry, and Ignore</summary>
    msoAlertButtonAbortRetryIgnore = 2,

    /// <summary>3 buttons: Yes, No, and Cancel</summary>
    msoAlertButtonYesNoCancel = 3,

    /// <summary>2 buttons: Yes and No</summary>
    msoAlertButtonYesNo = 4,

    /// <summary>2 buttons: Retry and Cancel</summary>
    msoAlertButtonRetryCancel = 5,

    /// <summary>4 buttons: Yes To All, No, and Cancel</summary>
    msoAlertButtonYesAllNoCancel = 6,
  }

  /// <summary>
  /// Values 0 to 4 pick a button by zero-based position. -1 means the default choice, so it must
  /// stay negative and apart from the positions.
  /// </summary>
  public enum MsoAlertCancelType
  {
    msoAlertCancelDefault = -1,
    msoAlertCancelFirst = 0,
    msoAlertCancelSecond = 1,
    msoAlertCancelThird = 2,
    msoAlertCancelFourth = 3,
    msoAlertCancelFifth = 4,
  }

  /// <summary>
  /// Values 0 to 4 pick the default button by zero-based position. This enum has no "no default"
  /// member.
  /// </summary>
  public enum MsoAlertDefaultType
  {
    msoAlertDefaultFirst = 0,
    msoAlertDefaultSecond = 1,
    msoAlertDefaultThird = 2,
    msoAlertDefaultFourth = 3,
    msoAlertDefaultFifth = 4,
  }

  /// <summary>
  /// Values run from 0 to 4, with 0 meaning no icon.
  /// </summary>
  public enum MsoAlertIconType {
    /// <summary>No icon</summary>
    msoAlertIconNoIcon = 0,

    /// <summary>Alert icon that signifies critical information</summary>
    msoAlertIconCritical = 1,

    /// <summary>Query icon</summary>
    msoAlertIconQuery = 2,

    /// <summary>Alert icon that warns</summary>
    msoAlertIconWarning = 3,

    /// <summary>Alert icon that informs</summary>
    msoAlertIconInfo = 4,
  }

  /// <summary>
  /// There is no member with value 0, so default(MsoAnimationType) matches no named animation. The
  /// values also have gaps, so do not loop over them as a range.
  /// </summary>
  public enum MsoAnimationType {
    /// <summary>
    ///   Agent opens its eyes, looks around, and then looks at the insertion point, if the user
    ///   is editing text, otherwise at top left of the screen.
    /// </summary>
    msoAnimationIdle = 1,

    /// <summary>Agent waves its hand.</summary>
    msoAnimationGreeting = 2,

    /// <summary>
    ///   Agent waves its hand, smiles, turns, waves again, and then disappears behind the
    ///   top of the screen.
    /// </summary>
    msoAnimationGoodbye = 3,

    /// <summary>
    ///   Agent opens its eyes, looks at the insertion point, if the user is editing text,
    ///   else at top left of the screen, and then gestures with its hand at the insertion
    ///   point or at the top left corner of the screen.
    /// </summary>
    msoAnimationBeginSpeaking = 4,

    /// <summary>Agent moves all of its parts into place.</summary>
    msoAnimationRestPose = 5,

    /// <summary>
    ///   Agent looks at the text, removes a page, holds it in front of itself, reviews it,
    ///   gestures at the page with its other hand, and then tears the page out of the pad.
    /// </summary>
    msoAnimationCharacterSuccessMajor = 6,

    /// <summary>
    ///   Agent looks at the insertion point, if a text box is open, or the top left corner
    ///   of the screen, pushes against the inside of the screen as if it has to pull
    ///   something, winds up, and pulls out a large exclamation point.
    /// </summary>
    msoAnimationGetAttentionMajor = 11,

    /// <summary>
    ///   Agent looks at the insertion point, if a text box is open, or the top left corner
    ///   of the screen, winds up, and pulls out a large exclamation point.
    /// </summary>
    msoAnimationGetAttentionMinor = 12,

    /// <summary>
    ///   Agent looks at the text box in which it will search, and then looks around in all
    ///   directions in a darkened screen that resembles a cone of light.
    /// </summary>
    msoAnimationSearching = 13,

    /// <summary>
    ///   Agent removes several pages from its notepad, writes on the pages as they slide
    ///   through its hands, puts the pages back in its notepad, rips off two copies of the
    ///   page, rolls them up, inserts them into a printer, and presses the print button.
    ///   The printer then rolls the pages out the bottom and the agent rips them off.
    /// </summary>
    msoAnimationPrinting = 18,

    /// <summary>
    ///   The agent gestures with its hand in the lower-right corner of the screen.
    ///   Specifically, the agent winds up, moves slightly left, and then gestures with its
    ///   left hand up, down, right and to the left.
    /// </summary>
    msoAnimationGestureRight = 19,

    /// <summary>
    ///   The agent looks at the insertion point or top left corner of the screen, removes a
    ///   page from a notepad, holds it up to look at it and then rips it off. It then
    ///   rolls the sheet into a half cylinder, proceeds to write directly on it, and then
    ///   throws the paper off screen.
    /// </summary>
    msoAnimationWritingNotingSomething = 22,

    /// <summary>
    ///   The agent removes and reviews several pages from its organizer, and then places the
    ///   pages back in the organizer.
    /// </summary>
    msoAnimationWorkingAtSomething = 23,

    /// <summary>
    ///   The agent rests its arm on its chin, looks up, around inspecting thoughts above,
    ///   then looks slightly upwards or at the screen.
    /// </summary>
    msoAnimationThinking = 24,

    /// <summary>
    ///   Agent opens the envelope, pulls out a letter that resembles a telegram, reads it,
    ///   makes a facial expression such as surprise, and then pushes the letter back in and
    ///   licks the glue flap. Agent then seals the envelope and pushes it up off the screen.
    /// </summary>
    msoAnimationSendingMail = 25,

    /// <summary>
    ///   Agent holds its ear and looks intently toward the insertion point or top left
    ///   corner of the screen.
    /// </summary>
    msoAnimationListensToComputer = 26,

    /// <summary>
    /// Value 31, with no summary.
    /// </summary>
    msoAnimationDisappear = 31,

    /// <summary>
    /// Value 32, next to msoAnimationDisappear.
    /// </summary>
    msoAnimationAppear = 32,

    /// <summary>Agent wears a Renaissance Faire outfit and drawstring hat.</summary>
    msoAnimationGetArtsy = 100,

    /// <summary>Agent wears a futuristic jumpsuit and ray gun.</summary>
    msoAnimationGetTechy = 101,

    /// <summary>Agent wears a magician's cape and a hat with stars on it.</summary>
    msoAnimationGetWizardy = 102,

    /// <summary>
    ///   The agent is checking for something in four places. The agent winds up and points
    ///   in four different directions, as if making four different points. Usually, the
    ///   agent points in the same sequence: up, right, down, and left.
    /// </summary>
    msoAnimationCheckingSomething = 103,

    /// <summary>Agent tips its head downward.</summary>
    msoAnimationLookDown = 104,

    /// <summary>Agent tips its head diagonally down and to the left.</summary>
    msoAnimationLookDownLeft = 105,

    /// <summary>Agent tips its head diagonally down and to the right.</summary>
    msoAnimationLookDownRight = 106,

    /// <summary>Agent tips its head to the left.</summary>
    msoAnimationLookLeft = 107,

    /// <summary>Agent tips its head to the right.</summary>
    msoAnimationLookRight = 108,

    /// <summary>Agent tips its head upward.</summary>
    msoAnimationLookUp = 109,

    /// <summary>Agent tips its head diagonally up and to the left.</summary>
    msoAnimationLookUpLeft = 110,

    /// <summary>Agent tips its head diagonally up and to the right.</summary>
    msoAnimationLookUpRight = 111,

    /// <summary>
    ///   The agent prepares a diskette, extends it to the viewer as if it's going to
    ///   insert it into a disk drive, winds up, and spins it around on its forefinger and
    ///   pinkie like a basketball.
    /// </summary>
    msoAnimationSaving = 112,

    /// <summary>
    ///   The agent gestures to something down, specifically, it winds up and gestures with
    ///   its right hand.
    /// </summary>
    msoAnimationGestureDown = 113,

    /// <summary>
    ///   The agent gestures to something left, specifically, it winds up and gestures with
    ///   its right hand up, down, left, and then to its side.
    /// </summary>
    msoAnimationGestureLeft = 114,

    /// <summary>
    ///   The agent gestures to something up, specifically, it winds up and gestures with
    ///   its right hand.
    /// </summary>
    msoAnimationGestureUp = 115,

    /// <summary>
    ///   The agent picks up a miniature trashcan, makes a shooting motion with its arm
    ///   begins to turn ccw, continues to shoot (simulating a turning of its body),
    ///   finishes by continuing to toss the trash can.
    /// </summary>
    msoAnimationEmptyTrash = 116,
  }

  /// <summary>
  /// Values start at 1, so default(MsoAppLanguageID) is not a named member.
  /// </summary>
  public enum MsoAppLanguageID {
    /// <summary>Installation language</summary>
    msoLanguageIDInstall = 1,

    /// <summary>Language of a specific user interface installation (UI)</summary>
    msoLanguageIDUI = 2,

    /// <summary>Language of the Help installed</summary>
    msoLanguageIDHelp = 3,

    /// <summary>Current language that should be used for messages, menus, and so on.</summary>
    msoLanguageIDExeMode = 4,

    /// <summary>UI language present when this Microsoft Office app was installed.</summary>
    msoLanguageIDUIPrevious = 5,
  }

  /// <summary>
  /// The buttons are negative numbers from -15 to -1, and 0 means no button.
  /// </summary>
  public enum MsoBalloonButtonType {
    /// <summary>Yes to all button</summary>
    msoBalloonButtonYesToAll = -15,

    /// <summary>Options button</summary>
    msoBalloonButtonOptions = -14,

    /// <summary>The Show Tips button</summary>
    msoBalloonButtonTips = -13,

    /// <summary>The Close button</summary>
    msoBalloonButtonClose = -12,

    /// <summary>The Snooze button</summary>
    msoBalloonButtonSnooze = -11,

    /// <summary>The Search button</summary>
    msoBalloonButtonSearch = -10,

    /// <summary>The Ignore button</summary>
    msoBalloonButtonIgnore = -9,

    /// <summary>The Abort button</summary>
    msoBalloonButtonAbort = -8,

    /// <summary>The Retry button</summary>
    msoBalloonButtonRetry = -7,

    /// <summary>The Next button</summary>
    msoBalloonButtonNext = -6,

    /// <summary>The Back button</summary>
    msoBalloonButtonBack = -5,

    /// <summary>The No button</summary>
    msoBalloonButtonNo = -4,

    /// <summary>The Yes button</summary>
    msoBalloonButtonYes = -3,

    /// <summary>The Cancel button</summary>
    msoBalloonButtonCancel = -2,

    /// <summary>The OK button</summary>
    msoBalloonButtonOK = -1,

    /// <summary>No button.</summary>
    msoBalloonButtonNull = 0,
  }

  /// <summary>
  /// 0 means no error, and the other values from 1 to 11 are error kinds.
  /// </summary>
  public enum MsoBalloonErrorType {
    /// <summary>No error</summary>
    msoBalloonErrorNone = 0,

    /// <summary>Other error</summary>
    msoBalloonErrorOther = 1,

    /// <summary>Balloon is too big for the screen</summary>
    msoBalloonErrorTooBig = 2,

    /// <summary>Out of memory</summary>
    msoBalloonErrorOutOfMemory = 3,

    /// <summary>Picture reference is bad</summary>
    msoBalloonErrorBadPictureRef = 4,

    /// <summary>Other reference is bad</summary>
    msoBalloonErrorBadReference = 5,

    /// <summary>No button for a modal balloon</summary>
    msoBalloonErrorButtonlessModal = 6,

    /// <summary>Button for modeless balloon</summary>
    msoBalloonErrorButtonModeless = 7,

    /// <summary>Bad character in the balloon text</summary>
    msoBalloonErrorBadCharacter = 8,

    /// <summary>COM failure</summary>
    msoBalloonErrorCOMFailure = 9,

    /// <summary>Should be a modal (only button that has char in msoBalloon is shown)</summary>
    msoBalloonErrorCharNotTopmostForModal = 10,

    /// <summary>Too many controls</summary>
    msoBalloonErrorTooManyControls = 11,
  }

  /// <summary>
  /// Chooses how the text lines are prefixed: nothing, bullets or numbers.
  /// </summary>
  public enum MsoBalloonType {
    /// <summary>No bullets or numbers</summary>
    msoBalloonTypeButtons = 0,

    /// <summary>Bullets before the text</summary>
    msoBalloonTypeBullets = 1,

    /// <summary>Numbers before the text</summary>
    msoBalloonTypeNumbers = 2,
  }

  /// <summary>
  /// Values 0 to 3 are the docked edges, and values 4 to 6 are the other placements.
  /// </summary>
  public enum MsoBarPosition {
    msoBarLeft = 0,
    msoBarTop = 1,
    msoBarRight = 2,
    msoBarBottom = 3,

    /// <summary>
    ///   The bar floats over the document. If a floating bar is part of a window or is
    ///   tearable, you can change its position but you cannot dock it.
    /// </summary>
    msoBarFloating = 4,

    /// <summary>
    ///   The bar appears only as a shortcut menu. The shortcut menu appears when a general-
    ///   purpose bar appears at this location.
    /// </summary>
    msoBarPopup = 5,

    /// <summary>
    ///   The bar appears in the built-in menu bar at the top of the Microsoft Access window.
    /// </summary>
    msoBarMenuBar = 6,
  }

  /// <summary>
  /// Each value is its own bit, so combine them with bitwise OR. For example, NoResize 2 | NoMove 4
  /// gives 6. The enum has no Flags attribute, so ToString on a combined value prints the number.
  /// </summary>
  public enum MsoBarProtection {
    msoBarNoProtection = 0,
    msoBarNoCustomize = 1,
    msoBarNoResize = 2,
    msoBarNoMove = 4,
    msoBarNoChangeVisible = 8,
    msoBarNoChangeDock = 16,
    msoBarNoVerticalDock = 32,
    msoBarNoHorizontalDock = 64,
  }

  /// <summary>
  /// Values 0 to 2.
  /// </summary>
  public enum MsoBarType {
    /// <summary>
    ///   Normal bar. By default, this bar type appears as a toolbar at the bottom of the
    ///   screen.
    /// </summary>
    msoBarTypeNormal = 0,

    /// <summary>
    ///   Menu bar. By default, the bar type appears as a menu bar at the top of the screen.
    /// </summary>
    msoBarTypeMenuBar = 1,

    /// <summary>Shortcut menu. By default, this bar type appears as a popup.</summary>
    msoBarTypePopup = 2,
  }

  /// <summary>
  /// Values run from 0 to 14 with no gaps. 0 means no buttons.
  /// </summary>
  public enum MsoButtonSetType {
    /// <summary>No buttons: The balloon must be handled programmatically.</summary>
    msoButtonSetNone = 0,

    /// <summary>OK button only</summary>
    msoButtonSetOK = 1,

    /// <summary>Cancel button only</summary>
    msoButtonSetCancel = 2,

    /// <summary>OK and Cancel buttons</summary>
    msoButtonSetOkCancel = 3,

    /// <summary>Yes and No buttons</summary>
    msoButtonSetYesNo = 4,

    /// <summary>Yes, No, and Cancel buttons</summary>
    msoButtonSetYesNoCancel = 5,

    /// <summary>Back and Close buttons</summary>
    msoButtonSetBackClose = 6,

    /// <summary>Next and Close buttons</summary>
    msoButtonSetNextClose = 7,

    /// <summary>Back, Next, and Close buttons</summary>
    msoButtonSetBackNextClose = 8,

    /// <summary>Retry and Cancel buttons</summary>
    msoButtonSetRetryCancel = 9,

    /// <summary>Abort, Retry, and Ignore buttons</summary>
    msoButtonSetAbortRetryIgnore = 10,

    /// <summary>Search and Close buttons</summary>
    msoButtonSetSearchClose = 11,

    /// <summary>Back, Next, and Snooze buttons</summary>
    msoButtonSetBackNextSnooze = 12,

    /// <summary>Tips, Options, and Close buttons</summary>
    msoButtonSetTipsOptionsClose = 13,

    /// <summary>
    /// Value 14, the last member, with no summary.
    /// </summary>
    msoButtonSetYesAllNoCancel = 14,
  }

  /// <summary>
  /// Two styles: 0 for hover and 1 for full.
  /// </summary>
  public enum MsoContactCardStyle
  {
    msoContactCardHover = 0,
    msoContactCardFull = 1,
  }

  /// <summary>
  /// The values form two bits: 1 is Server and 2 is Client. Both, value 3, equals Server | Client.
  /// </summary>
  public enum MsoControlOLEUsage
  {
    msoControlOLEUsageNeither = 0,
    msoControlOLEUsageServer = 1,
    msoControlOLEUsageClient = 2,
    msoControlOLEUsageBoth = 3,
  }

  /// <summary>
  /// Values run from 0 to 26 with no gaps.
  /// </summary>
  public enum MsoControlType {
    /// <summary>Custom control</summary>
    msoControlCustom = 0,

    /// <summary>Command button in a toolbar or menu.</summary>
    msoControlButton = 1,

    /// <summary>Text box in a toolbar or menu.</summary>
    msoControlEdit = 2,

    /// <summary>Drop-down list in a toolbar or menu.</summary>
    msoControlDropdown = 3,

    /// <summary>Combo box in a toolbar or menu.</summary>
    msoControlComboBox = 4,

    /// <summary>Command button drop down.</summary>
    msoControlButtonDropdown = 5,

    /// <summary>Split drop down.</summary>
    msoControlSplitDropdown = 6,

    /// <summary>Drop down list.</summary>
    msoControlOCXDropdown = 7,

    /// <summary>Gallery with no default visual appearance.</summary>
    msoControlGenericDropdown = 8,

    /// <summary>Gallery with the visual appearance of a color selector.</summary>
    msoControlGraphicDropdown = 9,

    /// <summary>Drop-down menu.</summary>
    msoControlPopup = 10,

    /// <summary>Picture selector with the visual appearance of a palette.</summary>
    msoControlGraphicPopup = 11,

    /// <summary>Command button that opens a drop-down menu.</summary>
    msoControlButtonPopup = 12,

    /// <summary>Button split from a drop-down menu.</summary>
    msoControlSplitButtonPopup = 13,

    /// <summary>
    ///   Popup that holds a button for each in a set of most recently used commands.
    /// </summary>
    msoControlSplitButtonMRUPopup = 14,

    /// <summary>
    ///   Label that displays static text. Most frequently seen in the New Row or New Column
    ///   controls.
    /// </summary>
    msoControlLabel = 15,

    /// <summary>Object that pops out to display a 2-dimensional grid.</summary>
    msoControlExpandingGrid = 16,

    /// <summary>Grid button of a popup with no default visual appearance.</summary>
    msoControlSplitExpandingGrid = 17,

    /// <summary>Grid with no default visual appearance.</summary>
    msoControlGrid = 18,

    /// <summary>Visual appearance of a gauge.</summary>
    msoControlGauge = 19,

    /// <summary>Graphical combo box.</summary>
    msoControlGraphicCombo = 20,

    /// <summary>Task pane</summary>
    msoControlPane = 21,

    /// <summary>Activex object</summary>
    msoControlActiveX = 22,

    /// <summary>
    ///   A definable pair of arrow buttons attached to a text box. You use a spin button to
    ///   sequentially increment or decrement a value. You determine the value’s minimum and
    ///   maximum values, how much the value increments or decrements when you click the
    ///   spin button, and how the value’s text representation appears.
    /// </summary>
    msoControlSpinner = 23,

    /// <summary>Extended label.</summary>
    msoControlLabelEx = 24,

    /// <summary>
    ///   Shows the custom task pane for the CommandBar using this control, if any.
    /// </summary>
    msoControlWorkPane = 25,

    /// <summary>Editable combo box with AutoComplete</summary>
    msoControlAutoCompleteCombo = 26,
  }

  /// <summary>
  /// Values 0 to 2.
  /// </summary>
  public enum MsoFeatureInstall
  {
    msoFeatureInstallNone = 0,
    msoFeatureInstallOnDemand = 1,
    msoFeatureInstallOnDemandWithUI = 2,
  }

  /// <summary>
  /// There is no member with value 1, so the values skip from 0 to 2.
  /// </summary>
  public enum MsoIconType {
    /// <summary>No icon</summary>
    msoIconNone = 0,

    /// <summary>
    /// Value 2, with no summary.
    /// </summary>
    msoIconAlert = 2,

    /// <summary>Light bulb</summary>
    msoIconTip = 3,

    /// <summary>"i" in a speech balloon</summary>
    msoIconAlertInfo = 4,

    /// <summary>! (exclamation) in yellow bullet</summary>
    msoIconAlertWarning = 5,

    /// <summary>? (question mark) in blue bullet</summary>
    msoIconAlertQuery = 6,

    /// <summary>! (exclamation point) in red bullet</summary>
    msoIconAlertCritical = 7,
  }

  /// <summary>
  /// Values are numeric language codes. -2 and 0 are special members, Mixed and None. Several names
  /// share a value, so ToString or Enum.GetName on a shared value may return either name.
  /// </summary>
  public enum MsoLanguageID {
    msoLanguageIDMixed = -2,
    msoLanguageIDNone = 0,
    msoLanguageIDNoProofing = 1024,
    msoLanguageIDArabic = 1025,
    msoLanguageIDBulgarian = 1026,
    msoLanguageIDCatalan = 1027,
    msoLanguageIDTraditionalChinese = 1028,
    msoLanguageIDCzech = 1029,
    msoLanguageIDDanish = 1030,
    msoLanguageIDGerman = 1031,
    msoLanguageIDGreek = 1032,
    msoLanguageIDEnglishUS = 1033,
    msoLanguageIDSpanish = 1034,
    msoLanguageIDFinnish = 1035,
    msoLanguageIDFrench = 1036,
    msoLanguageIDHebrew = 1037,
    msoLanguageIDHungarian = 1038,
    msoLanguageIDIcelandic = 1039,
    msoLanguageIDItalian = 1040,
    msoLanguageIDJapanese = 1041,
    msoLanguageIDKorean = 1042,
    msoLanguageIDDutch = 1043,
    msoLanguageIDNorwegianBokmol = 1044,
    msoLanguageIDPolish = 1045,
    msoLanguageIDBrazilianPortuguese = 1046,
    msoLanguageIDRhaetoRomanic = 1047,
    msoLanguageIDRomanian = 1048,
    msoLanguageIDRussian = 1049,
    msoLanguageIDCroatian = 1050,
    msoLanguageIDSlovak = 1051,
    msoLanguageIDAlbanian = 1052,
    msoLanguageIDSwedish = 1053,
    msoLanguageIDThai = 1054,
    msoLanguageIDTurkish = 1055,
    msoLanguageIDUrdu = 1056,
    msoLanguageIDIndonesian = 1057,
    msoLanguageIDUkrainian = 1058,
    msoLanguageIDByelorussian = 1059,
    msoLanguageIDSlovenian = 1060,
    msoLanguageIDEstonian = 1061,
    msoLanguageIDLatvian = 1062,
    msoLanguageIDLithuanian = 1063,
    msoLanguageIDTajik = 1064,
    msoLanguageIDFarsi = 1065,
    msoLanguageIDVietnamese = 1066,
    msoLanguageIDArmenian = 1067,
    msoLanguageIDAzeriLatin = 1068,
    msoLanguageIDBasque = 1069,
    msoLanguageIDSorbian = 1070,
    msoLanguageIDMacedonianFYROM = 1071,

    /// <summary>
    /// Shares 1071 with msoLanguageIDMacedonianFYROM. The restricted flag hides this name from
    /// type-library browsers, but it still parses and compares as equal.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibVar(
      System.Runtime.InteropServices.TypeLibVarFlags.FRestricted)]
    msoLanguageIDMacedonian = 1071,

    /// <summary>
    /// Sesotho and Sutu are both 1072, so they cannot be told apart once converted to a number.
    /// </summary>
    msoLanguageIDSesotho = 1072,
    msoLanguageIDSutu = 1072,
    msoLanguageIDTsonga = 1073,
    msoLanguageIDTswana = 1074,
    msoLanguageIDVenda = 1075,
    msoLanguageIDXhosa = 1076,
    msoLanguageIDZulu = 1077,
    msoLanguageIDAfrikaans = 1078,
    msoLanguageIDGeorgian = 1079,
    msoLanguageIDFaeroese = 1080,
    msoLanguageIDHindi = 1081,
    msoLanguageIDMaltese = 1082,
    msoLanguageIDSamiLappish = 1083,
    msoLanguageIDGaelicScotland = 1084,
    msoLanguageIDYiddish = 1085,
    msoLanguageIDMalaysian = 1086,
    msoLanguageIDKazakh = 1087,
    msoLanguageIDKirghiz = 1088,
    /// <summary>
    /// Shares 1088 with msoLanguageIDKirghiz.
    /// </summary>
    msoLanguageIDKyrgyz = 1088,
    msoLanguageIDSwahili = 1089,
    msoLanguageIDTurkmen = 1090,
    msoLanguageIDUzbekLatin = 1091,
    msoLanguageIDTatar = 1092,
    msoLanguageIDBengali = 1093,
    msoLanguageIDPunjabi = 1094,
    msoLanguageIDGujarati = 1095,
    msoLanguageIDOriya = 1096,
    msoLanguageIDTamil = 1097,
    msoLanguageIDTelugu = 1098,
    msoLanguageIDKannada = 1099,
    msoLanguageIDMalayalam = 1100,
    msoLanguageIDAssamese = 1101,
    msoLanguageIDMarathi = 1102,
    msoLanguageIDSanskrit = 1103,
    msoLanguageIDMongolian = 1104,
    msoLanguageIDTibetan = 1105,
    msoLanguageIDWelsh = 1106,
    msoLanguageIDKhmer = 1107,
    msoLanguageIDLao = 1108,
    msoLanguageIDBurmese = 1109,
    msoLanguageIDGalician = 1110,
    msoLanguageIDKonkani = 1111,
    msoLanguageIDManipuri = 1112,
    msoLanguageIDSindhi = 1113,
    msoLanguageIDSyriac = 1114,
    msoLanguageIDSinhalese = 1115,
    msoLanguageIDCherokee = 1116,
    msoLanguageIDInuktitut = 1117,
    msoLanguageIDAmharic = 1118,
    msoLanguageIDTamazight = 1119,
    msoLanguageIDKashmiri = 1120,
    msoLanguageIDNepali = 1121,
    msoLanguageIDFrisianNetherlands = 1122,
    msoLanguageIDPashto = 1123,
    msoLanguageIDFilipino = 1124,
    msoLanguageIDDivehi = 1125,
    msoLanguageIDEdo = 1126,
    msoLanguageIDFulfulde = 1127,
    msoLanguageIDHausa = 1128,
    msoLanguageIDIbibio = 1129,
    msoLanguageIDYoruba = 1130,
    msoLanguageIDQuechuaBolivia = 1131,
    msoLanguageIDSepedi = 1132,
    msoLanguageIDIgbo = 1136,
    msoLanguageIDKanuri = 1137,
    msoLanguageIDOromo = 1138,
    msoLanguageIDTigrignaEthiopic = 1139,
    msoLanguageIDGuarani = 1140,
    msoLanguageIDHawaiian = 1141,
    msoLanguageIDLatin = 1142,
    msoLanguageIDSomali = 1143,
    msoLanguageIDYi = 1144,
    msoLanguageIDMaori = 1153,
    msoLanguageIDArabicIraq = 2049,
    msoLanguageIDSimplifiedChinese = 2052,
    msoLanguageIDSwissGerman = 2055,
    msoLanguageIDEnglishUK = 2057,
    msoLanguageIDMexicanSpanish = 2058,
    msoLanguageIDBelgianFrench = 2060,
    msoLanguageIDSwissItalian = 2064,
    msoLanguageIDBelgianDutch = 2067,
    msoLanguageIDNorwegianNynorsk = 2068,
    msoLanguageIDPortuguese = 2070,
    msoLanguageIDRomanianMoldova = 2072,
    msoLanguageIDRussianMoldova = 2073,
    msoLanguageIDSerbianLatin = 2074,
    msoLanguageIDSwedishFinland = 2077,
    msoLanguageIDAzeriCyrillic = 2092,
    msoLanguageIDGaelicIreland = 2108,
    msoLanguageIDMalayBruneiDarussalam = 2110,
    msoLanguageIDUzbekCyrillic = 2115,
    /// <summary>
    /// Carries the restricted type-library flag, like the other hidden members of this enum.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibVar(
      System.Runtime.InteropServices.TypeLibVarFlags.FRestricted)]
    msoLanguageIDDzongkhaBhutan = 2129,
    msoLanguageIDSindhiPakistan = 2137,
    msoLanguageIDTamazightLatin = 2143,
    msoLanguageIDKashmiriDevanagari = 2144,
    msoLanguageIDQuechuaEcuador = 2155,
    msoLanguageIDTigrignaEritrea = 2163,
    msoLanguageIDArabicEgypt = 3073,
    msoLanguageIDChineseHongKongSAR = 3076,
    msoLanguageIDGermanAustria = 3079,
    msoLanguageIDEnglishAUS = 3081,
    msoLanguageIDSpanishModernSort = 3082,
    msoLanguageIDFrenchCanadian = 3084,
    msoLanguageIDSerbianCyrillic = 3098,
    msoLanguageIDQuechuaPeru = 3179,
    msoLanguageIDArabicLibya = 4097,
    msoLanguageIDChineseSingapore = 4100,
    msoLanguageIDGermanLuxembourg = 4103,
    msoLanguageIDEnglishCanadian = 4105,
    msoLanguageIDSpanishGuatemala = 4106,
    msoLanguageIDSwissFrench = 4108,
    msoLanguageIDBosnian = 4122,
    msoLanguageIDArabicAlgeria = 5121,
    msoLanguageIDChineseMacaoSAR = 5124,
    msoLanguageIDGermanLiechtenstein = 5127,
    msoLanguageIDEnglishNewZealand = 5129,
    msoLanguageIDSpanishCostaRica = 5130,
    msoLanguageIDFrenchLuxembourg = 5132,
    msoLanguageIDBosnianBosniaHerzegovinaLatin = 5146,
    msoLanguageIDArabicMorocco = 6145,
    msoLanguageIDEnglishIreland = 6153,
    msoLanguageIDSpanishPanama = 6154,
    msoLanguageIDFrenchMonaco = 6156,
    msoLanguageIDSerbianBosniaHerzegovinaLatin = 6170,
    msoLanguageIDArabicTunisia = 7169,
    msoLanguageIDEnglishSouthAfrica = 7177,
    msoLanguageIDSpanishDominicanRepublic = 7178,
    msoLanguageIDFrenchWestIndies = 7180,
    msoLanguageIDSerbianBosniaHerzegovinaCyrillic = 7194,
    msoLanguageIDArabicOman = 8193,
    msoLanguageIDEnglishJamaica = 8201,
    msoLanguageIDSpanishVenezuela = 8202,
    msoLanguageIDFrenchReunion = 8204,
    msoLanguageIDBosnianBosniaHerzegovinaCyrillic = 8218,
    msoLanguageIDArabicYemen = 9217,
    msoLanguageIDEnglishCaribbean = 9225,
    msoLanguageIDSpanishColombia = 9226,
    msoLanguageIDFrenchCongoDRC = 9228,

    /// <summary>
    /// Shares 9228 with msoLanguageIDFrenchCongoDRC, and is hidden by the restricted flag.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibVar(
      System.Runtime.InteropServices.TypeLibVarFlags.FRestricted)]
    msoLanguageIDFrenchZaire = 9228,

    msoLanguageIDArabicSyria = 10241,
    msoLanguageIDEnglishBelize = 10249,
    msoLanguageIDSpanishPeru = 10250,
    msoLanguageIDFrenchSenegal = 10252,
    msoLanguageIDArabicJordan = 11265,
    msoLanguageIDEnglishTrinidadTobago = 11273,
    msoLanguageIDSpanishArgentina = 11274,
    msoLanguageIDFrenchCameroon = 11276,
    msoLanguageIDArabicLebanon = 12289,
    msoLanguageIDEnglishZimbabwe = 12297,
    msoLanguageIDSpanishEcuador = 12298,
    msoLanguageIDFrenchCotedIvoire = 12300,
    msoLanguageIDArabicKuwait = 13313,
    msoLanguageIDEnglishPhilippines = 13321,
    msoLanguageIDSpanishChile = 13322,
    msoLanguageIDFrenchMali = 13324,
    msoLanguageIDArabicUAE = 14337,
    msoLanguageIDEnglishIndonesia = 14345,
    msoLanguageIDSpanishUruguay = 14346,
    msoLanguageIDFrenchMorocco = 14348,
    msoLanguageIDArabicBahrain = 15361,
    msoLanguageIDSpanishParaguay = 15370,
    msoLanguageIDFrenchHaiti = 15372,
    msoLanguageIDArabicQatar = 16385,
    msoLanguageIDSpanishBolivia = 16394,
    msoLanguageIDSpanishElSalvador = 17418,
    msoLanguageIDSpanishHonduras = 18442,
    msoLanguageIDSpanishNicaragua = 19466,
    msoLanguageIDSpanishPuertoRico = 20490,
  }

  public enum MsoMenuAnimation {
    /// <summary>Pops up in the menu</summary>
    msoMenuAnimationNone = 0,

    /// <summary>Random animation</summary>
    msoMenuAnimationRandom = 1,

    /// <summary>Unfold from the top bar</summary>
    msoMenuAnimationUnfold = 2,

    /// <summary>Slide into place from the top bar</summary>
    msoMenuAnimationSlide = 3,
  }

  public enum MsoModeType {
    /// <summary>
    ///   Modal balloon: The balloon must be closed before other parts of the application
    ///   window are available.
    /// </summary>
    msoModeModal = 0,

    /// <summary>
    ///   A modeless balloon that automatically closes when the user selects something off
    ///   the balloon. If the user selects one of the callback keys, the application is
    ///   notified before the balloon closes.
    /// </summary>
    msoModeAutoDown = 1,

    /// <summary>
    ///   Modeless balloon: The balloon has to be closed programmatically, but other parts
    ///   of the application window remain available.
    /// </summary>
    msoModeModeless = 2,
  }

  /// <summary>
  /// msoPickerFieldMax, value 5, comes right after the last real field. Keep it last if members are
  /// added.
  /// </summary>
  public enum MsoPickerField
  {
    msoPickerFieldUnknown = 0,
    msoPickerFieldDateTime = 1,
    msoPickerFieldNumber = 2,
    msoPickerFieldText = 3,
    msoPickerFieldUser = 4,
    msoPickerFieldMax = 5,
  }

  /// <summary>
  /// Values 0 to 3.
  /// </summary>
  public enum MsoWizardActType {
    msoWizardActInactive = 0,
    msoWizardActActive = 1,
    msoWizardActSuspend = 2,
    msoWizardActResume = 3,
  }

  /// <summary>
  /// Values run from 0 to 5. olOtherAccount covers any account that does not fit a named type.
  /// </summary>
  public enum OlAccountType
  {
    /// <summary>A Microsoft Exchange account.</summary>
    olExchange = 0,

    /// <summary>An Internet Mail Access Protocol (IMAP) account.</summary>
    olImap = 1,

    /// <summary>A Post Office Protocol 3 (POP3) account.</summary>
    olPop3 = 2,

    /// <summary>
    ///   A Microsoft Outlook Hypertext Transfer Protocol (HTTP) account.
    /// </summary>
    olHttp = 3,

    /// <summary>A Microsoft Exchange ActiveSync (EAS) account.</summary>
    olEas = 4,

    /// <summary>An account that does not have a specified <see cref="CydeTro.OlAccountType" />.</summary>
    olOtherAccount = 5,
  }

  public enum OlActionCopyLike
  {
    /// <summary>Specifies Reply.</summary>
    olReply = 0,

    /// <summary>Specifies ReplyAll.</summary>
    olReplyAll = 1,

    /// <summary>Specifies Forward.</summary>
    olForward = 2,

    /// <summary>Specifies a ReplyFolder.</summary>
    olReplyFolder = 3,

    /// <summary>Specifies Respond.</summary>
    olRespond = 4,
  }

  /// <summary>
  /// 0 to 5 are the reply styles. olReplyTickOriginalText is set apart at 1000, so do not treat the
  /// values as one continuous range.
  /// </summary>
  public enum OlActionReplyStyle
  {
    /// <summary>
    ///   Specifies omitting the original text from the reply in the response style.
    /// </summary>
    olOmitOriginalText = 0,

    /// <summary>
    ///   Specifies embedding the original message in the reply in the response style.
    /// </summary>
    olEmbedOriginalItem = 1,

    /// <summary>
    ///   Specifies including the original text in the reply in the response style.
    /// </summary>
    olIncludeOriginalText = 2,

    /// <summary>
    ///   Specifies indenting the original text in the reply in the response style.
    /// </summary>
    olIndentOriginalText = 3,

    /// <summary>
    ///   Specifies including a link to the original text in the reply in the response style.
    /// </summary>
    olLinkOriginalItem = 4,

    /// <summary>
    ///   Specifies inheriting the preference for the reply in the response style.
    /// </summary>
    olUserPreference = 5,

    /// <summary>
    ///   Specifies inserting the reply after the text you type in the response style.
    /// </summary>
    olReplyTickOriginalText = 1000,
  }

  public enum OlActionResponseStyle
  {
    /// <summary>Specifies Open.</summary>
    olOpen = 0,

    /// <summary>Specifies Send.</summary>
    olSend = 1,

    /// <summary>Specifies Prompt.</summary>
    olPrompt = 2,
  }

  public enum OlActionShowOn
  {
    /// <summary>The ResponseStyle to show the response does not show anywhere.</summary>
    olDontShow = 0,

    /// <summary>The ResponseStyle to show the response on the menu.</summary>
    olMenu = 1,

    /// <summary>
    ///   The ResponseStyle to show the response on the menu and toolbar.
    /// </summary>
    olMenuAndToolbar = 2,
  }

  public enum OlAddressEntryUserType
  {
    /// <summary>A Microsoft Exchange mailbox user.</summary>
    olExchangeUserAddressEntry = 0,

    /// <summary>A Microsoft Exchange distribution list.</summary>
    olExchangeDistributionListAddressEntry = 1,

    /// <summary>A Microsoft Exchange public folder.</summary>
    olExchangePublicFolderAddressEntry = 2,

    /// <summary>
    ///   An Exchange agent utilized to route messages to remote users not directly in the
    ///   Microsoft Exchange server directory.
    /// </summary>
    olExchangeAgentAddressEntry = 3,

    /// <summary>
    /// Value 4, with no summary.
    /// </summary>
    olExchangeOrganizationAddressEntry = 4,

    /// <summary>
    ///   A Microsoft Exchange user with a remote delivery mailbox that resides on a foreign
    ///   e-mail system. The Transport Provider type of the AddressEntry is X400.
    /// </summary>
    olExchangeRemoteUserAddressEntry = 5,

    /// <summary>
    ///   An Address entry will contain additional Contact information. Useful for People
    ///   pickers/dialogs.
    /// </summary>
    olOutlookContactAddressEntry = 10,

    /// <summary>
    ///   A Microsoft Outlook distribution list (contact group).
    /// </summary>
    olOutlookDistributionListAddressEntry = 11,

    /// <summary>A Lightweight Directory Access Protocol (LDAP) user.</summary>
    olLdapAddressEntry = 20,

    /// <summary>A Simple Mail Transfer Protocol (SMTP) user.</summary>
    olSmtpAddressEntry = 30,

    /// <summary>A recipient that does not fit in another category.</summary>
    olOtherAddressEntry = 40,
  }

  public enum OlAddressListType
  {
    /// <summary>A Microsoft Exchange global address list (GAL).</summary>
    olExchangeGlobalAddressList = 0,

    /// <summary>A Microsoft Exchange container.</summary>
    olExchangeContainer = 1,

    /// <summary>An Outlook address list.</summary>
    olOutlookAddressList = 2,

    /// <summary>An Outlook LDAP address list.</summary>
    olOutlookLdapAddressList = 3,

    /// <summary>A custom address list.</summary>
    olCustomAddressList = 4,
  }

  public enum OlAlign
  {
    /// <summary>Align the object to the left.</summary>
    olAlignLeft = 0,

    /// <summary>Align the object to the center.</summary>
    olAlignCenter = 1,

    /// <summary>Align the object to the right.</summary>
    olAlignRight = 2,
  }

  public enum OlAlwaysDeleteConversation
  {
    /// <summary>
    ///   New messages are to be kept when the conversation contains one or more recipients
    ///   that can manage the conversation.
    /// </summary>
    olDoNotDelete = 0,

    /// <summary>
    ///   New messages are to be deleted regardless of whether the conversation under
    ///   consideration contains one or more recipients that can manage the conversation.
    /// </summary>
    olAlwaysDelete = 1,

    /// <summary>Not supported.</summary>
    olAlwaysDeleteUnsupported = 2,
  }

  public enum OlAppointmentCopyOptions
  {
    /// <summary>Prompt the user.</summary>
    olPromptUser = 0,

    /// <summary>
    ///   Creates an appointment to replace the current meeting item in the calendar.
    /// </summary>
    olCreateAppointment = 1,

    /// <summary>
    ///   Copies the current meeting item with the acceptance status set to Accept.
    /// </summary>
    olCopyAsAccept = 2,
  }

  public enum OlAttachmentBlockLevel
  {
    /// <summary>No block level.</summary>
    olAttachmentBlockLevelNone = 0,

    /// <summary>Block level Open.</summary>
    olAttachmentBlockLevelOpen = 1,
  }

  /// <summary>
  /// There is no member with value 0 and the values jump from 1 to 4, so default(OlAttachmentType)
  /// matches no named attachment type.
  /// </summary>
  public enum OlAttachmentType
  {
    /// <summary>The attachment is a copy of the file.</summary>
    olByValue = 1,

    /// <summary>
    ///   The attachment is a shortcut to the file. You can use this option only when sending
    ///   items on a Microsoft Mail or Internet Mail network.
    /// </summary>
    olByReference = 4,

    /// <summary>The attachment is an embedded Outlook item.</summary>
    olEmbeddeditem = 5,

    /// <summary>An OLE object (embedded or linked) attachment.</summary>
    olOLE = 6,
  }

  public enum OlAutoDiscoverConnectionMode
  {
    /// <summary>Autodiscover connection mode not specified.</summary>
    olAutoDiscoverConnectionUnknown = 0,

    /// <summary>Autodiscover external connection mode.</summary>
    olAutoDiscoverConnectionExternal = 1,

    /// <summary>Autodiscover internal connection mode.</summary>
    olAutoDiscoverConnectionInternal = 2,

    /// <summary>Autodiscover internal domain connection mode.</summary>
    olAutoDiscoverConnectionInternalDomain = 3,
  }

  /// <summary>
  /// 0 previews all items, 1 previews unread ones and 2 previews none. Higher values do not mean
  /// more preview.
  /// </summary>
  public enum OlAutoPreview
  {
    olAutoPreviewAll = 0,
    olAutoPreviewUnread = 1,
    olAutoPreviewNone = 2,
  }

  public enum OlBodyFormat
  {
    /// <summary>The message format is unspecified.</summary>
    olFormatUnspecified = 0,

    /// <summary>The message is in plain-text format.</summary>
    olFormatPlain = 1,

    /// <summary>The message is in HTML format.</summary>
    olFormatHTML = 2,

    /// <summary>The message is in rich-text format.</summary>
    olFormatRichText = 3,
  }

  public enum OlBusinessCardType
  {
    /// <summary>Business card type specified by Outlook.</summary>
    olBusinessCardTypeOutlook = 0,

    /// <summary>Business card type specified by Microsoft Exchange.</summary>
    olBusinessCardTypeInterConnect = 1,
  }

  public enum OlBusyStatus
  {
    /// <summary>Available.</summary>
    olFree = 0,

    /// <summary>Tentatively busy.</summary>
    olTentative = 1,

    /// <summary>Busy.</summary>
    olBusy = 2,

    /// <summary>Out of the office.</summary>
    olOutOfOffice = 3,

    /// <summary>Working Elsewhere.</summary>
    olWorkingElsewhere = 4,
  }

  public enum OlCalendarDetail
  {
    /// <summary>Free or busy information appears.</summary>
    olFreeBusyOnly = 0,

    /// <summary>
    ///   Free or busy information appears along with the subject of each appointment.
    /// </summary>
    olFreeBusyAndSubject = 1,

    /// <summary>All information appears.</summary>
    olFullDetails = 2,
  }

  public enum OlCalendarMailFormat
  {
    /// <summary>
    ///   The format that Outlook 2000 and later uses when sending a daily calendar.
    /// </summary>
    olCalendarMailFormatDailySchedule = 0,

    /// <summary>
    ///   The format that Outlook 98 uses when sending a daily calendar.
    /// </summary>
    olCalendarMailFormatEventList = 1,
  }

  /// <summary>
  /// 0 means no colour, and 1 to 25 are the named colours. Values 16 to 25 are the dark variants of
  /// 1 to 10 in the same order, so, for example, Red 1 + 15 gives DarkRed 16.
  /// </summary>
  public enum OlCategoryColor
  {
    /// <summary>The color of the color category is undefined.</summary>
    olCategoryColorNone = 0,

    /// <summary>The color of the color category is red.</summary>
    olCategoryColorRed = 1,

    /// <summary>The color of the color category is orange.</summary>
    olCategoryColorOrange = 2,

    /// <summary>The color of the color category is peach.</summary>
    olCategoryColorPeach = 3,

    /// <summary>The color of the color category is yellow.</summary>
    olCategoryColorYellow = 4,

    /// <summary>The color of the color category is green.</summary>
    olCategoryColorGreen = 5,

    /// <summary>The color of the color category is teal.</summary>
    olCategoryColorTeal = 6,

    /// <summary>The color of the color category is olive.</summary>
    olCategoryColorOlive = 7,

    /// <summary>The color of the color category is blue.</summary>
    olCategoryColorBlue = 8,

    /// <summary>The color of the color category is purple.</summary>
    olCategoryColorPurple = 9,

    /// <summary>The color of the color category is maroon.</summary>
    olCategoryColorMaroon = 10,

    /// <summary>The color of the color category is steel.</summary>
    olCategoryColorSteel = 11,

    /// <summary>The color of the color category is dark steel.</summary>
    olCategoryColorDarkSteel = 12,

    /// <summary>The color of the color category is gray.</summary>
    olCategoryColorGray = 13,

    /// <summary>The color of the color category is dark gray.</summary>
    olCategoryColorDarkGray = 14,

    /// <summary>The color of the color category is black.</summary>
    olCategoryColorBlack = 15,

    /// <summary>The color of the color category is dark red.</summary>
    olCategoryColorDarkRed = 16,

    /// <summary>The color of the color category is dark orange.</summary>
    olCategoryColorDarkOrange = 17,

    /// <summary>The color of the color category is dark peach.</summary>
    olCategoryColorDarkPeach = 18,

    /// <summary>The color of the color category is dark yellow.</summary>
    olCategoryColorDarkYellow = 19,

    /// <summary>The color of the color category is dark green.</summary>
    olCategoryColorDarkGreen = 20,

    /// <summary>The color of the color category is dark teal.</summary>
    olCategoryColorDarkTeal = 21,

    /// <summary>The color of the color category is dark olive.</summary>
    olCategoryColorDarkOlive = 22,

    /// <summary>The color of the color category is dark blue.</summary>
    olCategoryColorDarkBlue = 23,

    /// <summary>The color of the color category is dark purple.</summary>
    olCategoryColorDarkPurple = 24,

    /// <summary>The color of the color category is dark maroon.</summary>
    olCategoryColorDarkMaroon = 25,
  }
}
