/*
 * Defines the serializable test tree: an abstract base node holding properties, a name and a
 * GUID-string index, and a folder node whose list holds child tests of several kinds.
 * XmlSerializer maps the tree to and from XML. The attributes on TestList let it tell each child's
 * type by its element name. NodeType is written as an attribute but its value is ignored when read
 * back. A folder can be searched for a child by test name and node type.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization; // s11n to xml
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections;

namespace RALNOZA.QSPRTreeSchemaLibrary
{
	[Serializable()]
	public abstract class BaseTest
	{
		protected TestProperties testProperties;

		public const int iPassed = 1;
		public const int iFailed = 0;
		public const int iException = -1;
		public const int iFakeResult = int.MaxValue;

		public const string TEST = "Test";
		protected string name;
		protected string strTestPath;
		protected string index;
		protected string originalIndex;

		protected FolderTest parent;

		protected static Hashtable ListOfTestsRunning = new Hashtable();
		public static System.Threading.Mutex mutTest = new System.Threading.Mutex(false);

		public BaseTest()
		{
			this.name = TEST;
			// Each new node gets a fresh GUID string as its index; a value read from XML replaces
			// it through the Index setter.
			this.index = System.Guid.NewGuid().ToString();
		}

		public BaseTest(string name) 
		{ 
			this.name =name;
			this.index = System.Guid.NewGuid().ToString();
			// This writes through the virtual Properties, so a subclass override receives these
			// values; in FolderTest the field initializer has already created folderProperties
			// before this constructor body runs.
			this.Properties.RealName = this.name;
			this.Properties.TestName = this.name;
			this.Properties.TestIndexCopy = this.index;
		}

        public BaseTest(string name , string targetName) 
		{
			this.name = name;
			this.index = System.Guid.NewGuid().ToString();
			this.Properties.TestIndexCopy = this.index;
			this.Properties.RealName = this.name;
			this.Properties.TestName = this.name;

            this.Properties.TargetName = targetName;
		}

		[XmlIgnore()]
		public virtual TestProperties Properties
		{
			get
			{
				return testProperties;
			}
			set
			{
				testProperties = value;
			}
		}

		[XmlAttribute("NodeType"), Browsable(false)]
		public virtual string NodeType
		{
			get
			{
				return TEST;
			}
			// The setter discards its value, so every node reports the getter's constant.
			set
			{
			}
		}
		
		public virtual string RealName
		{
			get
			{
				return name;
			}
		}
		public virtual string Index
		{
			get
			{
				return index;
			}
			set
			{
				index = value;
			}

		}

		public virtual string OriginalIndex
		{
			get
			{
				// Falls back to the current index until an original index is set, e.g. a null
				// originalIndex with index "a1" gives "a1".
				return (originalIndex == null ) ? index : originalIndex;
			}
			set
			{
				originalIndex = value;
			}
		}
	}

	[Serializable()]
	public class FolderTest :BaseTest
	{
		public const string FOLDER = "Folder";
		private System.Collections.ArrayList arrayTests = new System.Collections.ArrayList();
		private FolderTestProperties folderProperties = new FolderTestProperties();

		public FolderTest()
		{
		}
		public FolderTest(string name):base(name)
		{
			// Replaces the properties the base constructor filled, so RealName ends up "Folder"
			// while TestName keeps the given name.
			folderProperties = new FolderTestProperties();
			folderProperties.TestIndexCopy = this.index;
			folderProperties.RealName = FolderTest.FOLDER;
			folderProperties.TestName = name;
			folderProperties.StopOnError = StopOnErrorTypes.None;
		}

		[XmlAttribute("NodeType")]
		public override string NodeType
		{
			get
			{
				return FolderTest.FOLDER;
			}
			set
			{
				base.NodeType = value;
			}
		}

		public override TestProperties Properties
		{
			get
			{
				return folderProperties;
			}
			set
			{
				folderProperties = (FolderTestProperties)value;
			}
		}

		public FolderTestProperties FolderProperties
		{
			get
			{
				return folderProperties;
			}
			set
			{
				folderProperties = value;
			}
		}

		/// <summary>
		/// Each attribute lets the list's items be serialized and read back as that type's element.
		/// </summary>
		[XmlElement(Type = typeof(LabVIEWTest))]
		[XmlElement(Type = typeof(FolderTest))]
		[XmlElement(Type = typeof(ScriptTest))]
		[XmlElement(Type = typeof(BaseTest))]
		[XmlElement(Type = typeof(DotNetTest))]
		[XmlElement(Type = typeof(CTSTest))]
		[XmlElement(Type = typeof(HiveTest))]
		public System.Collections.ArrayList TestList
		{
			get
			{
				return arrayTests;
			}
			set
			{
				arrayTests = value;
			}
		}

        internal void GetFolderByNameFromIndex(int startIndex, string folderName, string nodeType, out BaseTest newBaseFolder, out int newbaseFolderIndex)
        {
            newBaseFolder = null;
            newbaseFolderIndex = -1;
            // Scans linearly from startIndex and stops at the first child whose TestName and
            // NodeType both match. On a match the out index is its position, e.g. start 2 with a
            // match at 3 gives 3. With no match the outputs are null and -1.
            newbaseFolderIndex = startIndex;
            while (newbaseFolderIndex < arrayTests.Count)
            {
                BaseTest baseTest = (BaseTest)arrayTests[newbaseFolderIndex];
                if ((baseTest.Properties.TestName == folderName) && (baseTest.NodeType == nodeType))
                {
                    newBaseFolder = baseTest;
                    return;
                }
                newbaseFolderIndex++;
            }
            newBaseFolder = null;
            newbaseFolderIndex = -1;
        }
	}

} // namespace RALNOZA.QSPRTreeSchemaLibrary
