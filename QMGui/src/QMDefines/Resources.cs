/*
 * Defines the string keys for the GUI's messages and menu captions as compile-time constants,
 * grouped by the part of the program they serve. Each constant's value is exactly its own
 * identifier, so no two keys can share a value. A mistyped key name also fails at compile time
 * instead of producing a string that matches nothing. Because these are const, every value is
 * copied into each assembly that references it, so a changed value reaches another assembly only
 * after that assembly is rebuilt. The last group holds keys formed from "str" and a number.
 */
namespace QMDefines
{
  /// <summary>
  /// Holds only public constants and no instance state, so it is used through the type name, as in
  /// Resources.strLoading, and creating an instance gains nothing.
  /// </summary>
  public class Resources
  {
    // GUI.cs
    public const string strErrorReadNoahUserSetup               = "strErrorReadNoahUserSetup";
    /// <summary>
    /// New keys in any group should keep the value equal to the identifier. Otherwise uniqueness no
    /// longer follows from the names, and two constants could end up holding the same text.
    /// </summary>
    public const string strSelectQuestionnaireType              = "strSelectQuestionnaireType";
    public const string strErrorWriteNoahUserSetup              = "strErrorWriteNoahUserSetup";
    public const string strErrorSetDefaultQuestionnaire         = "strErrorSetDefaultQuestionnaire";
    public const string strErrorLoadQuestionnaireTypes          = "strErrorLoadQuestionnaireTypes";
    public const string strRestartNoah                          = "strRestartNoah";
    public const string strErrorSaveQuestionnaireData           = "strErrorSaveQuestionnaireData";
    public const string strReEnterChanges                       = "strReEnterChanges";
    public const string strErrorRetriveQuestionnaireData        = "strErrorRetriveQuestionnaireData";
    public const string strReOpenQuestionnaireModule            = "strReOpenQuestionnaireModule";
    public const string strErrorLoadingQuestionnaire            = "strErrorLoadingQuestionnaire";
    public const string strErrorAddQuestionnaireData            = "strErrorAddQuestionnaireData";
    public const string strErrorNewQuestionnaire                = "strErrorNewQuestionnaire";
    public const string strTryAgain                             = "strTryAgain";
    public const string strErrorSaveUserPreferences             = "strErrorSaveUserPreferences";
    

    // Menu
    public const string mnuQuestionnaire                        = "mnuQuestionnaire";
    /// <summary>
    /// Menu keys carry the mnu prefix and message keys carry str, in both the identifier and the
    /// value. So a caption key and a message key on the same topic, such as mnuPrint and
    /// strErrorPrint, are always different strings.
    /// </summary>
    public const string mnuNew                                  = "mnuNew";
    public const string mnuSave                                 = "mnuSave";
    public const string mnuPrint                                = "mnuPrint";
    public const string mnuView                                 = "mnuView";
    public const string mnuToolbar                              = "mnuToolbar";
    public const string mnuHelp                                 = "mnuHelp";
    public const string mnuAbout                                = "mnuAbout";

    // AspInMenu.cs
    public const string mnuPrintEmptyQuestionnaire              = "mnuPrintEmptyQuestionnaire";
    /// <summary>
    /// mnuPrintEmptyQuestionnaire sits among message keys although it carries the mnu prefix. The
    /// grouping exists only in the comments and has no effect on any value.
    /// </summary>
    public const string strSavedOK                              = "strSavedOK";
    public const string strQModule                              = "strQModule";
    public const string strSaveChanges                          = "strSaveChanges";
    public const string strErrorLogfile                         = "strErrorLogfile";
    public const string strErrorStartModule                     = "strErrorStartModule";
    public const string strRestartOAS                           = "strRestartOAS";


    // SturtupService.cs
    public const string strErrorInstall                         = "strErrorInstall";
    /// <summary>
    /// As an example, Resources.strErrorInstall evaluates to "strErrorInstall". The compiler puts
    /// that literal at each place the constant is used.
    /// </summary>
    public const string strErrorUninstall                       = "strErrorUninstall";
    public const string strTranscriptionOf                      = "strTranscriptionOf";
    public const string strErrorTranslation                     = "strErrorTranslation";
    public const string strQIsReadOnly                          = "strQIsReadOnly";
    public const string strSelectQuestionnaireCulture           = "strSelectQuestionnaireCulture";
    public const string strQuestionnaireEdit                    = "strQuestionnaireEdit";
    public const string strQuestionnaireReadOnly                = "strQuestionnaireReadOnly";
    public const string strQuestionnaireNew                     = "strQuestionnaireNew";
    public const string strErrorUnhandledException              = "strErrorUnhandledException";
    public const string strErrorContactAddIn                    = "strErrorContactAddIn";
    public const string strReInstallModuleOrQuestionnaire       = "strReInstallModuleOrQuestionnaire";
    public const string mnuPrintQuestionnaire                   = "mnuPrintQuestionnaire";

