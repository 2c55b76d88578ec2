using System;
using System.Collections.Generic;
using RALNOZA.QSPRTreeSchemaLibrary;
using System.Runtime.InteropServices;
using System.IO; // file IO
using System.Xml; // for DigSignXml
using System.Security.Cryptography; // for DigSignXml
using System.Security.Cryptography.Xml; // for DigSignXml
using System.Windows.Forms;

namespace ElvaTo
{
    //
    // Presents a test info instance created from parsing a QSPR Tree
    // Contains test name and parameter list (preserve and return them in original order parsed)
    //
    [Guid("13FE32AD-4BF8-495f-AB4D-6C61BD464678")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("QSPR3XTT.reader")]
    public class QSPR3XTT : _QSPR3XTT
    {
        /// <summary>
        /// Used only in the INI header: the path of the last tree file loaded.
        /// </summary>
        private string mXttFilePath;
        private List<TestInfo> TestInfos;

        //-------------------------------------------------------
        public QSPR3XTT()
        {
            mXttFilePath = "";

            TestInfos = new List<TestInfo>();
        }


        //-------------------------------------------------------
        private void PrintDotNetTestParameters(DotNetTestProperties DotNetTestProperties, ref TestInfo testInfo, string testIndex, int LCIndex, LoopScenarioValues scenarios)
        {
            // LCIndex is -1 when the loop condition ConditionCheck is null

            // if no loop scenarios present, print parameter names and default values
            if (LCIndex == -1)
            {
                for (int i2 = 0; i2 < DotNetTestProperties.Parameters.ParameterCls.Count; i2++)
                {
                    TestParameter param = new TestParameter();

                    RALNOZA.QSPRTreeSchemaLibrary.TestParameter testParam = (RALNOZA.QSPRTreeSchemaLibrary.TestParameter)DotNetTestProperties.Parameters.ParameterCls[i2];

                    param.mParameterName = testParam.Name;
                    param.mParameterValue = testParam.Value;
                    param.mUnit = testParam.Unit;
                    param.mUpperlimit = testParam.UpperLimit;
                    param.mLowerlimit = testParam.LowerLimit;
                    param.mDataType = testParam.DataType;

                    param.mParamMode = testParam.Type;

                    testInfo.AddParameter(ref param);
                }
            }
            else
            {
                // loop scenarios present, for each parameter determine if it is looping.        If it is, print out the value of the parameter for the current filled scenario
                for (int i2 = 0; i2 < DotNetTestProperties.Parameters.ParameterCls.Count; i2++)
                {
                    TestParameter param = new TestParameter();

                    RALNOZA.QSPRTreeSchemaLibrary.TestParameter testParam = (RALNOZA.QSPRTreeSchemaLibrary.TestParameter)DotNetTestProperties.Parameters.ParameterCls[i2];

                    param.mParameterName = "PARAM_UNKNOWN";           // a defalut string in case we never see this parameter name in any loop condition
                    param.mParameterValue = "PARAM__VALUE_UNKNOWN";   // a defalut string in case we never see this parameter name in any loop condition

                    if (scenarios != null)
                    {
                        // parameter is looping test name/index match between loop condition and current test  and
                        // parameter names match between loop condition and current parameter 
                        for (int j = 0; j < scenarios.LoopConditions.Count; j++)
                        {
                            // Conditions are checked in list order. A later non-matching condition
                            // overwrites an earlier default, but only a name match stops the scan,
                            // so the last condition visited decides the value when none match.
                            RALNOZA.QSPRTreeSchemaLibrary.LoopCondition lc = (RALNOZA.QSPRTreeSchemaLibrary.LoopCondition)scenarios.LoopConditions[j];

                            // loop condition match test name/index or applies to all tests   and     parameter names match between loop condition and current parameter 
                            // we want to match the value out of the loop condition to the testparameter.  
                            if (((DotNetTestProperties.TestName == lc.TestName) && (testIndex == lc.TestIndex)) || (lc.TestName == "ALLTests"))
                            {
                                if (testParam.Name == lc.ParamName)
                                {
                                    param.mParameterName = testParam.Name;
                                    // LoopValues is indexed by the folder's scenario number, so
                                    // every matching loop condition must hold at least LCIndex+1
                                    // values or this throws. The break keeps the loop value from
                                    // being overwritten by later conditions.
                                    param.mParameterValue = lc.LoopValues[LCIndex].ToString();   // get value from loop condition
                                    break;
                                }
                                else
                                {
                                    param.mParameterName = testParam.Name;
                                    param.mParameterValue = testParam.Value;     // when we can't find parameter name 
                                }
                            }
                            else
                            {
                                param.mParameterName = testParam.Name;
                                param.mParameterValue = testParam.Value;
                            }
                        }// end for
                    }
                    else
                    { // when we have no loop scenarios
                        param.mParameterName = testParam.Name;
                        param.mParameterValue = testParam.Value;
                    }

                    param.mUnit = testParam.Unit;
                    param.mUpperlimit = testParam.UpperLimit;
                    param.mLowerlimit = testParam.LowerLimit;
                    param.mDataType = testParam.DataType;

                    param.mParamMode = testParam.Type;

                    testInfo.AddParameter(ref param);
                }
            }
        }

