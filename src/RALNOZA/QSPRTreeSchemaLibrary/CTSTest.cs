using System;
using System.ComponentModel;
using System.Xml.Serialization;

    namespace RALNOZA.QSPRTreeSchemaLibrary
    {
        /// <summary>
        /// This class defines the Visual C# style test.
        /// </summary>
        [Serializable]
        public class CTSTest : BaseTest
        {
            /// <summary>
            /// Created eagerly, so Properties is never null for a new CTSTest.
            /// </summary>
            private CTSTestProperties ctsTestProperties = new CTSTestProperties();

            /// <summary>
            /// CTSTest constructor.
            /// </summary>
            public CTSTest()
            {
            }
            /// <summary>
            /// CTST test properties.
            /// </summary>
            [XmlIgnore]
            public override TestProperties Properties
            {
                get
                {
                    return ctsTestProperties;
                }
                set
                {
                    // The cast throws InvalidCastException if any other TestProperties subclass is
                    // assigned.
                    ctsTestProperties = (CTSTestProperties)value;
                }
            }
            /// <summary>
            /// CTS specific test properties.
            /// </summary>
            [XmlElement("CTSProperties")]
            public CTSTestProperties CTSProperties
            {
                get
                {
                    return ctsTestProperties;
                }
                set
                {
                    ctsTestProperties = value;
                }
            }
        }
        /// <summary>
        /// This class defines the Visual C# properties for the CTS test.
        /// </summary>
        [Serializable]
        public class CTSTestProperties : TestProperties
        {
            string dllName = "";

            /// <summary>
            /// Default constructor.
            /// </summary>
            public CTSTestProperties()
            {
            }
            /// <summary>
            /// Constructor for legacy support.
            /// </summary>
            /// <param name="ParamColl"></param>
            public CTSTestProperties(object ParamColl)
            {
            }
            /// <summary>
            /// Dll name property.
            /// </summary>
            [Category("Settings"), ReadOnly(true)]
            [Description("DLL name to which test belongs.")]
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
            
        }
    }
