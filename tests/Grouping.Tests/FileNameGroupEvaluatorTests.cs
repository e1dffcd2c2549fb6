/*
 * Checks FileNameGroupEvaluator against records built from the stub grid types. GetGroupByValue is
 * expected to map the first character of the grouped cell to a letter or digit range, or to
 * "None", and to leave that range in the group's Description. DoesGroupContainRecord is then
 * expected to compare a row with that Description. The helpers build a GroupByRecord over a new
 * Field and a DataRecord over a PersonDetails, so each cell is read by property name through the
 * stub's GetCellValue.
 */
using Xunit;

namespace Grouping.Tests
{
    public class FileNameGroupEvaluatorTests
    {
        #region records
        // A group on one field and a row for one person, made as the grid would
        private static Infragistics.Windows.DataPresenter.GroupByRecord Group(string fieldName, string description)
        {
            Infragistics.Windows.DataPresenter.GroupByRecord group = new Infragistics.Windows.DataPresenter.GroupByRecord(new Infragistics.Windows.DataPresenter.Field(fieldName));
            group.Description = description;
            return group;
        }

        private static Infragistics.Windows.DataPresenter.DataRecord Row(string name, string address)
        {
            // Only the name and address come from the arguments and the other constructor values
            // are fixed, so rows differ only in the cells these tests group on.
            return new Infragistics.Windows.DataPresenter.DataRecord(new PersonDetails(name, 20, "M", address, "5550100001", 5, "A12"));
        }
        #endregion

        #region GetGroupByValue
        /// <summary>
        /// Case by case, "kevin" is expected to give I - P even though it is lower case, "Sophia R"
        /// gives Q - Z and "Alice  R" gives A - H. An address that starts with 9 gives 0 - 9, and a
        /// null name gives None.
        /// </summary>
        [Theory]
        [InlineData("Name", "kevin", "I - P")]
        [InlineData("Name", "Sophia R", "Q - Z")]
        [InlineData("Name", "Alice  R", "A - H")]
        [InlineData("Address", "9 A Willow street Springfield", "0 - 9")]
        [InlineData("Name", null, "None")]
        public void GetGroupByValue_GivesTheFirstLetterRange(string fieldName, string value, string range)
        {
            Infragistics.Windows.DataPresenter.GroupByRecord group = Group(fieldName, null);

            // The same value goes in as both name and address, so the cell read for whichever
            // field the group names holds the value under test.
            object result = new FileNameGroupEvaluator().GetGroupByValue(group, Row(value, value));

            Assert.Equal(range, result);
            // The range is left on the group for DoesGroupContainRecord
            Assert.Equal(range, group.Description);
        }
        #endregion

        #region DoesGroupContainRecord
        [Fact]
        public void DoesGroupContainRecord_MatchesTheRangeWithoutTheCount()
        {
            FileNameGroupEvaluator evaluator = new FileNameGroupEvaluator();
            // The Description ends in a count, " (5 items)", so "kevin" can only match if the
            // evaluator compares "I - P" without that suffix. "Alice  R" falls in A - H and must
            // not match.
            Infragistics.Windows.DataPresenter.GroupByRecord group = Group("Name", "I - P (5 items)");

            Assert.True(evaluator.DoesGroupContainRecord(group, Row("kevin", "Cityview")));
            Assert.False(evaluator.DoesGroupContainRecord(group, Row("Alice  R", "Cityview")));
        }

        [Fact]
        public void DoesGroupContainRecord_TakesAnEmptyDescriptionAsNone()
        {
            // An empty Description is expected to stand for None, the same group an empty name
            // falls into.
            Assert.True(new FileNameGroupEvaluator().DoesGroupContainRecord(Group("Name", ""), Row("", "Cityview")));
        }

        [Fact]
        public void DoesGroupContainRecord_HoldsAnyCellThatIsNotAString()
        {
            // Age is an int, so every row belongs to the group
            Assert.True(new FileNameGroupEvaluator().DoesGroupContainRecord(Group("Age", "Q - Z"), Row("Alice  R", "Cityview")));
        }
        #endregion
    }
}
