using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALNOZA.QSPRTreeSchemaLibrary
{
    /// <summary>
    /// This class defines the .NET style test.
    /// </summary>
    [Serializable]
    public class DotNetTest : BaseTest
    {
        /// <summary>
        /// Created eagerly, so Properties is never null for a new DotNetTest.
        /// </summary>
        private DotNetTestProperties dotNetTestProperties = new DotNetTestProperties();
        /// <summary>
        /// .Net test constructor.
        /// </summary>
        public DotNetTest()
        {
        }
        /// <summary>
        /// Dot Net specific test properties.
        /// </summary>
        [XmlElement("DotNetProperties")]
        public DotNetTestProperties DotNetProperties
        {
            get
            {
                return dotNetTestProperties;
            }
            set
            {
                dotNetTestProperties = value;
            }
        }
        /// <summary>
        /// Test properties.
        /// </summary>
        [XmlIgnore]
        public override TestProperties Properties
        {
            get
            {
                return dotNetTestProperties;
            }
            set
            {
                // Throws InvalidCastException if the value is not a DotNetTestProperties.
                dotNetTestProperties = (DotNetTestProperties)value;
            }
        }
    }
    
    /// <summary>
    /// This class defines the .Net style properties for the test.
    /// </summary>
    [Serializable]
    public class DotNetTestProperties : TestProperties
    {
        bool createNewInstance;
        /// <summary>
        /// Used as a regular expression against the method's return value. The default "False"
        /// matches any return whose text contains False.
        /// </summary>
        string failString = "False";
        /// <summary>
        /// Default constructor.
        /// </summary>
        public DotNetTestProperties()
        {
        }

        /// <summary>
        /// Regular expression string for the test failure.
        /// </summary>
        [Description("Regular expression string for the test failure.\nThe method's return value is matched with this string."), 
        Category("Dot Net Test Settings")]
        public string FailString
        {
            get
            {
                return failString;
            }
            set
            {
                failString = value;
            }
        }
        /// <summary>
        /// These attributes apply to MinimumDllVersion, even though they come before its doc
        /// comment.
        /// </summary>
        [ReadOnly(true)]
        [Category("Dot Net Test Settings")]
        [Description("Required Minimum DLL Version to run this test.")]

        /// <summary>
        /// Minimum DLL version required to run this test.
        /// </summary>
        public string MinimumDllVersion
        {
            // Auto-property, so it starts as null. With no DefaultValue, it is left out of the XML
            // only while it is null.
            get;
            set;
        }

        /// <summary>
        /// DLL to load
        /// </summary>
        [ReadOnly(true)]
        [Category("Dot Net Test Settings")]
        [Description("Required DLL Name to run this test.")]
        public string DllName
        {
            get;
            set;
        }
        /// <summary>
        /// If TRUE creates new instance of the class before executing the test.
        /// </summary>
        [Category("Dot Net Test Settings")]
        [Description("If TRUE creates new instance of the class before executing the test.")]
        public bool CreateNewInstance
        {
            get
            {
                return createNewInstance;
            }
            set
            {
                createNewInstance = value;
            }
        }
    }
}