        //-------------------------------------------------------
        private void PrintHiveTestParameters(HiveTestProperties HiveProperties, ref TestInfo testInfo, string testIndex, int LCIndex, LoopScenarioValues scenarios)
        {
           // LCIndex is -1 when the loop condition ConditionCheck is null

            // if no loop scenarios present, print parameter names and default values
            if (LCIndex == -1)
            {
                if ((HiveProperties != null) &&
                    (HiveProperties.Parameters != null) &&
                    (HiveProperties.Parameters.ParameterCls != null))
                {
                    for (int i2 = 0; i2 < HiveProperties.Parameters.ParameterCls.Count; i2++)
                    {
                        TestParameter param = new TestParameter();

                        RALNOZA.QSPRTreeSchemaLibrary.TestParameter testParam = (RALNOZA.QSPRTreeSchemaLibrary.TestParameter)HiveProperties.Parameters.ParameterCls[i2];

                        param.mParameterName = testParam.Name;
                        param.mParameterValue = testParam.Value;
                        param.mUnit = testParam.Unit;
                        param.mUpperlimit = testParam.UpperLimit;
                        param.mLowerlimit = testParam.LowerLimit;
                        param.mDataType = testParam.DataType;

                        param.mParamMode = testParam.Type;

                        testInfo.AddParameter(ref param);
                    }
                }
            }
            else
            {
                // loop scenarios present, for each parameter determine if it is looping.        If it is, print out the value of the parameter for the current filled scenario
                if ((HiveProperties != null) &&
                    (HiveProperties.Parameters != null) &&
                    (HiveProperties.Parameters.ParameterCls != null))
                {
                    for (int i2 = 0; i2 < HiveProperties.Parameters.ParameterCls.Count; i2++)
                    {
                        TestParameter param = new TestParameter();

                        RALNOZA.QSPRTreeSchemaLibrary.TestParameter testParam = (RALNOZA.QSPRTreeSchemaLibrary.TestParameter)HiveProperties.Parameters.ParameterCls[i2];

                        // These placeholders survive only when scenarios is non-null and holds no
                        // loop conditions. Any visited condition sets a real name and value.
                        param.mParameterName = "PARAM_UNKNOWN";           // a defalut string in case we never see this parameter name in any loop condition
                        param.mParameterValue = "PARAM__VALUE_UNKNOWN";   // a defalut string in case we never see this parameter name in any loop condition

                        if (scenarios != null)
                        {
                            // parameter is looping test name/index match between loop condition and current test  and
                            // parameter names match between loop condition and current parameter 
                            for (int j = 0; j < scenarios.LoopConditions.Count; j++)
                            {
                                RALNOZA.QSPRTreeSchemaLibrary.LoopCondition lc = (RALNOZA.QSPRTreeSchemaLibrary.LoopCondition)scenarios.LoopConditions[j];

                                // loop condition match test name/index or applies to all tests   and     parameter names match between loop condition and current parameter 
                                // we want to match the value out of the loop condition to the testparameter.  
                                if (((HiveProperties.TestName == lc.TestName) && (testIndex == lc.TestIndex)) || (lc.TestName == "ALLTests"))
                                {
                                    if (testParam.Name == lc.ParamName)
                                    {
                                        param.mParameterName = testParam.Name;
                                        param.mParameterValue = lc.LoopValues[LCIndex].ToString();   // get value from loop condition
                                        break;
                                    }
                                    else
                                    {
                                        param.mParameterName = testParam.Name;
                                        param.mParameterValue = testParam.Value;     // when we can't find parameter name 
                                    }
                                }
                                else
                                {
                                    param.mParameterName = testParam.Name;
                                    param.mParameterValue = testParam.Value;
                                }
                            }// end for
                        }
                        else
                        { // when we have no loop scenarios
                            param.mParameterName = testParam.Name;
                            param.mParameterValue = testParam.Value;
                        }

                        param.mUnit = testParam.Unit;
                        param.mUpperlimit = testParam.UpperLimit;
                        param.mLowerlimit = testParam.LowerLimit;
                        param.mDataType = testParam.DataType;

                        param.mParamMode = testParam.Type;

                        testInfo.AddParameter(ref param);
                    }
                }
            }
        }

