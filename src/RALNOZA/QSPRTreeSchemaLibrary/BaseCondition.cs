/*
 * Serializable condition record that stores a condition type, a parameter or global-variable name
 * with its sign and value, a compare-to kind and an expected test result. IsValid reports whether
 * those fields make a complete condition for the chosen type. The XmlInclude attributes let
 * XmlSerializer write and read the three derived condition types through this base type. Each
 * derived type here builds its own IsValid on the base check.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace RALNOZA.QSPRTreeSchemaLibrary
{
	[Serializable()]
	[XmlInclude(typeof(TestPreCondition))]
	[XmlInclude(typeof(TestPostCondition))]
	[XmlInclude(typeof(ScenarioCondition))]
	public class BaseCondition
	{
		public BaseCondition()
		{
		}

		/// <summary>
		/// Negative sentinels for ParameterIndex, each distinct from the others; a new condition
		/// starts at NO_PARAM_INDEX.
		/// </summary>
		public const int ANY_PARAM_INDEX = -2;
		public const int ALL_PARAM_INDEX = -1;
		public const int NO_PARAM_INDEX = -3;
		
		protected ConditionType testConditionType = ConditionType.None;

		protected string baseConditionName = "";
		protected string parameterName = "";
		private string globalVariableName = "";
		private string globalVariableValue = "";
		protected string parameterValue = "";
		protected int parameterIndex = NO_PARAM_INDEX;
		protected string gvToCompareName = "";
		private ConditionSign globalVariableSign;
		protected ConditionSign parameterSign;
		protected TestResult result;
		protected CompareType compareToType;

		public string Name
		{
			get 
			{
				return this.baseConditionName;
			}
			set
			{
				this.baseConditionName = value;
			}
		}

		[DefaultValue("")]
		public string GlobalVariableName
		{
			get 
			{
				return this.globalVariableName;
			}
			set
			{
				this.globalVariableName = value;
			}
		}

		[DefaultValue("")]
		public string GlobalVariableValue
		{
			// Returned trimmed, so XmlSerializer, which reads through this getter, writes the
			// value without surrounding spaces.
			get 
			{
				return this.globalVariableValue.Trim();
			}
			set
			{
				this.globalVariableValue = value;
			}
		}

		public ConditionSign GlobalVariableSign
		{
			get 
			{
				return this.globalVariableSign;
			}
			set
			{
				this.globalVariableSign = value;
			}
		}

		public ConditionType TestConditionType
		{
			get
			{
				return this.testConditionType;
			}
			set
			{
				this.testConditionType = value;
			}
		}

		[DefaultValue("")]
		public string ParameterName
		{
			get 
			{
				return this.parameterName;
			}
			set
			{
				this.parameterName = value;
			}
		}

		public ConditionSign ParameterSign
		{
			get 
			{
				return this.parameterSign;
			}
			set
			{
				this.parameterSign = value;
			}
		}

		public string ParameterValue
		{
			get 
			{
				return this.parameterValue.Trim();
			}
			set
			{
				this.parameterValue = value;
			}
		}

		[DefaultValue("")]
		public string GVToCompareName
		{
			// Trimmed here, so IsValid treats a name of only spaces as empty: "  " becomes "" and
			// fails a GlobalVariable comparison.
			get
			{
				return this.gvToCompareName.Trim();
			}
			set
			{
				this.gvToCompareName = value;
			}
		}

		public CompareType CompareToType
		{
			get
			{
				return this.compareToType;
			}
			set
			{
				this.compareToType = value;
			}
		}
		
		public virtual string ConditionString
		{
			get 
			{
				// None, or any type outside these three, gives an empty label.
				switch(this.testConditionType)
				{
					case ConditionType.GlobalVariables:
						return "Global Variable Condition";
					case ConditionType.TestParameters:
						return "Test Parameters Condition";
					case ConditionType.TestResult:
						return "Test Result Condition";
                    default:
                        return "";
				}
			}
		}

		public TestResult Result
		{
			get
			{
				return this.result;
			}
			set
			{
				this.result = value;
			}
		}

		public virtual bool IsValid
		{
			get
			{
				// Starts false, so a type with no case below, such as None, is invalid. A null
				// name makes Trim throw, the empty catch swallows it, and false is returned.
				bool result = false;
				try
				{
					switch (this.testConditionType)
					{
						case ConditionType.TestParameters:
							// A blank name fails: " " trims to length 0.
							if (this.parameterName.Trim().Length == 0)
							{
								result = false;
							}
							else if (CompareToType == CompareType.GlobalVariable && GVToCompareName == "")
							{
								result = false;
							}
							else
							{
								result = true;
							}
							break;
						case ConditionType.TestResult:
							result = true;
							break;
						case ConditionType.GlobalVariables:
							// Needs a non-blank name and a compare kind of GlobalVariable or
							// ReverseGlobalVariable. Only GlobalVariable also needs
							// GVToCompareName, so ReverseGlobalVariable with an empty one passes.
							if (this.globalVariableName.Trim().Length == 0)
							{
								result = false;
							}
							else if (this.CompareToType != CompareType.ReverseGlobalVariable
									 && this.CompareToType != CompareType.GlobalVariable)
							{
								result = false;
							}
							else if (CompareToType == CompareType.GlobalVariable && GVToCompareName == "")
							{
								result = false;
							}
							else
							{
								result = true;
							}
							break;				
					}

				}
				catch
				{
				}

				return result;
			}
		}

		public int ParameterIndex
		{
			get
			{ return this.parameterIndex; }
			set
			{ this.parameterIndex = value; }
		}
	}
}
