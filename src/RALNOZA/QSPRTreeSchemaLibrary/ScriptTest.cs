using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RALNOZA.QSPRTreeSchemaLibrary
{
    /// <summary>
    /// This class define the python style test.
    /// </summary>
    [Serializable]
    public class ScriptTest : BaseTest
    {
        /// <summary>
        /// Not initialized, so Properties is null until it is assigned or deserialized.
        /// </summary>
        ScriptProperties scriptTestProperties;
        /// <summary>
        /// Script test constructor.
        /// </summary>
        public ScriptTest()
        {
        }

        /// <summary>
        /// Script test properties.
        /// </summary>
        [XmlIgnore]
        public override TestProperties Properties
        {
            get
            {
                return scriptTestProperties;
            }
            set
            {
                // Throws InvalidCastException if the value is not a ScriptProperties.
                scriptTestProperties=(ScriptProperties)value;
            }
        }
        /// <summary>
        /// Script specific properties.
        /// </summary>
        [XmlElement("ScriptProperties")]
        public ScriptProperties ScriptProperties
        {
            get
            {
                return scriptTestProperties;
            }
            set
            {
                scriptTestProperties = value;
            }
        }
    }
    /// <summary>
    /// This class defines the python for the properties of the test.
    /// </summary>
    public class ScriptProperties : TestProperties
    {
        /// <summary>
        /// Trimmed by its setter, so null must not be assigned to DebugWindowName.
        /// </summary>
        string debugWindowName;
        string workingDirectory;
        bool useShellExecute;
        bool redirectStandardOutput;
        bool createNoWindow;
        bool exitAfterStart;
        /// <summary>
        /// Null until set. It names the shell verb, which only has an effect when UseShellExecute
        /// is true.
        /// </summary>
        string verb;

        /// <summary>
        /// Script test property settings. No setup. 
        /// </summary>
        public ScriptProperties()
        {
        }
        /// <summary>
        /// Debug window name
        /// </summary>
        [Description("Name of the debug window."),
        Category("Script Settings")]
        public string DebugWindowName
        {
            get
            {
                return debugWindowName;
            }
            set
            {
                // Trim throws on null. A value like " Dbg " is stored as "Dbg".
                debugWindowName = value.Trim();
            }
        }
        /// <summary>
        /// Standard output attached to the App
        /// </summary>
        [Description("Set to True for getting standard output from the script."),
        Category("Script Settings")]
        public bool RedirectStandardOutput
        {
            get
            {
                return redirectStandardOutput;
            }
            set
            {
                redirectStandardOutput = value;
                // Redirecting output requires no shell, so the two flags are never both true. The
                // last setter wins.
                if (redirectStandardOutput)
                    useShellExecute = false;
            }
        }
        /// <summary>
        /// The Working Directory setting for the Application
        /// </summary>
        [Description("Sets and Gets the working directory of the script"),
        Category("Script Settings")]
        public string WorkingDirectory
        {
            get
            {
                return workingDirectory;
            }
            set
            {
                workingDirectory = value;
            }
        }
        /// <summary>
        /// ShellExecute to start the script through shell.
        /// </summary>
        [Description("Set to True for running scripts. No RedirectStandard Output"),
        Category("Script Settings")]
        public bool UseShellExecute
        {
            get
            {
                return useShellExecute;
            }
            set
            {
                useShellExecute = value;
                // The reverse of the RedirectStandardOutput rule. Turning the shell on turns
                // redirect off. With XML loading, the order of the elements decides which flag
                // survives.
                if (useShellExecute)
                    redirectStandardOutput = false;
            }
        }
        /// <summary>
        /// Verb for the application 
        /// </summary>
        [Description("open, print, perl etc. The Action set up in the 'Folder Options\\File Types' in the Windows Explorer"),
        Category("Script Settings")]
        public string Verb
        {
            get
            {
                return verb;
            }
            set
            {
                verb = value;
            }
        }
        /// <summary>
        /// If true, creates a window for the application
        /// </summary>
        [Description("False means  to create a window and run the App."),
        Category("Script Settings")]
        public bool CreateNoWindow
        {
            get
            {
                return createNoWindow;
            }
            set
            {
                // The flag is inverted. True means no window is created.
                createNoWindow=value;
            }
        }
        /// <summary>
        /// Exit after the script starts rather than wait till the script ends its execution
        /// </summary>
        [Description("QSPR continues running after starting the script. QSPR does not wait till the script ends"),
        Category("Script Settings")]
        public bool ExitAfterStart
        {
            get
            {
                return exitAfterStart;
            }
            set
            {
                // When true, the test does not wait for the script to finish.
                exitAfterStart = value;
            }
        }        
    }
}