    // The Help Menu (ASPInMenu.cs)
    public const string mnuQuestionnaireSpecific                = "mnuQuestionnaireSpecific";
    /// <summary>
    /// These four help-menu keys are independent constants; nothing here orders them or ties them
    /// to menu positions.
    /// </summary>
    public const string mnuUsingQuestionnaire                   = "mnuUsingQuestionnaire";
    public const string mnuGeneralInstructions                  = "mnuGeneralInstructions";
    public const string mnuModuleHelp                           = "mnuModuleHelp";

    // AspInView.cs
    public const string strPrintNotAvailable                    = "strPrintNotAvailable";
    public const string strCloseModule                          = "strCloseModule";
    public const string strErrorQuestionnaireNotInstalled       = "strErrorQuestionnaireNotInstalled";
    //Install
    public const string strInstallQuestionnaire                 = "strInstallQuestionnaire";
    public const string strInstallLatestVersionOfQuestionnaire  = "strInstallLatestVersionOfQuestionnaire";
    public const string strErrorQuestionnaireWrongVersion       = "strErrorQuestionnaireWrongVersion";
    
    /// <summary>
    /// Five keys here start with strErrorPrint, and the plain strErrorPrint further down is a full
    /// key of its own. Since it is also a prefix of those five, matching by prefix instead of by
    /// equality would not tell them apart.
    /// </summary>
    public const string strErrorPrintRegister                   = "strErrorPrintRegister";
    public const string strErrorPrintLanguage                   = "strErrorPrintLanguage";
    public const string strErrorPrintActionPublicData           = "strErrorPrintActionPublicData";
    public const string strErrorPrintLoadingAddIn               = "strErrorPrintLoadingAddIn";
    public const string strReInstallQuestionnaire               = "strReInstallQuestionnaire";
    public const string strErrorPrintUnableToPrint              = "strErrorPrintUnableToPrint";
    public const string strUnregisteredClient                   = "strUnregisteredClient";
    public const string strShowQuestionnaireSpecificHelp        = "strShowQuestionnaireSpecificHelp";
    public const string strErrorShowQuestionnaireHelp           = "strErrorShowQuestionnaireHelp";
    public const string strShowQuestionnaireHelp                = "strShowQuestionnaireHelp";
    public const string strLoading                              = "strLoading";
    public const string strErrorQuestionnaireFilesModified      = "strErrorQuestionnaireFilesModified";
    public const string strWarning                              = "strWarning";
    public const string mnuPrintSubMenuName                     = "mnuPrintSubMenuName";
    public const string strQuestionnaire                        = "strQuestionnaire";
    public const string strErrorPrint                           = "strErrorPrint";
    public const string strErrorActionNotRecognized             = "strErrorActionNotRecognized";
    public const string strNoPrinterInstalled                   = "strNoPrinterInstalled";

    //Language codes
    public const string str1033                                 = "str1033";
    /// <summary>
    /// Each value is "str" followed by the digits in the identifier. For a number held as text,
    /// such as "1031", joining "str" and "1031" gives the same string as str1031.
    /// </summary>
    public const string str1031                                 = "str1031";
    public const string str1038                                 = "str1038";
    public const string str1046                                 = "str1046";
    public const string str2052                                 = "str2052";
    public const string str1030                                 = "str1030";
    public const string str1043                                 = "str1043";
    public const string str3081                                 = "str3081";
    public const string str1040                                 = "str1040";
    public const string str2064                                 = "str2064";
    public const string str1041                                 = "str1041";
    public const string str1044                                 = "str1044";
    public const string str1045                                 = "str1045";
    public const string str2070                                 = "str2070";
    public const string str1049                                 = "str1049";
    public const string str3082                                 = "str3082";
    public const string str4105                                 = "str4105";
    public const string str5129                                 = "str5129";
    public const string str2057                                 = "str2057";
    public const string str1035                                 = "str1035";
    public const string str1036                                 = "str1036";
    public const string str3084                                 = "str3084";
    public const string str4108                                 = "str4108";
    /// <summary>
    /// The list ends here. A number without a constant has no key, so a key built by joining "str"
    /// to it equals none of these values.
    /// </summary>
    public const string str1053                                 = "str1053";
  }
}
