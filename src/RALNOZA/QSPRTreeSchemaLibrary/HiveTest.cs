using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALNOZA.QSPRTreeSchemaLibrary
{
    /// <summary>
    /// This class defines the hive style test.
    /// </summary>
    [Serializable]
    public class HiveTest : BaseTest
    {
        /// <summary>
        /// Not initialized, so Properties is null until HiveProperties or Properties is set, for
        /// example by the deserializer.
        /// </summary>
        HiveTestProperties hiveTestProperties;
        /// <summary>
        /// Hive test constructor.
        /// </summary>
        public HiveTest()
        {
        }
        /// <summary>
        /// Test properties.
        /// </summary>
        [XmlIgnore]
        public override TestProperties Properties
        {
            get
            {
                return hiveTestProperties;
            }
            set
            {
                // Throws InvalidCastException if the value is not a HiveTestProperties.
                hiveTestProperties = (HiveTestProperties)value;
            }
        }
        /// <summary>
        /// Hive specific test properties.
        /// </summary>
        
        [XmlElement("HiveProperties")]
        public HiveTestProperties HiveProperties
        {
            get
            {
                return hiveTestProperties;
            }
            set
            {
                hiveTestProperties = value;
            }
        }
        
    }
    /// <summary>
    /// This class defines the Hive style properties for the test.
    /// </summary>
    public class HiveTestProperties : TestProperties
    {
        /// <summary>
        /// Set to "" in the constructor so it matches DefaultValue("") and is left out of the XML
        /// when empty.
        /// </summary>
        string dllName;
        string hiveNodeProperties;
        /// <summary>
        /// Default constructor.
        /// </summary>
        public HiveTestProperties()
        {
            dllName = "";
            hiveNodeProperties = "";
        }
        /// <summary>
        /// Dll name property.
        /// </summary>
        [Description("DLL name to which test belongs."), Category("Settings"), ReadOnly(true), DefaultValue("")]
        public string DLLName
        {
            get
            {
                return dllName;
            }
            set
            {
                dllName = value;
            }
        }
        /// <summary>
        /// Reserved.
        /// </summary>
        public string HIVENodeProperties
        {
            get
            {
                return hiveNodeProperties;
            }
            set
            {
                hiveNodeProperties = value;
            }
        }
    }
}
