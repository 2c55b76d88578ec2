/*
 * Scenario-level condition that adds a TestIndex to BaseCondition and tightens IsValid. Once the
 * base check passes, TestParameters and TestResult conditions also need a non-empty TestIndex,
 * GlobalVariables conditions need nothing more, and any other type is invalid.
 */
using System;

namespace RALNOZA.QSPRTreeSchemaLibrary
{
	[Serializable]
	public class ScenarioCondition : BaseCondition
	{
		private string testIndex = "";

		public ScenarioCondition()
		{
		}

		public string TestIndex
		{
			get
			{
				return testIndex;
			}
			set
			{
				this.testIndex = value;
			}
		}

        public override bool IsValid
        {
            get
            {
                if (base.IsValid == true)
                {
                    switch (this.TestConditionType)
                    {
                        // TestIndex is compared untrimmed, so a value of only spaces passes.
                        case ConditionType.TestParameters:
                        case ConditionType.TestResult:
                            // TestIndex must not be empty
                            if (testIndex != "")
                            {
                                return true;
                            }
                            break;
                        case ConditionType.GlobalVariables:
                            return true;
                    }
                    return false;
                }
                return false;
            }
        }
    }
}
