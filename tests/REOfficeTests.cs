/*
 * Runs each bridge from the REOffice assembly on the seeded firm and compares its flattened
 * output, header line first, with fixed lines. The extern alias picks the bridge types from that
 * assembly, and the static using brings in Run and DataLib from Firm. Dates go in as dd/MMM/yyyy
 * strings, which DataLib turns into yyyy-MM-dd before binding.
 */
extern alias REOffice;
using System;
using NUnit.Framework;
using REOffice::Bralerio.AppServices.MediatorBridge.VMGold.MF;
using static Bralerio.AppServices.MediatorBridge.VMGold.MF.Firm;

namespace Bralerio.AppServices.MediatorBridge.VMGold.Tests
{
    /// <summary>
    /// The REOffice reports on the firm of Seed.sql
    /// </summary>
    public class REOfficeTests
    {
        /// <summary>
        /// These are in dd/MMM/yyyy, the one text form DataLib converts to dates; strings in other
        /// formats reach the SQL unchanged.
        /// </summary>
        private const string Dec1 = "01/Dec/2010", Dec31 = "31/Dec/2010";

        [Test]
        public void AUM()
        {
            // Each AUM is units times NAV: 900 × 12.5 = 11250, 180 × 21 = 3780, 5500 × 11 = 60500.
            Assert.That(Run(new AUMBridge(DataLib), "AsOnDate", Dec31), Is.EqualTo(new[] { "AUM: FundName|SchemeName|Units|NAV|AUM",
                "Alpha MF|Alpha Equity Fund|900|12.5|11250", "Alpha MF|Alpha Liquid Fund|180|21|3780", "Beta MF|Beta FMP 2010|5500|11|60500" }));
        }

        [Test]
        public void AUMGrowthReport()
        {
            // Growth is closing minus opening, and the percentage is taken over the opening, to
            // two places: 1830 / 13200 = 13.86% and 500 / 60000 = 0.83%. The first fund's closing
            // 15030 is the sum of its two AUM rows above.
            Assert.That(Run(new AUMGrowthReportBridge(DataLib), "FromDate", "30/Nov/2010", "ToDate", Dec31), Is.EqualTo(new[] {
                "AUMGrowthReport: FundName|OpeningAUM|ClosingAUM|Growth|GrowthPercent", "Alpha MF|13200|15030|1830|13.86", "Beta MF|60000|60500|500|0.83" }));
        }

        [Test]
        public void ActiveSTP()
        {
            // The SIP plan also running on 31 Dec is left out; only the STP started 20 Dec is
            // listed, with its dates as the yyyy-MM-dd text the schema holds.
            Assert.That(Run(new ActiveSTPBridge(DataLib), "AsOnDate", Dec31), Is.EqualTo(new[] {
                "ActiveSTP: PlanId|ClientName|FolioNo|FromScheme|ToScheme|Amount|StartDate|EndDate",
                "P2|Asha Rao|F1|Alpha Equity Fund|Alpha Liquid Fund|1200|2010-12-20|2011-05-20" }));
        }

        [Test]
        public void AnnuityStatement()
        {
            // The range includes its first day, so a payout on 1 Dec falls in the 1–31 Dec range.
            Assert.That(Run(new AnnuityStatementBridgeMI(DataLib), "FromDate", Dec1, "ToDate", Dec31), Is.EqualTo(new[] {
                "AnnuityStatement: PayoutDate|PolicyNo|ClientName|Company|PlanName|AnnuityAmount", "2010-12-01|A1|Asha Rao|LIC|Jeevan Akshay|3000" }));
        }

        [Test]
        public void AnnuityStatement_HandsOnAnErrorAsTheMakersException()
        {
            // Without ToDate the query fails on the unbound @ToDate. This bridge is expected to
            // rethrow that failure as the framework's exception, keeping the
            // InvalidOperationException as its inner exception.
            Assert.That(() => Run(new AnnuityStatementBridgeMI(DataLib), "FromDate", Dec1),
                Throws.TypeOf<Bralerio.AppServices.Exception.Exception>().With.Message.Contains("@ToDate").And.InnerException.TypeOf<InvalidOperationException>());
        }

        [Test]
        public void BrokerChange()
        {
            Assert.That(Run(new BrokerChangeBridge(DataLib), "FromDate", Dec1, "ToDate", Dec31), Is.EqualTo(new[] {
                "BrokerChange: ChangeDate|FolioNo|ClientName|OldBroker|NewBroker", "2010-12-01|F2|Vikram Shah|Alpha Brokers|Beta Advisors" }));
        }

