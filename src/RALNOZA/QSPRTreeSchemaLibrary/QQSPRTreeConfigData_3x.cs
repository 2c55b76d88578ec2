using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace RALNOZA.QSPRTreeSchemaLibrary {
    [GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true)]
    public class TheTestTreeInfo {
        private byte testTreeVersionField;
        
        private string sourceApplicationField;

        private string globalExcludeListField;

        private QGlobalVariable[] qGlobalVariablesField;
        public byte TestTreeVersion {
            get {
                return this.testTreeVersionField;
            }
            set {
                this.testTreeVersionField = value;
            }
        }
        
        public string SourceApplication {
            get {
                return this.sourceApplicationField;
            }
            set {
                this.sourceApplicationField = value;
            }
        }

        public string GlobalExcludeList {
            get {
                return this.globalExcludeListField;
            }
            set {
                this.globalExcludeListField = value;
            }
        }

        [XmlArrayItemAttribute("QGlobalVariable", IsNullable=false)]
        public QGlobalVariable[] QGlobalVariables {
            get {
                return this.qGlobalVariablesField;
            }
            set {
                this.qGlobalVariablesField = value;
            }
        }
    }

        public class QGlobalVariable
        {
            private string nameField;

            public string Name
            {
                get
                {
                    return nameField;
                }
                set
                {
                    nameField = value;
                }
            }
        }

    [XmlTypeAttribute(AnonymousType=true)]
    public class ThePlugInConfig {
        private byte numPlugInField;
        
        private AllConfig[] allConfigField;
        
        private TestResultsConfig[] testResultsConfigField;
        
        public byte NumPlugIn {
            get {
                return this.numPlugInField;
            }
            set {
                this.numPlugInField = value;
            }
        }
        
        [XmlElementAttribute("AllConfig")]
        public AllConfig[] AllConfig {
            get {
                return this.allConfigField;
            }
            set {
                this.allConfigField = value;
            }
        }
        
        [XmlElementAttribute("TestResultsConfig")]
        public TestResultsConfig[] TestResultsConfig {
            get {
                return this.testResultsConfigField;
            }
            set {
                this.testResultsConfigField = value;
            }
        }
    }
    
    [XmlTypeAttribute(AnonymousType=true)]
    public class AllConfig {
        private string plugInNameField;
        
        private object[] arrayOfAnyTypeField;
        
        private string[] stringField;
        
        private string[] plugInConfigNamesField;
        
        public string PlugInName {
            get {
                return this.plugInNameField;
            }
            set {
                this.plugInNameField = value;
            }
        }
        
        [XmlElementAttribute("ArrayOfAnyType")]
        public object[] ArrayOfAnyType {
            get {
                return this.arrayOfAnyTypeField;
            }
            set {
                this.arrayOfAnyTypeField = value;
            }
        }
        
        [XmlElementAttribute("string")]
        public string[] @string {
            get {
                return this.stringField;
            }
            set {
                this.stringField = value;
            }
        }
        
        [XmlElementAttribute("PlugInConfigNames")]
        public string[] PlugInConfigNames {
            get {
                return this.plugInConfigNamesField;
            }
            set {
                this.plugInConfigNamesField = value;
            }
        }
    }
    
    [XmlTypeAttribute(AnonymousType=true)]
    public class TestResultsConfig {
        private string plugInNameField;

        private string[] stringField;
        
        private string[] plugInConfigNamesField;
        
        public string PlugInName {
            get {
                return this.plugInNameField;
            }
            set {
                this.plugInNameField = value;
            }
        }
        
        [XmlElementAttribute("string")]
        public string[] @string {
            get {
                return this.stringField;
            }
            set {
                this.stringField = value;
            }
        }
        
        [XmlElementAttribute("PlugInConfigNames")]
        public string[] PlugInConfigNames {
            get {
                return this.plugInConfigNamesField;
            }
            set {
                this.plugInConfigNamesField = value;
            }
        }
    }
    
    [XmlTypeAttribute(AnonymousType=true)]
    public class WConfig {
        private bool resetGlobalVariablesField;
        
        private bool suppressSerialNumberDialogField;
        
        private bool suppressResultsDialogField;
        
        private bool showFailedTestsField;
        
        private bool clearSerialNumberField;
        
        private object customLinkAppNameField;
        
        private object customLinkAppArgsField;
        
        private string customAppToolTipField;

        private object alwaysOpenFileField;

        private bool openPreviousFileField;

        private bool simulationModeField;

        private byte recentFileListSizeField;

        private bool suppressWarningsField;

        private bool verifyDllVersionField;

        private bool saveAllDebugWindowsField;

        private bool showDebugMessagesField;

        private bool showToolTipsField;

        private string iconSizeField;

        private string iconTypeField;

        private bool enableTracingField;

        private string debugWindowSaveLocationField;

        private bool saveDebugOnlyOnFailField;

        private bool saveInSubFoldersField;

        private string testResultsSaveLocationField;

        private WConfigSFont sFontField;

        private object lastUsedSerialNumberField;

        private string startUpTTDPluginField;

        private string debugTraceLevelField;

        private bool seperateTraceLevelWindowsField;

        private string debugWindowUpdateOptionField;

        private bool autoScrollDebugWindowsField;

        private string testResultMessageProcessingOptionField;

        
        public bool ResetGlobalVariables {
            get {
                return this.resetGlobalVariablesField;
            }
            set {
                this.resetGlobalVariablesField = value;
            }
        }
        
        public bool SuppressSerialNumberDialog {
            get {
                return this.suppressSerialNumberDialogField;
            }
            set {
                this.suppressSerialNumberDialogField = value;
            }
        }
        
        public bool SuppressResultsDialog {
            get {
                return this.suppressResultsDialogField;
            }
            set {
                this.suppressResultsDialogField = value;
            }
        }
        
        public bool ShowFailedTests {
            get {
                return this.showFailedTestsField;
            }
            set {
                this.showFailedTestsField = value;
            }
        }
        
        public bool ClearSerialNumber {
            get {
                return this.clearSerialNumberField;
            }
            set {
                this.clearSerialNumberField = value;
            }
        }
        
        public object CustomLinkAppName {
            get {
                return this.customLinkAppNameField;
            }
            set {
                this.customLinkAppNameField = value;
            }
        }
        
        public object CustomLinkAppArgs {
            get {
                return this.customLinkAppArgsField;
            }
            set {
                this.customLinkAppArgsField = value;
            }
        }
        
        public string CustomAppToolTip {
            get {
                return this.customAppToolTipField;
            }
            set {
                this.customAppToolTipField = value;
            }
        }
        
        public object AlwaysOpenFile {
            get {
                return this.alwaysOpenFileField;
            }
            set {
                this.alwaysOpenFileField = value;
            }
        }
        
        public bool OpenPreviousFile {
            get {
                return this.openPreviousFileField;
            }
            set {
                this.openPreviousFileField = value;
            }
        }
        
        public bool SimulationMode {
            get {
                return this.simulationModeField;
            }
            set {
                this.simulationModeField = value;
            }
        }
        
        public byte RecentFileListSize {
            get {
                return this.recentFileListSizeField;
            }
            set {
                this.recentFileListSizeField = value;
            }
        }
        
        public bool SuppressWarnings {
            get {
                return this.suppressWarningsField;
            }
            set {
                this.suppressWarningsField = value;
            }
        }
        
        public bool VerifyDllVersion {
            get {
                return this.verifyDllVersionField;
            }
            set {
                this.verifyDllVersionField = value;
            }
        }
        
        public bool SaveAllDebugWindows {
            get {
                return this.saveAllDebugWindowsField;
            }
            set {
                this.saveAllDebugWindowsField = value;
            }
        }
        
        public bool ShowDebugMessages {
            get {
                return this.showDebugMessagesField;
            }
            set {
                this.showDebugMessagesField = value;
            }
        }
        
        public bool ShowToolTips {
            get {
                return this.showToolTipsField;
            }
            set {
                this.showToolTipsField = value;
            }
        }
        
        public string IconSize {
            get {
                return this.iconSizeField;
            }
            set {
                this.iconSizeField = value;
            }
        }
        
        public string IconType {
            get {
                return this.iconTypeField;
            }
            set {
                this.iconTypeField = value;
            }
        }
        
        public bool EnableTracing {
            get {
                return this.enableTracingField;
            }
            set {
                this.enableTracingField = value;
            }
        }
        
        public string DebugWindowSaveLocation {
            get {
                return this.debugWindowSaveLocationField;
            }
            set {
                this.debugWindowSaveLocationField = value;
            }
        }
        
        public bool SaveDebugOnlyOnFail {
            get {
                return this.saveDebugOnlyOnFailField;
            }
            set {
                this.saveDebugOnlyOnFailField = value;
            }
        }
        
        public bool SaveInSubFolders {
            get {
                return this.saveInSubFoldersField;
            }
            set {
                this.saveInSubFoldersField = value;
            }
        }
        
        public string TestResultsSaveLocation {
            get {
                return this.testResultsSaveLocationField;
            }
            set {
                this.testResultsSaveLocationField = value;
            }
        }
        
        public WConfigSFont sFont {
            get {
                return this.sFontField;
            }
            set {
                this.sFontField = value;
            }
        }
        
        public object LastUsedSerialNumber {
            get {
                return this.lastUsedSerialNumberField;
            }
            set {
                this.lastUsedSerialNumberField = value;
            }
        }
        
        public string StartUpTTDPlugin {
            get {
                return this.startUpTTDPluginField;
            }
            set {
                this.startUpTTDPluginField = value;
            }
        }
        
        public string DebugTraceLevel {
            get {
                return this.debugTraceLevelField;
            }
            set {
                this.debugTraceLevelField = value;
            }
        }
        
        public bool SeperateTraceLevelWindows {
            get {
                return this.seperateTraceLevelWindowsField;
            }
            set {
                this.seperateTraceLevelWindowsField = value;
            }
        }
        
        public string DebugWindowUpdateOption {
            get {
                return this.debugWindowUpdateOptionField;
            }
            set {
                this.debugWindowUpdateOptionField = value;
            }
        }
        
        public bool AutoScrollDebugWindows {
            get {
                return this.autoScrollDebugWindowsField;
            }
            set {
                this.autoScrollDebugWindowsField = value;
            }
        }
        
        public string TestResultMessageProcessingOption {
            get {
                return this.testResultMessageProcessingOptionField;
            }
            set {
                this.testResultMessageProcessingOptionField = value;
            }
        }
    }

}
