/*
 * Pre-test condition that carries a TestIndex. IsValid requires the base check plus a non-empty
 * TestIndex for TestParameters and TestResult types, while GlobalVariables passes on the base
 * check alone.
 */
using System;

namespace RALNOZA.QSPRTreeSchemaLibrary
{
	[Serializable]
	public class TestPreCondition : BaseCondition
	{
		private string testIndex = "";

		public TestPreCondition()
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
