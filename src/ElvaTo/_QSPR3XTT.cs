/*
 * Declares the dispatch-only COM interface that automation clients call to load a test tree file,
 * read its tests and their parameters by index, write an INI file, and make, apply and check
 * key-based signatures on tree files. IDispatch clients bind by the DispId numbers, so renumbering
 * or reusing one breaks callers built against the current numbers.
 */
using System;
using System.Runtime.InteropServices;

//for XML cs part
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Resources;
using System.Security.Cryptography;
using System.Security;
namespace ElvaTo
{
    /// <summary>
    /// The fixed Guid is this interface's COM identity; giving it a new value makes registered
    /// clients treat it as a different interface.
    /// </summary>
    [Guid("D6F88E95-8A27-4ae6-B6DE-0542A0FC2222")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _QSPR3XTT

    {
        //Load the test tree, Get RFCal info
        [DispId(1)]
        bool LoadRFCalXTT(string path);
        
        
        // Return how many tests process in the rf cal tree test items
        [DispId(2)]
        int GetNumOfTests();
        
        

        [DispId(3)]

        string GetTestName(int testIndex);


        [DispId(4)]
        string GetRealName(int testIndex);
        
        
        [DispId(5)]
        int GetNumOfTestParameter(int testIndex);
        
       
        [DispId(6)]
        string GetTestParameterName(int testIndex, int ParameterIndex);
        
        
        [DispId(7)]
        string GetTestParameterValue(int testIndex, int ParameterIndex);
        
        
        // Create the ini file, the path is where to store iniFile
        [DispId(8)]
        void CreateINI(string INIpath);

        //Load a test tree file from the given path
        [DispId(9)]
        bool LoadQSPRTreeFile(string path);

        /// <summary>
        /// Out parameters let a late-bound caller get a test's name, real name and parameter count
        /// in one dispatch call rather than several getter calls.
        /// </summary>
        [DispId(10)]
        void GetTestInfo(int testIndex, 
                          out string testname,
                          out string realname,
                          out int numParams);
        /// <summary>
        /// Every parameter detail, including the limits, data type and mode, comes back as a
        /// string, so callers must parse numeric limits themselves.
        /// </summary>
        [DispId(11)]
        void GetTestParameterInfo(int testIndex, 
                                  int parameterIndex, 
                                  out string parameterName, 
                                  out string parameterValue,
                                  out string unit,
                                  out string upperlimit,
                                  out string lowerlimit,
                                  out string dataType,
                                  out string paramMode);

        [DispId(12)]
        void GeneratePublicPrivateRSAKeys(string seed,
                                          out string publicKey,
                                          out string privateKey);

        [DispId(13)]
        void DigSignQSPRTreeFile(string inFile,
                                 string outFile,
                                 string privateKey);

        [DispId(14)]
        bool LoadSignedQSPRTreeFile(string path,
                                    string publicKey);
    }
}
