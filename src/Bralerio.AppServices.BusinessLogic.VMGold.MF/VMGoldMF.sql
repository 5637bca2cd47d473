-- VMGoldMF.sql: the schema of a firm database (SQLite). Dates are yyyy-MM-dd text; amounts, units, NAVs and rates are REAL; rates are percent.
CREATE TABLE Broker(BrokerCode TEXT PRIMARY KEY, BrokerName TEXT, UpfrontShare REAL, TrailShare REAL);
CREATE TABLE Client(ClientCode TEXT PRIMARY KEY, ClientName TEXT, PAN TEXT, DateOfBirth TEXT, Address TEXT, Email TEXT, Phone TEXT, ServiceFeeRate REAL);
CREATE TABLE Folio(FolioNo TEXT PRIMARY KEY, ClientCode TEXT, BrokerCode TEXT);
CREATE TABLE Scheme(SchemeCode TEXT PRIMARY KEY, SchemeName TEXT, FundName TEXT, MaturityDate TEXT, UpfrontRate REAL, TrailRate REAL);
CREATE TABLE NAV(SchemeCode TEXT, NAVDate TEXT, NAV REAL, PRIMARY KEY(SchemeCode, NAVDate));
CREATE TABLE MFTransaction(TranId INTEGER PRIMARY KEY, FolioNo TEXT, SchemeCode TEXT, TranDate TEXT, TranType TEXT, Amount REAL, Units REAL, NAV REAL, Status TEXT, PlanId TEXT, Remarks TEXT);
CREATE TABLE SystematicPlan(PlanId TEXT PRIMARY KEY, PlanType TEXT, FolioNo TEXT, SchemeCode TEXT, ToSchemeCode TEXT, Amount REAL, StartDate TEXT, EndDate TEXT, RegisteredOn TEXT);
CREATE TABLE BrokerChange(FolioNo TEXT, ChangeDate TEXT, OldBrokerCode TEXT, NewBrokerCode TEXT);
CREATE TABLE Brokerage(BrokerageType TEXT, SchemeCode TEXT, TranId INTEGER, ReceivedOn TEXT, Amount REAL);
CREATE TABLE Competition(CompId INTEGER PRIMARY KEY, CompName TEXT, FundName TEXT, FromDate TEXT, ToDate TEXT, TargetAmount REAL, IncentiveRate REAL);
CREATE TABLE Policy(PolicyNo TEXT PRIMARY KEY, PolicyType TEXT, ClientCode TEXT, BrokerCode TEXT, Company TEXT, PlanName TEXT, SumAssured REAL, Premium REAL, AnnuityAmount REAL, ModeMonths INTEGER, StartDate TEXT, EndDate TEXT, CommissionRate REAL);
CREATE TABLE PremiumPaid(PolicyNo TEXT, DueDate TEXT, PaidOn TEXT, Amount REAL, ReceiptNo TEXT);
CREATE TABLE Deposit(DepositNo TEXT PRIMARY KEY, DepositType TEXT, ClientCode TEXT, Company TEXT, Amount REAL, InterestRate REAL, StartDate TEXT, MaturityDate TEXT, MaturityAmount REAL);

-- transactions of any status with their sign (1 adds units, -1 takes them away), client, broker and scheme
CREATE VIEW Tran AS SELECT t.*, CASE WHEN t.TranType IN ('PUR', 'SIP', 'SWI', 'STI') THEN 1 ELSE -1 END AS Sign,
  f.ClientCode, f.BrokerCode, c.ClientName, s.SchemeName, s.FundName, s.UpfrontRate
FROM MFTransaction t LEFT JOIN Folio f ON f.FolioNo = t.FolioNo LEFT JOIN Client c ON c.ClientCode = f.ClientCode LEFT JOIN Scheme s ON s.SchemeCode = t.SchemeCode;

