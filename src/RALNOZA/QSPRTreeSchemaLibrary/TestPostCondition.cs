/*
 * Post-test condition type whose validity is exactly the BaseCondition check.
 */
using System;

namespace RALNOZA.QSPRTreeSchemaLibrary
{
	[Serializable]
	public class TestPostCondition : BaseCondition
	{
		public TestPostCondition()
		{
		}

		public override bool IsValid
		{
			get
			{
				return base.IsValid;
			}
		}
	}
}
