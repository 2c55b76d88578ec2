using System;
using System.Xml.Serialization;
using System.Collections;

namespace RALNOZA.QSPRTreeSchemaLibrary
{
	// This class holds the LoopConditions for each Scenario
	public class LoopScenarioValues
	{
		public LoopScenarioValues()
		{
		}
		
		/// <summary>
		/// Each ArrayList item is written as a LoopCondition element; items of any other type fail
		/// serialization.
		/// </summary>
		[XmlElement(Type = typeof(LoopCondition))]
		public System.Collections.ArrayList LoopConditions
		{
			get
			{
				return this.loopConditions;
			}
			set
			{
				this.loopConditions = value;
			}
		}

		[XmlIgnore()]
		public System.Collections.ArrayList DontRunCondition
		{
			get
			{
				return this.loopDontRunConds;
			}
			set
			{
				this.loopDontRunConds = value;
			}
		}

		// This is being used to Serialize the Value
		// Joins the string array by a comma and outputs each val
		public string DontRunConditionAsString
		{
			get
			{
				string tValue = "";
				if (loopDontRunConds.Count > 0)
				{
					for (int ii = 0; ii < loopDontRunConds.Count - 1; ii++)
					{
						tValue = tValue + loopDontRunConds[ii] + ",";
					}

					//dont forget to add the last item
					tValue = tValue + loopDontRunConds[loopDontRunConds.Count - 1];		
				}
				return tValue;
			}
			set
			{
                try
                {
                    // Replaces the entries. An empty string gives one empty entry.
                    string[] tStr = value.Split(',');
                    this.loopDontRunConds.Clear();

                    foreach (string tItem in tStr)
                    {
                        try
                        {
                            this.loopDontRunConds.Add(tItem);
                        }
                        catch (System.Exception sEx)
                        {
                            throw new System.Exception(sEx.Message);
                        }
                    }
                    // Has been election Serialized
                }

                catch (System.Exception sEx)
                {
                    throw new System.Exception(sEx.Message);
                }
			}
		}

		[XmlIgnore()]
		public System.Collections.ArrayList ConditionCheck
		{
			get
			{
				return this.loopSelections;
			}
			set
			{
				this.loopSelections = value;
			}
		}

		// This is being used to Serialize the Value
		// Joins the string array by a comma and print.
		public string ConditionCheckAsString
		{
			get
			{
				string tValue = "";
				if (loopSelections.Count > 0)
				{
					for (int ii = 0; ii < loopSelections.Count - 1; ii++)
					{
						tValue = tValue + loopSelections[ii] + ",";
					}

					//dont forget to add the last item
					tValue = tValue + loopSelections[loopSelections.Count - 1];
				}
				return tValue;
			}
			set
			{
				try
				{
					// An empty string, as an empty list is written, gives no entries.
					string[] tStr = value == "" ? new string[0] : value.Split(',');
					this.loopSelections.Clear();

					foreach (string tItem in tStr)
					{
						try
						{
							// Each piece must parse as a Boolean ("True" or "False", any case). An
							// empty piece or any other text throws, and entries parsed before the
							// failure stay in the list.
							this.loopSelections.Add(System.Boolean.Parse(tItem));
						}
						catch (System.Exception sEx)
						{
							throw new System.Exception(sEx.Message);
						}
					}
					// Has been election Serialized
				}

				catch (System.Exception sEx)
				{
					throw new System.Exception(sEx.Message);
				}
			}

		}
	
		[XmlIgnore()]
		public System.Collections.ArrayList Descriptions
		{
			get
			{
				return this.loopDescriptions;
			}
			set
			{
				this.loopDescriptions = value;

			}
		}

		// This is being used to Serialize the Value
		// Joins the string array by the description separator and output
		public string DescriptionsAsString
		{
			get
			{
				string tValue = "";
				if (loopDescriptions.Count > 0)
				{
					for (int ii = 0; ii < loopDescriptions.Count - 1; ii++)
					{
						// Joined by ";", so a description containing ";" splits into two entries
						// when read back.
						tValue = tValue + loopDescriptions[ii] + LoopScenarioValues.DESCRIPTION_STRING_SEPARATOR;
					}

					//dont forget to add the last item
					tValue = tValue + loopDescriptions[loopDescriptions.Count - 1];
				}
				return tValue;
			}
			set
			{
				// Takes in a string value, splits it withthe 
				// tokens and puts them into an array
				try
				{
					// Only the first character of the separator is used for splitting, which
					// matches while the separator is one character long.
					string[] tStr = value.Split(LoopScenarioValues.DESCRIPTION_STRING_SEPARATOR.ToCharArray()[0]);
					this.loopDescriptions.Clear();

					foreach (string tItem in tStr)
					{
						try
						{
							// Replaces the earlier descriptions, cleared above.
							this.loopDescriptions.Add(tItem);
						}
						catch (System.Exception sEx)
						{
							throw new System.Exception(sEx.Message);
						}
					}
					// Has been election Serialized
				}

				catch (System.Exception sEx)
				{
					throw new System.Exception(sEx.Message);
				}
			}

		}

        [XmlIgnore()]
        public int Count
        {
            get
            {
                return this.loopConditions.Count;
            }
        }

        public ConditionMgr Condition
        {
            get
            {
                return this.scenarioConditionMgr;
            }
            set
            {
                this.scenarioConditionMgr = value;
            }
        }

		#region DataMembers
        const string INPUT_PARAMETER = "INPUT";
		public const string DESCRIPTION_STRING_SEPARATOR=";";
        private ConditionMgr scenarioConditionMgr;
		private System.Collections.ArrayList loopConditions = new System.Collections.ArrayList();
        private System.Collections.ArrayList loopSelections = new System.Collections.ArrayList();
        private System.Collections.ArrayList loopDescriptions = new System.Collections.ArrayList();
        private System.Collections.ArrayList loopDontRunConds = new System.Collections.ArrayList();

        #endregion
    }
}

#region Notes
/*
 * This class is used to hold value for each scenario in QSPR 
 * that is used for a Looping Mechanism
 */

#endregion
