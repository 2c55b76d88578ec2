/*
 * Checks the rules that property setters and text forms enforce. A folder is a setup or a cleanup
 * folder, whichever is set first. A NodeRID of -1 resets loop scenario IDs. The root keeps fixed
 * settings, and its two time-outs share one value. Loop scenario lists read and write comma or
 * semicolon text. Group removal takes out only the first match.
 */
using System;
using RALNOZA.QSPRTreeSchemaLibrary;
using Xunit;

namespace ElvaToTests
{
    public class PropertyRuleTests
    {
        [Fact]
        public void A_folder_is_a_setup_or_a_cleanup_folder_never_both()
        {
            FolderTestProperties setup = new FolderTestProperties();
            // Once setup is set, setting cleanup is refused, and a setup folder also reports
            // ToolTest.
            setup.IsSetupFolder = true;
            setup.IsCleanupFolder = true;
            Assert.True(setup.IsSetupFolder);
            Assert.False(setup.IsCleanupFolder);
            Assert.True(setup.ToolTest);

            FolderTestProperties cleanup = new FolderTestProperties();
            // In the reverse order cleanup wins, and ToolTest stays false.
            cleanup.IsCleanupFolder = true;
            cleanup.IsSetupFolder = true;
            Assert.True(cleanup.IsCleanupFolder);
            Assert.False(cleanup.IsSetupFolder);
            Assert.False(cleanup.ToolTest);
        }

        [Fact]
        public void A_folder_NodeRID_of_minus_one_resets_its_loop_conditions_ScenarioID()
        {
            FolderTestProperties folder = new FolderTestProperties();
            // Only setting -1 after scenarios exist resets each loop condition. Setting 7 leaves
            // 42 alone, and then -1 turns it to -1.
            folder.NodeRID = -1;
            folder.Scenarios = new LoopScenarioValues();
            LoopCondition condition = new LoopCondition();
            condition.ScenarioID = 42;
            folder.Scenarios.LoopConditions.Add(condition);

            folder.NodeRID = 7;
            Assert.Equal(42, condition.ScenarioID);
            folder.NodeRID = -1;
            Assert.Equal(-1, condition.ScenarioID);
        }

        [Fact]
        public void The_root_keeps_its_fixed_settings_and_shares_TreeTimeOut_with_TestTimeOut()
        {
            RootTest root = new RootTest("Station");
            RootTestProperties properties = root.RootProperties;
            // Every setter below is ignored on the root: the flags stay false, and a PreCondition
            // reads back as null.
            properties.ToolTest = true;
            properties.IsSetupFolder = true;
            properties.IsCleanupFolder = true;
            properties.PreCondition = new ConditionMgr();
            Assert.False(properties.ToolTest);
            Assert.False(properties.TreeMustRun);
            Assert.False(properties.FolderMustRun);
            Assert.False(properties.SkipWhenLinked);
            Assert.False(properties.DisableLooping);
            Assert.False(properties.IsSetupFolder);
            Assert.False(properties.IsCleanupFolder);
            Assert.Equal(StopOnErrorTypes.None, properties.StopOnError);
            Assert.Equal("False", properties.LoopSetup);
            Assert.Null(properties.PreCondition);
            Assert.Equal("ROOT", properties.RealName);
            Assert.Equal("-1", properties.TreeStringID);

            // Either time-out property reads the value written through the other.
            properties.TreeTimeOut = 30;
            Assert.Equal(30, properties.TestTimeOut);
            properties.TestTimeOut = 45;
            Assert.Equal(45, properties.TreeTimeOut);
        }

        [Fact]
        public void Loop_scenario_text_forms_split_and_join_their_lists()
        {
            LoopScenarioValues scenarios = new LoopScenarioValues();
            // Parsing ignores case, and writing joins with commas and capitalises, so "True,false"
            // reads back as "True,False". An unparsable entry throws a plain Exception, and the
            // empty string gives an empty list.
            scenarios.ConditionCheckAsString = "True,false";
            Assert.Equal(new object[] { true, false }, scenarios.ConditionCheck.ToArray());
            Assert.Equal("True,False", scenarios.ConditionCheckAsString);
            Assert.Throws<Exception>(() => scenarios.ConditionCheckAsString = "True,maybe");
            scenarios.ConditionCheckAsString = "";
            Assert.Empty(scenarios.ConditionCheck);

            // Splitting on ';' keeps the trailing empty entry, so the text round-trips exactly.
            scenarios.DescriptionsAsString = "Low;Mid;";
            Assert.Equal(new object[] { "Low", "Mid", "" }, scenarios.Descriptions.ToArray());
            Assert.Equal("Low;Mid;", scenarios.DescriptionsAsString);

            // Setting the text again replaces the list instead of appending to it.
            scenarios.DontRunConditionAsString = "a,b";
            scenarios.DontRunConditionAsString = "c";
            Assert.Equal("c", scenarios.DontRunConditionAsString);

            LoopCondition condition = new LoopCondition();
            condition.LoopValuesAsString = "1,2,3";
            condition.LoopValuesAsString = "4,5";
            Assert.Equal(new object[] { "4", "5" }, condition.LoopValues.ToArray());
            Assert.Equal("4,5", condition.LoopValuesAsString);
            condition.LoopValuesAsString = "";
            // Unlike ConditionCheck, empty text leaves one element here, not zero.
            Assert.Single(condition.LoopValues);
        }

        [Fact]
        public void QGroupsCollection_removes_the_first_matching_group_only()
        {
            QGroupsCollection groups = new QGroupsCollection();
            groups.Add("Engineers");
            groups.Add("Operators");
            groups.Add("Engineers");
            // Only the first "Engineers" goes, so the later one moves to index 1.
            groups.Remove("Engineers");
            Assert.Equal(new[] { "Operators", "Engineers" }, new[] { groups[0], groups[1] });
            Assert.Null(groups.GetProperties());
        }
    }
}
