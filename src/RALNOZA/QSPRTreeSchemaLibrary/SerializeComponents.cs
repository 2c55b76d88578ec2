/*
 * Holds the top-level sections of a tree file for XmlSerializer: test-tree info, the root test,
 * plug-in configuration, WConfig settings and a registry section. Each section is a read/write
 * property over a private field. Since no element names are given, each property name becomes its
 * XML element name, so renaming a property changes the file format. The class holds no logic and
 * validates nothing.
 */
using System.Xml.Serialization;

namespace RALNOZA.QSPRTreeSchemaLibrary
{
    /// <summary>
    /// Logical way of serializing the QSPR tree file.\n
    /// class SerializeComponents
    /// {
    ///     TheTestTreeInfo theTestTreeInfo;
    ///     RootTest theRootTest;
    ///     ThePlugInConfig thePlugInConfig;
    ///     TheRegistry theRegistry;
    /// }
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    [XmlType(AnonymousType = true)]
    public class SerializeComponents
    {
        private TheTestTreeInfo theTestTreeInfoField;

        private RootTest theRootTestField;

        private ThePlugInConfig thePlugInConfigField;

        private WConfig wConfigField;

        private TheRegistry theRegistryField;

        public TheTestTreeInfo theTestTreeInfo
        {
            get
            {
                return this.theTestTreeInfoField;
            }
            set
            {
                this.theTestTreeInfoField = value;
            }
        }

        public RootTest theRootTest
        {
            get
            {
                return this.theRootTestField;
            }
            set
            {
                this.theRootTestField = value;
            }
        }

        public ThePlugInConfig thePlugInConfig
        {
            get
            {
                return this.thePlugInConfigField;
            }
            set
            {
                this.thePlugInConfigField = value;
            }
        }

        /// <summary>
        /// Unlike its siblings, which all start with "the", this name is capitalized, and the XML
        /// element is named WConfig to match.
        /// </summary>
        public WConfig WConfig
        {
            get
            {
                return this.wConfigField;
            }
            set
            {
                this.wConfigField = value;
            }
        }

        public TheRegistry theRegistry
        {
            get
            {
                return theRegistryField;
            }
            set
            {
                theRegistryField = value;
            }
        }
    }


}
