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

  /// <summary>
  /// 0 means no shortcut key; 1 to 11 stand for CTRL+F2 to CTRL+F12 in order.
  /// </summary>
  public enum OlCategoryShortcutKey
  {
    /// <summary>No shortcut key is assigned to the color category.</summary>
    olCategoryShortcutKeyNone = 0,

    /// <summary>The shortcut key for the color category is CTRL+F2.</summary>
    olCategoryShortcutKeyCtrlF2 = 1,

    /// <summary>The shortcut key for the color category is CTRL+F3.</summary>
    olCategoryShortcutKeyCtrlF3 = 2,

    /// <summary>The shortcut key for the color category is CTRL+F4.</summary>
    olCategoryShortcutKeyCtrlF4 = 3,

    /// <summary>The shortcut key for the color category is CTRL+F5.</summary>
    olCategoryShortcutKeyCtrlF5 = 4,

    /// <summary>The shortcut key for the color category is CTRL+F6.</summary>
    olCategoryShortcutKeyCtrlF6 = 5,

    /// <summary>The shortcut key for the color category is CTRL+F7.</summary>
    olCategoryShortcutKeyCtrlF7 = 6,

    /// <summary>The shortcut key for the color category is CTRL+F8.</summary>
    olCategoryShortcutKeyCtrlF8 = 7,

    /// <summary>The shortcut key for the color category is CTRL+F9.</summary>
    olCategoryShortcutKeyCtrlF9 = 8,

    /// <summary>The shortcut key for the color category is CTRL+F10.</summary>
    olCategoryShortcutKeyCtrlF10 = 9,

    /// <summary>The shortcut key for the color category is CTRL+F11.</summary>
    olCategoryShortcutKeyCtrlF11 = 10,

    /// <summary>The shortcut key for the color category is CTRL+F12.</summary>
    olCategoryShortcutKeyCtrlF12 = 11,
  }

  /// <summary>
  /// 0 is the automatic colour; 1 to 16 are the sixteen basic colours.
  /// </summary>
  public enum OlColor
  {
    /// <summary>The automatic color.</summary>
    olAutoColor = 0,

    /// <summary>Black.</summary>
    olColorBlack = 1,

    /// <summary>Maroon.</summary>
    olColorMaroon = 2,

    /// <summary>Green.</summary>
    olColorGreen = 3,

    /// <summary>Olive.</summary>
    olColorOlive = 4,

    /// <summary>Navy.</summary>
    olColorNavy = 5,

    /// <summary>Purple.</summary>
    olColorPurple = 6,

    /// <summary>Teal.</summary>
    olColorTeal = 7,

    /// <summary>Gray.</summary>
    olColorGray = 8,

    /// <summary>Silver.</summary>
    olColorSilver = 9,

    /// <summary>Red.</summary>
    olColorRed = 10,

    /// <summary>Lime.</summary>
    olColorLime = 11,

    /// <summary>Yellow.</summary>
    olColorYellow = 12,

    /// <summary>Blue.</summary>
    olColorBlue = 13,

    /// <summary>Fuchsia.</summary>
    olColorFuchsia = 14,

    /// <summary>Aqua.</summary>
    olColorAqua = 15,

    /// <summary>White.</summary>
    olColorWhite = 16,
  }

  public enum OlContactPhoneNumber
  {
    /// <summary>The assistant telephone number.</summary>
    olContactPhoneAssistant = 0,

    /// <summary>The business telephone number.</summary>
    olContactPhoneBusiness = 1,

    /// <summary>The second business telephone number.</summary>
    olContactPhoneBusiness2 = 2,

    /// <summary>The business fax telephone number.</summary>
    olContactPhoneBusinessFax = 3,

    /// <summary>The callback telephone number.</summary>
    olContactPhoneCallback = 4,

    /// <summary>The car telephone number.</summary>
    olContactPhoneCar = 5,

    /// <summary>The company main telephone number.</summary>
    olContactPhoneCompany = 6,

    /// <summary>The home telephone number.</summary>
    olContactPhoneHome = 7,

    /// <summary>The second home telephone number.</summary>
    olContactPhoneHome2 = 8,

    /// <summary>The home fax telephone number.</summary>
    olContactPhoneHomeFax = 9,

    /// <summary>The ISDN telephone number.</summary>
    olContactPhoneISDN = 10,

    /// <summary>The mobile telephone number.</summary>
    olContactPhoneMobile = 11,

    /// <summary>The other telephone number.</summary>
    olContactPhoneOther = 12,

    /// <summary>The other fax telephone number.</summary>
    olContactPhoneOtherFax = 13,

    /// <summary>The pager telephone number.</summary>
    olContactPhonePager = 14,

    /// <summary>The primary telephone number.</summary>
    olContactPhonePrimary = 15,

    /// <summary>The radio telephone number.</summary>
    olContactPhoneRadio = 16,

    /// <summary>The telex telephone number.</summary>
    olContactPhoneTelex = 17,

    /// <summary>The TTY/TDD telephone number.</summary>
    olContactPhoneTTYTTD = 18,
  }

  /// <summary>
  /// Each day is one bit (Sunday 1 to Saturday 64), and a mask is the sum of its days. The enum has
  /// no Flags attribute, so ToString on a combined value prints the number.
  /// </summary>
  public enum OlDaysOfWeek
  {
    /// <summary>Sunday.</summary>
    olSunday = 1,

    /// <summary>Monday.</summary>
    olMonday = 2,

    /// <summary>Tuesday.</summary>
    olTuesday = 4,

    /// <summary>Wednesday.</summary>
    olWednesday = 8,

    /// <summary>Thursday.</summary>
    olThursday = 16,

    /// <summary>Friday.</summary>
    olFriday = 32,

    /// <summary>Saturday.</summary>
    olSaturday = 64,
  }

  public enum OlDefaultExpandCollapseSetting
  {
    /// <summary>All groups are expanded.</summary>
    olAllExpanded = 0,

    /// <summary>All groups are collapsed.</summary>
    olAllCollapsed = 1,

    /// <summary>Groups are shown as they were last viewed.</summary>
    olLastViewed = 2,
  }

  /// <summary>
  /// The values are the mail client's default folder ids and have gaps. ToplevelFolder (0) is not
  /// one of them: it is this program's own starting value for "no default folder chosen yet", and
  /// no folder of the client has the id 0. The program lists the folders by iterating this enum,
  /// so members and values must stay unique.
  /// </summary>
  public enum OlDefaultFolders
  {
    /// <summary>
    ///   No default folder: the program's starting value before a folder is chosen. Not a folder id
    ///   of the mail client.
    /// </summary>
    ToplevelFolder = 0,

    /// <summary>The Deleted Items folder.</summary>
    olFolderDeletedItems = 3,

    /// <summary>The Outbox folder.</summary>
    olFolderOutbox = 4,

    /// <summary>The Sent Mail folder.</summary>
    olFolderSentMail = 5,

    /// <summary>The Inbox folder.</summary>
    olFolderInbox = 6,

    /// <summary>The Calendar folder.</summary>
    olFolderCalendar = 9,

    /// <summary>The Contacts folder.</summary>
    olFolderContacts = 10,

    /// <summary>The Journal folder.</summary>
    olFolderJournal = 11,

    /// <summary>The Notes folder.</summary>
    olFolderNotes = 12,

    /// <summary>The Tasks folder.</summary>
    olFolderTasks = 13,

    /// <summary>The Drafts folder.</summary>
    olFolderDrafts = 16,

    /// <summary>
    ///   The All Public Folders folder in the Exchange Public Folders store. Only available for an
    ///   Exchange account.
    /// </summary>
    olPublicFoldersAllPublicFolders = 18,

    /// <summary>
    ///   The Conflicts folder (subfolder of the Sync Issues folder). Only available for an Exchange
    ///   account.
    /// </summary>
    olFolderConflicts = 19,

    /// <summary>The Sync Issues folder. Only available for an Exchange account.</summary>
    olFolderSyncIssues = 20,

    /// <summary>
    ///   The Local Failures folder (subfolder of the Sync Issues folder). Only available for an
    ///   Exchange account.
    /// </summary>
    olFolderLocalFailures = 21,

    /// <summary>
    ///   The Server Failures folder (subfolder of the Sync Issues folder). Only available for an
    ///   Exchange account.
    /// </summary>
    olFolderServerFailures = 22,

    /// <summary>The Junk E-Mail folder.</summary>
    olFolderJunk = 23,

    /// <summary>The RSS Feeds folder.</summary>
    olFolderRssFeeds = 25,

    /// <summary>The To Do folder.</summary>
    olFolderToDo = 28,

    /// <summary>
    ///   The top-level folder in the Managed Folders group. Only available for an Exchange account.
    /// </summary>
    olFolderManagedEmail = 29,

    /// <summary>The Suggested Contacts folder.</summary>
    olFolderSuggestedContacts = 30,
  }

  /// <summary>
  /// Values run from 1 to 8; there is no member with value 0.
  /// </summary>
  public enum OlDefaultSelectNamesDisplayMode
  {
    /// <summary>Select Names dialog box as shown for a mail item.</summary>
    olDefaultMail = 1,

    /// <summary>Select Names dialog box as shown for a meeting request.</summary>
    olDefaultMeeting = 2,

    /// <summary>Select Names dialog box as shown for a sharing request.</summary>
    olDefaultSharingRequest = 3,

    /// <summary>Select Names dialog box as shown for a task request.</summary>
    olDefaultTask = 4,

    /// <summary>Select Names dialog box as shown for choosing delegates.</summary>
    olDefaultDelegates = 5,

    /// <summary>
    ///   Select Names dialog box as shown for adding members to a distribution list.
    /// </summary>
    olDefaultMembers = 6,

    /// <summary>Select Names dialog box as shown for choosing rooms.</summary>
    olDefaultPickRooms = 7,

    /// <summary>Select Names dialog box as shown for choosing one name.</summary>
    olDefaultSingleName = 8,
  }

  public enum OlDisplayType
  {
    /// <summary>A user.</summary>
    olUser = 0,

    /// <summary>An Exchange distribution list.</summary>
    olDistList = 1,

    /// <summary>An Exchange public folder (forum).</summary>
    olForum = 2,

    /// <summary>An Exchange agent.</summary>
    olAgent = 3,

    /// <summary>An Exchange organization.</summary>
    olOrganization = 4,

    /// <summary>A private (personal) distribution list.</summary>
    olPrivateDistList = 5,

    /// <summary>An Exchange user with a mailbox on a foreign mail system.</summary>
    olRemoteUser = 6,
  }

  public enum OlDownloadState
  {
    /// <summary>Only the header of the item has been downloaded.</summary>
    olHeaderOnly = 0,

    /// <summary>The full item has been downloaded.</summary>
    olFullItem = 1,
  }

  /// <summary>
  /// The values are steps of 100 from 0 (no Exchange) to 800 (online), so they can be compared by
  /// size but are not a continuous range.
  /// </summary>
  public enum OlExchangeConnectionMode
  {
    /// <summary>The account does not use an Exchange server.</summary>
    olNoExchange = 0,

    /// <summary>The account is offline.</summary>
    olOffline = 100,

    /// <summary>The account uses cached Exchange mode and is offline.</summary>
    olCachedOffline = 200,

    /// <summary>The account has no connection to the Exchange server.</summary>
    olDisconnected = 300,

    /// <summary>The account uses cached Exchange mode and is disconnected.</summary>
    olCachedDisconnected = 400,

    /// <summary>The account uses cached Exchange mode and downloads headers only.</summary>
    olCachedConnectedHeaders = 500,

    /// <summary>
    ///   The account uses cached Exchange mode and downloads headers first, then full items.
    /// </summary>
    olCachedConnectedDrizzle = 600,

    /// <summary>The account uses cached Exchange mode and downloads full items.</summary>
    olCachedConnectedFull = 700,

    /// <summary>The account is connected to the Exchange server (online mode).</summary>
    olOnline = 800,
  }

  public enum OlExchangeStoreType
  {
    /// <summary>The primary Exchange mailbox store.</summary>
    olPrimaryExchangeMailbox = 0,

    /// <summary>
    ///   An Exchange mailbox store that is not the primary one, such as a delegate's mailbox.
    /// </summary>
    olExchangeMailbox = 1,

    /// <summary>The Exchange Public Folders store.</summary>
    olExchangePublicFolder = 2,

    /// <summary>A store that is not an Exchange store.</summary>
    olNotExchange = 3,

    /// <summary>An additional Exchange mailbox store.</summary>
    olAdditionalExchangeMailbox = 4,
  }

  public enum OlFlagIcon
  {
    /// <summary>No flag icon.</summary>
    olNoFlagIcon = 0,

    /// <summary>Purple flag icon.</summary>
    olPurpleFlagIcon = 1,

    /// <summary>Orange flag icon.</summary>
    olOrangeFlagIcon = 2,

    /// <summary>Green flag icon.</summary>
    olGreenFlagIcon = 3,

    /// <summary>Yellow flag icon.</summary>
    olYellowFlagIcon = 4,

    /// <summary>Blue flag icon.</summary>
    olBlueFlagIcon = 5,

    /// <summary>Red flag icon.</summary>
    olRedFlagIcon = 6,
  }

  public enum OlFlagStatus
  {
    /// <summary>The item is not flagged.</summary>
    olNoFlag = 0,

    /// <summary>The item is flagged as complete.</summary>
    olFlagComplete = 1,

    /// <summary>The item is flagged.</summary>
    olFlagMarked = 2,
  }

  public enum OlFolderDisplayMode
  {
    /// <summary>The folder is shown with the navigation pane and the folder list.</summary>
    olFolderDisplayNormal = 0,

    /// <summary>Only the folder is shown, without the folder list.</summary>
    olFolderDisplayFolderOnly = 1,

    /// <summary>The folder is shown without navigation elements.</summary>
    olFolderDisplayNoNavigation = 2,
  }

  /// <summary>
  /// There is no member with value 1.
  /// </summary>
  public enum OlFormRegistry
  {
    /// <summary>The default form registry.</summary>
    olDefaultRegistry = 0,

    /// <summary>The personal forms library.</summary>
    olPersonalRegistry = 2,

    /// <summary>The form library of a folder.</summary>
    olFolderRegistry = 3,

    /// <summary>The organizational forms library.</summary>
    olOrganizationRegistry = 4,
  }

  public enum OlGender
  {
    /// <summary>The gender is not specified.</summary>
    olUnspecified = 0,

    /// <summary>Female.</summary>
    olFemale = 1,

    /// <summary>Male.</summary>
    olMale = 2,
  }

  public enum OlGridLineStyle
  {
    /// <summary>No grid lines.</summary>
    olGridLineNone = 0,

    /// <summary>Solid grid lines.</summary>
    olGridLineSolid = 1,

    /// <summary>Grid lines of large dots.</summary>
    olGridLineLargeDots = 2,

    /// <summary>Grid lines of small dots.</summary>
    olGridLineSmallDots = 3,

    /// <summary>Dashed grid lines.</summary>
    olGridLineDashes = 4,
  }

  public enum OlGroupType
  {
    /// <summary>A group created by the user.</summary>
    olCustomFoldersGroup = 0,

    /// <summary>The group that holds the user's own folders.</summary>
    olMyFoldersGroup = 1,

    /// <summary>The group that holds folders shared by other people.</summary>
    olPeopleFoldersGroup = 2,

    /// <summary>The group that holds other folders.</summary>
    olOtherFoldersGroup = 3,

    /// <summary>The Favorite Folders group.</summary>
    olFavoriteFoldersGroup = 4,

    /// <summary>The group that holds room calendars.</summary>
    olRoomsGroup = 5,

    /// <summary>A group that cannot be changed.</summary>
    olReadOnlyGroup = 6,
  }

  public enum OlImportance
  {
    /// <summary>Low importance.</summary>
    olImportanceLow = 0,

    /// <summary>Normal importance.</summary>
    olImportanceNormal = 1,

    /// <summary>High importance.</summary>
    olImportanceHigh = 2,
  }

  public enum OlInspectorClose
  {
    /// <summary>Changes to the item are saved when the inspector closes.</summary>
    olSave = 0,

    /// <summary>Changes to the item are discarded when the inspector closes.</summary>
    olDiscard = 1,

    /// <summary>The user is asked whether to save the changes.</summary>
    olPromptForSave = 2,
  }

  /// <summary>
  /// 0 to 7 are the classic item types. The mobile types are set apart at 11 and 12; there are no
  /// members with values 8 to 10.
  /// </summary>
  public enum OlItemType
  {
    /// <summary>A MailItem.</summary>
    olMailItem = 0,

    /// <summary>An AppointmentItem.</summary>
    olAppointmentItem = 1,

    /// <summary>A ContactItem.</summary>
    olContactItem = 2,

    /// <summary>A TaskItem.</summary>
    olTaskItem = 3,

    /// <summary>A JournalItem.</summary>
    olJournalItem = 4,

    /// <summary>A NoteItem.</summary>
    olNoteItem = 5,

    /// <summary>A PostItem.</summary>
    olPostItem = 6,

    /// <summary>A DistListItem.</summary>
    olDistributionListItem = 7,

    /// <summary>A MobileItem that is a Short Message Service (SMS) message.</summary>
    olMobileItemSMS = 11,

    /// <summary>A MobileItem that is a Multimedia Messaging Service (MMS) message.</summary>
    olMobileItemMMS = 12,
  }

  public enum OlMailingAddress
  {
    /// <summary>No mailing address is chosen.</summary>
    olNone = 0,

    /// <summary>The home address is the mailing address.</summary>
    olHome = 1,

    /// <summary>The business address is the mailing address.</summary>
    olBusiness = 2,

    /// <summary>The other address is the mailing address.</summary>
    olOther = 3,
  }

  public enum OlMarkInterval
  {
    /// <summary>Mark the task due today.</summary>
    olMarkToday = 0,

    /// <summary>Mark the task due tomorrow.</summary>
    olMarkTomorrow = 1,

    /// <summary>Mark the task due this week.</summary>
    olMarkThisWeek = 2,

    /// <summary>Mark the task due next week.</summary>
    olMarkNextWeek = 3,

    /// <summary>Mark the task with no due date.</summary>
    olMarkNoDate = 4,

    /// <summary>Mark the task complete.</summary>
    olMarkComplete = 5,
  }

  /// <summary>
  /// Values run from 2 to 4; there are no members with values 0 and 1.
  /// </summary>
  public enum OlMeetingResponse
  {
    /// <summary>The meeting is tentatively accepted.</summary>
    olMeetingTentative = 2,

    /// <summary>The meeting is accepted.</summary>
    olMeetingAccepted = 3,

    /// <summary>The meeting is declined.</summary>
    olMeetingDeclined = 4,
  }

  /// <summary>
  /// The values are 0, 1, 3, 5 and 7; do not treat them as a continuous range.
  /// </summary>
  public enum OlMeetingStatus
  {
    /// <summary>An appointment without attendees; it is not a meeting.</summary>
    olNonMeeting = 0,

    /// <summary>The meeting has been scheduled.</summary>
    olMeeting = 1,

    /// <summary>The meeting request has been received.</summary>
    olMeetingReceived = 3,

    /// <summary>The scheduled meeting has been cancelled.</summary>
    olMeetingCanceled = 5,

    /// <summary>The received meeting has been cancelled.</summary>
    olMeetingReceivedAndCanceled = 7,
  }

  public enum OlMobileFormat
  {
    /// <summary>Short Message Service (SMS) format.</summary>
    olSMS = 0,

    /// <summary>Multimedia Messaging Service (MMS) format.</summary>
    olMMS = 1,
  }

  public enum OlMultiLine
  {
    /// <summary>Always a single line.</summary>
    olAlwaysSingleLine = 0,

    /// <summary>Several lines when the width requires it.</summary>
    olWidthMultiLine = 1,

    /// <summary>Always several lines.</summary>
    olAlwaysMultiLine = 2,
  }

  public enum OlNavigationModuleType
  {
    /// <summary>The Mail module.</summary>
    olModuleMail = 0,

    /// <summary>The Calendar module.</summary>
    olModuleCalendar = 1,

    /// <summary>The Contacts module.</summary>
    olModuleContacts = 2,

    /// <summary>The Tasks module.</summary>
    olModuleTasks = 3,

    /// <summary>The Journal module.</summary>
    olModuleJournal = 4,

    /// <summary>The Notes module.</summary>
    olModuleNotes = 5,

    /// <summary>The Folder List module.</summary>
    olModuleFolderList = 6,

    /// <summary>The Shortcuts module.</summary>
    olModuleShortcuts = 7,

    /// <summary>The Solutions module.</summary>
    olModuleSolutions = 8,
  }

  public enum OlNetMeetingType
  {
    /// <summary>A NetMeeting online meeting.</summary>
    olNetMeeting = 0,

    /// <summary>A NetShow online meeting.</summary>
    olNetShow = 1,

    /// <summary>An Exchange Conferencing online meeting.</summary>
    olExchangeConferencing = 2,
  }

  public enum OlNoteColor
  {
    /// <summary>Blue note.</summary>
    olBlue = 0,

    /// <summary>Green note.</summary>
    olGreen = 1,

    /// <summary>Pink note.</summary>
    olPink = 2,

    /// <summary>Yellow note.</summary>
    olYellow = 3,

    /// <summary>White note.</summary>
    olWhite = 4,
  }

  /// <summary>
  /// The Class of an object of the mail client's object model. The values have gaps, so do not loop
  /// over them as a range. olStorage is a second name for olStorageItem (113).
  /// </summary>
  public enum OlObjectClass
  {
    /// <summary>An Application object.</summary>
    olApplication = 0,

    /// <summary>A NameSpace object.</summary>
    olNamespace = 1,

    /// <summary>A Folder (MAPIFolder) object.</summary>
    olFolder = 2,

    /// <summary>A Recipient object.</summary>
    olRecipient = 4,

    /// <summary>An Attachment object.</summary>
    olAttachment = 5,

    /// <summary>An AddressList object.</summary>
    olAddressList = 7,

    /// <summary>An AddressEntry object.</summary>
    olAddressEntry = 8,

    /// <summary>A Folders collection.</summary>
    olFolders = 15,

    /// <summary>A Items collection.</summary>
    olItems = 16,

    /// <summary>A Recipients collection.</summary>
    olRecipients = 17,

    /// <summary>A Attachments collection.</summary>
    olAttachments = 18,

    /// <summary>A AddressLists collection.</summary>
    olAddressLists = 20,

    /// <summary>A AddressEntries collection.</summary>
    olAddressEntries = 21,

    /// <summary>An AppointmentItem object.</summary>
    olAppointment = 26,

    /// <summary>A RecurrencePattern object.</summary>
    olRecurrencePattern = 28,

    /// <summary>A Exceptions collection.</summary>
    olExceptions = 29,

    /// <summary>An Exception object.</summary>
    olException = 30,

    /// <summary>An Action object.</summary>
    olAction = 32,

    /// <summary>A Actions collection.</summary>
    olActions = 33,

    /// <summary>An Explorer object.</summary>
    olExplorer = 34,

    /// <summary>An Inspector object.</summary>
    olInspector = 35,

    /// <summary>A Pages collection.</summary>
    olPages = 36,

    /// <summary>A FormDescription object.</summary>
    olFormDescription = 37,

    /// <summary>A UserProperties collection.</summary>
    olUserProperties = 38,

    /// <summary>An UserProperty object.</summary>
    olUserProperty = 39,

    /// <summary>A ContactItem object.</summary>
    olContact = 40,

    /// <summary>A DocumentItem object.</summary>
    olDocument = 41,

    /// <summary>A JournalItem object.</summary>
    olJournal = 42,

    /// <summary>A MailItem object.</summary>
    olMail = 43,

    /// <summary>A NoteItem object.</summary>
    olNote = 44,

    /// <summary>A PostItem object.</summary>
    olPost = 45,

    /// <summary>A ReportItem object.</summary>
    olReport = 46,

    /// <summary>A RemoteItem object.</summary>
    olRemote = 47,

    /// <summary>A TaskItem object.</summary>
    olTask = 48,

    /// <summary>A TaskRequestItem object.</summary>
    olTaskRequest = 49,

    /// <summary>A TaskRequestUpdateItem object.</summary>
    olTaskRequestUpdate = 50,

    /// <summary>A TaskRequestAcceptItem object.</summary>
    olTaskRequestAccept = 51,

    /// <summary>A TaskRequestDeclineItem object.</summary>
    olTaskRequestDecline = 52,

    /// <summary>A MeetingItem object that is a meeting request.</summary>
    olMeetingRequest = 53,

    /// <summary>A MeetingItem object that is a meeting cancellation.</summary>
    olMeetingCancellation = 54,

    /// <summary>A MeetingItem object that declines a meeting.</summary>
    olMeetingResponseNegative = 55,

    /// <summary>A MeetingItem object that accepts a meeting.</summary>
    olMeetingResponsePositive = 56,

    /// <summary>A MeetingItem object that tentatively accepts a meeting.</summary>
    olMeetingResponseTentative = 57,

    /// <summary>A Explorers collection.</summary>
    olExplorers = 60,

    /// <summary>A Inspectors collection.</summary>
    olInspectors = 61,

    /// <summary>A Panes collection.</summary>
    olPanes = 62,

    /// <summary>An OutlookBarPane object.</summary>
    olOutlookBarPane = 63,

    /// <summary>An OutlookBarStorage object.</summary>
    olOutlookBarStorage = 64,

    /// <summary>A OutlookBarGroups collection.</summary>
    olOutlookBarGroups = 65,

    /// <summary>An OutlookBarGroup object.</summary>
    olOutlookBarGroup = 66,

    /// <summary>A OutlookBarShortcuts collection.</summary>
    olOutlookBarShortcuts = 67,

    /// <summary>An OutlookBarShortcut object.</summary>
    olOutlookBarShortcut = 68,

    /// <summary>A DistListItem object.</summary>
    olDistributionList = 69,

    /// <summary>A PropertyPageSite object.</summary>
    olPropertyPageSite = 70,

    /// <summary>A PropertyPages collection.</summary>
    olPropertyPages = 71,

    /// <summary>A SyncObject object.</summary>
    olSyncObject = 72,

    /// <summary>A SyncObjects collection.</summary>
    olSyncObjects = 73,

    /// <summary>A Selection object.</summary>
    olSelection = 74,

    /// <summary>A Link object.</summary>
    olLink = 75,

    /// <summary>A Links collection.</summary>
    olLinks = 76,

    /// <summary>A Search object.</summary>
    olSearch = 77,

    /// <summary>A Results object.</summary>
    olResults = 78,

    /// <summary>A Views collection.</summary>
    olViews = 79,

    /// <summary>A View object.</summary>
    olView = 80,

    /// <summary>A ItemProperties collection.</summary>
    olItemProperties = 98,

    /// <summary>An ItemProperty object.</summary>
    olItemProperty = 99,

    /// <summary>A Reminders collection.</summary>
    olReminders = 100,

    /// <summary>A Reminder object.</summary>
    olReminder = 101,

    /// <summary>A Conflict object.</summary>
    olConflict = 102,

    /// <summary>A Conflicts collection.</summary>
    olConflicts = 103,

    /// <summary>A SharingItem object.</summary>
    olSharing = 104,

    /// <summary>An Account object.</summary>
    olAccount = 105,

    /// <summary>A Accounts collection.</summary>
    olAccounts = 106,

    /// <summary>A Store object.</summary>
    olStore = 107,

    /// <summary>A Stores collection.</summary>
    olStores = 108,

    /// <summary>A SelectNamesDialog object.</summary>
    olSelectNamesDialog = 109,

    /// <summary>An ExchangeUser object.</summary>
    olExchangeUser = 110,

    /// <summary>An ExchangeDistributionList object.</summary>
    olExchangeDistributionList = 111,

    /// <summary>A PropertyAccessor object.</summary>
    olPropertyAccessor = 112,

    /// <summary>A StorageItem object.</summary>
    olStorageItem = 113,

    /// <summary>
    ///   Shares 113 with olStorageItem; the program's item list names the storage item class by
    ///   this name. Equal values compare equal, so either name matches a StorageItem's Class.
    /// </summary>
    olStorage = 113,

    /// <summary>A Rules collection.</summary>
    olRules = 114,

    /// <summary>A Rule object.</summary>
    olRule = 115,

    /// <summary>A RuleActions collection.</summary>
    olRuleActions = 116,

    /// <summary>A RuleAction object.</summary>
    olRuleAction = 117,

    /// <summary>A MoveOrCopyRuleAction object.</summary>
    olMoveOrCopyRuleAction = 118,

    /// <summary>A SendRuleAction object.</summary>
    olSendRuleAction = 119,

    /// <summary>A Table object.</summary>
    olTable = 120,

    /// <summary>A Row object.</summary>
    olRow = 121,

    /// <summary>An AssignToCategoryRuleAction object.</summary>
    olAssignToCategoryRuleAction = 122,

    /// <summary>A PlaySoundRuleAction object.</summary>
    olPlaySoundRuleAction = 123,

    /// <summary>A MarkAsTaskRuleAction object.</summary>
    olMarkAsTaskRuleAction = 124,

    /// <summary>A NewItemAlertRuleAction object.</summary>
    olNewItemAlertRuleAction = 125,

    /// <summary>A RuleConditions collection.</summary>
    olRuleConditions = 126,

    /// <summary>A RuleCondition object.</summary>
    olRuleCondition = 127,

    /// <summary>An ImportanceRuleCondition object.</summary>
    olImportanceRuleCondition = 128,

    /// <summary>A FormRegion object.</summary>
    olFormRegion = 129,

    /// <summary>A CategoryRuleCondition object.</summary>
    olCategoryRuleCondition = 130,

    /// <summary>A FormNameRuleCondition object.</summary>
    olFormNameRuleCondition = 131,

    /// <summary>A FromRuleCondition object.</summary>
    olFromRuleCondition = 132,

    /// <summary>A SenderInAddressListRuleCondition object.</summary>
    olSenderInAddressListRuleCondition = 133,

    /// <summary>A TextRuleCondition object.</summary>
    olTextRuleCondition = 134,

    /// <summary>An AccountRuleCondition object.</summary>
    olAccountRuleCondition = 135,

    /// <summary>A TableView object.</summary>
    olClassTableView = 136,

    /// <summary>An IconView object.</summary>
    olClassIconView = 137,

    /// <summary>A CardView object.</summary>
    olClassCardView = 138,

    /// <summary>A CalendarView object.</summary>
    olClassCalendarView = 139,

    /// <summary>A TimelineView object.</summary>
    olClassTimeLineView = 140,

    /// <summary>A ViewFields collection.</summary>
    olViewFields = 141,

    /// <summary>A ViewField object.</summary>
    olViewField = 142,

    /// <summary>An OrderField object.</summary>
    olOrderField = 144,

    /// <summary>A OrderFields collection.</summary>
    olOrderFields = 145,

    /// <summary>A ViewFont object.</summary>
    olViewFont = 146,

    /// <summary>An AutoFormatRule object.</summary>
    olAutoFormatRule = 147,

    /// <summary>A AutoFormatRules collection.</summary>
    olAutoFormatRules = 148,

    /// <summary>A ColumnFormat object.</summary>
    olColumnFormat = 149,

    /// <summary>A Columns collection.</summary>
    olColumns = 150,

    /// <summary>A CalendarSharing object.</summary>
    olCalendarSharing = 151,

    /// <summary>A Category object.</summary>
    olCategory = 152,

    /// <summary>A Categories collection.</summary>
    olCategories = 153,

    /// <summary>A Column object.</summary>
    olColumn = 154,

    /// <summary>A NavigationPane object.</summary>
    olClassNavigationPane = 155,

    /// <summary>A NavigationModules collection.</summary>
    olNavigationModules = 156,

    /// <summary>A NavigationModule object.</summary>
    olNavigationModule = 157,

    /// <summary>A MailModule object.</summary>
    olMailModule = 158,

    /// <summary>A CalendarModule object.</summary>
    olCalendarModule = 159,

    /// <summary>A ContactsModule object.</summary>
    olContactsModule = 160,

    /// <summary>A TasksModule object.</summary>
    olTasksModule = 161,

    /// <summary>A JournalModule object.</summary>
    olJournalModule = 162,

    /// <summary>A NotesModule object.</summary>
    olNotesModule = 163,

    /// <summary>A NavigationGroups collection.</summary>
    olNavigationGroups = 164,

    /// <summary>A NavigationGroup object.</summary>
    olNavigationGroup = 165,

    /// <summary>A NavigationFolders collection.</summary>
    olNavigationFolders = 166,

    /// <summary>A NavigationFolder object.</summary>
    olNavigationFolder = 167,

    /// <summary>A BusinessCardView object.</summary>
    olClassBusinessCardView = 168,

    /// <summary>An AttachmentSelection object.</summary>
    olAttachmentSelection = 169,

    /// <summary>An AddressRuleCondition object.</summary>
    olAddressRuleCondition = 170,

    /// <summary>An UserDefinedProperty object.</summary>
    olUserDefinedProperty = 171,

    /// <summary>A UserDefinedProperties collection.</summary>
    olUserDefinedProperties = 172,

    /// <summary>A FromRssFeedRuleCondition object.</summary>
    olFromRssFeedRuleCondition = 173,

    /// <summary>A TimeZone object.</summary>
    olClassTimeZone = 174,

    /// <summary>A TimeZones collection.</summary>
    olClassTimeZones = 175,

    /// <summary>A MobileItem object.</summary>
    olMobile = 176,

    /// <summary>A SolutionsModule object.</summary>
    olSolutionsModule = 177,

    /// <summary>A Conversation object.</summary>
    olConversation = 178,

    /// <summary>A SimpleItems collection.</summary>
    olSimpleItems = 179,

    /// <summary>An AccountSelector object (Backstage view).</summary>
    olOutspace = 180,

    /// <summary>A MeetingItem object that is a meeting forward notification.</summary>
    olMeetingForwardNotification = 181,

    /// <summary>A ConversationHeader object.</summary>
    olConversationHeader = 182,

    /// <summary>A PeopleView object.</summary>
    olClassPeopleView = 183,

    /// <summary>A PeopleModule object.</summary>
    olPeopleModule = 184,
  }

  /// <summary>
  /// Values run from 1 to 5; there is no member with value 0.
  /// </summary>
  public enum OlPane
  {
    /// <summary>The Outlook Bar (Shortcuts) pane.</summary>
    olOutlookBar = 1,

    /// <summary>The folder list pane.</summary>
    olFolderList = 2,

    /// <summary>The preview (reading) pane.</summary>
    olPreview = 3,

    /// <summary>The navigation pane.</summary>
    olNavigationPane = 4,

    /// <summary>The To-Do Bar.</summary>
    olToDoBar = 5,
  }

  public enum OlPermission
  {
    /// <summary>The item has no restriction on its permission.</summary>
    olUnrestricted = 0,

    /// <summary>Recipients cannot forward, change, print or copy the item.</summary>
    olDoNotForward = 1,

    /// <summary>The permission is set by a rights management template.</summary>
    olPermissionTemplate = 2,
  }

  public enum OlPermissionService
  {
    /// <summary>The permission service is unknown.</summary>
    olUnknown = 0,

    /// <summary>Windows credentials are used.</summary>
    olWindows = 1,

    /// <summary>Passport (Microsoft account) credentials are used.</summary>
    olPassport = 2,
  }

  public enum OlRecipientSelectors
  {
    /// <summary>No recipient fields are shown.</summary>
    olShowNone = 0,

    /// <summary>The To field is shown.</summary>
    olShowTo = 1,

    /// <summary>The To and Cc fields are shown.</summary>
    olShowToCc = 2,

    /// <summary>The To, Cc and Bcc fields are shown.</summary>
    olShowToCcBcc = 3,
  }

  public enum OlRecurrenceState
  {
    /// <summary>The appointment does not recur.</summary>
    olApptNotRecurring = 0,

    /// <summary>The appointment is the master of a recurring series.</summary>
    olApptMaster = 1,

    /// <summary>The appointment is an occurrence of a recurring series.</summary>
    olApptOccurrence = 2,

    /// <summary>The appointment is an exception of a recurring series.</summary>
    olApptException = 3,
  }

  /// <summary>
  /// There is no member with value 4.
  /// </summary>
  public enum OlRecurrenceType
  {
    /// <summary>Recurs daily.</summary>
    olRecursDaily = 0,

    /// <summary>Recurs weekly.</summary>
    olRecursWeekly = 1,

    /// <summary>Recurs monthly on a day of the month.</summary>
    olRecursMonthly = 2,

    /// <summary>Recurs monthly on the nth weekday.</summary>
    olRecursMonthNth = 3,

    /// <summary>Recurs yearly on a day of a month.</summary>
    olRecursYearly = 5,

    /// <summary>Recurs yearly on the nth weekday of a month.</summary>
    olRecursYearNth = 6,
  }

  public enum OlReferenceType
  {
    /// <summary>A weak reference.</summary>
    olWeak = 0,

    /// <summary>A strong reference.</summary>
    olStrong = 1,
  }

  public enum OlRemoteStatus
  {
    /// <summary>No remote status is set.</summary>
    olRemoteStatusNone = 0,

    /// <summary>The item is not marked.</summary>
    olUnMarked = 1,

    /// <summary>The item is marked for download.</summary>
    olMarkedForDownload = 2,

    /// <summary>The item is marked to be copied.</summary>
    olMarkedForCopy = 3,

    /// <summary>The item is marked for deletion.</summary>
    olMarkedForDelete = 4,
  }

  public enum OlResponseStatus
  {
    /// <summary>No response.</summary>
    olResponseNone = 0,

    /// <summary>The user is the organizer of the meeting.</summary>
    olResponseOrganized = 1,

    /// <summary>Meeting tentatively accepted.</summary>
    olResponseTentative = 2,

    /// <summary>Meeting accepted.</summary>
    olResponseAccepted = 3,

    /// <summary>Meeting declined.</summary>
    olResponseDeclined = 4,

    /// <summary>The recipient has not responded.</summary>
    olResponseNotResponded = 5,
  }

  /// <summary>
  /// The values have gaps (no 29, and olRuleActionMarkAsTask is 41).
  /// </summary>
  public enum OlRuleActionType
  {
    /// <summary>An action that is not known.</summary>
    olRuleActionUnknown = 0,

    /// <summary>Move the message to a folder.</summary>
    olRuleActionMoveToFolder = 1,

    /// <summary>Assign the message to categories.</summary>
    olRuleActionAssignToCategory = 2,

    /// <summary>Delete the message.</summary>
    olRuleActionDelete = 3,

    /// <summary>Delete the message permanently.</summary>
    olRuleActionDeletePermanently = 4,

    /// <summary>Copy the message to a folder.</summary>
    olRuleActionCopyToFolder = 5,

    /// <summary>Forward the message.</summary>
    olRuleActionForward = 6,

    /// <summary>Forward the message as an attachment.</summary>
    olRuleActionForwardAsAttachment = 7,

    /// <summary>Redirect the message.</summary>
    olRuleActionRedirect = 8,

    /// <summary>Have the server reply with a specific message.</summary>
    olRuleActionServerReply = 9,

    /// <summary>Reply using a specific template.</summary>
    olRuleActionTemplate = 10,

    /// <summary>Flag the message for action in a number of days.</summary>
    olRuleActionFlagForActionInDays = 11,

    /// <summary>Flag the message with a colored flag.</summary>
    olRuleActionFlagColor = 12,

    /// <summary>Clear the message flag.</summary>
    olRuleActionFlagClear = 13,

    /// <summary>Mark the message with an importance.</summary>
    olRuleActionImportance = 14,

    /// <summary>Mark the message with a sensitivity.</summary>
    olRuleActionSensitivity = 15,

    /// <summary>Print the message.</summary>
    olRuleActionPrint = 16,

    /// <summary>Play a sound.</summary>
    olRuleActionPlaySound = 17,

    /// <summary>Start an application.</summary>
    olRuleActionStartApplication = 18,

    /// <summary>Mark the message as read.</summary>
    olRuleActionMarkRead = 19,

    /// <summary>Run a script.</summary>
    olRuleActionRunScript = 20,

    /// <summary>Stop processing more rules.</summary>
    olRuleActionStop = 21,

    /// <summary>Perform a custom action.</summary>
    olRuleActionCustomAction = 22,

    /// <summary>Show a new item alert.</summary>
    olRuleActionNewItemAlert = 23,

    /// <summary>Show a desktop alert.</summary>
    olRuleActionDesktopAlert = 24,

    /// <summary>Notify the sender when the message is read.</summary>
    olRuleActionNotifyRead = 25,

    /// <summary>Notify the sender when the message is delivered.</summary>
    olRuleActionNotifyDelivery = 26,

    /// <summary>Send a copy of the message (Cc) to recipients.</summary>
    olRuleActionCcMessage = 27,

    /// <summary>Defer delivery of the message.</summary>
    olRuleActionDefer = 28,

    /// <summary>Clear the categories of the message.</summary>
    olRuleActionClearCategories = 30,

    /// <summary>Mark the message as a task.</summary>
    olRuleActionMarkAsTask = 41,
  }

  public enum OlRuleConditionType
  {
    /// <summary>A condition that is not known.</summary>
    olConditionUnknown = 0,

    /// <summary>The message is from specific people.</summary>
    olConditionFrom = 1,

    /// <summary>The subject contains specific words.</summary>
    olConditionSubject = 2,

    /// <summary>The message is received through a specific account.</summary>
    olConditionAccount = 3,

    /// <summary>The message is sent only to me.</summary>
    olConditionOnlyToMe = 4,

    /// <summary>My name is in the To box.</summary>
    olConditionTo = 5,

    /// <summary>The message is marked with an importance.</summary>
    olConditionImportance = 6,

    /// <summary>The message is marked with a sensitivity.</summary>
    olConditionSensitivity = 7,

    /// <summary>The message is flagged for an action.</summary>
    olConditionFlaggedForAction = 8,

    /// <summary>My name is in the Cc box.</summary>
    olConditionCc = 9,

    /// <summary>My name is in the To or Cc box.</summary>
    olConditionToOrCc = 10,

    /// <summary>My name is not in the To box.</summary>
    olConditionNotTo = 11,

    /// <summary>The message is sent to specific people.</summary>
    olConditionSentTo = 12,

    /// <summary>The body contains specific words.</summary>
    olConditionBody = 13,

    /// <summary>The body or subject contains specific words.</summary>
    olConditionBodyOrSubject = 14,

    /// <summary>The message header contains specific words.</summary>
    olConditionMessageHeader = 15,

    /// <summary>The recipient address contains specific words.</summary>
    olConditionRecipientAddress = 16,

    /// <summary>The sender address contains specific words.</summary>
    olConditionSenderAddress = 17,

    /// <summary>The message is assigned to a category.</summary>
    olConditionCategory = 18,

    /// <summary>The message is an out-of-office message.</summary>
    olConditionOOF = 19,

    /// <summary>The message has an attachment.</summary>
    olConditionHasAttachment = 20,

    /// <summary>The message size is in a range.</summary>
    olConditionSizeRange = 21,

    /// <summary>The message is received in a date range.</summary>
    olConditionDateRange = 22,

    /// <summary>The message uses a specific form.</summary>
    olConditionFormName = 23,

    /// <summary>A property of the message has a specific value.</summary>
    olConditionProperty = 24,

    /// <summary>The sender is in a specific address book.</summary>
    olConditionSenderInAddressBook = 25,

    /// <summary>The message is a meeting invitation or update.</summary>
    olConditionMeetingInviteOrUpdate = 26,

    /// <summary>The rule runs on this computer only.</summary>
    olConditionLocalMachineOnly = 27,

    /// <summary>The rule runs on another computer.</summary>
    olConditionOtherMachine = 28,

    /// <summary>The message is assigned to any category.</summary>
    olConditionAnyCategory = 29,

    /// <summary>The item comes from a specific RSS feed.</summary>
    olConditionFromRssFeed = 30,

    /// <summary>The item comes from any RSS feed.</summary>
    olConditionFromAnyRssFeed = 31,
  }

  public enum OlRuleType
  {
    /// <summary>The rule applies to messages that are received.</summary>
    olRuleReceive = 0,

    /// <summary>The rule applies to messages that are sent.</summary>
    olRuleSend = 1,
  }

  public enum OlSaveAsType
  {
    /// <summary>Text format (.txt).</summary>
    olTXT = 0,

    /// <summary>Rich Text Format (.rtf).</summary>
    olRTF = 1,

    /// <summary>Outlook template (.oft).</summary>
    olTemplate = 2,

    /// <summary>Outlook message format (.msg).</summary>
    olMSG = 3,

    /// <summary>Microsoft Office Word format (.doc).</summary>
    olDoc = 4,

    /// <summary>HTML format (.html).</summary>
    olHTML = 5,

    /// <summary>vCard format (.vcf).</summary>
    olVCard = 6,

    /// <summary>vCal format (.vcs).</summary>
    olVCal = 7,

    /// <summary>iCal format (.ics).</summary>
    olICal = 8,

    /// <summary>Outlook Unicode message format (.msg).</summary>
    olMSGUnicode = 9,

    /// <summary>MIME HTML format (.mht).</summary>
    olMHTML = 10,
  }

  public enum OlSearchScope
  {
    /// <summary>Search the current folder.</summary>
    olSearchScopeCurrentFolder = 0,

    /// <summary>Search all folders of the current folder's item type.</summary>
    olSearchScopeAllFolders = 1,

    /// <summary>Search all Outlook items in all stores.</summary>
    olSearchScopeAllOutlookItems = 2,

    /// <summary>Search the current folder and its subfolders.</summary>
    olSearchScopeSubfolders = 3,

    /// <summary>Search the current store.</summary>
    olSearchScopeCurrentStore = 4,
  }

  /// <summary>
  /// The only member has value 1.
  /// </summary>
  public enum OlSelectionContents
  {
    /// <summary>The selection holds conversation headers.</summary>
    olConversationHeaders = 1,
  }

  public enum OlSelectionLocation
  {
    /// <summary>The selection is in the list of items of the view.</summary>
    olViewList = 0,

    /// <summary>The selection is in the task list of the To-Do Bar.</summary>
    olToDoBarTaskList = 1,

    /// <summary>The selection is in the appointment list of the To-Do Bar.</summary>
    olToDoBarAppointmentList = 2,

    /// <summary>The selection is in the daily task list of the calendar.</summary>
    olDailyTaskList = 3,

    /// <summary>The selection is in the attachment well.</summary>
    olAttachmentWell = 4,
  }

  public enum OlSensitivity
  {
    /// <summary>Normal sensitivity.</summary>
    olNormal = 0,

    /// <summary>Personal.</summary>
    olPersonal = 1,

    /// <summary>Private.</summary>
    olPrivate = 2,

    /// <summary>Confidential.</summary>
    olConfidential = 3,
  }

  public enum OlSharingMsgType
  {
    /// <summary>The type of the sharing message is unknown.</summary>
    olSharingMsgTypeUnknown = 0,

    /// <summary>A sharing request.</summary>
    olSharingMsgTypeRequest = 1,

    /// <summary>A sharing invitation.</summary>
    olSharingMsgTypeInvite = 2,

    /// <summary>A sharing invitation and request.</summary>
    olSharingMsgTypeInviteAndRequest = 3,

    /// <summary>A response that allows sharing.</summary>
    olSharingMsgTypeResponseAllow = 4,

    /// <summary>A response that denies sharing.</summary>
    olSharingMsgTypeResponseDeny = 5,
  }

  public enum OlSharingProvider
  {
    /// <summary>The sharing provider is unknown.</summary>
    olProviderUnknown = 0,

    /// <summary>Exchange sharing.</summary>
    olProviderExchange = 1,

    /// <summary>Webcal (Internet calendar) sharing.</summary>
    olProviderWebCal = 2,

    /// <summary>Published calendar sharing.</summary>
    olProviderPubCal = 3,

    /// <summary>iCalendar sharing.</summary>
    olProviderICal = 4,

    /// <summary>SharePoint sharing.</summary>
    olProviderSharePoint = 5,

    /// <summary>RSS feed sharing.</summary>
    olProviderRSS = 6,

    /// <summary>Federated sharing.</summary>
    olProviderFederate = 7,
  }

  public enum OlShowItemCount
  {
    /// <summary>No item count is shown.</summary>
    olNoItemCount = 0,

    /// <summary>The number of unread items is shown.</summary>
    olShowUnreadItemCount = 1,

    /// <summary>The total number of items is shown.</summary>
    olShowTotalItemCount = 2,
  }

  public enum OlSpecialFolders
  {
    /// <summary>The All Tasks search folder.</summary>
    olSpecialFolderAllTasks = 0,

    /// <summary>The Reminders search folder.</summary>
    olSpecialFolderReminders = 1,
  }

  public enum OlStorageIdentifierType
  {
    /// <summary>The storage item is identified by its subject.</summary>
    olIdentifyBySubject = 0,

    /// <summary>The storage item is identified by its entry ID.</summary>
    olIdentifyByEntryID = 1,

    /// <summary>The storage item is identified by its message class.</summary>
    olIdentifyByMessageClass = 2,
  }

  /// <summary>
  /// Values run from 1 to 3; there is no member with value 0.
  /// </summary>
  public enum OlStoreType
  {
    /// <summary>The default format of the user's profile.</summary>
    olStoreDefault = 1,

    /// <summary>Unicode (Outlook 2003 and later) format.</summary>
    olStoreUnicode = 2,

    /// <summary>ANSI (Outlook 97-2002) format.</summary>
    olStoreANSI = 3,
  }

  public enum OlTaskDelegationState
  {
    /// <summary>The task has not been delegated.</summary>
    olTaskNotDelegated = 0,

    /// <summary>The delegate has not responded yet.</summary>
    olTaskDelegationUnknown = 1,

    /// <summary>The delegate accepted the task.</summary>
    olTaskDelegationAccepted = 2,

    /// <summary>The delegate declined the task.</summary>
    olTaskDelegationDeclined = 3,
  }

  public enum OlTaskOwnership
  {
    /// <summary>A new task that is not assigned yet.</summary>
    olNewTask = 0,

    /// <summary>The task is delegated to someone else.</summary>
    olDelegatedTask = 1,

    /// <summary>The user owns the task.</summary>
    olOwnTask = 2,
  }

  public enum OlTaskResponse
  {
    /// <summary>A simple task, not a request.</summary>
    olTaskSimple = 0,

    /// <summary>The task is assigned.</summary>
    olTaskAssign = 1,

    /// <summary>The task is accepted.</summary>
    olTaskAccept = 2,

    /// <summary>The task is declined.</summary>
    olTaskDecline = 3,
  }

  public enum OlTaskStatus
  {
    /// <summary>The task has not started.</summary>
    olTaskNotStarted = 0,

    /// <summary>The task is in progress.</summary>
    olTaskInProgress = 1,

    /// <summary>The task is complete.</summary>
    olTaskComplete = 2,

    /// <summary>The task is waiting on someone else.</summary>
    olTaskWaiting = 3,

    /// <summary>The task is deferred.</summary>
    olTaskDeferred = 4,
  }

  public enum OlTrackingStatus
  {
    /// <summary>No tracking information.</summary>
    olTrackingNone = 0,

    /// <summary>The item was delivered.</summary>
    olTrackingDelivered = 1,

    /// <summary>The item was not delivered.</summary>
    olTrackingNotDelivered = 2,

    /// <summary>The item was not read.</summary>
    olTrackingNotRead = 3,

    /// <summary>Recalling the item failed.</summary>
    olTrackingRecallFailure = 4,

    /// <summary>The item was recalled.</summary>
    olTrackingRecallSuccess = 5,

    /// <summary>The item was read.</summary>
    olTrackingRead = 6,

    /// <summary>The recipient replied.</summary>
    olTrackingReplied = 7,
  }

  /// <summary>
  /// The values are the property types of the client and have gaps, so do not loop over them as a
  /// range.
  /// </summary>
  public enum OlUserPropertyType
  {
    /// <summary>A property type of Outlook's own, not one a user defines.</summary>
    olOutlookInternal = 0,

    /// <summary>Text.</summary>
    olText = 1,

    /// <summary>Number.</summary>
    olNumber = 3,

    /// <summary>Date and time.</summary>
    olDateTime = 5,

    /// <summary>Yes or no (Boolean).</summary>
    olYesNo = 6,

    /// <summary>Time span.</summary>
    olDuration = 7,

    /// <summary>Keywords (a list of strings).</summary>
    olKeywords = 11,

    /// <summary>Percentage.</summary>
    olPercent = 12,

    /// <summary>Currency.</summary>
    olCurrency = 14,

    /// <summary>Formula.</summary>
    olFormula = 18,

    /// <summary>Combination of other properties.</summary>
    olCombination = 19,

    /// <summary>Integer.</summary>
    olInteger = 20,

    /// <summary>Enumeration.</summary>
    olEnumeration = 21,

    /// <summary>Smart From (the From or Sender value).</summary>
    olSmartFrom = 22,
  }

  public enum OlViewSaveOption
  {
    /// <summary>The view is for this folder and everyone can use it.</summary>
    olViewSaveOptionThisFolderEveryone = 0,

    /// <summary>The view is for this folder and only the current user can use it.</summary>
    olViewSaveOptionThisFolderOnlyMe = 1,

    /// <summary>The view is for all folders of the same type.</summary>
    olViewSaveOptionAllFoldersOfType = 2,
  }

  public enum OlViewType
  {
    /// <summary>A table view.</summary>
    olTableView = 0,

    /// <summary>A card view.</summary>
    olCardView = 1,

    /// <summary>A calendar view.</summary>
    olCalendarView = 2,

    /// <summary>An icon view.</summary>
    olIconView = 3,

    /// <summary>A timeline view.</summary>
    olTimelineView = 4,

    /// <summary>A business card view.</summary>
    olBusinessCardView = 5,

    /// <summary>A daily task list view.</summary>
    olDailyTaskListView = 6,

    /// <summary>A people view.</summary>
    olPeopleView = 7,
  }

  public enum OlWindowState
  {
    /// <summary>The window is maximized.</summary>
    olMaximized = 0,

    /// <summary>The window is minimized.</summary>
    olMinimized = 1,

    /// <summary>The window is neither maximized nor minimized.</summary>
    olNormalWindow = 2,
  }
}
