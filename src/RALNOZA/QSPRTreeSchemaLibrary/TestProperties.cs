using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace RALNOZA.QSPRTreeSchemaLibrary
{
    /// <summary>
    /// This class defines the properties QSPR uses for a test.
    /// </summary>
    [Serializable]
    public class TestProperties
    {
        #region Constants
        /// <summary>
        /// A tool test will run only when called by invoking a pop-up with Branch On Error set to it or by running it using Run Single Test.
        /// </summary>
        public const int TOOL = 0;
        /// <summary>
        /// Running a test inside a folder with FolderMustRun set to TRUE runs all tests in the Folder. Does not cause a loop back to the beginning of the tree.
        /// </summary>
        public const int FOLDER_MUST_RUN = 1;
        /// <summary>
        /// Running a test with TreeMustRun set to TRUE runs the entire tree and starts over all tests in the tree.
        /// </summary>
        public const int TREE_MUST_RUN = 2;
        /// <summary>
        /// Index into bAttributeArray. Nothing in these files reads or writes this bit.
        /// </summary>
        private const int RUN_ONCE = 3;
        /// <summary>
        /// Index into bAttributeArray. Nothing in these files reads or writes this bit.
        /// </summary>
        private const int SERIAL = 4;
        /// <summary>
        /// Concurrent mode.
        /// </summary>
        /// <remarks>
        /// In concurrent mode, all tests in this folder will run at the same time (a new thread will be created for each test in the folder).
        /// The execution does not continue until all test in the folder complete.
        /// Tests must be thread-safe.
        /// Serial or Pipelined mode must be used for hardware testers.
        /// </remarks>
        private const int CONCURRENT = 5;
        /// <summary>
        /// One past the last attribute index, and so the length of bAttributeArray; a new attribute
        /// constant moves it up.
        /// </summary>
        private const int LAST_UNUSED = 6;

        /// <summary>
        /// XPath for test properties in TreeProcessParameters.xml
        /// </summary>
        public const string TEST_PROPERTY = "TestProperty";
        #endregion
        #region Protected members and variables
        /// <summary>
        /// Test's name.
        /// </summary>
        string strTestName;
        /// <summary>
        /// Real name of the test when it was created.
        /// </summary>
        protected string strRealName = "";
        /// <summary>
        /// Test's description.
        /// </summary>
        string desc = "";
        /// <summary>
        /// Shared by the BranchOnErrorName and BranchOnError properties, so setting either one
        /// changes both.
        /// </summary>
        string branchOnErrorName = "";
        /// <summary>
        /// Cleared together with the name when StopOnError wins over Branch On Error.
        /// </summary>
        string branchOnErrorIndex = "";
        /// <summary>
        /// String ID for the test error code.
        /// </summary>
        protected string testErrorCode = "";
        /// <summary>
        /// Exposed through Notes. It has no DefaultValue, so an empty string is still written to
        /// the XML.
        /// </summary>
        protected string notes = "";

        /// <summary>
        /// Type of action for StopOnError.
        /// </summary>
        StopOnErrorTypes typeStopOnError ;
        /// <summary>
        /// True to treat exceptions thrown by the test as a test failure.
        /// </summary>
        bool treatExceptionAsError;
        /// <summary>
        /// True to ignore empty parameters during data logging.
        /// </summary>
        bool ignoreEmptyParam;        
        /// <summary>
        /// Loop scenario values for the looping feature.
        /// </summary>
        protected LoopScenarioValues loopScenario;
        /// <summary>
        /// If true, skip this test when linked to another tree.
        /// </summary>
        protected bool skipWhenLinked;
        /// <summary>
        /// Collection of link rids for the loop nodes associated with this test.
        /// </summary>
        protected ArrayList loopLinks = new ArrayList();
        /// <summary>
        /// BitArray for the attributes.
        /// </summary>
        BitArray bAttributeArray = new BitArray(LAST_UNUSED); //Node attribute array
        /// <summary>
        /// Check state of the test.
        /// </summary>
        protected CheckState checkStateTest = CheckState.Checked;
        /// <summary>
        /// Post condition associated with this test.
        /// </summary>
        ConditionMgr postConditionMgr;
        /// <summary>
        /// Pre condition associated with this test.
        /// </summary>
        ConditionMgr preConditionMgr;
        /// <summary>
        /// NodeRID in the database for this test.
        /// </summary>
        protected long nodeRID = -1;
        /// <summary>
        /// Reserved.
        /// </summary>
        protected int numberOfTests = 1;
        /// <summary>
        /// Name of the description file for this test.
        /// </summary>
        protected string descriptionName = "";
        /// <summary>
        /// Parameters associated with this test.
        /// </summary>
        protected ParameterCollection parameters = new ParameterCollection();
        /// <summary>
        /// When set, the test result is always reported as true, as the BookKeeping description
        /// says.
        /// </summary>
        bool bookKeeping;
        /// <summary>
        /// Target Name on which test is running.
        /// </summary>
        protected string targetName = "This PC";
        // Time out for a test in seconds
        int testTimeOut;
        /// <summary>
        /// Has no explicit initializer, so it starts as the enum's zero value. TimeOutAction
        /// declares TimeOutActions.None as its default.
        /// </summary>
        TimeOutActions timeOutAction;
        /// <summary>
        /// Not serialized, because TestIndexCopy is marked XmlIgnore. It must be set again after
        /// the tree is loaded.
        /// </summary>
        string testIndex;
        /// <summary>
        /// isLinkActive is nullable bool.
        /// If true, Link remains active.
        /// If false, Link State becomes Stale.
        /// If null, Link processing operates normally.
        /// </summary>
        Nullable<bool> isLinkActive = null;
        #endregion
        #region Public methods and members
        /// <summary>
        /// Marked XmlIgnore through LinkNode, so it resets to false on every load.
        /// </summary>
        bool linkNode;
        /// <summary>
        /// Serialized so that a reloaded tree keeps its expanded or collapsed state.
        /// </summary>
        protected bool expanded;
        /// <summary>
        /// Read by the runner through TestResultBasedOnLimits. This class only stores it.
        /// </summary>
        protected bool testResultBasedOnLimits;
        /// <summary>
        /// Set this flag to log data only when the test result is Fail
        /// </summary>
        protected bool dataLoggingOnlyOnFailure;
        /// <summary>
        /// Zero means no retries. No range check is made, so negative values are stored as given.
        /// </summary>
        int retryCount;
        /// <summary>
        /// Backs RefreshLoopValuesAtLoopStart.
        /// </summary>
        bool refreshLoopValues;
        /// <summary>
        /// Starts as null, not "", while the property declares DefaultValue(""). The grid will show
        /// it as changed until a value is set.
        /// </summary>
        string comment;
        /// <summary>
        /// Starts as the enum's zero value. The BreakPoint property declares BreakPointTypes.None
        /// as its default.
        /// </summary>
        BreakPointTypes enableBreakPoint;
        /// <summary>
        /// Starts as true to match DefaultValue(true) on LoggingEnabled. If the two differ, the
        /// grid shows the value as changed and XML output changes.
        /// </summary>
        bool enableLogging = true;

        /// <summary>
        /// Test properties default constructor.  
        /// </summary>
        /// <remarks> 
        /// Initialize the different enumeration to the none values.
        /// </remarks>
        public TestProperties()
        {
            // Set explicitly so the StopOnError setter sees a known starting state.
            typeStopOnError = StopOnErrorTypes.None;
        }

        /// <summary>
        /// Flag indicating if the Branch On Error test is expanded in the tree.
        /// </summary>
        [Browsable(false)]
        public bool Expanded
        {
            get
            {
                return expanded;
            }
            set
            {
                expanded = value;
            }
        }
        /// <summary>
        /// Test index (dotted index notation - e.g. 3.2.1).
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public string TestIndexCopy
        {
            get
            {
                return testIndex;
            }
            set
            {
                testIndex = value;
            }
        }
        #region ********** Settings Browsable Items **********
        #region ********** Settings Attributes **********

        /// <summary>
        /// Test name that is used for data logging and reporting.
        /// </summary>
        /// <seealso cref="RealName">RealName</seealso>
        [Category("Settings")]
        [Description("Test name used for data collection and display.")]
        public string TestName
        {
            get
            {
                return strTestName;
            }
            set
            {
                // Trim throws on null, so null must never be assigned. A value like "  Vdd  " is
                // stored as "Vdd".
                strTestName = value.Trim();
            }
        }		       
        #endregion ********** End Settings Attributes **********

        #region ********** Attribute Attributes **********

        /// <summary>
        /// Describes what the application will do when the test fails.
        /// </summary>
        /// <remarks>
        /// The possible actions are:<p></p>
        /// <list type="bullet">
        /// <item>
        /// <description>
        /// <see cref="StopOnErrorTypes.None">StopOnErrorTypes.None</see>: Do nothing when the test fails.
        /// </description>
        /// </item>
        /// <item>
        /// <description>
        /// <see cref="StopOnErrorTypes.Local">StopOnErrorTypes.Local</see>: 
        /// Any looping happens (including retries in the current loop) and any Branch On Error tests run and then the tree stops.
        /// </description>
        /// </item>
        /// <item>
        /// <description>
        /// <see cref="StopOnErrorTypes.Global">StopOnErrorTypes.Global</see>: entire tree stops immediately.
        /// </description>
        /// </item>
        /// </list>
        /// </remarks>
        [Category("Attributes")]
        [Description("Notifies scheduler what action to be taken when test fails.")]		
        public virtual StopOnErrorTypes StopOnError
        {
            get
            {
                return typeStopOnError;
            }
            set
            {
                // Uses non-short-circuit &, so both sides are always evaluated. BranchOnError must
                // not be null here, or Trim throws.
                if(BranchOnError.Trim() != "" & value != StopOnErrorTypes.None)
                {
                    // Blocks with a modal dialog. This setter must only run on the UI thread,
                    // including when the XML serializer sets it.
                    DialogResult result = MessageBox.Show("A test cannot have branch on error and stop on error set at the same time.\nBranch On Error will be modified for " + this.TestName,
                        "QTM - Message Center", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    // If the user picks Cancel, nothing changes, so the old StopOnError value
                    // stays in place.
                    if(result == DialogResult.OK)
                    {
                        // Clearing the branch target keeps the rule that Branch On Error and
                        // StopOnError are never both active.
                        branchOnErrorIndex = "";
                        branchOnErrorName = "";
                        typeStopOnError = value;
                    }

                }
                else
                {
                    typeStopOnError = value;
                }
            }
        }

        /// <summary>
        /// True to treat exceptions thrown by the test as a test failure.
        /// </summary>
        [Description("If true, exceptions thrown by the test will result in a standard failure. No popup will display, and all StopOnError/BranchOnError actions will be taken."),
            Category("Attributes")]
        public virtual bool TreatExceptionAsError
        {
            get
            {
                return treatExceptionAsError;
            }
            set
            {
                treatExceptionAsError = value;
            }
        }

        /// <summary>
        /// Refreshes the loop values at the start.
        /// </summary>
        [Category("Attributes")]
        [DefaultValueAttribute(false)]
        [Description("Refreshes the Loop values from a file or GV just before starting the Looping")]
        public bool RefreshLoopValuesAtLoopStart
        {
            get
            {
                return refreshLoopValues;
            }
            set
            {
                refreshLoopValues = value;
            }
        }

        #endregion ********** End Attribute Attributes **********

        #region ********** Setting Attributes **********

        /// <summary>
        /// Real test name. The real test name is the name the test had when it was created.
        /// </summary>
        /// <remarks>
        /// It is maintained because the user is allowed to modify the name of the test, but the real name
        /// of the test must be used to make calls to the test dlls for other information about the test. 
        /// (message tables, icon, description for settings).
        /// </remarks>
        /// <seealso cref="TestName">TestName</seealso>
        [ReadOnly(true), Browsable(true), DefaultValue("")]
        [Description("Original name of the test when it was created.")]
        [Category("Settings")]
        public virtual string RealName
        {
            get
            {
                return strRealName;
            }
            set
            {
                strRealName = value;
            }
        }

        /// <summary>
        /// Target Name on which the test is running.
        /// </summary>
        [Category("Target")]
        [Description("Target name of the test.")]
        [ReadOnly(true)]
        public virtual string TargetName
        {
            get
            {
                return targetName;
            }
            set
            {
                targetName = value;
            }
        }

        /// <summary>
        /// Test description.  This can be any text the test author wants to display describing the test that will be executed.
        /// </summary>
        [Category("Settings"), DefaultValue("")]
        [Description("Additional description about the test.")]
        public virtual string Description
        {
            get
            {
                return desc;
            }
            set
            {
                desc = value;
            }
        }
        
        /// <summary>
        /// Test comment
        /// </summary>
        [Category("Settings")]
        [Description("Comments for the test.")]
        [DefaultValue("")]
        public virtual string Comment
        {
            get
            {
                return comment;
            }
            set
            {
                comment = value;
            }
        }

        #endregion ********** End Setting Attributes **********

        #region ********** Looping Setup **********

        /// <summary>
        /// Specifies the retry count.
        /// </summary>
        [DefaultValue(0),
        Category("Settings"),
        Description("Specifies the number of times to rerun the test before it passes.")]
        public int RetryCount
        {
            get
            {
                return retryCount;
            }
            set
            {
                retryCount = value;
            }
        }

        /// <summary>
        /// Reference to the loop scenarios.
        /// </summary>
        [Browsable(false)]
        public LoopScenarioValues Scenarios
        {
            get
            {
                return loopScenario;
            }
            set
            {
                loopScenario = value;
            }
        }

        /// <summary>
        /// Specifies the loop setup for this test. This property gets set automatically and 
        /// can be modified by using the Loop Setup dialog.
        /// </summary>
        [Description("Specifies the looping for the test.\nUse Loop setup dialog to edit this property."), 
        Category("Settings"),
        XmlIgnore]
        public virtual string LoopSetup
        {
            get
            {
                if(Scenarios != null)
                {
                    // Only reports whether Scenarios is non-null. The loop contents are edited
                    // elsewhere, through the Loop Setup dialog.
                    return "True";
                }
                else
                {
                    return "False";
                }
            }
            // Setting this is ignored on purpose. The grid needs a setter, but the value is
            // derived only from Scenarios.
            set
            {
            }
        }
        #endregion ********** End Looping Setup **********

        #endregion ********** End Settings Browsable Items **********

        #region ********** Non-Browsable  Properties  **********
        /// <summary>
        /// Name of the test for Branch On Error.
        /// </summary>
        [Browsable(false)]
        [DefaultValue("")]
        public string BranchOnErrorName
        {
            get
            {
                return branchOnErrorName;
            }
            set
            {
                branchOnErrorName = value;
            }
        }
        /// <summary>
        /// Test index for Branch On Error.
        /// </summary>
        [Browsable(false)]
        [DefaultValue("")]
        public string BranchOnErrorIndex
        {
            get
            {
                return branchOnErrorIndex;
            }
            set
            {
                branchOnErrorIndex = value;
            }
        }
        /// <summary>
        /// Check state for the test.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(CheckState.Checked)]
        public CheckState CheckStateTest
        {
            get
            {
                return checkStateTest;
            }
            set
            {
                checkStateTest = value;
            }
        }

        /// <summary>
        /// Flag to tell if the test has a link.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public bool LinkNode
        {
            get
            {
                return linkNode;
            }
            set
            {
                linkNode = value;
            }
        }
        /// <summary>
        /// Override of the link state (null for normal link processing).
        /// </summary>
        [Browsable(false)]
        [DefaultValue(null)]
        public Nullable<bool> IsLinkActive
        {
            get
            {
                return isLinkActive;
            }
            set
            {
                isLinkActive = value;
            }
        }
        /// <summary>
        /// Branch On Error test.The test that runs when this test fails.
        /// </summary>
        [DefaultValue("")]
        public virtual string BranchOnError
        {
            get
            {
                // Another view of BranchOnErrorName, backed by the same field.
                return branchOnErrorName;
            }
            set
            {
                branchOnErrorName = value;
            }
        }

        /// <summary>
        /// post condition action setting from the form
        /// </summary>
        [XmlIgnore]
        public virtual string PostConditionAction
        {
            get
            {
                // Shows "None" when there is no post condition, so the grid never shows a null.
                if(postConditionMgr != null)
                    return postConditionMgr.Action.ToString() ;
                else
                    return "None";
            }
            // Ignored. The value is derived from PostCondition and is not stored.
            set
            {
            }
        }

        /// <summary>
        /// Post conditions are verified after test is run to perform desitination based action
        /// </summary>
        [Browsable(false)]
        public virtual ConditionMgr PostCondition
        {
            get
            {
                return postConditionMgr;
            }
            set
            {
                postConditionMgr = value;
            }
        }

        /// <summary>
        /// Pre conditions are verified BEFORE test execution.
        /// </summary>
        public virtual ConditionMgr PreCondition
        {
            get
            {
                return preConditionMgr;
            }
            set
            {
                preConditionMgr = value;
            }
        }
        /// <summary>
        /// Setting this makes the test always report true, whatever the actual result.
        /// </summary>
        [Description("Always return true as test result")]
        [Category("Settings")]
        [DefaultValueAttribute(false)]
        public virtual bool BookKeeping
        {
            get
            {
                return bookKeeping;
            }
            set
            {
                bookKeeping = value;
            }
        }

        /// <summary>
        /// True to ignore empty parameters during data logging.
        /// </summary>
        [Category("Attributes")]
        [DefaultValueAttribute(false)]
        [Description("When true, Empty string parameters will not be logged in data collection")]
        public bool IgnoreEmptyStringParameters
        {
            get
            {
                return ignoreEmptyParam;
            }
            set
            {
                ignoreEmptyParam = value;
            }
        }

        /// <summary>
        /// Loop links are used to get the remote loop values.
        /// </summary>
        [XmlElement(Type = typeof(string))]
        [Browsable(false)]
        public ArrayList LoopLinks
        {
            get
            {
                return loopLinks;
            }
            set
            {
                loopLinks = value;
            }
        }
        #endregion ********** End Non-Browsable  Properties  **********
        #region ********** Attribute Settings **********

        /// <summary>
        /// Tool property for this test.
        /// </summary>
        [Category("Attributes")]
        [Description("Test runs only from context menu or if branch on error is set on it.")]
        public virtual bool ToolTest
        {
            get
            {
                // TOOL, FOLDER_MUST_RUN and TREE_MUST_RUN are indexes into bAttributeArray.
                return bAttributeArray[TOOL];
            }
            set
            {
                // Rule: Tool can never be set together with FolderMustRun or TreeMustRun. Turning
                // Tool on clears both must-run flags, but only if the user confirms.
                if((bAttributeArray[TREE_MUST_RUN] || bAttributeArray[FOLDER_MUST_RUN]) && (value == true))
                {
                    // Modal dialog. It shows up during deserialization too if the XML sets both
                    // flags.
                    DialogResult result = MessageBox.Show("A test cannot be must run and tool process at the same time.\nMustRun will be modified for " + this.TestName,
                        "QTM - Message Center", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if(result == DialogResult.OK)
                    {
                        bAttributeArray[TREE_MUST_RUN] = false;
                        bAttributeArray[FOLDER_MUST_RUN] = false;
                        // If the user cancels, Tool keeps its old value and the must-run flags are
                        // left as they were.
                        bAttributeArray[TOOL] = value;
                    }
                }
                else
                {
                    // Setting false, or setting true when no must-run flag is set, never prompts.
                    bAttributeArray[TOOL] = value;
                }
            }
        }

        /// <summary>
        /// TreeMustRun property for the test.
        /// <see cref="TestNode.LoopCheck">LoopCheck</see>
        /// </summary>
        [Category("Attributes")]
        [Description("Test runs if any test in the tree runs.")]
        public virtual bool TreeMustRun
        {
            get
            {
                return bAttributeArray[TREE_MUST_RUN];
            }
            set
            {
                // Mirrors the Tool rule. Turning TreeMustRun on clears Tool, but only after the
                // user confirms.
                if((bAttributeArray[TOOL]) && (value == true))
                {
                    DialogResult result = MessageBox.Show("A test cannot be must run and tool process at the same time.\nTool property will be modified for " + this.TestName,
                        "QTM - Message Center", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if(result == DialogResult.OK)
                    {
                        bAttributeArray[TOOL] = false;
                        // FolderMustRun is not touched here, so both must-run flags can be true at
                        // once.
                        bAttributeArray[TREE_MUST_RUN] = value;
                    }
                }
                else
                {
                    bAttributeArray[TREE_MUST_RUN] = value;
                }
            }
        }

        /// <summary>
        /// Test error code.
        /// </summary>
        [Description("The error code string will be set when the test fails. The GoNoGo result will reflect the first error code set during the GoNoGo"),
        Category("Settings"),
        DefaultValue("")]
        public string TestErrorCode
        {
            get
            {
                return testErrorCode;
            }
            set
            {
                testErrorCode = value;
            }
        }

        /// <summary>
        /// Specifies if the test should be skipped when linked to another tree/node.
        /// </summary>
        [Description("If true, skip this test when linked to another tree."), 
        Category("Settings"),
        DefaultValue(false)]
        public virtual bool SkipWhenLinked
        {
            get
            {
                return skipWhenLinked;
            }
            set
            {
                skipWhenLinked = value;
            }
        }
        /// <summary>
        /// Has no DefaultValue, so Notes is always written to the XML.
        /// </summary>
        [Category("Settings")]
        public virtual string Notes
        {
            get
            {
                return notes;
            }
            set
            {
                notes = value;
            }
        }
        /// <summary>
        /// Breakpoints are stored with the test and are not cleared on save.
        /// </summary>
        [Category("Debug")]
        [Description("When set, test execution is paused at this test. Click Resume Tree to continue.")]
        [DefaultValue(BreakPointTypes.None)]
        public BreakPointTypes BreakPoint
        {
            get
            {
                return enableBreakPoint;
            }
            set
            {
                enableBreakPoint = value;
            }
        }
        /// <summary>
        /// Defaults to true, so debug logging is on until it is turned off.
        /// </summary>
        [Category("Debug")]
        [Description("If enabled, debug messages for this test will be logged.")]
        [DefaultValue(true)]
        public bool LoggingEnabled
        {
            get
            {
                return enableLogging;
            }
            set
            {
                enableLogging = value;
            }
        }
        #endregion ********** End Attribute Settings **********
        #region ********** Settings Browsable Behavior **********
        /// <summary>
        /// Specifies the test results based on the limits specified.
        /// </summary>
        [Description("If TRUE, the Pass result is verified with the Upper and Lower Limits.")]
        [DefaultValue(false), Category("Attributes")]
        public virtual bool TestResultBasedOnLimits
        {
            get
            {
                return testResultBasedOnLimits;
            }
            set
            {
                testResultBasedOnLimits = value;
            }
        }
        /// <summary>
        /// Specifies wheter to log failures data via. plugin log
        /// </summary>
        [Category("Attributes"), DefaultValue(false),
        Description("If TRUE, data is collected only if test FAILs.")]
        public virtual bool DataLoggingOnlyOnFailure
        {
            get
            {
                return dataLoggingOnlyOnFailure;
            }
            set
            {
                dataLoggingOnlyOnFailure = value;
            }
        }
        #endregion ********** End Settings Browsable Behavior **********
        #region ********** Settings Browsable Settings **********

        /// <summary>
        /// Test timeout property. This property indicates how long the test G/NG thread is allowed to be blocked until it times out.
        /// If this value is zero, test will never expire.
        /// </summary>
        /// 
        [DefaultValue(0),
        Category("Settings"),
        Description("Specifies the length of time in seconds before test times out and is stopped.\nA zero value indicates that test will not time out.")]
        public virtual int TestTimeOut
        {
            get
            {
                return testTimeOut;
            }
            set
            {
                // No check is made here. Zero means no timeout, and negative values are stored
                // unchanged.
                testTimeOut = value;
            }
        }
        /// <summary>
        /// Time out action if the test times out.
        /// </summary>
        /// 
        [DefaultValue(TimeOutActions.None),
        Category("Settings"),
        Description("Specifies the action to take if the test times out.")]
        public virtual TimeOutActions TimeOutAction
        {
            get
            {
                return timeOutAction;
            }
            set
            {
                timeOutAction = value;
            }
        }


        /// <summary>
        /// Node rid in the database.
        /// </summary>
        [Browsable(false)]
        public virtual long NodeRID
        {
            get
            {
                return nodeRID;
            }
            // -1 is the default and means the test has no database row yet. FolderTestProperties
            // reacts to this value.
            set
            {
                nodeRID = value;
            }
        }

        /// <summary>
        /// Reserved. Will not be used.
        /// </summary>
        [Browsable(false)]
        public virtual int NumberOfTests
        {
            get
            {
                return numberOfTests;
            }
            set
            {
                numberOfTests = value;
            }
        }

        #endregion ********** End Settings Browsable Settings **********
        /// <summary>
        /// FolderMustRun property for the test.<see cref="TestNode.LoopCheck">LoopCheck</see>.
        /// </summary>
        [Category("Attributes")]
        [Description("Test runs if any test in its parent folder runs.")]
        public virtual bool FolderMustRun
        {
            get
            {
                return bAttributeArray[FOLDER_MUST_RUN];
            }
            set
            {
                // Same Tool and must-run rule as TreeMustRun. Cancel leaves both flags unchanged.
                if((bAttributeArray[TOOL]) && (value == true))
                {
                    DialogResult result = MessageBox.Show("A test cannot be must run and tool process at the same time.\nTool property will be modified for " + this.TestName,
                        "QTM - Message Center", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if(result == DialogResult.OK)
                    {
                        bAttributeArray[TOOL] = false;
                        bAttributeArray[FOLDER_MUST_RUN] = value;
                    }
                }
                else
                {
                    bAttributeArray[FOLDER_MUST_RUN] = value;
                }
            }
        }

        /// <summary>
        /// DescriptionName property that gives the name of the description.
        /// </summary>
        /// 
        [Browsable(false)]
        [XmlIgnore]
        public virtual string DescriptionName
        {
            get { return descriptionName; }
            set { descriptionName = value; }
        }

        /// <summary>
        /// Parameters associated with this test.
        /// </summary>
        [XmlElement("Parameters")]
        public virtual ParameterCollection Parameters
        {
            get
            {
                return parameters;
            }
            set
            {
                parameters = value;
            }
        }


        /// <summary>
        /// Test Case Type
        /// </summary>
        [XmlAttribute("NodeType")]
        [Browsable(false)]
        public virtual string NodeType
        {
            // Always returns "TestProperty", so subclasses override it to write their own NodeType
            // attribute.
            get
            {
                return TEST_PROPERTY;
            }
            // Ignored, so the NodeType attribute read from the XML has no effect on the value.
            set
            {

            }
        }
        /// <summary>
        /// Not marked XmlIgnore, so this flag is serialized even though it is hidden from the grid.
        /// </summary>
        bool loopingInstance;
        [Browsable(false)]
        public bool LoopingInstance
        {
            get
            {
                return loopingInstance;
            }
            set
            {
                loopingInstance = value;
            }
        }
        #endregion ********** End Public methods and members **********
    }
}