        // Load a RFCal xtt file in XML form as RF-Tree format.
        //
        // status: supports loading shared library tests created by QSPR PC v16, ".NET" ".JS" and "CTS" tests are now supported.
        public bool LoadRFCalXTT(string path)
        {
            bool status = true;
            mXttFilePath = path;

            // Deserialize the RF-Tree, in effect "loading/parsing" the RF-Tree xml file including all structures
            SerializeComponents tree = QSPRTreeSchema.LoadTree(path);

            // The tests of an earlier load are dropped, so only this file's tests are listed.
            TestInfos.Clear();
            if (tree != null)
            {
                for (int i = 0; i < tree.theRootTest.TestList.Count; i++)
                {
                    // Every direct child of the root is cast to FolderTest. A test placed directly
                    // under the root would throw InvalidCastException here.
                    FolderTest folder = (FolderTest)tree.theRootTest.TestList[i];

                    // a folder with loop scenarios lists its tests once per scenario
                    if (folder.Properties.Scenarios != null)
                    {
                        PrintFolder(folder, -1, null);
                        continue;
                    }

                    for (int j = 0; j < folder.TestList.Count; j++)
                    {
                        // each iteration retrieves one test into parser.
                        if (folder.TestList[j].GetType().ToString() == "RALNOZA.QSPRTreeSchemaLibrary.HiveTest")
                        {
                            RALNOZA.QSPRTreeSchemaLibrary.HiveTest hivetest = (RALNOZA.QSPRTreeSchemaLibrary.HiveTest)folder.TestList[j];

                            PrintHiveTest(hivetest, -1, null);
                        }
                        else if (folder.TestList[j].GetType().ToString() == "RALNOZA.QSPRTreeSchemaLibrary.DotNetTest")
                        {
                            DotNetTest dotnettest = (DotNetTest)folder.TestList[j];
                            PrintDotNetTest(dotnettest, -1, null);
                        }
                        else if (folder.TestList[j].GetType().ToString() == "RALNOZA.QSPRTreeSchemaLibrary.FolderTest")
                        {
                            PrintFolder((FolderTest)folder.TestList[j], -1, null);
                        }

                    }  // end for each test inside root folder
                    status = true;
                }
                status = true;
            }
            else
            {
                status = false;
            }

            return status;
        }


        // supports ".NET" ".JS" and "CTS" test schemas
        private void PrintHiveTest(RALNOZA.QSPRTreeSchemaLibrary.HiveTest HiveTest, int LCIndex, LoopScenarioValues scenarios)
        {

            // ignore disabled tests
            if (HiveTest.Properties.CheckStateTest == System.Windows.Forms.CheckState.Checked)
            {
                // LCIndex -1 = no loop scenarios
                if (LCIndex == -1)
                {
                    TestInfo testInfo = new TestInfo(HiveTest.HiveProperties.TestName, HiveTest.HiveProperties.RealName);

                    // JS test params follow same pattern as DOTNET tests
                    PrintHiveTestParameters(HiveTest.HiveProperties, ref testInfo, HiveTest.Index, -1, null);

                    TestInfos.Add(testInfo);
                }
                else
                {
                    // parent scenario true?
                    if (((bool)scenarios.ConditionCheck[LCIndex]))
                    {
                        // LCIndex >= 0 we have loop scenarios incorporated into every test name.
                        TestInfo testInfo;
                        // A non-empty description is appended in parentheses, e.g. "TxPower" with
                        // description "Ch1" gives "TxPower(Ch1)". This keeps INI section names
                        // distinct across scenarios.
                        if (scenarios.Descriptions[LCIndex] != "")
                        {
                            testInfo = new TestInfo((HiveTest.HiveProperties.TestName + "(" + scenarios.Descriptions[LCIndex] + ")"), HiveTest.HiveProperties.RealName);
                        }
                        else
                        {
                            testInfo = new TestInfo(HiveTest.HiveProperties.TestName, HiveTest.HiveProperties.RealName);
                        }

                        // JS test params follow same pattern as DOTNET tests
                        PrintHiveTestParameters(HiveTest.HiveProperties, ref testInfo, HiveTest.Index, LCIndex, scenarios);

                        TestInfos.Add(testInfo);

                    }
                }
            }
        }

