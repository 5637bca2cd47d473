/*
 * Runs each bridge in this namespace on the seeded firm through Firm.Run and compares the
 * flattened lines; the first test checks that a missing parameter fails. These bridges share a
 * namespace with Firm, so no alias is needed.
 */
using System;
using NUnit.Framework;
using static Bralerio.AppServices.MediatorBridge.VMGold.MF.Firm;

namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    /// <summary>
    /// The reports of VMGoldMFBLBridge.cs on the firm of Seed.sql
    /// </summary>
    public class VMGoldMFBLBridgeTests
    {
        [Test]
        public void ServiceCommInvoice_NeedsEachParameter()
        {
            // Without TempCustomer, SQLite rejects the unbound @TempCustomer. Unlike the MI bridge
            // in the REOffice tests, this bridge is expected to let the plain
            // InvalidOperationException through.
            Assert.That(() => Run(new ServiceCommInvoiceBridge(DataLib), "ProcMont", "01/Dec/2010"),
                Throws.InvalidOperationException.With.Message.Contains("@TempCustomer"));
        }

        [Test]
        public void SIPReconciliationDetailPage()
        {
            // The instalment due 5 Oct has no receipt, so its ReceivedOn and Amount are null and
            // print empty; the one due 5 Dec was received 6 Dec.
            Assert.That(Run(new SIPReconciliationDetailPageBridge(DataLib), "PlanId", "P1", "AsOnDate", "31/Dec/2010"), Is.EqualTo(new[] {
                "SIPReconciliationDetailPage: DueDate|ReceivedOn|Amount", "2010-10-05||", "2010-11-05|2010-11-05|1200", "2010-12-05|2010-12-06|1200" }));
        }

        [Test]
        public void SIPReconciliation()
        {
            // Three instalments are due by 31 Dec; the receipts on 5 Nov and 6 Dec make 2 received
            // and 1 missed.
            Assert.That(Run(new SIPReconciliationBridge(DataLib), "AsOnDate", "31/Dec/2010"), Is.EqualTo(new[] {
                "SIPReconciliation: PlanId|ClientName|SchemeName|Due|Received|Missed", "P1|Asha Rao|Alpha Equity Fund|3|2|1" }));
            // On 5 Dec the same three are due, but the 6 Dec receipt comes later, so 1 is received
            // and 2 are missed.
            Assert.That(Run(new SIPReconciliationBridge(DataLib), "AsOnDate", "05/Dec/2010"), Is.EqualTo(new[] {
                "SIPReconciliation: PlanId|ClientName|SchemeName|Due|Received|Missed", "P1|Asha Rao|Alpha Equity Fund|3|1|2" }));
        }

        [Test]
        public void SIPSTP()
        {
            // The SIP row has no target scheme, so its ToSchemeName prints empty; the STP row has
            // one.
            Assert.That(Run(new SIPSTPBridge(DataLib), "FromDate", "01/Dec/2010", "ToDate", "31/Dec/2010"), Is.EqualTo(new[] {
                "SIPSTP: PlanType|PlanId|ClientName|SchemeName|ToSchemeName|Amount|StartDate|EndDate",
                "SIP|P1|Asha Rao|Alpha Equity Fund||1200|2010-10-05|2011-03-05", "STP|P2|Asha Rao|Alpha Equity Fund|Alpha Liquid Fund|1200|2010-12-20|2011-05-20" }));
        }

        [Test]
        public void SIPTransactionList()
        {
            // The expected table name is SIPTransaction, shorter than the bridge's name, because
            // the header carries the name the query gives its table.
            Assert.That(Run(new SIPTransactionListBridge(DataLib), "FromDate", "01/Dec/2010", "ToDate", "31/Dec/2010"), Is.EqualTo(new[] {
                "SIPTransaction: TranDate|PlanId|FolioNo|ClientName|SchemeName|Amount|Units|NAV", "2010-12-06|P1|F1|Asha Rao|Alpha Equity Fund|1200|100|12" }));
        }

        [Test]
        public void STPExpiry()
        {
            Assert.That(Run(new STPExpiryBridge(DataLib), "FromDate", "01/May/2011", "ToDate", "31/May/2011"), Is.EqualTo(new[] {
                "STPExpiry: EndDate|PlanId|ClientName|Phone|SchemeName|ToSchemeName|Amount", "2011-05-20|P2|Asha Rao|9800000001|Alpha Equity Fund|Alpha Liquid Fund|1200" }));
        }

        [Test]
        public void Switch()
        {
            // A switch gives two rows with the same amount: 2400 is 200 units out at NAV 12 and
            // 120 units in at NAV 20.
            Assert.That(Run(new SwitchBridge(DataLib), "FromDate", "01/Dec/2010", "ToDate", "31/Dec/2010"), Is.EqualTo(new[] {
                "Switch: TranDate|FolioNo|ClientName|SchemeName|TranType|Amount|Units",
                "2010-12-10|F1|Asha Rao|Alpha Equity Fund|SWO|2400|200", "2010-12-10|F1|Asha Rao|Alpha Liquid Fund|SWI|2400|120" }));
        }

        [Test]
        public void SWPExpiry()
        {
            // An SWP ending 1 Dec falls inside the range, which includes its first day.
            Assert.That(Run(new SWPExpiryBridge(DataLib), "FromDate", "01/Dec/2010", "ToDate", "31/Dec/2010"), Is.EqualTo(new[] {
                "SWPExpiry: EndDate|PlanId|ClientName|Phone|SchemeName|Amount", "2010-12-01|P3|Vikram Shah|9800000002|Beta FMP 2010|1000" }));
        }

        [Test]
        public void TrailCommission_AtTheMonthsEnd()
        {
            // Trail is AUM times rate over 12: 11250 × 0.5% / 12 = 4.69 and 3780 × 0.25% / 12 =
            // 0.79. These AUM figures are the 31 Dec ones from the AUM test, even though ProcMont
            // is 15 Dec.
            string[] expected = { "TrailCommission: FundName|SchemeName|AUM|TrailRate|Trail",
                "Alpha MF|Alpha Equity Fund|11250|0.5|4.69", "Alpha MF|Alpha Liquid Fund|3780|0.25|0.79" };
            Assert.That(Run(new TrailCommissionBridge(DataLib), "ProcMont", "15/Dec/2010"), Is.EqualTo(expected));
            // A DateTime gives the same output as the string, since DataLib formats both as
            // yyyy-MM-dd.
            Assert.That(Run(new TrailCommissionBridge(DataLib), "ProcMont", new DateTime(2010, 12, 15)), Is.EqualTo(expected));
        }

        [Test]
        public void TrailCommissionEarnings()
        {
            Assert.That(Run(new TrailCommissionEarningsBridge(DataLib), "FromDate", "01/Dec/2010", "ToDate", "31/Dec/2010"), Is.EqualTo(new[] {
                "TrailCommissionEarnings: FundName|Amount", "Alpha MF|50" }));
        }

        [Test]
        public void TrailPayableStatement()
        {
            // Payable is trail times the share percent: 5.47 × 40% = 2.19.
            Assert.That(Run(new TrailPayableStatementBridge(DataLib), "ProcMont", "01/Dec/2010"), Is.EqualTo(new[] {
                "TrailPayableStatement: BrokerName|AUM|Trail|TrailShare|Payable", "Alpha Brokers|15030|5.47|40|2.19" }));
        }

        [Test]
        public void TransactionIntimation()
        {
            Assert.That(Run(new TransactionIntimationBridge(DataLib), "FromDate", "15/Dec/2010", "ToDate", "20/Dec/2010"), Is.EqualTo(new[] {
                "TransactionIntimation: ClientName|Address|Email|TranDate|FolioNo|SchemeName|TranType|Amount|Units|NAV",
                "Asha Rao|Pune|asha@example.com|2010-12-20|F1|Alpha Equity Fund|STO|1200|100|12",
                "Asha Rao|Pune|asha@example.com|2010-12-20|F1|Alpha Liquid Fund|STI|1200|60|20",
                "Vikram Shah|Surat|vikram@example.com|2010-12-15|F2|Beta FMP 2010|RED|5500|500|11" }));
        }

        [Test]
        public void TransHistory()
        {
            // The reversed purchase leaves the balance at 6000, and the 500-unit redemption takes
            // it to 5500.
            Assert.That(Run(new TransHistoryBridge(DataLib), "FolioNo", "F2"), Is.EqualTo(new[] {
                "TransHistory: TranDate|SchemeName|TranType|Status|Amount|Units|NAV|Balance", "2010-02-01|Beta FMP 2010|PUR|OK|60000|6000|10|6000",
                "2010-12-14|Beta FMP 2010|PUR|REVERSED|1000|100|10|6000", "2010-12-15|Beta FMP 2010|RED|OK|5500|500|11|5500" }));
        }

        [Test]
        public void UBEarnings()
        {
            Assert.That(Run(new UBEarningsBridge(DataLib), "FromDate", "01/Jan/2010", "ToDate", "31/Dec/2010"), Is.EqualTo(new[] {
                "UBEarnings: FundName|Amount", "Alpha MF|100", "Beta MF|300" }));
        }

        [Test]
        public void UBOutstanding()
        {
            // A receivable of 12 on each 1200 purchase matches the 1% rate shown in the receivable
            // test below.
            Assert.That(Run(new UBOutstandingBridge(DataLib), "AsOnDate", "31/Dec/2010"), Is.EqualTo(new[] {
                "UBOutstanding: TranDate|TranId|FolioNo|SchemeName|Amount|Receivable",
                "2010-11-05|2|F1|Alpha Equity Fund|1200|12", "2010-12-06|3|F1|Alpha Equity Fund|1200|12" }));
        }

        [Test]
        public void UpfrontBrokeragePayable()
        {
            // Payable is the broker's share of the upfront: 124 × 50% = 62 and 300 × 60% = 180.
            Assert.That(Run(new UpfrontBrokeragePayableBridge(DataLib), "FromDate", "01/Jan/2010", "ToDate", "31/Dec/2010"), Is.EqualTo(new[] {
                "UpfrontBrokeragePayable: BrokerName|Business|Upfront|UpfrontShare|Payable", "Alpha Brokers|12400|124|50|62", "Beta Advisors|60000|300|60|180" }));
        }

        [Test]
        public void UpfrontBrokerageReceivable()
        {
            Assert.That(Run(new UpfrontBrokerageReceivableBridge(DataLib), "FromDate", "01/Dec/2010", "ToDate", "31/Dec/2010"), Is.EqualTo(new[] {
                "UpfrontBrokerageReceivable: TranDate|TranId|FolioNo|SchemeName|Amount|UpfrontRate|Receivable", "2010-12-06|3|F1|Alpha Equity Fund|1200|1|12" }));
        }

        [Test]
        public void UpfrontPayableStatement()
        {
            // Payable is the broker's share of the upfront: 12 × 50% = 6.
            Assert.That(Run(new UpfrontPayableStatementBridge(DataLib), "BrokerCode", "B1", "FromDate", "01/Dec/2010", "ToDate", "31/Dec/2010"), Is.EqualTo(new[] {
                "UpfrontPayableStatement: TranDate|FolioNo|ClientName|SchemeName|Amount|Upfront|Payable", "2010-12-06|F1|Asha Rao|Alpha Equity Fund|1200|12|6" }));
        }

        [Test]
        public void WealthMagicCRM_AcrossTheYearsEnd()
        {
            // Birthdays recur each year, so a range across the year's end matches 15 Dec in 2010
            // and 5 Jan in 2011.
            Assert.That(Run(new WealthMagicCRMBridge(DataLib), "FromDate", "01/Dec/2010", "ToDate", "31/Jan/2011"), Is.EqualTo(new[] {
                "WealthMagicCRM: Birthday|ClientName|DateOfBirth|Phone|Email",
                "2010-12-15|Asha Rao|1970-12-15|9800000001|asha@example.com", "2011-01-05|Vikram Shah|1980-01-05|9800000002|vikram@example.com" }));
        }
    }
}
