/*
 * Holds the settings of a tree's root node, described for a property grid through Category,
 * Description and ReadOnly attributes and saved by XmlSerializer. Registration, linked-tree,
 * security and run settings are plain field-backed properties. Many FolderTestProperties members
 * are overridden to fixed values (false, None, null) with empty or absent setters, so they read
 * the same on every root. TreeTimeOut and TestTimeOut share one stored value in the base class,
 * and TreeID and TreeStringID both read the inherited nodeRID.
 */
using System;
using System.Security.Principal;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALNOZA.QSPRTreeSchemaLibrary
{
    /// <summary>
    /// Properties of the RootTest.
    /// </summary>
    public class RootTestProperties : FolderTestProperties
    {
        public RootTestProperties()
        {
        }
        #region private members
       	/// <summary>
       	/// No initializer, so treeType starts at the enum's zero value.
       	/// </summary>
       	private TreeTypes treeType;
		private bool forceRegistrationOnPlugInChange = false;
		private bool refreshConfig = false;
        private bool stopOnFirstTestFailure = false; 
        private bool autoUpdateLinkedTree = false;
        private bool pauseOnTestFailure = false;
        private string configFileName = "";
        private string comment = "";
		private string createdBy = "";
		private string treeFileName = "";
		private string server = "";
        private string database = "";
        private bool enableDatabase = true;
		private long siteTreeID = -1;
		private string treeStringID = "-1";
        private string registeredMachine = "";
        /// <summary>
        /// Field default matches the DefaultValue(true) on its property: XmlSerializer omits a
        /// value equal to DefaultValue, so on reading, the missing element leaves this initializer
        /// in place; the two must change together.
        /// </summary>
        private bool forceRegistrationOnLinkedTreeChange = true;
        private bool registeredLinkedTreeOnly = true;
        #endregion

        #region public members
        /// <summary>
        /// ReadOnly only affects the property grid; the setter stays usable from code and by the
        /// serializer.
        /// </summary>
        [Category("Registration")]
        [Description("Specifies the location of the tree registration server.")]
        [ReadOnly(true)]
        public string Server
        {
            get { return server; }
            set { server = value; }
        }

        [Category("Registration")]
        [Description("Specifies the database where tree is registered.")]
        [ReadOnly(true)]
        public string Database
        {
            get { return database; }
            set { database = value; }
        }

        [Category("Registration")]
        [Description("This warns the user for non registered tree.")]
        public bool EnableDatabase
        {
            get { return enableDatabase; }
            set { enableDatabase = value; }
        }

        [Category("Registration")]
        [Description("When set to true, In GoNoGo tree type, registration will be requireemd when there is change in plugins configurations.")]
        public bool ForceRegistrationOnPlugInChange
        {
            get { return forceRegistrationOnPlugInChange; }
            set { forceRegistrationOnPlugInChange = value; }
        }

        [Category("Linked Tree")]
        [Description("When set to true, registration will be required when any link is changed.")]
        [DefaultValue(true)]
        public bool ForceRegistrationOnLinkedTreeChange
        {
            get { return forceRegistrationOnLinkedTreeChange; }
            set { forceRegistrationOnLinkedTreeChange = value; }
        }

        [Category("Linked Tree")]
        [Description("When set to true, link trees must be registered trees.")]
        [DefaultValue(true)]
        public bool RegisteredLinkedTreeOnly
        {
            get { return registeredLinkedTreeOnly; }
            set { registeredLinkedTreeOnly = value; }
        }

        [Category("Linked Tree")]
        [Description("When set to true, if a link has changed, linked tree will be updated automatically.")]
        [DefaultValue(false)]
        public bool AutoUpdateLinkedTree
        {
            get { return autoUpdateLinkedTree; }
            set { autoUpdateLinkedTree = value; }
        }

        public string ConfigFileName
        {
            get { return configFileName; }
            set { configFileName = value; }
        }

        [Category("Tester")]
        [Description("Specifies whether to reload the Tester Configuration file each time the GoNoGo runs.")]
        public bool RefreshConfig
        {
            get { return refreshConfig; }
            set { refreshConfig = value; }
        }

        /// <summary>
        /// Auto-property with no initializer, so it is null until assigned; a collection never
        /// equals the DefaultValue of "", so any non-null value is written.
        /// </summary>
        [Category("Security")]
        [Description("Only members of the selected QGroups can edit the tree.")]
        [DefaultValue("")]
        public QGroupsCollection EditQGroups { get; set; } 

        [Category("Registration")]
        [Description("Machine name where the test tree got registered.")]
        [ReadOnly(true)]
        public string RegisteredMachine
        {
            get { return registeredMachine; }
            set { registeredMachine = value; }
        }

        [Browsable(false)]
        public long SiteTreeID
        {
            get { return siteTreeID; }
            set { siteTreeID = value; }
        }

        [Browsable(false)]
        public string SiteKey
        {
            get
            {
                string userDomain = @"domain\QTM";
                try
                {
                    string userName = WindowsIdentity.GetCurrent().Name;
                    string domainName = userName.Split(new char[] { '\\' })[0];
                    userDomain = domainName + @"\QTM";
                }
                catch
                {
                }
                return userDomain;
            }
            set
            {
            }
        }
        /// <summary>
        /// These overrides turn folder behavior off for the root: each getter returns a constant
        /// (false, FalseString, None) whatever the base would hold.
        /// </summary>
        [Browsable(false)]
        public override bool ToolTest
        {
            get
            {
                return false;
            }
        }
        [Browsable(false)]
        public override bool SkipWhenLinked
        {
            get
            {
                return false;
            }
        }
        [Browsable(false)]
        public override string LoopSetup
        {
            get { return bool.FalseString; }
        }
        [Browsable(false)]
        public override StopOnErrorTypes StopOnError
        {
            get { return StopOnErrorTypes.None; }
        }
        [Browsable(false)]
        public override bool TreeMustRun
        {
            get { return false; }
        }
        [Browsable(false)]
        public override bool FolderMustRun
        {
            get { return false; }
        }
        [Browsable(false)]
        public override bool DisableLooping
        {
            get { return false; }
        }

        [Category("Settings")]
        [Description("Type of testing")]
        public TreeTypes TreeType
        {
            get { return treeType; }
            set { treeType = value; }
        }
        [Category("Settings")]
        [Description("In GoNoGo mode, if any test fails, the testing is stopped.")]
        public bool StopOnFirstTestFailure
        {
            get { return stopOnFirstTestFailure; }
            set { stopOnFirstTestFailure = value; }
        }
        [Category("Settings")]
        [Description("In GoNoGo mode, if any test fails, the tree is paused.")]
        [DefaultValue(false)]
        public bool PauseOnTestFailure
        {
            get { return pauseOnTestFailure; }
            set { pauseOnTestFailure = value; }
        }
        private string testErrorCodeOnAbort = "";
        [Category("Settings")]
        [Description("The test error code on abort string will be set when the test tree is aborted and no error code has already been set.")]
        public string TestErrorCodeOnAbort 
        {
            get { return testErrorCodeOnAbort; }
            set { testErrorCodeOnAbort = value; }
        }
        /// <summary>
        /// Starts true, unlike most flags here; with no DefaultValue attribute it is always
        /// written.
        /// </summary>
        private bool alwaysPerformMustRunTests = true;
        [Description("Always execute tests that are marked as TreeMustRun even if a tree is aborted or stopped")]
        [Category("Settings")]
        public bool AlwaysPerformMustRunTests
        {
            get { return alwaysPerformMustRunTests; }
            set { alwaysPerformMustRunTests = value; }
        }
       
        /// <summary>
        /// Reads and writes base.TestTimeOut directly, bypassing the TestTimeOut override below, so
        /// the pair does not recurse; setting TreeTimeOut to 30 makes TestTimeOut read 30.
        /// </summary>
        [Category("Settings")]
        [Description("Specifies the length of time in seconds before the tree times out and is stopped.\nA zero value indicates that tree will not time out.")]
        [DefaultValue(0)]
        public int TreeTimeOut
        {
            get { return base.TestTimeOut; }
            set { base.TestTimeOut = value; }
        }

		/// <summary>
		/// Getter is fixed to false and the setter ignores its value, so loading XML that says true
		/// has no effect.
		/// </summary>
		[Browsable(false)]
        public override bool IsSetupFolder
        {
            get { return false; }
            set { }
        }
        [Browsable(false)]
        public override bool IsCleanupFolder
        {
            get { return false; }
            set { }
        }
		[Browsable(false)]
        public string Comment
		{
            get { return comment; }
            set { comment = value; }
		}
		[Browsable(false)]
        public string CreatedBy
		{
            get { return createdBy; }
            set { createdBy = value; }
		}
		[Browsable(false)]
        public string TreeFileName
		{
            get { return treeFileName; }
            set { treeFileName = value; }
		}
		/// <summary>
		/// Read-only view of the inherited nodeRID.
		/// </summary>
		[Category("Registration")]
        [Description("Specifies the TreeID for the registered tree.")]
        [ReadOnly(true)]
		public long TreeID
		{
			get { return nodeRID; }
		}

		/// <summary>
		/// Returns "-1" whenever nodeRID is -1, whatever string is stored; otherwise it returns
		/// treeStringID, which itself starts as "-1". The setter always stores, so a value set
		/// while nodeRID is -1 shows once nodeRID changes.
		/// </summary>
		public string TreeStringID
		{
			get 
			{
				if (nodeRID == -1)
					return "-1";
				else 
					return treeStringID.ToString();
			}
			set { treeStringID = value; }
		}
        
        /// <summary>
        /// Returns RootProperty whatever was assigned; the setter still passes the value to the
        /// base.
        /// </summary>
        [Browsable(false)]
        [XmlAttribute("NodeType")]
        public override string NodeType
        {
            get { return ROOT_PROPERTY; }
            set { base.NodeType = value; }
        }
        public const string ROOT_PROPERTY = "RootProperty";

        /// <summary>
        /// A root has no precondition: reads give null, writes are dropped, and XmlIgnore keeps it
        /// out of the file.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public override ConditionMgr PreCondition
        {
            get { return null; }
            set{ }
        }

        /// <summary>
        /// Routes through TreeTimeOut so both names share one value; XmlIgnore keeps this name out
        /// of the XML, leaving TreeTimeOut to carry the value.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public override int TestTimeOut
        {
            get
            {
                return TreeTimeOut;
            }
            set
            {
                TreeTimeOut = value;
            }
        }
        #endregion
    }
}