        private string FormatDotNetRealName(string originalRealName)
        {
            string newRealName = originalRealName;
            string[] subStrings = originalRealName.Split(new char[] { '.' });
            // Names of at least three dot-separated parts whose first part contains "QSEQ" are
            // shortened. For example "QSEQ.Lib.Tx" becomes "QSEQTx". Any other name is kept
            // unchanged.
            if (subStrings.Length > 2 && subStrings[0].Contains("QSEQ"))
            {
                newRealName = "QSEQ" + subStrings[2];
            }
            return newRealName;
        }

        // supports ".NET" ".JS" and "CTS" test schemas
        private void PrintDotNetTest(DotNetTest DotNetTest, int LCIndex, LoopScenarioValues scenarios)
        {

            // ignore disabled tests
            if (DotNetTest.Properties.CheckStateTest == System.Windows.Forms.CheckState.Checked)
            {
                if (LCIndex == -1)
                {
                    string realName = FormatDotNetRealName(DotNetTest.DotNetProperties.RealName);
                    TestInfo testInfo = new TestInfo(DotNetTest.DotNetProperties.TestName, realName);
                    PrintDotNetTestParameters(DotNetTest.DotNetProperties, ref testInfo, DotNetTest.Index, LCIndex, null);
                    TestInfos.Add(testInfo);
                }
                else
                {
                    // parent scenario true?
                    if (((bool)scenarios.ConditionCheck[LCIndex]))
                    {
                        string realName = FormatDotNetRealName(DotNetTest.DotNetProperties.RealName);
                        TestInfo testInfo;
                        if (scenarios.Descriptions[LCIndex] != "")
                        {
                            testInfo = new TestInfo((DotNetTest.DotNetProperties.TestName + "(" + scenarios.Descriptions[LCIndex] + ")"), realName);
                        }
                        else
                        {
                            testInfo = new TestInfo(DotNetTest.DotNetProperties.TestName, realName);
                        }
                        PrintDotNetTestParameters(DotNetTest.DotNetProperties, ref testInfo, DotNetTest.Index, LCIndex, scenarios);
                        TestInfos.Add(testInfo);
                    }
                }
            }
        }



