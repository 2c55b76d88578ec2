using System;
using System.ComponentModel;
using System.Xml.Serialization;


namespace RALNOZA.QSPRTreeSchemaLibrary
{
    /// <summary>
    /// This class defines the LabVIEW Test style test.
    /// </summary>
    [Serializable]
    public class LabVIEWTest : BaseTest
    {
        /// <summary>
        /// Not initialized, so Properties is null until it is assigned or deserialized.
        /// </summary>
        LabVIEWProperties labViewTestProperties;
        /// <summary>
        /// LabVIEW test constructor.
        /// </summary>
        public LabVIEWTest()
        {
        }
        /// <summary>
        /// LabVIEW test properties.
        /// </summary>
        [XmlIgnore]
        public override RALNOZA.QSPRTreeSchemaLibrary.TestProperties Properties
        {
            get
            {
                return labViewTestProperties;
            }
            set
            {
                // Throws InvalidCastException if the value is not a LabVIEWProperties.
                labViewTestProperties = (LabVIEWProperties)value;
            }
        }
        /// <summary>
        /// LableView specific test properties.
        /// </summary>
        [XmlElement("LabVIEWProperties")]
        public LabVIEWProperties LabVIEWProperties
        {
            get
            {
                return labViewTestProperties;
            }
            set
            {
                labViewTestProperties = value;
            }
        }
    }
    /// <summary>
    /// This class defines the LabVIEW Style properties for the test.
    /// </summary>
    public class LabVIEWProperties : TestProperties
    {
        /// <summary>
        /// Starts as false, so the front panel stays hidden unless this is enabled.
        /// </summary>
        bool displayFrontPanel;
        /// <summary>
        /// Starts as false, so the VI stays open between calls unless this is set.
        /// </summary>
        bool closeVIAfterCall;
        /// <summary>
        /// LabVIEW test property settings.
        /// No setup.
        /// </summary>
        public LabVIEWProperties()
        {
        }
        
        /// <summary>
        /// If TRUE, Displays the VI's Front Panel
        /// </summary>
        [Description("Display the VI FP or not"), Category("Settings")]
        public bool DisplayFrontPanel
        {
            get
            {
                return displayFrontPanel;
            }
            set
            {
                displayFrontPanel = value;

            }
        }

        /// <summary>
        /// If TRUE, Closes the VI after being called
        /// </summary>
        [Description("Closes VI after each VI call"), Category("Settings")]
        public bool CloseVIAfterCall
        {
            get
            {
                return closeVIAfterCall;
            }
            set
            {
                closeVIAfterCall = value;
            }
        }
    }
}