        [Test]
        public void CommissionPayableStmt()
        {
            // Commission is amount times rate percent: 1200 × 10% = 120.
            Assert.That(Run(new CommissionPayableStmtBridgeMI(DataLib), "ProcMont", Dec1), Is.EqualTo(new[] {
                "CommissionPayableStmt: BrokerName|PolicyNo|ClientName|PaidOn|Amount|CommissionRate|Commission", "Beta Advisors|L2|Vikram Shah|2010-12-10|1200|10|120" }));
        }

        [Test]
        public void ExceptionReport()
        {
            // The one transaction listed is on folio F9, a folio that does not appear in the folio
            // list below.
            Assert.That(Run(new ExceptionReportBridge(DataLib), "FromDate", Dec1, "ToDate", Dec31), Is.EqualTo(new[] {
                "ExceptionReport: TranDate|TranId|FolioNo|SchemeName|TranType|Amount", "2010-12-16|10|F9|Alpha Equity Fund|PUR|500" }));
        }

        [Test]
        public void FDRDMathuritis()
        {
            // The maturity amount of 108500 equals 100000 plus 8.5% of it.
            Assert.That(Run(new FDRDMathuritisBridge(DataLib), "FromDate", Dec1, "ToDate", Dec31), Is.EqualTo(new[] {
                "FDRDMathuritis: MaturityDate|DepositNo|DepositType|ClientName|Company|Amount|InterestRate|MaturityAmount",
                "2010-12-20|D1|FD|Asha Rao|HDFC Ltd|100000|8.5|108500" }));
        }

        [Test]
        public void FolioList_AllOrOneClient()
        {
            // A null ClientCode binds as DBNull and is expected to list every folio; a code
            // narrows the list to that client.
            Assert.That(Run(new FolioListBridge(DataLib), "ClientCode", null), Is.EqualTo(new[] {
                "FolioList: FolioNo|ClientCode|ClientName|BrokerName", "F1|C1|Asha Rao|Alpha Brokers", "F2|C2|Vikram Shah|Beta Advisors" }));
            Assert.That(Run(new FolioListBridge(DataLib), "ClientCode", "C2"), Is.EqualTo(new[] {
                "FolioList: FolioNo|ClientCode|ClientName|BrokerName", "F2|C2|Vikram Shah|Beta Advisors" }));
        }

        [Test]
        public void Fund()
        {
            // NetInflow is inflow minus outflow and goes negative when money only leaves: 0 − 5500
            // = −5500.
            Assert.That(Run(new FundBridge(DataLib), "FromDate", Dec1, "ToDate", Dec31), Is.EqualTo(new[] {
                "Fund: FundName|Inflow|Outflow|NetInflow", "Alpha MF|4800|3600|1200", "Beta MF|0|5500|-5500" }));
        }

        [Test]
        public void FundMaturity()
        {
            // Value is units times NAV: 5500 × 11 = 60500.
            Assert.That(Run(new FundMaturityReport(DataLib), "FromDate", Dec1, "ToDate", Dec31), Is.EqualTo(new[] {
                "FundMaturity: MaturityDate|SchemeName|FolioNo|ClientName|Units|NAV|Value", "2010-12-20|Beta FMP 2010|F2|Vikram Shah|5500|11|60500" }));
        }

        [Test]
        public void Growyourbussiness()
        {
            // NotReinvested is the amount redeemed minus the amount invested in the range: 5500 −
            // 0.
            Assert.That(Run(new GrowyourbussinessBridge(DataLib), "FromDate", Dec1, "ToDate", Dec31), Is.EqualTo(new[] {
                "Growyourbussiness: ClientName|Phone|Redeemed|Invested|NotReinvested", "Vikram Shah|9800000002|5500|0|5500" }));
        }

        [Test]
        public void IncentiveCompPayables()
        {
            // Payable is business times the incentive rate percent: 2400 × 2% = 48.
            Assert.That(Run(new IncentiveCompPayablesBridge(DataLib), "FromDate", Dec1, "ToDate", Dec31), Is.EqualTo(new[] {
                "IncentiveCompPayables: CompName|BrokerName|Business|IncentiveRate|Payable", "Alpha Dec Drive|Alpha Brokers|2400|2|48" }));
        }