        //------------------------------------------------------------
        private void PrintFolder(FolderTest Folder, int LCIndex, LoopScenarioValues parent_scenarios)
        {
            // test folder contains loop scenario conditions
            if (Folder.Properties.Scenarios != null)
            {
                LoopScenarioValues scenarios = Folder.Properties.Scenarios;

                // The scenario count comes from ConditionCheck, and Descriptions and each
                // LoopValues are indexed with the same j, so all three must be at least this long.
                int nbrLoopScenarios = Folder.Properties.Scenarios.ConditionCheck.Count;

                // The outer loop runs over scenarios and the inner one over tests, so output is
                // grouped by scenario: all tests for scenario 0, then all for scenario 1.
                for (int j = 0; j < nbrLoopScenarios; j++)
                {
                    // for a test folder with loop conditions enumerate all tests in the folder    (as enumerated based on each loop condition)
                    for (int i = 0; i < Folder.TestList.Count; i++)
                    {
                        // for each test ...
                        if (Folder.TestList[i].GetType().ToString() == "RALNOZA.QSPRTreeSchemaLibrary.HiveTest")
                        {
                            RALNOZA.QSPRTreeSchemaLibrary.HiveTest hivetest = (RALNOZA.QSPRTreeSchemaLibrary.HiveTest)Folder.TestList[i];

                            PrintHiveTest(hivetest, j, scenarios);
                        }
                        else if (Folder.TestList[i].GetType().ToString() == "RALNOZA.QSPRTreeSchemaLibrary.DotNetTest")
                        {
                            DotNetTest dotnettest = (DotNetTest)Folder.TestList[i];
                            PrintDotNetTest(dotnettest, j, scenarios);
                        }
                        else if (Folder.TestList[i].GetType().ToString() == "RALNOZA.QSPRTreeSchemaLibrary.FolderTest")
                        {
                            // A nested folder receives this folder's scenarios. If it has its own
                            // scenarios, they replace the parent's and the outer index j is
                            // ignored.
                            PrintFolder((FolderTest)Folder.TestList[i], j, scenarios);
                        }
                    }
                }
            }
            else // no loop conditions for current folder
            {

                // NOTE: innermost folder test inherit (loop) scenario values from their containing enclosing folders


                // inherit parent scenario loop values if present
                if (parent_scenarios != null)
                {
                    for (int j = 0; j < Folder.TestList.Count; j++)
                    {
                        if (Folder.TestList[j].GetType().ToString() == "RALNOZA.QSPRTreeSchemaLibrary.HiveTest")
                        {
                            RALNOZA.QSPRTreeSchemaLibrary.HiveTest hivetest = (RALNOZA.QSPRTreeSchemaLibrary.HiveTest)Folder.TestList[j];

                            PrintHiveTest(hivetest, LCIndex, parent_scenarios);
                        }
                        else if (Folder.TestList[j].GetType().ToString() == "RALNOZA.QSPRTreeSchemaLibrary.DotNetTest")
                        {
                            DotNetTest dotnettest = (DotNetTest)Folder.TestList[j];
                            PrintDotNetTest(dotnettest, LCIndex, parent_scenarios);
                        }
                        else if (Folder.TestList[j].GetType().ToString() == "RALNOZA.QSPRTreeSchemaLibrary.FolderTest")
                        {
                            PrintFolder((FolderTest)Folder.TestList[j], LCIndex, parent_scenarios);
                        }
                    }
                }
                else
                {
                    // enumerate tests in current test folder directly - no loop scenarios present
                    for (int j = 0; j < Folder.TestList.Count; j++)
                    {
                        if (Folder.TestList[j].GetType().ToString() == "RALNOZA.QSPRTreeSchemaLibrary.HiveTest")
                        {
                            RALNOZA.QSPRTreeSchemaLibrary.HiveTest hivetest = (RALNOZA.QSPRTreeSchemaLibrary.HiveTest)Folder.TestList[j];

                            PrintHiveTest(hivetest, -1, null);
                        }
                        else if (Folder.TestList[j].GetType().ToString() == "RALNOZA.QSPRTreeSchemaLibrary.DotNetTest")
                        {
                           DotNetTest dotnettest = (DotNetTest)Folder.TestList[j];
                           PrintDotNetTest(dotnettest, -1, null);
                        }
                        else if (Folder.TestList[j].GetType().ToString() == "RALNOZA.QSPRTreeSchemaLibrary.FolderTest")
                        {
                            PrintFolder((FolderTest)Folder.TestList[j], -1, null);
                        }
                    }
                }
            }
        }
      
        //----------------------------------------------------
        // get test name from a list of tests created by the parser
        public string GetTestName(int index)
        {
            string name = "";
            // Only the upper bound is checked. A negative index makes the List indexer throw
            // instead of returning the empty default.
            if (index < TestInfos.Count)
            {
                name = TestInfos[index].GetTestName();
            }
            return name;
        }

        //----------------------------------------------------
        // get real name from a list of tests created by the parser
        public string GetRealName(int index)
        {
            string name = "";
            if (index < TestInfos.Count)
            {
                name = TestInfos[index].GetRealName();
            }
            return name;
        }

        //----------------------------------------------------
        public int GetNumOfTestParameter(int index)
        {
            int num = 0;
            if (index < TestInfos.Count)
            {
                num = TestInfos[index].GetNumOfTestParameter();
            }
            return num;
        }

