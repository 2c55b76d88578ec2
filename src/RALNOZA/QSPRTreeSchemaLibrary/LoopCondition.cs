using System;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Collections;
using System.Web;
using System.Security.Cryptography;

namespace RALNOZA.QSPRTreeSchemaLibrary
{
	public class LoopCondition : System.Runtime.Serialization.ISerializable
	{
		/// <summary>
		/// Upper bound on list entries; the shown members do not enforce it.
		/// </summary>
		internal const int MAX_NO_LIST_ENTRY=4000;
		public const string NOT_2D_ARRAY = "";
		private const int NOT_ARRAY_PARAMETER = -2;
		private const int LOOP_ON_ALL_INDEX = -1;
		/// <summary>
		/// Separator meant for the text kept in LoopDetails.
		/// </summary>
		public const string LOOP_DETAILS_SEP = "@#$%";
		// This is used to refer the index of the reader for different columns
		public const int FILE_TYPE_INDEX = 0;
		public const int FILE_NAME_INDEX = 1;
		public const int COLUMN_NAME_INDEX = 2;

		private string name;
		private LoopOnTypes loopOnType = LoopOnTypes.INPUTPARAM;	// Whether Input Parameter or Global Variable
		private string testName;
		private string paramName;
		private System.Collections.ArrayList ListOfValues = new System.Collections.ArrayList();
		private string strOrigValue;
		private LoopTypes loopType;
		private string DontRunCond;
		/// <summary>
		/// Starts at -2, the marker for a parameter that is not an array.
		/// </summary>
		private int arrayIndex = NOT_ARRAY_PARAMETER;
		private string array2DIndex = NOT_2D_ARRAY;
		private DataType dataType = DataType.String;	// Set the default
		private string testIndex;	// Used to Identify what test Loop applies
		/// <summary>
		/// -1 means the loop is not yet tied to a scenario.
		/// </summary>
		private long scenarioID = -1;
		private bool ignoreIntermediateResults;

		// This is being used to save the String format of the values
		private string loopDetails = "";

		private string loopValuesFinalAsString;

		private bool isNullable;


		public LoopCondition()
		{
		}

        [DefaultValue("")]
        public string LoopDetails
        {
            get
            {
                return this.loopDetails;
            }
            set
            {
                this.loopDetails = value;
            }
        }

		public string LoopName
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}

		public string TestName
		{
			get
			{
				return this.testName;
			}
			set
			{
				this.testName = value;
			}
		}

		public string ParamName
		{
			get
			{
				return this.paramName;
			}
			set
			{
				this.paramName = value;
			}
		}

		public DataType DataType
        {
            get
            {
                return this.dataType;
            }
            set
            {
				this.dataType = value;
            }
        }

        [DefaultValue(false)]
        public bool IsNullable
        {
            get
            {
                return this.isNullable;
            }
            set
            {
                this.isNullable = value;
            }
        }

        /// <summary>
        /// Setting the loop type re-assigns OriginalValue so the stored text is re-read under the
        /// new type; in the shown code that setter only stores the same string back.
        /// </summary>
        public LoopTypes LoopType
        {
            get
            {
                return this.loopType;
            }
            set
            {
                this.loopType = value;
				// To resolve Issue #1703, we need to naviage through the list of values based on the loop Type.
				// So we need to reset the string value based on the type of the list
				if (this.strOrigValue != null)
				{
					this.OriginalValue = this.strOrigValue;
				}
            }
        }

		public LoopOnTypes LoopOnType
		{
			get
			{
				return this.loopOnType;
			}
			set
			{
				this.loopOnType = value;
			}
		}

        [XmlIgnoreAttribute()]
        public ArrayList LoopValues
        {
			get
            {
               return this.ListOfValues;
            }
            set
            {
               this.ListOfValues = value;
            }
        }

        // This is being used to Serialize the Value
        // Joins the string array by a comma and output
        public string LoopValuesAsString
        {
            get
            {
                string tValue = "";
                if (LoopValues.Count > 0)
                {
                    for (int ii = 0; ii < this.LoopValues.Count - 1; ii++)
                    {
                        tValue = tValue + this.LoopValues[ii] + ",";
                    }

                    //dont forget to add the last item
                    tValue = tValue + this.LoopValues[this.LoopValues.Count - 1];
                }
                return tValue;
            }
            set
            {
                // Takes in a string value, splits it withthe 
                // tokens and puts them into an array
                try
                {
                    // Splits on the comma only. An empty string yields one empty entry, so the
                    // list ends with Count 1, not 0. Items that contain commas do not round-trip.
                    string[] tStr = value.Split(',');

                    // We should Clear the list before writing
                    this.LoopValues.Clear();

                    foreach (string tItem in tStr)
                    {
                        this.LoopValues.Add(tItem);
                    }

                    // Has been election Serialized
                }

                catch (System.Exception sEx)
                {
                    // Set to other types
                    throw new System.Exception(sEx.Message);
                }

            }

        }

        public int ArrayIndex
        {
            get
            {
                return this.arrayIndex;
            }
            set
            {
                this.arrayIndex = value;
            }
        }

        public string Array2DIndex
        {
            get
            {
                return this.array2DIndex;
            }
            set
            {
                this.array2DIndex = value;
            }
        }

		public long ScenarioID
		{
			get
			{
				return this.scenarioID;
			}
			set
			{
				this.scenarioID = value;
			}
		}

		public string DontRunCondition
		{
			get
			{
				return this.DontRunCond;
			}
			set
			{
				this.DontRunCond = value;
			}
		}

		public string TestIndex
		{
			get
			{
				return this.testIndex;
			}
			set
			{
				this.testIndex = value;
			}
		}

        [DefaultValue(false)]
        public bool IgnoreIntermediateResults
		{
			get
			{
				return this.ignoreIntermediateResults;
			}
			set
			{
				this.ignoreIntermediateResults = value;
			}
		}

		public string OriginalValue
		{
			get
			{
				return this.strOrigValue;
			}
			set
			{
				this.strOrigValue = value;
			}
		}

		public string LoopValuesFinalAsString
		{
			get
			{
				return loopValuesFinalAsString;
			}
			set
			{
				loopValuesFinalAsString = value;
			}
		}

		/// <summary>
		/// Writes nothing, so binary serialization through ISerializable carries no state; XML
		/// serialization uses the public properties instead.
		/// </summary>
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{

		}
	}
}
