// Stand-in for the Infragistics WPF data grid, which no registry serves. It holds only the
// members that src/ uses; it draws, sorts and groups nothing (the real grid does that on Windows).

[assembly: System.Windows.Markup.XmlnsDefinition("http://infragistics.com/DataPresenter", "Infragistics.Windows.DataPresenter")]

namespace Infragistics.Windows.Controls
{
    public enum SortStatus
    {
        NotSorted,
        Ascending,
        Descending
    }
}

namespace Infragistics.Windows.DataPresenter
{
    #region grid

    public class DataPresenterBase : System.Windows.Controls.Control
    {
        public System.Collections.IEnumerable DataSource { get; set; }
        public System.Collections.Generic.List<FieldLayout> FieldLayouts { get; } = new System.Collections.Generic.List<FieldLayout>();

        /// <summary>
        /// The stub only declares InitializeRecord and Grouping and never raises them. The real
        /// grid raises InitializeRecord as it creates records and Grouping when fields are grouped,
        /// so code that subscribes here only runs when a test calls it directly.
        /// </summary>
        public event System.EventHandler<Infragistics.Windows.DataPresenter.Events.InitializeRecordEventArgs> InitializeRecord;
        public event System.EventHandler<Infragistics.Windows.DataPresenter.Events.GroupingEventArgs> Grouping;
    }

    public class XamDataGrid : DataPresenterBase
    {
    }
    #endregion

    #region fields

    public class FieldLayout
    {
        public FieldCollection Fields { get; } = new FieldCollection();
    }

    // Fields looked up by name
    public class FieldCollection : System.Collections.ObjectModel.KeyedCollection<string, Field>
    {
        protected override string GetKeyForItem(Field item)
        {
            return item.Name;
        }
    }

    public class Field
    {
        public Field(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public Infragistics.Windows.Controls.SortStatus SortStatus { get; set; }
        public FieldSettings Settings { get; } = new FieldSettings();
    }

    public class FieldSettings
    {
        public IGroupByEvaluator GroupByEvaluator { get; set; }
    }

    public class FieldSortDescription
    {
        public string FieldName { get; set; }
        public System.ComponentModel.ListSortDirection Direction { get; set; }
    }

    public interface IGroupByEvaluator
    {
        bool DoesGroupContainRecord(GroupByRecord groupByRecord, DataRecord record);
        object GetGroupByValue(GroupByRecord groupByRecord, DataRecord record);
        System.Collections.IComparer SortComparer { get; }
    }
    #endregion

    #region records

    public enum RecordType
    {
        GroupByField,
        DataRecord
    }

    public class Record
    {
        public Record(RecordType recordType)
        {
            RecordType = recordType;
        }

        public RecordType RecordType { get; }
        public System.Collections.Generic.List<Record> ViewableChildRecords { get; } = new System.Collections.Generic.List<Record>();
    }

    public class GroupByRecord : Record
    {
        public GroupByRecord(Field groupByField) : base(RecordType.GroupByField)
        {
            GroupByField = groupByField;
        }

        public Field GroupByField { get; }
        // The value the group was made from
        public object Value { get; set; }
        public string Description { get; set; }
    }

    public class DataRecord : Record
    {
        private readonly object _dataItem;

        public DataRecord(object dataItem) : base(RecordType.DataRecord)
        {
            _dataItem = dataItem;
        }

        // The value of the data item's property named by the field
        public object GetCellValue(Field field)
        {
            return _dataItem.GetType().GetProperty(field.Name).GetValue(_dataItem, null);
        }
    }
    #endregion
}

namespace Infragistics.Windows.DataPresenter.Events
{
    public class InitializeRecordEventArgs : System.EventArgs
    {
        public InitializeRecordEventArgs(Record record)
        {
            Record = record;
        }

        public Record Record { get; }
    }

    public class GroupingEventArgs : System.EventArgs
    {
        public GroupingEventArgs(FieldSortDescription[] groups)
        {
            Groups = groups;
        }

        public FieldSortDescription[] Groups { get; }
    }
}
