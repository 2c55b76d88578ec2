/*
 * Describes a saved test tree in the shape XmlSerializer reads and writes: a registry record holds
 * one PC target, which holds repeated test containers, each holding repeated tests, each with a
 * wrapped list of parameter records, plus a separate font record and enums for tree settings. The
 * classes hold no logic; each property only reads or writes its backing field, so the only checks
 * are XmlSerializer's text conversions. XmlSerializer writes enum members by name, so renaming one
 * changes the file format. CompleteStop is 6 in PostConditionActions but 7 in StopOnErrorTypes, so
 * casting one to the other through int lands on a different member.
 */
using System;

namespace RALNOZA.QSPRTreeSchemaLibrary
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class WConfigSFont {
        
        /// <summary>
        /// Font settings record; each public property maps to a child element of the same name, and
        /// a field whose element is missing keeps its default of null or zero.
        /// </summary>
        private string fontFamilyField;
        
        private string graphicsUnitField;
        
        /// <summary>
        /// Size is a byte, so the XML text must be a whole number from 0 to 255; a value such as
        /// 10.5 or 300 makes deserialization fail instead of being rounded or clamped.
        /// </summary>
        private byte sizeField;
        
        /// <summary>
        /// Style and GraphicsUnit are plain strings, so nothing here ties them to real style or
        /// unit names; whatever text the file holds is kept unchanged.
        /// </summary>
        private string styleField;
        
        /// <remarks/>
        public string FontFamily {
            get {
                // Returns the stored text unchanged, including null when the element was absent.
                return this.fontFamilyField;
            }
            set {
                this.fontFamilyField = value;
            }
        }
        
        /// <remarks/>
        public string GraphicsUnit {
            get {
                return this.graphicsUnitField;
            }
            set {
                this.graphicsUnitField = value;
            }
        }
        
        /// <remarks/>
        public byte Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        /// <remarks/>
        public string Style {
            get {
                return this.styleField;
            }
            set {
                this.styleField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class TheRegistry
    {
        /// <summary>
        /// Holds exactly one target; when the XML has no QTMThisPCTarget element this field stays
        /// null, so code walking down from the registry has to check it first.
        /// </summary>
        private ThisPCTarget qTMThisPCTargetField;

        /// <remarks/>
        public ThisPCTarget QTMThisPCTarget
        {
            get
            {
                // Returns the stored reference itself, so changes made through the returned target
                // show up in this registry object without calling the setter.
                return this.qTMThisPCTargetField;
            }
            set
            {
                this.qTMThisPCTargetField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ThisPCTarget
    {
        /// <summary>
        /// Top of the tree below the registry: a named target that owns every test container.
        /// </summary>
        private string nameField;

        /// <summary>
        /// The XmlElementAttribute on the property makes each TestContainers child element one
        /// array entry with no wrapping element; three sibling TestContainers elements give an
        /// array of length 3, and the field has no initializer, so it is null until something sets
        /// it.
        /// </summary>
        private TestContainers[] testContainersField;

        /// <summary>
        /// XmlSerializer reads a bool only from the texts true, false, 1 or 0; any other spelling,
        /// such as True, fails the whole load.
        /// </summary>
        private bool expandedField;

        /// <remarks/>
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TestContainers")]
        public TestContainers[] TestContainers
        {
            get
            {
                // Hands back the array itself, so writing into one of its slots changes this
                // target's contents, while the setter swaps in a whole new array.
                return this.testContainersField;
            }
            set
            {
                this.testContainersField = value;
            }
        }

        /// <remarks/>
        public bool Expanded
        {
            get
            {
                return this.expandedField;
            }
            set
            {
                this.expandedField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class TestContainers
    {
        /// <summary>
        /// One container inside the target; its name, target type, target name and container type
        /// are free text, and nothing here checks that they agree with each other.
        /// </summary>
        private string nameField;

        /// <summary>
        /// Like the target's containers, tests are repeated Tests elements placed straight under
        /// the container with no wrapper, one array entry per element in document order.
        /// </summary>
        private SerializeComponentsTheRegistryQTMThisPCTargetTestContainersTests[] testsField;

        private string targetTypeField;

        private string targetNameField;

        /// <summary>
        /// Defaults to false when the Expanded element is missing, since a bool field cannot be
        /// null.
        /// </summary>
        private bool expandedField;

        private string containerTypeField;

        /// <remarks/>
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tests")]
        public SerializeComponentsTheRegistryQTMThisPCTargetTestContainersTests[] Tests
        {
            get
            {
                // Returns the live array, which may be null when the container had no Tests
                // elements.
                return this.testsField;
            }
            set
            {
                this.testsField = value;
            }
        }

        /// <remarks/>
        public string TargetType
        {
            get
            {
                return this.targetTypeField;
            }
            set
            {
                this.targetTypeField = value;
            }
        }

        /// <remarks/>
        public string TargetName
        {
            get
            {
                return this.targetNameField;
            }
            set
            {
                this.targetNameField = value;
            }
        }

        /// <remarks/>
        public bool Expanded
        {
            get
            {
                return this.expandedField;
            }
            set
            {
                this.expandedField = value;
            }
        }

        /// <remarks/>
        public string ContainerType
        {
            get
            {
                return this.containerTypeField;
            }
            set
            {
                this.containerTypeField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class SerializeComponentsTheRegistryQTMThisPCTargetTestContainersTests
    {
        /// <summary>
        /// One test inside a container: a name plus its list of parameter records.
        /// </summary>
        private string nameField;

        /// <summary>
        /// The XmlArrayItemAttribute expects a Parameters wrapper element whose children are each
        /// named ParameterCls; with IsNullable set to false, null entries are left out when writing
        /// rather than emitted as nil elements.
        /// </summary>
        private SerializeComponentsTheRegistryQTMThisPCTargetTestContainersTestsParameterCls[] parametersField;

        /// <remarks/>
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ParameterCls", IsNullable = false)]
        public SerializeComponentsTheRegistryQTMThisPCTargetTestContainersTestsParameterCls[] Parameters
        {
            get
            {
                // Returns the array as stored, so a caller's index runs from 0 to the number of
                // ParameterCls children minus one.
                return this.parametersField;
            }
            set
            {
                this.parametersField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class SerializeComponentsTheRegistryQTMThisPCTargetTestContainersTestsParameterCls
    {
        /// <summary>
        /// Flat record for one parameter: mostly strings, one byte, two bools and five object-typed
        /// fields, all filled straight from child elements of the same names.
        /// </summary>
        private string nameField;

        /// <summary>
        /// NoOfElements is a byte, so a count above 255 in the file cannot be loaded into this
        /// record.
        /// </summary>
        private byte noOfElementsField;

        /// <summary>
        /// Value is kept as text whatever DataType says, so turning it into a number is left to the
        /// code that reads this record.
        /// </summary>
        private string valueField;

        private string unitField;

        /// <summary>
        /// The limits are typed object, so XmlSerializer yields a string or number only when the
        /// element carries an xsi:type; without one the value comes back as XML nodes, and readers
        /// must check the runtime type before using it.
        /// </summary>
        private object upperLimitField;

        private object lowerLimitField;

        /// <summary>
        /// Holds plain text rather than a member of the DataType enum declared below, so any
        /// string, even one matching no enum member, is accepted.
        /// </summary>
        private string dataTypeField;

        private string typeField;

        /// <summary>
        /// The two AsString flags are strings rather than bools, so texts like True or Yes load
        /// here that would fail for a bool field such as UseRunTimeLimits.
        /// </summary>
        private string enableDataLoggingAsStringField;

        private string enableChartingAsStringField;

        /// <summary>
        /// Defaults to false when the element is missing.
        /// </summary>
        private bool useRunTimeLimitsField;

        private string descriptionField;

        /// <summary>
        /// Constraints and DisplayHint are opaque text; nothing in this record parses or applies
        /// them.
        /// </summary>
        private string constraintsField;

        private string displayHintField;

        private string paramRIDField;

        /// <summary>
        /// Holds a single string; nothing here splits it into separate IDs.
        /// </summary>
        private string arrayParameterRIDsAsStringField;

        /// <summary>
        /// Selected follows the same bool parsing rules as the other flags: only true, false, 1 or
        /// 0.
        /// </summary>
        private bool selectedField;

        /// <summary>
        /// The four global-variable fields are object-typed like the limits, so the same runtime
        /// type check applies before treating them as names.
        /// </summary>
        private object globalVariableNameField;

        private object globalVariableForLLField;

        private object globalVariableForULField;

        private object globalVariableNameOtherField;

        /// <remarks/>
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks/>
        public byte NoOfElements
        {
            get
            {
                return this.noOfElementsField;
            }
            set
            {
                this.noOfElementsField = value;
            }
        }

        /// <remarks/>
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }

        /// <remarks/>
        public string Unit
        {
            get
            {
                return this.unitField;
            }
            set
            {
                this.unitField = value;
            }
        }

        /// <remarks/>
        public object UpperLimit
        {
            get
            {
                // Returns whatever object XmlSerializer produced, possibly null when the element
                // was absent.
                return this.upperLimitField;
            }
            set
            {
                this.upperLimitField = value;
            }
        }

        /// <remarks/>
        public object LowerLimit
        {
            get
            {
                return this.lowerLimitField;
            }
            set
            {
                this.lowerLimitField = value;
            }
        }

        /// <remarks/>
        public string DataType
        {
            get
            {
                // Returns the raw type text; comparing it to an enum name is case-sensitive only
                // if the reader makes it so.
                return this.dataTypeField;
            }
            set
            {
                this.dataTypeField = value;
            }
        }

        /// <remarks/>
        public string Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        /// <remarks/>
        public string EnableDataLoggingAsString
        {
            get
            {
                return this.enableDataLoggingAsStringField;
            }
            set
            {
                this.enableDataLoggingAsStringField = value;
            }
        }

        /// <remarks/>
        public string EnableChartingAsString
        {
            get
            {
                return this.enableChartingAsStringField;
            }
            set
            {
                this.enableChartingAsStringField = value;
            }
        }

        /// <remarks/>
        public bool UseRunTimeLimits
        {
            get
            {
                // Reading this property never consults the limits themselves; it only reports the
                // stored flag.
                return this.useRunTimeLimitsField;
            }
            set
            {
                this.useRunTimeLimitsField = value;
            }
        }

        /// <remarks/>
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        public string Constraints
        {
            get
            {
                return this.constraintsField;
            }
            set
            {
                this.constraintsField = value;
            }
        }

        /// <remarks/>
        public string DisplayHint
        {
            get
            {
                return this.displayHintField;
            }
            set
            {
                this.displayHintField = value;
            }
        }

        /// <remarks/>
        public string ParamRID
        {
            get
            {
                return this.paramRIDField;
            }
            set
            {
                this.paramRIDField = value;
            }
        }

        /// <remarks/>
        public string ArrayParameterRIDsAsString
        {
            get
            {
                // Returns the text exactly as loaded, including any separators the file used.
                return this.arrayParameterRIDsAsStringField;
            }
            set
            {
                this.arrayParameterRIDsAsStringField = value;
            }
        }

        /// <remarks/>
        public bool Selected
        {
            get
            {
                return this.selectedField;
            }
            set
            {
                this.selectedField = value;
            }
        }

        /// <remarks/>
        public object GlobalVariableName
        {
            get
            {
                // Returns the stored object without conversion, so a cast to string can fail when
                // the file gave no xsi:type.
                return this.globalVariableNameField;
            }
            set
            {
                this.globalVariableNameField = value;
            }
        }

        /// <remarks/>
        public object GlobalVariableForLL
        {
            get
            {
                return this.globalVariableForLLField;
            }
            set
            {
                this.globalVariableForLLField = value;
            }
        }

        /// <remarks/>
        public object GlobalVariableForUL
        {
            get
            {
                return this.globalVariableForULField;
            }
            set
            {
                this.globalVariableForULField = value;
            }
        }

        /// <remarks/>
        public object GlobalVariableNameOther
        {
            get
            {
                // Like the other global-variable properties, hands back the raw object and
                // performs no lookup.
                return this.globalVariableNameOtherField;
            }
            set
            {
                this.globalVariableNameOtherField = value;
            }
        }
    }

    /// <remarks/>
    public enum BreakPointTypes
    {

        /// <remarks/>
        None,

        /// <remarks/>
        Enable,

        /// <remarks/>
        Disable,
    }

    /// <remarks/>
    public enum CompareType
    {

        /// <remarks/>
        Constant,

        /// <remarks/>
        GlobalVariable,

        /// <remarks/>
        LowerLimit,

        /// <remarks/>
        UpperLimit,

        /// <remarks/>
        ReverseGlobalVariable,
    }

    /// <remarks/>
    public enum ConditionSign
    {

        /// <remarks/>
        Equals,

        /// <remarks/>
        NotEqual,

        /// <remarks/>
        GreaterThan,

        /// <remarks/>
        LessThan,

        /// <remarks/>
        GreaterThanEqual,

        /// <remarks/>
        LessThanEqual,
    }

    /// <remarks/>
    public enum ConditionType
    {

        /// <remarks/>
        TestParameters,

        /// <remarks/>
        TestResult,

        /// <remarks/>
        GlobalVariables,

        /// <remarks/>
        None,
    }

    /// <remarks/>
    public enum DataType
    {

        /// <remarks/>
        Int,

        /// <remarks/>
        Double,

        /// <remarks/>
        String,

        /// <remarks/>
        Word,

        /// <remarks/>
        Byte,

        /// <remarks/>
        Boolean,

        /// <remarks/>
        Hex,

        /// <remarks/>
        UInt32,

        /// <remarks/>
        UInt16,

        /// <remarks/>
        UInt64,

        /// <remarks/>
        Int16,

        /// <remarks/>
        Int64,

        /// <remarks/>
        Char,

        /// <remarks/>
        Decimal,

        /// <remarks/>
        SByte,

        /// <remarks/>
        Single,

        /// <remarks/>
        DataTable,
    }

    /// <remarks/>
    public enum LoopOnTypes
    {

        /// <remarks/>
        INPUTPARAM = 1,

        /// <remarks/>
        UL = 2,

        /// <remarks/>
        LL = 3,
    }

    /// <remarks/>
    public enum LoopTypes
    {

        /// <remarks/>
        STARTSTOPSTEP = 1,

        /// <remarks/>
        LIST = 2,

        /// <remarks/>
        BYCOUNT = 3,

        /// <remarks/>
        BYTIME = 4,
    }

    /// <remarks/>
    public enum PostConditionActions
    {

        /// <remarks/>
        None,

        /// <remarks/>
        PauseTestTree,

        /// <remarks/>
        SkipTheFolder,

        /// <remarks/>
        SkipToNextLoopIteration,

        /// <remarks/>
        SkipToFirstTestAfterTheLoop,

        /// <remarks/>
        SkipToNextCategory,

        /// <remarks/>
        CompleteStop,

        /// <remarks/>
        CompleteStopNoRetry,

        /// <remarks/>
        IgnoreSession,

        /// <remarks/>
        RestartTestTree,

        /// <remarks/>
        RestartTestTreeWithoutMustRuns,

        /// <remarks/>
        Branch,
    }

    /// <remarks/>
    public enum QTMTestTypes
    {

        /// <remarks/>
        Empty,

        /// <remarks/>
        CTSTest,

        /// <remarks/>
        HiveTest,

        /// <remarks/>
        ScriptTest,

        /// <remarks/>
        LabVIEWTest,

        /// <remarks/>
        DotNetTest,

        /// <remarks/>
        DotNetTestEx,
    }


    /// <remarks/>
    public enum StopOnErrorTypes
    {

        /// <remarks/>
        None,

        /// <remarks/>
        PauseTestTree,

        /// <remarks/>
        SkipTheFolder,

        /// <remarks/>
        SkipToNextLoopIteration,

        /// <remarks/>
        SkipToFirstTestAfterTheLoop,

        /// <remarks/>
        SkipToNextCategory,

        /// <remarks/>
        SkipToNextUnit,

        /// <remarks/>
        CompleteStop,

        /// <remarks/>
        CompleteStopNoRetry,

        /// <remarks/>
        IgnoreSession,
    }

    /// <remarks/>
    public enum TestResult
    {

        /// <remarks/>
        Failed,

        /// <remarks/>
        Passed,

        /// <remarks/>
        Exception,

        /// <remarks/>
        IgnoreSession,

        /// <remarks/>
        Indeterminate,

        /// <remarks/>
        Running,

        /// <remarks/>
        Pausing,

        /// <remarks/>
        Skipped,
    }

    /// <remarks/>
    public enum TimeOutActions
    {

        /// <remarks/>
        None,

        /// <remarks/>
        Abort,

        /// <remarks/>
        AbortAndContinue,
    }

    
    /// <remarks/>
    public enum TreeTypes
    {

        /// <remarks/>
        GoNoGo,

        /// <remarks/>
        DVT,

        /// <remarks/>
        TestPlan,
    }
}
