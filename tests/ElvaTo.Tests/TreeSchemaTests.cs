/*
 * Round-trips trees through QSPRTreeSchema.WriteTree and LoadTree. A tree built in code must read
 * back with its version, groups, folder, Hive test, parameter and loop scenario. A loaded tree's
 * stylesheet instruction is written back, and loading a tree without one clears it. IsQSPRTreeFile
 * is checked against an XML file that is not a tree.
 */
using System.IO;
using RALNOZA.QSPRTreeSchemaLibrary;
using Xunit;

namespace ElvaToTests
{
    public class TreeSchemaTests
    {
        [Fact]
        public void A_tree_built_in_code_writes_and_reads_back()
        {
            SerializeComponents tree = new SerializeComponents();
            tree.theTestTreeInfo = new TheTestTreeInfo();
            // The hand-built tree has tree info, a root with one edit group, a folder holding a
            // Hive test and a looping subfolder.
            tree.theTestTreeInfo.TestTreeVersion = 3;
            tree.theRootTest = new RootTest("Station");
            tree.theRootTest.RootProperties.EditQGroups = new QGroupsCollection();
            tree.theRootTest.RootProperties.EditQGroups.Add("Engineers");
            FolderTest folder = new FolderTest("Main");
            tree.theRootTest.TestList.Add(folder);

            HiveTest hive = new HiveTest();
            hive.HiveProperties = new HiveTestProperties();
            hive.HiveProperties.TestName = "TxPower";
            hive.HiveProperties.RealName = "HiveTxPower";
            TestParameter power = new TestParameter();
            power.Name = "Power";
            power.Value = "10";
            power.UpperLimit = "12";
            power.LowerLimit = "8";
            power.Type = "Output";
            // 5000000000 is above the Int32 maximum of 2147483647, so reading it back checks that
            // ParamRID keeps 64 bits.
            power.ParamRID = 5000000000;
            hive.HiveProperties.Parameters.ParameterCls.Add(power);
            folder.TestList.Add(hive);

            FolderTest sweep = new FolderTest("Sweep");
            LoopScenarioValues scenarios = new LoopScenarioValues();
            scenarios.ConditionCheckAsString = "True,False";
            scenarios.DescriptionsAsString = "Low;High";
            LoopCondition band = new LoopCondition();
            band.TestName = "ALLTests";
            band.ParamName = "Band";
            band.LoopType = LoopTypes.LIST;
            band.LoopValuesAsString = "B1,B2";
            scenarios.LoopConditions.Add(band);
            sweep.FolderProperties.Scenarios = scenarios;
            folder.TestList.Add(sweep);

            string path = TestFiles.Temp(".xml");
            QSPRTreeSchema.WriteTree(tree, path);
            SerializeComponents back = QSPRTreeSchema.LoadTree(path);

            Assert.Equal(3, back.theTestTreeInfo.TestTreeVersion);
            Assert.Equal("Station", back.theRootTest.RootProperties.TestName);
            Assert.Equal("Engineers", back.theRootTest.RootProperties.EditQGroups[0]);
            FolderTest main = Assert.IsType<FolderTest>(Assert.Single(back.theRootTest.TestList));
            Assert.Equal("Main", main.Properties.TestName);
            HiveTest hiveBack = Assert.IsType<HiveTest>(main.TestList[0]);
            // The index is compared with the in-memory test, so it must survive writing.
            Assert.Equal(hive.Index, hiveBack.Index);
            Assert.Equal("TxPower", hiveBack.HiveProperties.TestName);
            // The parameter list holds plain objects, so each element is cast back.
            TestParameter powerBack = (TestParameter)Assert.Single(hiveBack.HiveProperties.Parameters.ParameterCls);
            Assert.Equal(new[] { "Power", "10", "12", "8", "Output" },
                new[] { powerBack.Name, powerBack.Value, powerBack.UpperLimit, powerBack.LowerLimit, powerBack.Type });
            Assert.Equal(5000000000, powerBack.ParamRID);
            LoopScenarioValues scenariosBack = Assert.IsType<FolderTest>(main.TestList[1]).Properties.Scenarios;
            Assert.Equal("True,False", scenariosBack.ConditionCheckAsString);
            Assert.Equal("Low;High", scenariosBack.DescriptionsAsString);
            LoopCondition bandBack = (LoopCondition)Assert.Single(scenariosBack.LoopConditions);
            Assert.Equal(new[] { "ALLTests", "Band", "B1,B2" }, new[] { bandBack.TestName, bandBack.ParamName, bandBack.LoopValuesAsString });
            File.Delete(path);
        }

        [Fact]
        public void WriteTree_puts_back_the_stylesheet_of_the_last_loaded_tree()
        {
            SerializeComponents tree = QSPRTreeSchema.LoadTree(TestFiles.Data("reader-tree.xml"));
            string path = TestFiles.Temp(".xml");
            QSPRTreeSchema.WriteTree(tree, path);
            string written = File.ReadAllText(path);
            // The stylesheet instruction must come after the XML declaration (position 1 or more)
            // and before the root element.
            int stylesheet = written.IndexOf("<?xml-stylesheet type=\"text/xsl\" href=\"tree.xsl\"?>");
            Assert.InRange(stylesheet, 1, written.IndexOf("<SerializeComponents"));

            // a tree without one clears it
            string plain = TestFiles.Temp(".xml");
            // Removes the instruction through its closing "?>", hence the 2 added to that index.
            File.WriteAllText(plain, written.Remove(stylesheet, written.IndexOf("?>", stylesheet) + 2 - stylesheet));
            // Loading the plain copy replaces the remembered stylesheet, so this write has none.
            QSPRTreeSchema.WriteTree(QSPRTreeSchema.LoadTree(plain), path);
            Assert.DoesNotContain("xml-stylesheet", File.ReadAllText(path));
            File.Delete(path);
            File.Delete(plain);
        }

        [Fact]
        public void IsQSPRTreeFile_tells_a_tree_file_from_another_text_file()
        {
            Assert.True(QSPRTreeSchema.IsQSPRTreeFile(TestFiles.Data("reader-tree.xml")));
            string other = TestFiles.Temp(".xml");
            // Well-formed XML with a different root is not taken as a tree file.
            File.WriteAllText(other, "<?xml version=\"1.0\"?>\n<Settings><SerializeComponent/></Settings>\n");
            Assert.False(QSPRTreeSchema.IsQSPRTreeFile(other));
            File.Delete(other);
        }
    }
}