        [Test]
        public void IncentiveCompetitions()
        {
            // Achieved is 1 where business of 2400 passes the 2000 target and 0 where there is no
            // business; the competition with no business still gets a row.
            Assert.That(Run(new IncentiveCompetitionsBridge(DataLib), "FromDate", Dec1, "ToDate", Dec31), Is.EqualTo(new[] {
                "IncentiveCompetitions: CompName|FundName|FromDate|ToDate|TargetAmount|Business|Achieved|Incentive",
                "Alpha Dec Drive|Alpha MF|2010-11-01|2010-12-31|2000|2400|1|48", "Beta Push|Beta MF|2010-12-01|2010-12-31|10000|0|0|0" }));
        }

        [Test]
        public void LapsePolicy_PastTheGrace()
        {
            // With a premium unpaid since 10 Jul, the policy lapses only once AsOnDate is past 9
            // Aug, 30 days later. On 9 Aug only the header line comes back.
            Assert.That(Run(new LapsePolicyBridgeMI(DataLib), "AsOnDate", "09/Aug/2010"), Has.Length.EqualTo(1));
            Assert.That(Run(new LapsePolicyBridgeMI(DataLib), "AsOnDate", "10/Aug/2010"), Is.EqualTo(new[] {
                "LapsePolicyStatement: PolicyNo|ClientName|Company|PlanName|Premium|UnpaidSince|UnpaidDues", "L1|Asha Rao|LIC|Jeevan Anand|6000|2010-07-10|1" }));
            Assert.That(Run(new LapsePolicyBridgeMI(DataLib), "AsOnDate", Dec31), Is.EqualTo(new[] {
                "LapsePolicyStatement: PolicyNo|ClientName|Company|PlanName|Premium|UnpaidSince|UnpaidDues", "L1|Asha Rao|LIC|Jeevan Anand|6000|2010-07-10|1" }));
        }

        [Test]
        public void LifeInsurance()
        {
            // AnnualPremium is the premium times 12 over the mode in months: 6000 × 12 / 6 = 12000
            // and 1200 × 12 / 1 = 14400.
            Assert.That(Run(new LifeInsuranceBridge(DataLib), "ClientCode", null), Is.EqualTo(new[] {
                "LifeInsurance: ClientName|PolicyNo|Company|PlanName|SumAssured|Premium|ModeMonths|AnnualPremium|StartDate|EndDate",
                "Asha Rao|L1|LIC|Jeevan Anand|500000|6000|6|12000|2010-01-10|2029-07-10", "Vikram Shah|L2|HDFC Life|Click2Protect|1000000|1200|1|14400|2010-11-15|2030-10-15" }));
        }

        [Test]
        public void PolicyRegister()
        {
            Assert.That(Run(new PolicyRegisterBridgeMI(DataLib), "FromDate", "01/Nov/2010", "ToDate", "30/Nov/2010"), Is.EqualTo(new[] {
                "PolicyRegister: StartDate|PolicyNo|PolicyType|ClientName|Company|PlanName|SumAssured|Premium|BrokerName",
                "2010-11-15|L2|LIFE|Vikram Shah|HDFC Life|Click2Protect|1000000|1200|Beta Advisors" }));
        }

        [Test]
        public void Portfolio()
        {
            // Gain is value minus invested: 11250 − 8800 = 2450 and 3780 − 3600 = 180.
            Assert.That(Run(new PortfolioBridge(DataLib), "ClientCode", "C1", "AsOnDate", Dec31), Is.EqualTo(new[] {
                "Portfolio: FolioNo|SchemeName|Units|Invested|NAV|Value|Gain", "F1|Alpha Equity Fund|900|8800|12.5|11250|2450", "F1|Alpha Liquid Fund|180|3600|21|3780|180" }));
        }

        [Test]
        public void PremiumDepositRegister()
        {
            // Rows are listed by payment date: paid 10 Dec for a premium due 15 Dec.
            Assert.That(Run(new PremiumDepositRegisterBridgeMI(DataLib), "FromDate", Dec1, "ToDate", Dec31), Is.EqualTo(new[] {
                "PremiumDepositRegister: PaidOn|ReceiptNo|PolicyNo|ClientName|Company|DueDate|Amount", "2010-12-10|R3|L2|Vikram Shah|HDFC Life|2010-12-15|1200" }));
        }

