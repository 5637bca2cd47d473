/*
 * Checks the service commission invoice bridge against the database chosen in the constructor,
 * where a DataLib is built for the VMGSys source and switched to FM00001. The test passes a
 * processing month and then checks the single invoice row that comes back.
 */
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
            configFilePath = Firm.Folder;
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
            // The bridge receives the shared dataLib, so it reads from the database set in the
            // constructor.
            ServiceCommInvoiceBridge obj = new ServiceCommInvoiceBridge(dataLib);
            DataMembers dataMembers = obj.ProcessData(pp);

            // only Asha Rao pays a service fee: 900 units x 12.5 + 180 units x 21 at the month's end, 1.2% a year
            Assert.That(dataMembers.Tables["ServiceCommInvoice"].Rows.Count, Is.EqualTo(1));
            Assert.That(dataMembers.Tables["ServiceCommInvoice"].Rows[0]["AUM"], Is.EqualTo(15030.0));
            // The fee is one twelfth of the yearly rate on AUM: 15030 × 0.012 / 12 = 15.03.
            Assert.That(dataMembers.Tables["ServiceCommInvoice"].Rows[0]["Fee"], Is.EqualTo(15.03));

        }
    }
}
