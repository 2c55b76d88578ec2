/*
 * Models the top node of a test tree as a FolderTest whose properties object is a
 * RootTestProperties. The naming constructor fills those properties and gives the node a fresh
 * GUID index, which it copies into them. Binary serialization carries only the node name, written
 * by GetObjectData and read back by the protected constructor.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALNOZA.QSPRTreeSchemaLibrary
{
    /// <summary>
    /// Root of the QSPRTreeSchemaLibrary - this is also a testgroup
    /// </summary>
    [Serializable]
    public class RootTest : FolderTest, ISerializable
    {
        #region Public Constants
        public const string ROOT = "Root";
        #endregion
        #region Constructors
        public RootTest()
        {
        }

        public RootTest(string name)
        {
            // name of the logical root
            rootProperties = new RootTestProperties();
            rootProperties.TestName = name;
            rootProperties.StopOnError = StopOnErrorTypes.None;
            Properties = rootProperties;
            this.name = name;
            Properties.RealName = "ROOT";
            // Each call yields a new GUID string, so two roots built with the same name still get
            // distinct indexes.
            index = Guid.NewGuid().ToString();
            Properties.TestIndexCopy = index;
        }
        #endregion

        #region ISerialiazable implementation
        /// <summary>
        /// Reads the same "Name" key that GetObjectData writes; rootProperties comes only from its
        /// field initializer here.
        /// </summary>
        protected RootTest(SerializationInfo info, StreamingContext context)
        {
            name = info.GetString("Name");
        }


        #endregion

        #region Public Properties
        private RootTestProperties rootProperties = new RootTestProperties();
        public RootTestProperties RootProperties
        {
            get
            {
                return rootProperties;
            }
            set
            {
                rootProperties = value;
            }
        }
        /// <summary>
        /// Kept out of XML so the properties travel under RootProperties; the setter's cast throws
        /// InvalidCastException for any TestProperties that is not a RootTestProperties.
        /// </summary>
        [XmlIgnore]
        public override TestProperties Properties
        {
            get
            {
                return rootProperties;
            }
            set
            {
                rootProperties = (RootTestProperties)value;
            }
        }
        [XmlAttribute("NodeType")]
        [Browsable(false)]
        public override string NodeType
        {
            get
            {
                return ROOT;
            }
            set
            {
                base.NodeType = value;
            }
        }
        #endregion

        #region method GetObjectData
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Name", name);
        }
        #endregion


    }
}