        //----------------------------------------------------
        public string GetTestParameterName(int testIndex, int parameterIndex)
        {
            string name = "";
            if (testIndex < TestInfos.Count)
            {
                // GetParameter leaves param untouched when parameterIndex is out of range, so this
                // fresh object's null name is returned.
                TestParameter param = new TestParameter();
                TestInfos[testIndex].GetParameter(parameterIndex,ref param);
                name = param.mParameterName;
            }
            return name;
        }

        //----------------------------------------------------
        public string GetTestParameterValue(int testIndex, int parameterIndex)
        {
            string value = "";
            if (testIndex < TestInfos.Count)
            {
                TestParameter param = new TestParameter();
                TestInfos[testIndex].GetParameter(parameterIndex, ref param);
                value = param.mParameterValue;
            }
            return value;
        }

        //----------------------------------------------------
        // Generate INI output
        public void CreateINI(string INIpath)      
        {
            // open INI file for legacy INI output.     (create empty file if not exists)
            System.IO.StreamWriter FILE = new StreamWriter(INIpath);
            if (FILE == null) return;

            // Parameters with these names are left out of the INI output entirely.
            Dictionary<string, string> ParameterList = new Dictionary<string, string>();
            ParameterList.Add("Watch for Messages ?", "");
            ParameterList.Add("Text Marker", "");
            ParameterList.Add("Marker Args", "");
            ParameterList.Add("Use Config Lookup For Marker Args", "");

            // header...
            string strBuf = "; ###############################################################################\n" +
                     "; #\n" +
                     "; # This file was generated by ElvaTo.  The data contained within this\n" +
                     "; # file was transformed from a Talvavan QSPR XTT file to INI format.\n" +
                     "; #\n" +
                     "; # File: " + INIpath + "\n" +
                     "; # Source File: " + mXttFilePath + "\n" +
                     "; # Test Count " + TestInfos.Count + "\n" +
                     "; ###############################################################################\n";
            FILE.WriteLine(strBuf);
            FILE.WriteLine();

            // file contents
            for (int i = 0; i < TestInfos.Count; i++)
            {
                FILE.WriteLine("[" + TestInfos[i].GetTestName() + "]");
                FILE.WriteLine("realname=" + TestInfos[i].GetRealName());

                for (int j = 0; j < TestInfos[i].GetNumOfTestParameter(); j++)
                {
                    TestParameter param = new TestParameter();
                    TestInfos[i].GetParameter(j,ref param);

                    if (!ParameterList.ContainsKey(param.mParameterName))
                    {
                        FILE.WriteLine("param." + param.mParameterName + ".value=" + param.mParameterValue);

                        // Limits are written only for Output parameters, and a null mode throws
                        // here.
                        if (param.mParamMode.Equals("Output"))
                        {
                            FILE.WriteLine("param." + param.mParameterName + ".ul=" + param.mUpperlimit); // upperlimit
                            FILE.WriteLine("param." + param.mParameterName + ".ll=" + param.mLowerlimit); // lowerlimit
                        }
                    }
                }
                FILE.WriteLine();
            }

            FILE.Flush();
            FILE.Close();
        }

        //----------------------------------------------------
        public int GetNumOfTests()
        {
           return TestInfos.Count;
        }


        //----------------------------------------------------
        // Loads unsigned/non-protected QSPR Tree file
        public bool LoadQSPRTreeFile(string path)
        {
            return LoadRFCalXTT(path);
        }

        //----------------------------------------------------
        // Retrieves test information including test name, real name and number of parameters
        public void GetTestInfo(int testIndex, out string testname, out string realname, out int numParams)
        {
            testname = "";
            realname = "";
            numParams = 0;

            if (testIndex < TestInfos.Count)
            {
                testname = TestInfos[testIndex].GetTestName();
                realname = TestInfos[testIndex].GetRealName();
                numParams = TestInfos[testIndex].GetNumOfTestParameter();
            }

        }

