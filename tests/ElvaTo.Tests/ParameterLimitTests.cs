/*
 * Checks ParameterValueInLimits against rows of data type, element count and limit texts. Each row
 * sets all five fields on a new parameter and compares the result.
 */
using RALNOZA.QSPRTreeSchemaLibrary;
using Xunit;

namespace ElvaToTests
{
    public class ParameterLimitTests
    {
        /// <summary>
        /// Int limits are hex, so 0x10 to 0x20 is 16 to 32: 15 fails and 32 passes. With two
        /// elements "5,1" fails because 1 is below 2. Strings compare by order, and Boolean passes
        /// outside its limits. Blank limits are skipped, but a null or unparsable one fails.
        /// </summary>
        [Theory]
        [InlineData("Double", 1, "1", "5", "9", true)]
        [InlineData("Double", 1, "1", "10", "9", false)]
        [InlineData("Double", 1, "1", "0", "", false)]
        [InlineData("Double", 1, "", "10", "9", false)]
        [InlineData("Int", 1, "0x10", "15", "0x20", false)]
        [InlineData("Int", 1, "0x10", "32", "0x20", true)]
        [InlineData("Double", 2, "1,2", "5,1", "9,9", false)]
        [InlineData("String", 1, "a", "b", "c", true)]
        [InlineData("String", 1, "a", "d", "c", false)]
        [InlineData("Boolean", 1, "1", "5", "2", true)]
        [InlineData("Double", 1, "", "5", " ", true)]
        [InlineData("Double", 1, null, "50", "10", false)]
        [InlineData("Int", 1, "0xZZ", "5", "0x20", false)]
        public void ParameterValueInLimits_checks_each_element_by_its_data_type(string dataType, int elements, string lower, string value, string upper, bool inLimits)
        {
            TestParameter parameter = new TestParameter();
            parameter.DataType = dataType;
            parameter.NoOfElements = elements;
            parameter.LowerLimit = lower;
            parameter.Value = value;
            parameter.UpperLimit = upper;

            Assert.Equal(inLimits, parameter.ParameterValueInLimits);
        }
    }
}
