// Stand-in for the maker's framework (Bralerio.Shared.Report): the members that the reports call.
using System.Collections.Generic;
using System.Data;

namespace Bralerio.Shared.Report
{
    /// <summary>
    /// A named parameter of a report; a null value stands for "not given"
    /// </summary>
    public class ProcessParameter
    {
        public string Name { get; }
        public object Value { get; }

        public ProcessParameter(string name, object value)
        {
            Name = name;
            Value = value;
        }
    }

    public class ProcessParameters : List<ProcessParameter>
    {
    }

    /// <summary>
    /// The named tables that a report hands the reporting agent
    /// </summary>
    public class DataMembers : DataSet
    {
    }

    public interface IReportProcess
    {
        DataMembers ProcessData(ProcessParameters parameters);
    }
}
