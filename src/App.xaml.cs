/*
 * Shows a fixed list of people in an Infragistics XamDataGrid and customizes how its rows group.
 * On load the window builds the list and binds it to the grid. When the user groups by a single
 * column, the grouping handler sets that group's sort direction and, for name-like text columns,
 * installs FileNameGroupEvaluator, which buckets values by first letter into A - H, I - P, Q - Z,
 * 0 - 9 or None. As each group row is initialized, ModifyGroupByText appends an item count to its
 * caption, and the evaluator strips that count off again before comparing a record to its group.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace Grouping {
    
    
    /// <summary>
    /// App
    /// </summary>
    public partial class App : System.Windows.Application {
    }
}

namespace Grouping {
    
    
    /// <summary>
    /// Window1
    /// </summary>
    public partial class Window1 : System.Windows.Window {
        /// <summary>
        /// Backing list bound to the grid; GetPersonList replaces it with a new list each time it
        /// runs.
        /// </summary>
        private System.Collections.Generic.List<PersonDetails> _personInfoList = null;
        /// <summary>
        /// Scratch reference reused for each entry while the list is filled, so afterwards it
        /// points at the last entry added.
        /// </summary>
        private PersonDetails _personInfoEntity = null;

        public Window1()
        {
            InitializeComponent();
            // Handlers are attached after InitializeComponent because grdSearchList only exists
            // once the XAML has been loaded.
            this.Loaded += new System.Windows.RoutedEventHandler(this.Window1_Loaded);
            grdSearchList.InitializeRecord += new EventHandler<Infragistics.Windows.DataPresenter.Events.InitializeRecordEventArgs>(grdSearchList_InitializeRecord);
            grdSearchList.Grouping += new EventHandler<Infragistics.Windows.DataPresenter.Events.GroupingEventArgs>(grdSearchList_Grouping);
        }
        #region Grouping

        private void grdSearchList_Grouping(object sender, Infragistics.Windows.DataPresenter.Events.GroupingEventArgs e)
        {
            try
            {
                // With no group fields, for example when grouping has just been removed, there is
                // nothing to adjust.
                if (ReferenceEquals(e.Groups, null) || e.Groups.Length <= 0)
                {
                    return;
                }
                // Only single-level grouping is adjusted; with two or more group fields the grid's
                // own directions and evaluators are left as they are.
                if (e.Groups.Length == 1)
                    //Modify the Sort order and groupByevaluator
                    ModifyGroupByType(e.Groups, grdSearchList);
            }
            catch (Exception)
            {
            }
        }
        private void ModifyGroupByType(Infragistics.Windows.DataPresenter.FieldSortDescription[] groups, Infragistics.Windows.DataPresenter.XamDataGrid grdSearchList)
        {
            for (int i = 0; i <= groups.Length - 1; i++)
            {
                Infragistics.Windows.DataPresenter.FieldSortDescription fieldDescription = groups[i];

                // Grid sort status to the group status . If column sort status is dec , group sort status will be dec .
                // If column sort status is asc , group sort status will be asc
                // This is for only grouping in order of date
                try
                {
                    // The group direction follows the column's sort status. Grouping by Name while
                    // its column is ascending or unsorted gives ascending groups. Grouping by one
                    // of the three date fields in that same state gives descending groups, so the
                    // latest dates come first. A descending column always gives descending groups.
                    if (grdSearchList.FieldLayouts[0].Fields[groups[i].FieldName].SortStatus == Infragistics.Windows.Controls.SortStatus.Ascending || grdSearchList.FieldLayouts[0].Fields[groups[i].FieldName].SortStatus == Infragistics.Windows.Controls.SortStatus.NotSorted)
                    {
                        if (fieldDescription.FieldName == "DateModified" || fieldDescription.FieldName == "DateCreated" || fieldDescription.FieldName == "ExpiryDate")
                            fieldDescription.Direction = System.ComponentModel.ListSortDirection.Descending;
                        else
                            fieldDescription.Direction = System.ComponentModel.ListSortDirection.Ascending;
                    }
                    else
                    {
                        fieldDescription.Direction = System.ComponentModel.ListSortDirection.Descending;
                    }
                }
                catch (Exception)
                {
                }

                // This still runs when the direction lookup above throws, because that exception
                // is caught and ignored inside the loop.
                switch (fieldDescription.FieldName)
                {
                    case "Name":
                    case "DisplayName":
                    case "Address":
                        // These fields group by first-letter range instead of exact value. The
                        // evaluator is stored on the field's settings in the first layout, so
                        // later groupings of the same field use it too.
                        grdSearchList.FieldLayouts[0].Fields[fieldDescription.FieldName].Settings.GroupByEvaluator = new FileNameGroupEvaluator();
                        break;
                    // Size and FileID, like any unlisted field, keep the grid's default grouping
                    // by exact value.
                    case "Size":
                        break;
                    case "FileID":
                        break;
                }
            }
        }
        /// <summary>
        /// Fires for every record the grid initializes, data rows included; ModifyGroupByText
        /// narrows this down to group rows.
        /// </summary>
        private void grdSearchList_InitializeRecord(object sender, Infragistics.Windows.DataPresenter.Events.InitializeRecordEventArgs e)
        {
            //Modify group by name
            ModifyGroupByText(ref e);
        }
        #endregion

        private void Window1_Loaded(object sender, RoutedEventArgs e)
        {
             GetPersonList();
        }
        #region Group records
        /// <summary>
        /// Rewrites a group row's caption as its group value plus a count of its visible children,
        /// for example "A - H (3 items)" or "Q - Z (1 item)". Data rows, group rows with no visible
        /// children, and groups on fields outside the list below are left unchanged.
        /// </summary>
        public static void ModifyGroupByText(ref Infragistics.Windows.DataPresenter.Events.InitializeRecordEventArgs e)
        {
            try
            {
                if (e.Record != null && e.Record.RecordType == Infragistics.Windows.DataPresenter.RecordType.GroupByField && e.Record.ViewableChildRecords != null && e.Record.ViewableChildRecords.Count > 0)
                {

                    Infragistics.Windows.DataPresenter.GroupByRecord groupRecord = e.Record as Infragistics.Windows.DataPresenter.GroupByRecord;

                    if (ReferenceEquals(groupRecord, null))
                        return;

                    // The decision below is made by the name of the field being grouped on.
                    string columnName = groupRecord.GroupByField.Name;

                    // Modify only defined fields , Other fields are not group by these fields
                    if (columnName == "FileID" || columnName == "Size" || columnName == "Name" || columnName == "ContactNo" || columnName == "Address")
                    {
                        // The first leaf data record is looked up only to confirm that the group
                        // leads to real data. Under multi-level grouping the first child is itself
                        // a group, so GetDataRecord descends through it.
                        Infragistics.Windows.DataPresenter.DataRecord parentDataRecord = null;
                        if (e.Record.ViewableChildRecords[0] is Infragistics.Windows.DataPresenter.GroupByRecord)
                        {
                            parentDataRecord = GetDataRecord(e.Record.ViewableChildRecords[0] as Infragistics.Windows.DataPresenter.GroupByRecord);
                        }
                        else
                            parentDataRecord = e.Record.ViewableChildRecords[0] as Infragistics.Windows.DataPresenter.DataRecord;

                        if (parentDataRecord == null)
                            return;

                        //No of records in the group
                        string noOfRecords = string.Empty;
                        // The count is of direct visible children, so in nested grouping an outer
                        // group counts its sub-groups, not the leaf records beneath them.
                        if (e.Record.ViewableChildRecords.Count > 1)
                            noOfRecords = " (" + e.Record.ViewableChildRecords.Count + " items)";
                        else
                            noOfRecords = " (" + e.Record.ViewableChildRecords.Count + " item)";
                        // The group row shows its value followed by the count
                        groupRecord.Description = groupRecord.Value + noOfRecords;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region get data record
        /// <summary>
        /// Follows the first visible child down through any nested group rows until it reaches a
        /// data record.
        /// </summary>
        private static Infragistics.Windows.DataPresenter.DataRecord GetDataRecord(Infragistics.Windows.DataPresenter.GroupByRecord groupRecord)
        {
            // An empty group yields null, and ModifyGroupByText then returns early without
            // changing the caption.
            if (ReferenceEquals(groupRecord, null) || groupRecord.ViewableChildRecords.Count <= 0)
                return null;
            if (groupRecord.ViewableChildRecords[0] is Infragistics.Windows.DataPresenter.GroupByRecord)
                return GetDataRecord(groupRecord.ViewableChildRecords[0] as Infragistics.Windows.DataPresenter.GroupByRecord);
            else if (groupRecord.ViewableChildRecords[0] is Infragistics.Windows.DataPresenter.DataRecord)
                return groupRecord.ViewableChildRecords[0] as Infragistics.Windows.DataPresenter.DataRecord;
            else
                return null;
        }
        #endregion

        /// <summary>
        /// Builds the sample people and binds them as the grid's data source; Window1_Loaded calls
        /// it once the window has loaded.
        /// </summary>
        private void GetPersonList()
        {
            #region
            _personInfoList = new List<PersonDetails>();
            try
            {

                // Some entries repeat a name or a contact number with a different address, size
                // and file ID, so grouping by those columns produces multi-item groups.
                _personInfoEntity = new PersonDetails("kevinlee T", 30, "M", "13 Maple Road, Parkside via, Oakfield post, Springfield -17", "5550100001",5,"A12");
                _personInfoList.Add(_personInfoEntity);
                _personInfoEntity = new PersonDetails("kevin", 17, "M", "Parkside via, Oakfield post, Springfield -17", "55501000022",4, "A32");
                _personInfoList.Add(_personInfoEntity);
                _personInfoEntity = new PersonDetails("kevin", 27, "M", "Parkside via,Springfield -17", "5550100003",24, "A33");
                _personInfoList.Add(_personInfoEntity);
                _personInfoEntity = new PersonDetails("kevin", 29, "M", "Birch street,Riverton, Lakeside Dist -17", "5550100004",15, "A33");
                _personInfoList.Add(_personInfoEntity);
                _personInfoEntity = new PersonDetails("Sophia R", 25, "M", "9 A Willow street Springfield", "5550100005",28, "A33");
                _personInfoList.Add(_personInfoEntity);
                _personInfoEntity = new PersonDetails("Samuel t", 25, "M", "Cityview", "5550100006",3, "A32");
                _personInfoList.Add(_personInfoEntity);
                _personInfoEntity = new PersonDetails("kevin", 23, "M", "9 A Willow street Springfield", "5550100007",10, "A12");
                _personInfoList.Add(_personInfoEntity);
                _personInfoEntity = new PersonDetails("Alice  R", 20, "F", "A Willow street Springfield", "5550100008",19, "A44");
                _personInfoList.Add(_personInfoEntity);
                _personInfoEntity = new PersonDetails("Alice  R", 20, "F", "9 Willow street Springfield", "5550100008",16, "A12");
                _personInfoList.Add(_personInfoEntity);
                _personInfoEntity = new PersonDetails("Alice  XR", 20, "F", "10 A Willow street Springfield", "5550100008",18, "A44");
                _personInfoList.Add(_personInfoEntity);
            }
            catch { }

            // The assignment sits outside the try, so the grid is bound to whatever entries were
            // added even if construction stopped partway.
            grdSearchList.DataSource = _personInfoList;
            #endregion
        }
    }

    //Custom group by
    public class FileNameGroupEvaluator : Infragistics.Windows.DataPresenter.IGroupByEvaluator
        {
            /// <summary>
            /// Decides whether a record belongs to an existing group by recomputing the record's
            /// letter range and comparing it with the group's caption, once any count suffix has
            /// been removed.
            /// </summary>
            public bool DoesGroupContainRecord(Infragistics.Windows.DataPresenter.GroupByRecord groupByRecord, Infragistics.Windows.DataPresenter.DataRecord record)
            {
                object cellValue = record.GetCellValue(groupByRecord.GroupByField);
                // The caption may already carry the " (n items)" suffix written by
                // ModifyGroupByText, so that suffix is removed below before the comparison.
                string groupingText = groupByRecord.Description;
                if (string.IsNullOrEmpty(groupingText))
                    groupingText = "None";
                // A cell value that is neither a string nor null counts as a member of any group,
                // so such records are never split out. A null cell goes to "None".
                if (cellValue != null && !(cellValue is string))
                    return true;
                else
                {
                    if ((groupingText.EndsWith(" items)") || groupingText.EndsWith(" item)")) && groupingText.LastIndexOf('(') != -1)
                    {
                        // Example: "A - H (3 items)" has its last '(' at index 6; Remove(6) leaves
                        // "A - H " and Trim gives "A - H".
                        groupingText = groupingText.Remove(groupingText.LastIndexOf('(')).Trim();
                    }
                    // A null cell converts to an empty string and maps to "None", which matches a
                    // group whose caption was empty.
                    return groupingText == GetGroupByText(System.Convert.ToString(cellValue));
                }
            }
            /// <summary>
            /// Maps a cell to its range by first character, compared in lower case. For example,
            /// "Sophia" becomes "Q - Z" and "9 A Willow street" becomes "0 - 9". Any character that
            /// is not a to z, digits and punctuation alike, also lands in "0 - 9".
            /// </summary>
            public object GetGroupByValue(Infragistics.Windows.DataPresenter.GroupByRecord groupByRecord, Infragistics.Windows.DataPresenter.DataRecord record)
            {
                object cellValue = record.GetCellValue(groupByRecord.GroupByField);

                string description = string.Empty;

                string fileName = System.Convert.ToString(cellValue);

                if (string.IsNullOrEmpty(fileName))
                    description = "None";
                else if ("abcdefgh".Contains(fileName.Substring(0, 1).ToLower()))
                    description = "A - H";
                else if ("ijklmnop".Contains(fileName.Substring(0, 1).ToLower()))
                    description = "I - P";
                else if ("qrstuvwxyz".Contains(fileName.Substring(0, 1).ToLower()))
                    description = "Q - Z";
                else
                    description = "0 - 9";

                // The caption starts out as the bare range. ModifyGroupByText later replaces it
                // with the group value followed by the count.
                groupByRecord.Description = description;

                return description;
            }
            public System.Collections.IComparer SortComparer
            {
                get
                {
                    // No custom comparer is supplied for ordering the groups.
                    return null;
                }
            }
            //Group by eval
            private string GetGroupByText(string fileName)
            {
                // These rules must stay identical to those in GetGroupByValue. Otherwise
                // DoesGroupContainRecord rejects records that GetGroupByValue placed in the group.
                string description = string.Empty;

                if (string.IsNullOrEmpty(fileName))
                    description = "None";
                else if ("abcdefgh".Contains(fileName.Substring(0, 1).ToLower()))
                    description = "A - H";
                else if ("ijklmnop".Contains(fileName.Substring(0, 1).ToLower()))
                    description = "I - P";
                else if ("qrstuvwxyz".Contains(fileName.Substring(0, 1).ToLower()))
                    description = "Q - Z";
                else
                    description = "0 - 9";
                return description;
            }
        }
}

namespace Grouping.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // This class was auto-generated by the StronglyTypedResourceBuilder
    // class via a tool like ResGen or Visual Studio.
    // To add or remove a member, edit your .ResX file then rerun ResGen
    // with the /str option, or rebuild your VS project.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        /// <summary>
        /// Created on the first read of ResourceManager and then reused for every later lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Changed only through the Culture property.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name has to match the name of the embedded resources in this
                    // assembly, or lookups will find nothing.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Grouping.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
    }
}