        //----------------------------------------------------
        // Retrieves test parameter information including 
        // parameter name, value, lowerlimit, upperlimit and unit
        public void GetTestParameterInfo(int testIndex, int parameterIndex, out string parameterName, out string parameterValue, out string unit,
                                                                            out string upperlimit, out string lowerlimit, out string dataType, out string paramMode)
        {
            parameterName = "";
            parameterValue = "";
            unit = "";
            upperlimit = "";
            lowerlimit = "";
            dataType = "";
            paramMode = "";

            if (testIndex < TestInfos.Count)
            {
                TestParameter param = new TestParameter();
                TestInfos[testIndex].GetParameter(parameterIndex, ref param);

                parameterName = param.mParameterName;
                parameterValue = param.mParameterValue;
                unit = param.mUnit;
                upperlimit = param.mUpperlimit;
                lowerlimit = param.mLowerlimit;
                dataType = param.mDataType;
                paramMode = param.mParamMode;
            }
        }
        

        //----------------------------------------------------

        public void GeneratePublicPrivateRSAKeys(string seed, out string publicKey, out string privateKey)
        {
            publicKey = "";
            privateKey = "";

            try
            {
                // create keys
                // Use the CspParameters class to specify a key container,
                // set the flags that specify where to store the keys, and create
                // an instance of an RSACryptoServiceProvider class that uses those parameters.
                CspParameters cspParams = new CspParameters();
                // The seed is used as a key container name in the machine store, so the same seed
                // returns the same persisted key pair on this machine rather than deriving one.
                // A new container gets a 2048-bit key.
                cspParams.KeyContainerName = seed;
                cspParams.Flags = CspProviderFlags.UseMachineKeyStore;
                RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider(2048, cspParams);

                publicKey  = rsaProvider.ToXmlString(false);
                // The string from ToXmlString(true) includes the private exponent and CRT
                // parameters.
                privateKey = rsaProvider.ToXmlString(true);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }


        //--------------------------------------------------

        public void DigSignQSPRTreeFile(string inFile, string outFile, string privateKey)
        {
            try
            {
                // unsigned tree file in...
                RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider();
                rsaProvider.FromXmlString(privateKey);

                // Create a new XML document.
                XmlDocument xmlDoc = new XmlDocument();
                // Whitespace must be preserved identically when signing and verifying, or the
                // canonical bytes differ and the check fails.
                xmlDoc.PreserveWhitespace = true;
                // With no resolver, external DTDs and entities are not fetched during load.
                xmlDoc.XmlResolver = null;

                // Load the passed XML file using its name.
                xmlDoc.Load(inFile);

                // sign
                SignXml(xmlDoc, rsaProvider);

                // signed tree file out...
                xmlDoc.Save(outFile);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw;
            }
        }

        //-------------------------------------------------

        public bool LoadSignedQSPRTreeFile(string path, string publicKey)
        {
            bool status = false;

            try
            {
                // Verify the signature of the signed XML.
                RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider();
                // A private-key XML string also loads here, because verification uses only the
                // public part.
                rsaProvider.FromXmlString(publicKey);

                // Create a new XML document.
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.PreserveWhitespace = true;
                xmlDoc.XmlResolver = null;
                // Load the passed XML file using its name.
                xmlDoc.Load(path);

                Console.WriteLine("Verifying signature...");
                status = VerifyXml(xmlDoc, rsaProvider);

                // upon success parse it...
                if(status==true)
                {
                    Console.WriteLine("The XML signature is valid.");
                    // The verified document is parsed, not the file on disk, which may have
                    // changed since it was verified.
                    string verifiedPath = Path.GetTempFileName();
                    status = false;
                    try
                    {
                        xmlDoc.Save(verifiedPath);
                        status = LoadQSPRTreeFile(verifiedPath);
                        mXttFilePath = path;
                    }
                    finally
                    {
                        File.Delete(verifiedPath);
                    }
                }
                else
                {
                    Console.WriteLine("The XML signature is not valid.");
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            return status;
        }


        //--------------------------------------------------
        // A reference to RSACryptoServiceProvider, representing a key, 
        // is passed to the standard XmlElement SetAttribute method.
        private static void SignXml(XmlDocument Doc, RSA Key)
        {
            // Check arguments.
            if (Doc == null)
                throw new ArgumentException("Doc");
            if (Key == null)
                throw new ArgumentException("Key");

            // Remove all "Signature" elements in the document.
            XmlNodeList ChildsToRemove = Doc.GetElementsByTagName("Signature");
            if (ChildsToRemove.Count > 0)
            {
                for (int i = ChildsToRemove.Count - 1; i >= 0; i--)
                {
                    ChildsToRemove[i].ParentNode.RemoveChild(ChildsToRemove[i]);
                }
            }

            // Create a SignedXml object.
            SignedXml SignedXml = new SignedXml(Doc);

            // Assign the key to the SignedXml object.
            SignedXml.SigningKey = Key;

            // Create a reference to be signed.
            Reference r = new Reference();
            // The empty URI references the whole document. The enveloped transform then leaves the
            // signature element out of the digest, so appending it afterwards does not invalidate
            // it.
            r.Uri = ""; // empty string means "the root node" and implies the enveloped transform

            // Add an enveloped transformation to the reference.
            XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
            r.AddTransform(env);
            SignedXml.AddReference(r);

            // Compute the signature.
            SignedXml.ComputeSignature();

            // Get the signature as an XML node, add it to the document.
            XmlElement nSignature = SignedXml.GetXml();
            // The signature goes last under the root. GetElementsByTagName matches by local name
            // in any namespace.
            Doc.DocumentElement.AppendChild(Doc.ImportNode(nSignature, true));
        }

        //--------------------------------------------------
        // A reference to RSACryptoServiceProvider, representing a key, 
        // is passed to the standard XmlElement SetAttribute method.
        private static bool VerifyXml(XmlDocument Doc, RSA Key)
        {
            // Check arguments.
            if (Doc == null)
                throw new ArgumentException("Doc");
            if (Key == null)
                throw new ArgumentException("Key");

            // Create a new SignedXml object and pass it
            // the XML document class.
            SignedXml signedXml = new SignedXml(Doc);

            // Find the "Signature" node and create a new
            // XmlNodeList object.
            XmlNodeList nodeList = Doc.GetElementsByTagName("Signature");

            // Load the signature node.
            if (nodeList.Count <= 0)
            {
                throw new CryptographicException(
                    "Verification failed: No Signature was found in the document.");
            }
            else if (nodeList.Count >= 2)
            {
                throw new CryptographicException(
                    "Verification failed: More that one signature was found for the document.");
            }

            signedXml.LoadXml((XmlElement)nodeList[0]);

            // Check the signature and return the result.
            return signedXml.CheckSignature(Key);
        }
    }

    //----------------------------------------------------
    //  This class presents a test info
    //  It contains test name and parameter list ( preserve and return them in original order parsed )
    //  
    public class TestInfo
    {
        private string m_testName;
        private string m_realName;
        private List<TestParameter> mTestParameters;

        //---------------------------
        public TestInfo(string testName, string realName)
        {
            m_testName = testName;
            m_realName = realName;

            mTestParameters = new List<TestParameter>();
        }

        //---------------------------
        public void AddParameter(ref TestParameter param)
        {
            // The reference is stored, not a copy, so later changes to the caller's object show
            // here.
            mTestParameters.Add(param);
        }

        //---------------------------
        public void GetParameter(int index, ref TestParameter param)
        {
            // A negative index is not guarded and makes the List indexer throw.
            if (index < mTestParameters.Count)
            {
                param = mTestParameters[index];
            }
        }

        //---------------------------
        public int GetNumOfTestParameter()
        {
            return mTestParameters.Count;
        }

        //---------------------------
        public string GetTestName()
        {
            return m_testName;
        }

        //----------------------------
        public string GetRealName()
        {
            return m_realName;
        }
    }

    //----------------------------------------------------
    // This class represents a specific test parameter containing Name, Value, Unit, UpperLimit, LowerLimit and Data type
    //
    public class TestParameter
    {
        public string mParameterName;
        public string mParameterValue;
        public string mUnit;
        public string mUpperlimit;
        public string mLowerlimit;
        public string mDataType;
        public string mParamMode;

        //----------------------------------------------------
        public override string ToString()
        {
            // Fields are not escaped, so a comma inside a value makes the output ambiguous, and
            // null fields become empty.
            return mParameterName + ',' + 
                   mParameterValue + ',' +
                   mUnit + ',' +
                   mUpperlimit + ',' +
                   mLowerlimit + ',' + 
                   mDataType + ',' +
                   mParamMode;
        }
    }

} // namespace ElvaTo