        [Test]
        public void PremiumDue()
        {
            // PaidOn is empty for premiums not yet paid; a premium paid before its due date still
            // appears under its due date.
            Assert.That(Run(new PremiumDueBridgeMI(DataLib), "FromDate", Dec1, "ToDate", "31/Jan/2011"), Is.EqualTo(new[] {
                "PremiumDue: DueDate|PolicyNo|ClientName|Company|Premium|PaidOn", "2010-12-15|L2|Vikram Shah|HDFC Life|1200|2010-12-10",
                "2011-01-10|L1|Asha Rao|LIC|6000|", "2011-01-15|L2|Vikram Shah|HDFC Life|1200|" }));
        }

        [Test]
        public void PremiumOutstanding()
        {
            // There are fewer rows at 31 Dec than at 15 Nov, because the premium due 15 Nov was
            // paid between the two dates.
            Assert.That(Run(new PremiumOutstandingBridgeMI(DataLib), "AsOnDate", Dec31), Is.EqualTo(new[] {
                "PremiumOutstanding: PolicyNo|ClientName|Company|DueDate|Premium", "L1|Asha Rao|LIC|2010-07-10|6000" }));
            Assert.That(Run(new PremiumOutstandingBridgeMI(DataLib), "AsOnDate", "15/Nov/2010"), Is.EqualTo(new[] {
                "PremiumOutstanding: PolicyNo|ClientName|Company|DueDate|Premium", "L1|Asha Rao|LIC|2010-07-10|6000", "L2|Vikram Shah|HDFC Life|2010-11-15|1200" }));
        }

        [Test]
        public void ProfitLoss_AtTheAverageCost()
        {
            // Cost is taken at the average cost per unit: 2066.67 for 200 units is 10.3333 a unit,
            // so the 100 units sold on 20 Dec cost 1033.33 and gain 1200 − 1033.33 = 166.67.
            Assert.That(Run(new ProfitLossBridge(DataLib), "FromDate", Dec1, "ToDate", Dec31), Is.EqualTo(new[] {
                "ProfitLoss: TranDate|FolioNo|ClientName|SchemeName|TranType|Units|SaleValue|CostValue|Gain", "2010-12-10|F1|Asha Rao|Alpha Equity Fund|SWO|200|2400|2066.67|333.33",
                "2010-12-15|F2|Vikram Shah|Beta FMP 2010|RED|500|5500|5000|500", "2010-12-20|F1|Asha Rao|Alpha Equity Fund|STO|100|1200|1033.33|166.67" }));
        }

        [Test]
        public void Purchase()
        {
            Assert.That(Run(new PurchaseBridge(DataLib), "FromDate", "01/Jan/2010", "ToDate", Dec31), Is.EqualTo(new[] {
                "Purchase: TranDate|FolioNo|ClientName|SchemeName|Amount|Units|NAV|BrokerName",
                "2010-01-10|F1|Asha Rao|Alpha Equity Fund|10000|1000|10|Alpha Brokers", "2010-02-01|F2|Vikram Shah|Beta FMP 2010|60000|6000|10|Beta Advisors" }));
        }

        [Test]
        public void RDInstallmentDue_BeforeTheMaturity()
        {
            // The window covers May and June, but only a May instalment is expected, so no
            // instalment is due in June for this deposit.
            Assert.That(Run(new RDInstallmentDueBridge(DataLib), "FromDate", "01/May/2011", "ToDate", "30/Jun/2011"), Is.EqualTo(new[] {
                "RDInstallmentDue: DueDate|DepositNo|ClientName|Company|Amount", "2011-05-10|D2|Vikram Shah|SBI|2000" }));
        }

        [Test]
        public void Redemption()
        {
            // Amount is units times NAV: 500 × 11 = 5500.
            Assert.That(Run(new RedemptionBridge(DataLib), "FromDate", Dec1, "ToDate", Dec31), Is.EqualTo(new[] {
                "Redemption: TranDate|FolioNo|ClientName|SchemeName|Amount|Units|NAV", "2010-12-15|F2|Vikram Shah|Beta FMP 2010|5500|500|11" }));
        }

        [Test]
        public void ReversalTransaction()
        {
            // Shows the purchase reversed on 14 Dec with its remark; the TransHistory test shows
            // that this reversal leaves the unit balance unchanged.
            Assert.That(Run(new ReversalTransactionBridge(DataLib), "FromDate", Dec1, "ToDate", Dec31), Is.EqualTo(new[] {
                "ReversalTransaction: TranDate|FolioNo|ClientName|SchemeName|TranType|Amount|Remarks", "2010-12-14|F2|Vikram Shah|Beta FMP 2010|PUR|1000|Cheque bounced" }));
        }

