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
		/// Sets the expression through the property, so its token list is filled.
		/// </summary>
		public ConditionMgr(string expression)
			: this()
		{
			this.Expression = expression;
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
				this.ParseExpression();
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
				return this.branchTestIndex;
			}
			set
			{
				this.branchTestIndex = value;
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

		// Reads the expression into fullParenExpr in its fully parenthesised form: NOT binds
		// before AND, AND before OR, left to right. An expression that does not read so leaves
		// the list empty.
		private void ParseExpression()
		{
			List<TokenTypePair> tokens = new List<TokenTypePair>();
			string spaced = (this.expression ?? "").Replace("(", " ( ").Replace(")", " ) ");
			foreach (string word in spaced.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
			{
				TokenType type = TokenType.Condition;
				switch (word.ToUpperInvariant())
				{
					case "(":
						type = TokenType.OpParen;
						break;
					case ")":
						type = TokenType.ClsParen;
						break;
					case "AND":
						type = TokenType.And;
						break;
					case "OR":
						type = TokenType.Or;
						break;
					case "NOT":
						type = TokenType.Not;
						break;
				}
				tokens.Add(new TokenTypePair(word, type));
			}

			int position = 0;
			List<TokenTypePair> result = ParseJoined(tokens, ref position, TokenType.Or);
			this.fullParenExpr = new List<TokenTypePair>();
			if (result != null && position == tokens.Count)
			{
				this.fullParenExpr = result;
			}
		}

		// Reads operands joined left to right by op: OR joins AND terms, AND joins operands.
		// Returns null when the tokens do not read so.
		private static List<TokenTypePair> ParseJoined(List<TokenTypePair> tokens, ref int position, TokenType op)
		{
			List<TokenTypePair> left = ParseTerm(tokens, ref position, op);
			while (left != null && position < tokens.Count && tokens[position].Type == op)
			{
				TokenTypePair opToken = tokens[position++];
				List<TokenTypePair> right = ParseTerm(tokens, ref position, op);
				if (right == null)
				{
					return null;
				}
				left = Enclose(left, opToken, right);
			}
			return left;
		}

		private static List<TokenTypePair> ParseTerm(List<TokenTypePair> tokens, ref int position, TokenType op)
		{
			if (op == TokenType.Or)
			{
				return ParseJoined(tokens, ref position, TokenType.And);
			}
			if (position >= tokens.Count)
			{
				return null;
			}
			TokenTypePair token = tokens[position++];
			switch (token.Type)
			{
				case TokenType.Condition:
					return new List<TokenTypePair>(new TokenTypePair[] { token });
				case TokenType.Not:
					List<TokenTypePair> operand = ParseTerm(tokens, ref position, op);
					return operand == null ? null : Enclose(new List<TokenTypePair>(), token, operand);
				case TokenType.OpParen:
					List<TokenTypePair> inner = ParseJoined(tokens, ref position, TokenType.Or);
					if (inner == null || position >= tokens.Count || tokens[position].Type != TokenType.ClsParen)
					{
						return null;
					}
					position++;
					return inner;
			}
			return null;
		}

		// "( left op right )"; left is empty for NOT.
		private static List<TokenTypePair> Enclose(List<TokenTypePair> left, TokenTypePair op, List<TokenTypePair> right)
		{
			List<TokenTypePair> result = new List<TokenTypePair>();
			result.Add(new TokenTypePair("(", TokenType.OpParen));
			result.AddRange(left);
			result.Add(op);
			result.AddRange(right);
			result.Add(new TokenTypePair(")", TokenType.ClsParen));
			return result;
		}

		private string expression;
		private List<TokenTypePair> fullParenExpr;

		private List<BaseCondition> conditions;

		// This tells what action to perform if all the treeConditions are valid
		private PostConditionActions action;

		private bool negateResult;

		private string branchTestIndex = "";

		private string branchOnTestName = "";

		// If true, treeCondition gets evaluated.
		// If false, it does not get evaluated regardless of other settings and the
		// Action gets skipped.
		private bool enabled = true;
	}
}