-- units held and amount invested by a folio in a scheme from FromDate until the day before NextDate
CREATE VIEW Holding AS SELECT FolioNo, SchemeCode, ClientCode, BrokerCode, TranDate AS FromDate, LEAD(TranDate, 1, '9999-12-31') OVER w AS NextDate,
  SUM(SUM(Sign * Units)) OVER w AS Units, SUM(SUM(Sign * Amount)) OVER w AS Invested
FROM Tran WHERE Status = 'OK' GROUP BY FolioNo, SchemeCode, TranDate WINDOW w AS (PARTITION BY FolioNo, SchemeCode ORDER BY TranDate);

-- a scheme's NAV from NAVDate until the day before NextDate
CREATE VIEW NAVSpan AS SELECT SchemeCode, NAVDate, LEAD(NAVDate, 1, '9999-12-31') OVER (PARTITION BY SchemeCode ORDER BY NAVDate) AS NextDate, NAV FROM NAV;

-- systematic plans with their client and schemes
CREATE VIEW PlanDetail AS SELECT p.*, c.ClientName, c.Address, c.Phone, s.SchemeName, t.SchemeName AS ToSchemeName
FROM SystematicPlan p LEFT JOIN Folio f ON f.FolioNo = p.FolioNo LEFT JOIN Client c ON c.ClientCode = f.ClientCode
LEFT JOIN Scheme s ON s.SchemeCode = p.SchemeCode LEFT JOIN Scheme t ON t.SchemeCode = p.ToSchemeCode;

-- schedules: instalments of plans (Kind is the PlanType) and RDs, premiums (LIFE) and payouts (ANNUITY) of policies
CREATE VIEW Schedule AS WITH RECURSIVE s(Kind, Id, StartDate, LastDate, Step, N, DueDate) AS (
  SELECT PlanType, PlanId, StartDate, EndDate, 1, 0, StartDate FROM SystematicPlan
  UNION ALL SELECT DepositType, DepositNo, StartDate, date(MaturityDate, '-1 day'), 1, 0, StartDate FROM Deposit WHERE DepositType = 'RD'
  UNION ALL SELECT PolicyType, PolicyNo, StartDate, EndDate, ModeMonths, 0, StartDate FROM Policy
  UNION ALL SELECT Kind, Id, StartDate, LastDate, Step, N + 1, date(StartDate, '+' || ((N + 1) * Step) || ' months') FROM s WHERE DueDate <= LastDate)
SELECT Kind, Id, DueDate FROM s WHERE DueDate <= LastDate;

-- SIP instalments with the OK SIP transaction of the plan in the same month that receives them
CREATE VIEW SIPInstalment AS SELECT d.Id AS PlanId, d.DueDate, t.TranDate AS ReceivedOn, t.Amount FROM Schedule d
LEFT JOIN MFTransaction t ON t.TranId = (SELECT MIN(TranId) FROM MFTransaction WHERE PlanId = d.Id AND TranType = 'SIP' AND Status = 'OK' AND substr(TranDate, 1, 7) = substr(d.DueDate, 1, 7))
WHERE d.Kind = 'SIP';

-- LIFE premiums due with the day each was paid
CREATE VIEW LifePremium AS SELECT d.Id AS PolicyNo, d.DueDate, pp.PaidOn FROM Schedule d
LEFT JOIN PremiumPaid pp ON pp.PolicyNo = d.Id AND pp.DueDate = d.DueDate WHERE d.Kind = 'LIFE';

-- business of each broker in each competition: PUR and SIP in the fund's schemes within the competition's dates
CREATE VIEW CompetitionBusiness AS SELECT m.CompId, t.BrokerCode, SUM(t.Amount) AS Business FROM Competition m
JOIN Tran t ON t.FundName = m.FundName AND t.TranDate BETWEEN m.FromDate AND m.ToDate
WHERE t.Status = 'OK' AND t.TranType IN ('PUR', 'SIP') GROUP BY m.CompId, t.BrokerCode;
