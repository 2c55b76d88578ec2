/*
 * Checks the validity rules of conditions and of the condition manager. A generic helper builds
 * any condition type with the same name in both the parameter and global-variable slots, so each
 * row needs only one name. The theory runs every row on the base type and on the post-condition
 * type and expects the same answer. Scenario and pre-conditions add a test-index requirement for
 * test-related kinds. The manager tests cover enabling, combining conditions and rewriting the
 * expression text into fully parenthesised form.
 */
using RALNOZA.QSPRTreeSchemaLibrary;
using Xunit;

namespace ElvaToTests
{
    public class ConditionTests
    {
        /// <summary>
        /// Setting both names from one argument lets a row fit whichever name its condition type
        /// checks. The new() constraint lets the helper create each subtype.
        /// </summary>
        static T Condition<T>(ConditionType type, CompareType compare, string name, string gvToCompare) where T : BaseCondition, new()
        {
            T condition = new T();
            condition.TestConditionType = type;
            condition.CompareToType = compare;
            condition.ParameterName = name;
            condition.GlobalVariableName = name;
            condition.GVToCompareName = gvToCompare;
            return condition;
        }

        /// <summary>
        /// TestParameters needs a non-blank name (" " fails), plus a compare name when compared to
        /// a GlobalVariable. TestResult passes with empty names. GlobalVariables accepts
        /// ReverseGlobalVariable alone or GlobalVariable with a compare name, and rejects Constant
        /// or an empty name. None is rejected.
        /// </summary>
        [Theory]
        [InlineData(ConditionType.TestParameters, CompareType.Constant, "Power", "", true)]
        [InlineData(ConditionType.TestParameters, CompareType.Constant, " ", "", false)]
        [InlineData(ConditionType.TestParameters, CompareType.GlobalVariable, "Power", "", false)]
        [InlineData(ConditionType.TestParameters, CompareType.GlobalVariable, "Power", "GV1", true)]
        [InlineData(ConditionType.TestResult, CompareType.Constant, "", "", true)]
        [InlineData(ConditionType.GlobalVariables, CompareType.ReverseGlobalVariable, "GV0", "", true)]
        [InlineData(ConditionType.GlobalVariables, CompareType.GlobalVariable, "GV0", "", false)]
        [InlineData(ConditionType.GlobalVariables, CompareType.GlobalVariable, "GV0", "GV1", true)]
        [InlineData(ConditionType.GlobalVariables, CompareType.Constant, "GV0", "", false)]
        [InlineData(ConditionType.GlobalVariables, CompareType.ReverseGlobalVariable, "", "", false)]
        [InlineData(ConditionType.None, CompareType.Constant, "Power", "", false)]
        public void BaseCondition_IsValid_follows_the_rule_of_its_condition_type(ConditionType type, CompareType compare, string name, string gvToCompare, bool valid)
        {
            Assert.Equal(valid, Condition<BaseCondition>(type, compare, name, gvToCompare).IsValid);
            // The same row on TestPostCondition shows that it keeps the base rules unchanged.
            Assert.Equal(valid, Condition<TestPostCondition>(type, compare, name, gvToCompare).IsValid);
        }

        [Fact]
        public void BaseCondition_IsValid_is_false_for_a_null_parameter_name()
        {
            // A null name fails just as the blank " " row does.
            Assert.False(Condition<BaseCondition>(ConditionType.TestParameters, CompareType.Constant, null, "").IsValid);
        }

        [Fact]
        public void ConditionString_names_the_condition_type()
        {
            Assert.Equal("Global Variable Condition", Condition<BaseCondition>(ConditionType.GlobalVariables, CompareType.Constant, "", "").ConditionString);
            Assert.Equal("Test Parameters Condition", Condition<ScenarioCondition>(ConditionType.TestParameters, CompareType.Constant, "", "").ConditionString);
            Assert.Equal("Test Result Condition", Condition<TestPreCondition>(ConditionType.TestResult, CompareType.Constant, "", "").ConditionString);
            // None has no label and yields the empty string.
            Assert.Equal("", Condition<TestPostCondition>(ConditionType.None, CompareType.Constant, "", "").ConditionString);
        }

        [Fact]
        public void Scenario_and_pre_conditions_on_a_test_need_its_index()
        {
            // A TestResult or TestParameters condition on these types fails until TestIndex is
            // set, here to "1.2".
            ScenarioCondition scenario = Condition<ScenarioCondition>(ConditionType.TestResult, CompareType.Constant, "", "");
            TestPreCondition pre = Condition<TestPreCondition>(ConditionType.TestParameters, CompareType.Constant, "Power", "");
            Assert.False(scenario.IsValid);
            Assert.False(pre.IsValid);
            scenario.TestIndex = "1.2";
            pre.TestIndex = "1.2";
            Assert.True(scenario.IsValid);
            Assert.True(pre.IsValid);

            // Global-variable conditions do not need the index, but Constant is still rejected for
            // them.
            Assert.True(Condition<ScenarioCondition>(ConditionType.GlobalVariables, CompareType.ReverseGlobalVariable, "GV0", "").IsValid);
            Assert.True(Condition<TestPreCondition>(ConditionType.GlobalVariables, CompareType.ReverseGlobalVariable, "GV0", "").IsValid);
            Assert.False(Condition<ScenarioCondition>(ConditionType.GlobalVariables, CompareType.Constant, "GV0", "").IsValid);
        }

        [Fact]
        public void ConditionMgr_is_valid_only_when_enabled_and_every_condition_holds()
        {
            ConditionMgr manager = new ConditionMgr();
            // A new manager, with no conditions and no expression, counts as valid.
            Assert.True(manager.IsValid);
            Assert.Equal("", manager.FullParenExpression);
            manager.Conditions.Add(Condition<BaseCondition>(ConditionType.TestResult, CompareType.Constant, "", ""));
            Assert.True(manager.IsValid);

            // Disabling makes the manager invalid even though its only condition holds.
            manager.Enabled = false;
            Assert.False(manager.IsValid);

            manager.Enabled = true;
            // One invalid condition (type None) is enough to make the whole manager invalid.
            manager.Conditions.Add(Condition<BaseCondition>(ConditionType.None, CompareType.Constant, "", ""));
            Assert.False(manager.IsValid);
        }

        [Fact]
        public void ConditionMgr_reads_its_expression_into_the_fully_parenthesised_form()
        {
            ConditionMgr manager = new ConditionMgr();
            manager.Expression = "A AND B OR NOT C";
            // AND binds tighter than OR, so "A AND B" is grouped first and "NOT C" gets its own
            // group. Every token is followed by one space, and operator case is kept.
            Assert.Equal("( ( A AND B ) OR ( NOT C ) ) ", manager.FullParenExpression);
            manager.Expression = "1 and (2 or 3) and not 4";
            Assert.Equal("( ( 1 and ( 2 or 3 ) ) and ( not 4 ) ) ", manager.FullParenExpression);
            manager.Expression = "(A)";
            // Parentheses around a single operand are dropped.
            Assert.Equal("A ", manager.FullParenExpression);
            manager.Expression = "";
            Assert.Equal("", manager.FullParenExpression);
            // An unbalanced expression yields the empty string instead of throwing.
            manager.Expression = "A AND (B OR";
            Assert.Equal("", manager.FullParenExpression);

            // The constructor argument becomes the expression, so "X or Y" becomes "( X or Y ) ".
            ConditionMgr built = new ConditionMgr("X or Y");
            Assert.Equal("( X or Y ) ", built.FullParenExpression);
            Assert.True(built.IsValid);
        }
    }
}
