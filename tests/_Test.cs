using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;
using NUnit.Framework;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    class _Test
    {
        private DataLib dataLib = null;
        private string configFilePath = "";
        private string dbSourceKey = "";

        public _Test()
        {
            configFilePath = @"D:\BraleRioDotNetWork\BranchVersions\MFEnterPriseOnline\VMGold\VMGMF\GUI\Web\MFEnterprise";
            dbSourceKey = "VMGSys"; 
            dataLib = new DataLib(dbSourceKey, configFilePath);
            dataLib.DBInUse = "FM00001";
        }


        [Test]
        public void Test_ServiceFeeInvoice()
        {

            ProcessParameters pp = new ProcessParameters();

            pp.Add(new ProcessParameter("ProcMont", "01/Dec/2010"));
            pp.Add(new ProcessParameter("TempCustomer", null));
            ServiceCommInvoiceBridge obj = new ServiceCommInvoiceBridge(dataLib);
            obj.ProcessData(pp);

        }
    }
}
