using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using Microsoft.Win32;

namespace RALNOZA.QSPRTreeSchemaLibrary
{
	/// <summary>
	/// Holds a set of conditions with the action to take when they all pass; Enabled false makes
	/// IsValid false whatever the conditions say.
	/// </summary>
	[Serializable()]
	public class ConditionMgr
	{
		public ConditionMgr()
		{
			this.expression = "";
			this.fullParenExpr = new List<TokenTypePair>();
			this.conditions = new List<BaseCondition>();
		}

		/// <summary>
		/// This constructor leaves the token and condition lists null, so Conditions, IsValid and
		/// FullParenExpression need them set first.
		/// </summary>
		public ConditionMgr(string expression)
		{
			this.expression = expression;
		}

		public string Expression
		{
			get
			{
				return this.expression;
			}
			set
			{
				this.expression = value;
			}
		}

		public List<BaseCondition> Conditions
		{
			get
			{
				return this.conditions;
			}
			set
			{
				this.conditions = value;
			}
		}

		/// <summary>
		/// Each token is followed by one space, so a non-empty result always ends in a trailing
		/// space and an empty token list gives "".
		/// </summary>
		public string FullParenExpression
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				foreach (TokenTypePair ttp in this.fullParenExpr)
				{
					sb.Append(ttp.Token);
					sb.Append(" ");
				}
				return sb.ToString();
			}
		}

		// Checks each condition to see if they are all satisfied or not.
		// That is, it checks each condition's IsValid property.
		// If Enabled is false, then this gets invalidated.
		public bool IsValid
		{
			get
			{
				// An empty Conditions list counts as satisfied, so only Enabled can make the
				// result false then.
				bool result = true;
				foreach (BaseCondition bc in this.Conditions)
				{
					if (!bc.IsValid)
					{
						result = false;
						break;
					}
				}
				// Checked after the loop so a disabled manager is invalid even when every
				// condition passes.
				if (Enabled == false)
				{
					result = false;
				}
				return result;
			}
		}

		public bool NegateResult
		{
			get
			{
				return this.negateResult;
			}
			set
			{
				this.negateResult = value;
			}
		}

		public PostConditionActions Action
		{
			get
			{
				return this.action;
			}
			set
			{
				this.action = value;
			}
		}


		// To be used for Pre TestCondition only
		[DefaultValue("")]
		public string BranchTestIndex
		{
			get
			{
				return this.branchTextIndex;
			}
			set
			{
				this.branchTextIndex = value;
			}
		}

		public string BranchOnTestName
		{
			get
			{
				return this.branchOnTestName;
			}
			set
			{
				this.branchOnTestName = value;
			}
		}

		[DefaultValue(true)]
		public bool Enabled
		{
			get
			{
				return this.enabled;
			}
			set
			{
				this.enabled = value;
			}
		}

		[Serializable]
		private enum TokenType
		{
			OpParen,
			ClsParen,
			AndOrNot,
			And,
			Or,
			Not,
			Condition,
		}

		[Serializable]
		private class TokenTypePair
		{
			private string token;
			private TokenType type;

			public TokenTypePair(string token, TokenType type)
			{
				this.token = token;
				this.type = type;
			}

			public string Token
			{
				get
				{
					return this.token;
				}
			}

			public TokenType Type
			{
				get
				{
					return this.type;
				}
			}

		}

		private string expression;
		private List<TokenTypePair> fullParenExpr;

		private List<BaseCondition> conditions;

		// This tells what action to perform if all the treeConditions are valid
		private PostConditionActions action;

		private bool negateResult;

		private string branchTextIndex = "";

		private string branchOnTestName = "";

		// If true, treeCondition gets evaluated.
		// If false, it does not get evaluated regardless of other settings and the
		// Action gets skipped.
		private bool enabled = true;
	}
}