        [Test]
        public void SEBICompliance()
        {
            // A year-long range yields only the purchase of 60000; the 2010 purchase of 10000 is
            // not listed.
            Assert.That(Run(new SEBIComplianceBridge(DataLib), "FromDate", "01/Jan/2010", "ToDate", Dec31), Is.EqualTo(new[] {
                "SEBICompliance: TranDate|FolioNo|ClientName|SchemeName|Amount", "2010-02-01|F2|Vikram Shah|Beta FMP 2010|60000" }));
        }

        [Test]
        public void SIPBusiness()
        {
            // Commitment is amount times instalments: 1200 × 6 = 7200.
            Assert.That(Run(new SIPBusinessBridge(DataLib), "FromDate", "01/Sep/2010", "ToDate", "30/Sep/2010"), Is.EqualTo(new[] {
                "SIPBusiness: PlanId|ClientName|SchemeName|Amount|StartDate|EndDate|Installments|Commitment", "P1|Asha Rao|Alpha Equity Fund|1200|2010-10-05|2011-03-05|6|7200" }));
        }

        [Test]
        public void SIPDueIntimation_UpToTheEndDate()
        {
            // The window runs to 30 Apr, but the plan ends 5 Mar, so only that last instalment is
            // listed.
            Assert.That(Run(new SIPDueIntimationBridge(DataLib), "FromDate", "01/Mar/2011", "ToDate", "30/Apr/2011"), Is.EqualTo(new[] {
                "SIPDueIntimation: DueDate|PlanId|ClientName|Address|SchemeName|Amount", "2011-03-05|P1|Asha Rao|Pune|Alpha Equity Fund|1200" }));
        }

        [Test]
        public void SIPExpiry()
        {
            Assert.That(Run(new SIPExpiryBridge(DataLib), "FromDate", "01/Mar/2011", "ToDate", "31/Mar/2011"), Is.EqualTo(new[] {
                "SIPExpiry: EndDate|PlanId|ClientName|Phone|SchemeName|Amount", "2011-03-05|P1|Asha Rao|9800000001|Alpha Equity Fund|1200" }));
        }

        [Test]
        public void SIPOutstanding()
        {
            // Between 5 Dec and 31 Dec the instalment due 5 Dec is received, so it drops out of
            // the later list.
            Assert.That(Run(new SIPOutstandingBridge(DataLib), "AsOnDate", Dec31), Is.EqualTo(new[] {
                "SIPOutstanding: PlanId|ClientName|SchemeName|DueDate|Amount", "P1|Asha Rao|Alpha Equity Fund|2010-10-05|1200" }));
            Assert.That(Run(new SIPOutstandingBridge(DataLib), "AsOnDate", "05/Dec/2010"), Is.EqualTo(new[] {
                "SIPOutstanding: PlanId|ClientName|SchemeName|DueDate|Amount", "P1|Asha Rao|Alpha Equity Fund|2010-10-05|1200", "P1|Asha Rao|Alpha Equity Fund|2010-12-05|1200" }));
        }

        [Test]
        public void SchemeSuccessNFailure()
        {
            // These are counts of successful and failed transactions per scheme within the range.
            Assert.That(Run(new SchemeSuccessNFailureBridge(DataLib), "FromDate", Dec1, "ToDate", Dec31), Is.EqualTo(new[] {
                "SchemeSuccessNFailure: SchemeName|Successful|Failed", "Alpha Equity Fund|3|2", "Alpha Liquid Fund|2|0", "Beta FMP 2010|1|1" }));
        }

        [Test]
        public void ServiceCommInvoice()
        {
            // Fee is one month's share of the annual rate on AUM: 15030 × 1.2% / 12 = 15.03.
            Assert.That(Run(new ServiceCommInvoiceBridge(DataLib), "ProcMont", Dec1, "TempCustomer", "C1"), Is.EqualTo(new[] {
                "ServiceCommInvoice: ClientCode|ClientName|Address|AUM|ServiceFeeRate|Fee", "C1|Asha Rao|Pune|15030|1.2|15.03" }));
        }

        [Test]
        public void ServiceCommStatement()
        {
            // Clients counts one client for that broker, whose AUM and fee match the invoice
            // above.
            Assert.That(Run(new ServiceCommStatementBridge(DataLib), "ProcMont", Dec1), Is.EqualTo(new[] {
                "ServiceCommStatement: BrokerName|Clients|AUM|Fee", "Alpha Brokers|1|15030|15.03" }));
        }
    }
}
