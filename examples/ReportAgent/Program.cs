// The reporting agent's part: creates a bridge by name with a DataLib, hands it the parameters and prints the tables it returns.
// dotnet run --project examples/ReportAgent -- CONFIG_FOLDER FIRM BRIDGE [Name=Value ...]
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using Bralerio.Shared.DataAccess;
using Bralerio.Shared.Report;

string[] assemblies = { "Bralerio.AppServices.MediatorBridge.VMGold.MF", "Bralerio.AppServices.MediatorBridge.VMGold.MF.REOffice" };
try
{
    DataLib dataLib = new DataLib("VMGSys", args[0]) { DBInUse = args[1] };
    Type type = args[2].Contains(',') ? Type.GetType(args[2], true)
        : assemblies.Select(a => Type.GetType("Bralerio.AppServices.MediatorBridge.VMGold.MF." + args[2] + ", " + a)).FirstOrDefault(t => t != null)
        ?? throw new ArgumentException("No bridge named " + args[2]);
    IReportProcess bridge = (IReportProcess)Activator.CreateInstance(type, dataLib);
    ProcessParameters parameters = new ProcessParameters();
    foreach (string[] pair in args.Skip(3).Select(a => a.Split('=', 2)))
    {
        parameters.Add(new ProcessParameter(pair[0], pair[1] == "" ? null : pair[1]));
    }
    foreach (DataTable table in bridge.ProcessData(parameters).Tables)
    {
        Console.WriteLine(string.Join("\t", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
        foreach (DataRow row in table.Rows)
        {
            Console.WriteLine(string.Join("\t", row.ItemArray.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture))));
        }
    }
    return 0;
}
catch (Exception e)
{
    Console.Error.WriteLine(e.Message);
    return 1;
}
