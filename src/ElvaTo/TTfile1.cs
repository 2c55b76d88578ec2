/*
 * Maps an XML document whose root element is "SerializeComponents" onto plain classes for
 * XmlSerializer: XTT holds a checksum string, tree version info and the root test. The root test
 * holds hive tests and a single folder. Folders nest recursively, each holding hive tests and
 * subfolders. Every hive test carries named properties and a list of parameter entries.
 */
namespace ElvaTo
{
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// XmlSerializer expects the tag "SerializeComponents" with no namespace, not "XTT".
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("SerializeComponents", Namespace="", IsNullable=false)]
    public class XTT {
        [System.Xml.Serialization.XmlElement]
        public string xmlCRC;

        [System.Xml.Serialization.XmlElement]
        public theTestTreeInfo theTestTreeInfo;

        [System.Xml.Serialization.XmlElement]
        public theRootTest theRootTest;

    }
    public class theTestTreeInfo {
        [System.Xml.Serialization.XmlElement]
        public int TestTreeVersion;

    }

    public class theRootTest {
        /// <summary>
        /// XmlElement on an array reads repeated HiveTest elements directly under the parent, with
        /// no wrapping container element.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public HiveTest[] HiveTest;
        [System.Xml.Serialization.XmlAttribute]
        public string NodeType;

        /// <summary>
        /// At the root only one FolderTest element maps here, while CFolderTest takes an array, so
        /// folders can nest to any depth.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public CFolderTest FolderTest;
    }

    public class CFolderTest
    {

        [System.Xml.Serialization.XmlAttribute]
        public string NodeType;
        [System.Xml.Serialization.XmlElement]
        public HiveTest[] HiveTest;

        [System.Xml.Serialization.XmlElement]
        public CFolderTest[] FolderTest;
    }

    public class HiveTest
    {
        [System.Xml.Serialization.XmlElement]
        public HiveProperties HiveProperties;
    }

    public class HiveProperties
    {

        /// <summary>
        /// NodeType is read from an attribute, not a child element.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string NodeType;
        [System.Xml.Serialization.XmlElementAttribute()]
        public string TestName;

        [System.Xml.Serialization.XmlElementAttribute()]
        public string RealName;

        [System.Xml.Serialization.XmlElementAttribute()]
        public string CheckStateTest;

        [System.Xml.Serialization.XmlElementAttribute()]
        public Parameter Parameters;

    }

    public class Parameter
    {
        [System.Xml.Serialization.XmlElement]
        public ParameterCls[] ParameterCls;
    }

    public class ParameterCls
    {
        /// <summary>
        /// Limits, units and types stay as raw strings, and a missing element leaves its field
        /// null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string Name;

        [System.Xml.Serialization.XmlElementAttribute()]
        public string Value;

        [System.Xml.Serialization.XmlElementAttribute()]
        public string Unit;

        [System.Xml.Serialization.XmlElementAttribute()]
        public string UpperLimit;

        [System.Xml.Serialization.XmlElementAttribute()]
        public string LowerLimit;

        [System.Xml.Serialization.XmlElementAttribute()]
        public string DataType;
        [System.Xml.Serialization.XmlElementAttribute()]
        public string Type;
    }
}
