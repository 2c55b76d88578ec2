using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALNOZA.QSPRTreeSchemaLibrary
{
    /// <summary>
    /// This class defines a folder properties.
    /// </summary>
	public class FolderTestProperties : TestProperties
	{
        #region ********** Constants **********
        /// <summary>
        /// Folder node type used in the TreeProcessParameters.xml.
        /// </summary>
        public const string FOLDER_PROPERTY = "FolderProperty";
        #endregion ********** End Constants **********

        #region ********** Protected members and variables **********
        /// <summary>
        /// Flag to tell if the folder failed.
        /// </summary>
        protected bool failed;
        /// <summary>
        /// Flag to tell if the folder caused an exception during execution.
        /// </summary>
        protected bool exception;
        /// <summary>
        /// Flag to disable looping on this folder.
        /// </summary>
        protected bool disableLooping;
        /// <summary>
        /// Flag to tell if this folder is being used to link.
        /// </summary>
        protected bool linkRoot;
        /// <summary>
        /// Link root location.
        /// </summary>
        protected string linkLocation = "";
        /// <summary>
        /// Link file check sum.
        /// </summary>
        protected byte[] linkChecksum = new byte[0];
        /// <summary>
        /// Config file location.
        /// </summary>
        protected string configLocation = "";
        /// <summary>
        /// Flag to tell if the link should be saved as new session or as individual files.
        /// </summary>
        protected bool saveAsNewSession = true;
        /// <summary>
        /// Flag to tell if the config location was edited.
        /// </summary>
        protected bool linkConfigLocationEdited = false;
        /// <summary>
        /// Link site tree id.
        /// </summary>
        protected string linkSiteTreeID = "";
        /// <summary>
        /// Link site key.
        /// </summary>
        protected string linkSiteKey = "";
        /// <summary>
        /// Link site registered machine.
        /// </summary>
        protected string linkRegisteredMachine = "";
        /// <summary>
        /// Link tree strng id.
        /// </summary>
        protected string linkTreeStringID = "";
        /// <summary>
        /// Link tree id.
        /// </summary>
        protected long linkTreeID = -1;
        /// <summary>
        /// Config file check sum.
        /// </summary>
	    protected byte[] configChecksum = new byte[0];
		/// <summary>
		/// Not written to the XML by default, since false is not marked as a DefaultValue.
		/// </summary>
		private bool folderForTestLoop = false;
        /// <summary>
        /// Never true at the same time as cleanupFolder. Each setter refuses true while the other
        /// flag is set.
        /// </summary>
        private bool setupFolder = false;
        /// <summary>
        /// See setupFolder. The first flag to be set to true wins.
        /// </summary>
        private bool cleanupFolder = false;
        #endregion ********** End Protected members and variables **********
        /// <summary>
		/// Default constructor.
		/// </summary>
		public FolderTestProperties()
		{
		}
        /// <summary>
        /// Constructor for legacy support.
        /// </summary>
        /// <param name="ParamColl"></param>
		public FolderTestProperties(object ParamColl)
		{
		}
        /// <summary>
        /// Real test name. The real test name is the name the test had when it was created.
        /// </summary>
        /// <remarks>
        /// It is maintained because the user is allowed to modify the name of the test, but the real name
        /// of the test must be used to make calls to the test dlls for other information about the test. 
        /// (message tables, icon, description for settings).
        /// </remarks>
        /// <seealso cref="TestName">TestName</seealso>
        [Browsable(false)]
        public override string RealName
        {
            // Overridden only to hide the property from the grid with Browsable(false). The
            // behavior is unchanged.
            get {return base.RealName;}
            set {base.RealName = value;}
        }

        /// <summary>
        /// Looping only for the folders that runs other trees
        /// </summary>
        [Browsable(false)]
        public bool FolderForTestLoop
        {
            get {return folderForTestLoop;}
            set {folderForTestLoop = value;}
        }
        #region ********** Looping Setup **********
        /// <summary>
        /// Disable Looping property on the folder.
        /// </summary>
        
        [DefaultValue(false),
        Category("Settings"),
        Description("Disabling looping runs the folder as if no loops are present.")]
        public virtual bool DisableLooping
        {
            get
            {
                return disableLooping;
            }
            set
            {
                disableLooping = value;
            }
        }	
        #endregion ********** End Looping Setup **********
        #region ********** Root Status **********
        /// <summary>
        /// Failed property.
        /// </summary>
        [Browsable(false), DefaultValue(false)]
		public bool Failed
		{
			get
			{
				return failed;
			}
			set
			{
				failed = value;
			}
		}
        /// <summary>
        /// Exception property.
        /// </summary>
        [Browsable(false), DefaultValue(false)]
		public bool Exception
		{
			get
			{
                return exception;
			}
			set
			{
                exception = value;
			}
		}
        #endregion ********** End Root Status **********
        #region ********** Inherited Attribute Settings **********

        /// <summary>
        /// Branch On Error property. 
        /// NOTE: this property is not available for folders.
        /// </summary>
        [Browsable(false)]
		public override string BranchOnError
		{
			// Hidden for folders. The value is still stored and serialized through the base field.
			get {return base.BranchOnError;}
			set {base.BranchOnError = value;}
		}

        /// <summary>
        /// Exception as test failure property.
        /// NOTE: this property is not available for folders.
        /// </summary>
        [Browsable(false), DefaultValue(false)]
		public override bool TreatExceptionAsError
		{
			// Hidden for folders. The value is still serialized.
			get {return base.TreatExceptionAsError;}
			set {base.TreatExceptionAsError = value;}
		}
        #endregion ********** End Inherited Attribute Settings **********

        #region ********** Link root properties **********

        /// <summary>
        /// Flag to tell if this folder is being used to link.
        /// </summary>
        [Browsable(false), DefaultValue(false)]
        public bool LinkRoot
		{
			get
			{
				return linkRoot;
			}
			set
			{
				linkRoot = value;
			}
		}
        /// <summary>
        /// Checksum for the link file if it exists.
        /// </summary>
        [Browsable(false)]
		public byte[] LinkChecksum
		{
			// Starts as an empty array, not null. A null value may still come in through the
			// setter.
			get {return linkChecksum;}
			set {linkChecksum = value;}
		}
        /// <summary>
        /// Link file location.
        /// </summary>
        [Browsable(false), DefaultValue("")]
		public string LinkLocation
		{
			// Empty means this folder has no link file.
			get {return linkLocation;}
			set {linkLocation = value;}
		}
        /// <summary>
        /// Config file location.
        /// </summary>
        [Browsable(false)]
		public string ConfigLocation
		{
			// The ConfigLocation property has no DefaultValue, so it is always written.
			get {return configLocation;}
			set {configLocation = value;}
		}
        /// <summary>
        /// Flag to tell if the link file should create new session every time it is executed or how the logging should be done if the link is already executed.
        /// </summary>
        [Browsable(false), DefaultValue(true)]
		public bool SaveAsNewSession
		{
			get {return saveAsNewSession;}
			set {saveAsNewSession = value;}
		}
        /// <summary>
        /// Link site tree id.
        /// </summary>
        [Browsable(false), DefaultValue("")]
		public string LinkSiteTreeID
		{
			get {return linkSiteTreeID;}
			set {linkSiteTreeID = value;}
		}
        /// <summary>
        /// Link site key.
        /// </summary>
        [Browsable(false), DefaultValue("")]
		public string LinkSiteKey
		{
			get {return linkSiteKey;}
			set {linkSiteKey = value;}
		}
        /// <summary>
        /// Link site registered machine.
        /// </summary>
        [Browsable(false), DefaultValue("")]
		public string LinkRegisteredMachine
		{
			get {return linkRegisteredMachine;}
			set {linkRegisteredMachine = value;}
		}
        /// <summary>
        /// Link tree string id.
        /// </summary>
        [Browsable(false), DefaultValue("")]
		public string LinkTreeStringID
		{
			get {return linkTreeStringID;}
			set {linkTreeStringID = value;}
		}
        /// <summary>
        /// Link tree id.
        /// </summary>
        [Browsable(false), DefaultValue(-1)]
		public long LinkTreeID
		{
			// -1 means the link tree has no ID yet. This matches the DefaultValue.
			get {return linkTreeID;}
			set {linkTreeID = value;}
		}
        /// <summary>
        /// Checsum for the config file.
        /// </summary>
        [Browsable(false)]
		public byte[] ConfigChecksum
		{
			// Starts as an empty array, like LinkChecksum.
			get {return configChecksum;}
			set {configChecksum = value;}
		}
        /// <summary>
        /// Flag to tell if the config location was edited.
        /// </summary>
        [Browsable(false), DefaultValue(false)]
        public bool LinkConfigLocationEdited
        {
            get { return linkConfigLocationEdited; }
            set { linkConfigLocationEdited = value; }
        }
        #endregion ********** End Link root properties **********
        /// <summary>
        /// Resetting the RID to -1 also resets every loop condition's ScenarioID to -1. This stops
        /// loop rows from pointing at a stale database record, for example after a copy.
        /// </summary>
        public override long NodeRID
        {
            get
            {
                return base.NodeRID;
            }
            set
            {
                base.NodeRID = value;
                // Only the value -1 triggers the reset. Other values leave the scenario IDs alone.
                if (value == -1)
                {
                    // A folder without loops has a null Scenarios, so the check avoids a null
                    // dereference.
                    if (this.Scenarios != null)
                    {
                        foreach (LoopCondition cond in this.Scenarios.LoopConditions)
                        {
                            cond.ScenarioID = -1;
                        }
                    }
                }
            }
        }
        #region ********** Browsable Settings **********
        /// <summary>
        /// Hidden for folders. It uses the inherited field directly, so the behavior matches the
        /// base.
        /// </summary>
        [Browsable(false)]
        public override string TargetName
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


        #endregion
        #region ********** Hidden properties **********
        /// <summary>
        /// Always set to NONE for folders.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public override string PostConditionAction
        {
            // Since PostCondition is always null here, this returns "None".
            get
            {
                return base.PostConditionAction;
            }
            set
            {
                base.PostConditionAction = value;
            }
        }

        /// <summary>
        /// Post conditions are verified after test is run to perform desitination based action
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public override ConditionMgr PostCondition
        {
            // Always null, so a folder never has a post condition. Any value from the base class
            // is ignored.
            get
            {
                return null;
            }
            // Ignored, so deserialization or callers cannot give a folder a post condition.
            set
            {
            }
        }

        /// <summary>
        /// Node Type for the serialization. 
        /// Hide this property. Not available for the user to modify.
        /// </summary>
        [XmlAttribute("NodeType")]
        [Browsable(false)]
        public override string NodeType
        {
            // Makes folders serialize NodeType as "FolderProperty".
            get
            {
                return FOLDER_PROPERTY;
            }
            // Forwards to the base setter, which ignores the value.
            set
            {
                base.NodeType = value;
            }
        }
        #endregion
        #region Root Info
        /// <summary>
        /// Marks this folder as the setup folder.
        /// </summary>
        [Category("Setup & Cleanup"), Description("When true, the tests within this folder will set as Tool tests and the tests will run before GoNoGo starts."),
        DefaultValue(false)]
        public virtual bool IsSetupFolder
        {
            get
            {
                return setupFolder;
            }
            set
            {
                // If the folder is cleanup folder, skip setting it as setup folder
                if(IsCleanupFolder == true)
                    if(value == true)
                        return;
                // Turning this off does not reset ToolTest, which stays true.
                setupFolder = value;
                // Setting ToolTest can show the must-run confirmation dialog. If the user cancels,
                // the folder is marked as setup but ToolTest stays false.
                if(setupFolder)
                    ToolTest = true;
            }
        }

        /// <summary>
        /// Marks this folder as the cleanup folder.
        /// </summary>
        [Category("Setup & Cleanup"), Description("When true, the tests within this folder will not write to the logs or affect the test result."),
        DefaultValue(false)]
        public virtual bool IsCleanupFolder
        {
            get
            {
                return cleanupFolder;
            }
            set
            {
                // skip setting as cleanup folder if folder is setup folder.
                if(IsSetupFolder == true)
                    if(value == true)
                        return;

                // Reached only when the folder is not a setup folder, or when the value is false.
                cleanupFolder = value;
            }
        }
        /// <summary>
        /// Value in seconds. It matters only when IsCleanupFolder is true and is not range-checked.
        /// </summary>
        float waitForLogTimeout = 60;
        /// <summary>
        /// Maximum time in seconds the cleanup folder waits for the logs.
        /// </summary>
        [Category("Setup & Cleanup"), Description("Maximum amount of time in seconds the cleanup folder will wait for the XmlForDB plugin logs to be written." +
"\n(REQUIRES IsCleanupFolder=TRUE)"),
        DefaultValue(60f)]
        public virtual float WaitForLogTimeout
        {
            get
            {
                return waitForLogTimeout;
            }
            set
            {
                waitForLogTimeout = value;
            }
        }
        #endregion Root Info
	}
}
