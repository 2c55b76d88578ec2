/*
 * Describes one test parameter as a set of mostly string properties for XML storage, with a limit
 * check, plus a ParameterCollection that serializes a list of them. Value, LowerLimit and
 * UpperLimit hold comma-separated lists, with one entry for each element up to NoOfElements.
 * ParameterValueInLimits splits them, converts 0x hex limits when DataType is Int, and checks each
 * element either by string ordering (String, Char) or as doubles (other types). It returns false
 * at the first element outside its limits and true when there is nothing to check.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections;
using System.Data;

namespace RALNOZA.QSPRTreeSchemaLibrary
{
    /// <summary>
    /// Each QSPR Test (Folders and Atomic Test) has a TestParameters collection property.
    /// These parameters are exposed and used in various BLL and DAL modules
    /// This class also provides some facilities to manipulate the parameters
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType=true)]
    public class TestParameter
    {
        #region private members
        private string name;
        private int numberOfElements;
        private bool isDynamicArray;
        private string paramValue;
        private string unit;
        private string upperLimit;
        private string lowerLimit;
        private string dataType;
        private string type;
		private bool isNullable = false;
		private DataTable paramDataTable;
		/// <summary>
		/// Kept as strings and returned unchanged; nothing in this class interprets them.
		/// </summary>
		private string enableDataLoggingAsString;
        private ConditionMgr loggingCondition;
		private string enableChartingAsString;
		private bool bUseRunTimeLimits;
        private string parentName = "";
		private string description;
		private string constraints;
		private int displayHint;
		private long paramRID;
        private string arrayParameterRIDsAsString;
        private string selected;
        #endregion

        #region public members
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// Sets how many comma-separated entries the limit check visits; 0 or less means no element
        /// is checked.
        /// </summary>
        public int NoOfElements
        {
            get { return numberOfElements; }
            set { numberOfElements = value; }
        }
        [DefaultValue(false)]
        public bool IsDynamicArray
        {
            get { return isDynamicArray; }
            set { isDynamicArray = value; }
        }
        public string Value
        {
            get { return paramValue; }
            set { paramValue = value; }
        }
        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }
        public string UpperLimit
        {
            get { return upperLimit; }
            set { upperLimit = value; }
        }
        public string LowerLimit
        {
            get { return lowerLimit; }
            set { lowerLimit = value; }
        }
        /// <summary>
        /// Compared against exact, case-sensitive literals (Boolean, Int, String, Char) in
        /// ParameterValueInLimits; any other text is checked numerically.
        /// </summary>
        public string DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }
        public string Type
        {
            get { return type; }
            set { type = value; }
        }
        [ DefaultValue("")]
        public string ParentName
        {
            get { return parentName; }
            set { parentName = value; }
        }
        [DefaultValue(false)]
        public bool IsNullable
        {
            get { return this.isNullable; }
            set { this.isNullable = value; }
        }
		public DataTable DataTableValue
		{
			get { return paramDataTable;}
			set { paramDataTable = value; }
		}
		public string EnableDataLoggingAsString
		{
			get { return enableDataLoggingAsString;}
			set { enableDataLoggingAsString = value;}
		}
        public ConditionMgr DataLoggingCondition
        {
            get { return loggingCondition; }
            set { loggingCondition = value; }
        }
		public string EnableChartingAsString
		{
			get { return enableChartingAsString; }
			set { enableChartingAsString = value; }
		}
        [DefaultValue(false)]
        public bool UseRunTimeLimits
        {
            get { return bUseRunTimeLimits; }
            set { bUseRunTimeLimits = value; }
        }
		[DefaultValue("")]
		public string Description
		{
			get { return this.description; }
			set { this.description = value; }
		}
		[DefaultValue("")]
		public string Constraints
		{
			get { return this.constraints; }
			set { this.constraints = value; }
		}
		[DefaultValue(0)]
		public int DisplayHint
		{
			get { return this.displayHint; }
			set { this.displayHint = value; }
		}
		public long  ParamRID
		{
			get { return paramRID; }
			set { paramRID = value; }
		}
        public string ArrayParameterRIDsAsString
        {
            get { return arrayParameterRIDsAsString; }
            set { arrayParameterRIDsAsString = value; }
        }
        [DefaultValue("true")]
        public string Selected
        {
            get { return selected; }
            set { selected = value; }
        }
        
        #endregion


        #region validation funcitons

        private string globalVariableName;
        [DefaultValue("")]
        public string GlobalVariableName
        {
            get { return globalVariableName; }
            set { globalVariableName = value; }
        }
        private string globalVariableForLL;
        [DefaultValue("")]
        public string GlobalVariableForLL
        {
            get { return globalVariableForLL; }
            set { globalVariableForLL = value; }
        }
        private string globalVariableForUL;
        [DefaultValue("")]
        public string GlobalVariableForUL
        {
            get { return globalVariableForUL; }
            set { globalVariableForUL = value; }
        }

        private string globalVariableNameOther;
        [DefaultValue("")]
        public string GlobalVariableNameOther
        {
            get { return globalVariableNameOther; }
            set { globalVariableNameOther = value; }
        }
        /// <summary>
        /// Rewrites the array in place: entries starting with 0x or 0X become decimal text, so 0x1F
        /// becomes 31 and a bare 0x becomes 0, while other entries are left for double parsing.
        /// HexNumber parsing into int reads 0xFFFFFFFF as -1.
        /// </summary>
        private void ConvertHexToInt(string[] limits)
        {
            for (int i = 0; i < limits.Length; i++)
            {
                bool isHex = limits[i].ToUpper().StartsWith("0X");
                if (isHex)
                {
                    string hexLimit = limits[i].Remove(0, 2);
                    if (hexLimit.Length > 0)
                    {
                        limits[i] = int.Parse(hexLimit,System.Globalization.NumberStyles.HexNumber).ToString();
                    }
                    else
                    {
                        limits[i] = "0";
                    }
                }
            }
        }
        /// <summary>
        /// Trace with DataType Int, NoOfElements 2, LowerLimit 0x0A,1, Value 15,3 and UpperLimit
        /// 0x14,5: the limits become 10,1 and 20,5, element 0 checks 10&lt;=15&lt;=20 and element 1
        /// checks 1&lt;=3&lt;=5, so the result is true. A value of 15,6 instead returns false at
        /// element 1.
        /// </summary>
        public bool ParameterValueInLimits
        {
            get
            {
                bool result = true;
                try
                {
                    // A null limit or value reads as blank. A hex limit that does not parse
                    // throws, and the outer catch then returns false.
                    if ((UpperLimit ?? "").Trim() == "" && (LowerLimit ?? "").Trim()=="")
                        return true;
                    // Boolean parameters are never range-checked, even when limits are set.
                    if (this.DataType == "Boolean")
                        return true;
                    string[] LL = (LowerLimit ?? "").Split(',');
                    string[] values = (Value ?? "").Split(',');
                    string[] UL = (UpperLimit ?? "").Split(',');
                    // Only Int gets hex conversion; for other types a 0x limit fails
                    // double.TryParse and counts as absent.
                    if (this.DataType == "Int")
                    {
                        ConvertHexToInt(LL);
                        ConvertHexToInt(UL);
                    }
                    for (int i = 0; i < this.NoOfElements; i++)
                    {
                        // Anything thrown for one element is swallowed and the loop moves on to
                        // the next; result keeps its earlier value.
                        try
                        {
                            string strLL = "";
                            string strValue = "";
                            string strUL = "";
                            // A list shorter than NoOfElements makes the index throw; the catch
                            // leaves that entry empty, which both checks treat as no bound (or,
                            // for the value, as empty text or 0).
                            try
                            {
                                strLL = LL[i];
                            }
                            catch
                            {
                            }
                            try
                            {
                                strValue = values[i];
                            }
                            catch
                            {
                            }
                            try
                            {
                                strUL = UL[i];
                            }
                            catch
                            {
                            }
                            if (this.DataType == "String" || this.DataType == "Char")
                            {
                                result = CheckInLimitsForString(strLL, strValue, strUL);
                            }
                            else
                            {
                                result = CheckInLimits(strLL, strValue, strUL);
                            }
                            if (result == false)
                                return false;
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                    result = false;
                }
                return result;
            }
        }
        /// <summary>
        /// Uses culture-sensitive string.Compare, and an empty limit means no bound. With LL B and
        /// UL D, C passes, A fails the lower check and E fails the upper.
        /// </summary>
        private bool CheckInLimitsForString(string LL, string value, string UL)
        {
            if ((LL != string.Empty) && (string.Compare(LL, value) > 0))
                return false;

            if ((UL != string.Empty) && (string.Compare(UL, value) < 0))
                return false;

            return true;
        }
        /// <summary>
        /// A limit counts only if it parses as a double under the current culture. A value that
        /// does not parse is compared as 0, so abc with lower limit 1 fails. With both limits the
        /// value must lie in [LL, UL] inclusive; with one limit only that side is checked; with
        /// none the result is true.
        /// </summary>
        private bool CheckInLimits(string strLL, string strValue, string strUL)
        {
            try
            {
                double LL;
                bool hasLL = double.TryParse(strLL, out LL);
                double value;
                double.TryParse(strValue, out value);
                double UL;
                bool hasUL = double.TryParse(strUL, out UL);

                if (hasLL)
                {
                    if (hasUL)
                    {
                        if ((LL <= value) && (value <= UL))
                            return true;
                        else
                            return false;
                    }
                }
                if (hasLL)
                {
                    if (LL <= value)
                        return true;
                    else
                        return false;
                }
                if (hasUL)
                {
                    if (value <= UL)
                        return true;
                    else
                        return false;
                }
            }
            catch
            {
            }
            return true;
        }

        #endregion
    }

    /// <summary>
    /// Wraps an untyped ArrayList; the XmlElement attribute declares TestParameter as the item
    /// type, so entries are written inline without a wrapper element and read back as
    /// TestParameter.
    /// </summary>
    [Serializable]
    public class ParameterCollection
    {
        #region private members
        private ArrayList testParams = new ArrayList();
        #endregion

        #region public members

        /// <summary>
        /// The setter replaces the list object itself, so references to the old list no longer see
        /// changes.
        /// </summary>
        [XmlElement(Type = typeof(TestParameter))]
        public ArrayList ParameterCls
        {
            get { return testParams; }
            set { testParams = value; }
        }

        #endregion
    }
}
