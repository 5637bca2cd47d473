-- the firm FM00001 of the tests
INSERT INTO Broker VALUES ('B1', 'Alpha Brokers', 50, 40), ('B2', 'Beta Advisors', 60, 50);
INSERT INTO Client VALUES ('C1', 'Asha Rao', 'ABCPR1234F', '1970-12-15', 'Pune', 'asha@example.com', '9800000001', 1.2),
  ('C2', 'Vikram Shah', '', '1980-01-05', 'Surat', 'vikram@example.com', '9800000002', 0);
INSERT INTO Folio VALUES ('F1', 'C1', 'B1'), ('F2', 'C2', 'B2');
INSERT INTO Scheme VALUES ('S1', 'Alpha Equity Fund', 'Alpha MF', NULL, 1, 0.5), ('S2', 'Alpha Liquid Fund', 'Alpha MF', NULL, 0, 0.25),
  ('S3', 'Beta FMP 2010', 'Beta MF', '2010-12-20', 0.5, 0);
INSERT INTO NAV VALUES ('S1', '2010-01-01', 10), ('S1', '2010-11-30', 12), ('S1', '2010-12-31', 12.5), ('S2', '2010-01-01', 20), ('S2', '2010-12-31', 21),
  ('S3', '2010-01-01', 10), ('S3', '2010-12-20', 11);
INSERT INTO MFTransaction VALUES (1, 'F1', 'S1', '2010-01-10', 'PUR', 10000, 1000, 10, 'OK', NULL, NULL),
  (2, 'F1', 'S1', '2010-11-05', 'SIP', 1200, 100, 12, 'OK', 'P1', NULL), (3, 'F1', 'S1', '2010-12-06', 'SIP', 1200, 100, 12, 'OK', 'P1', NULL),
  (4, 'F1', 'S1', '2010-12-10', 'SWO', 2400, 200, 12, 'OK', NULL, NULL), (5, 'F1', 'S2', '2010-12-10', 'SWI', 2400, 120, 20, 'OK', NULL, NULL),
  (6, 'F2', 'S3', '2010-02-01', 'PUR', 60000, 6000, 10, 'OK', NULL, NULL), (7, 'F2', 'S3', '2010-12-15', 'RED', 5500, 500, 11, 'OK', NULL, NULL),
  (8, 'F1', 'S1', '2010-12-12', 'PUR', 5000, 400, 12.5, 'REJECTED', NULL, NULL), (9, 'F2', 'S3', '2010-12-14', 'PUR', 1000, 100, 10, 'REVERSED', NULL, 'Cheque bounced'),
  (10, 'F9', 'S1', '2010-12-16', 'PUR', 500, 40, 12.5, 'REJECTED', NULL, NULL),
  (11, 'F1', 'S1', '2010-12-20', 'STO', 1200, 100, 12, 'OK', 'P2', NULL), (12, 'F1', 'S2', '2010-12-20', 'STI', 1200, 60, 20, 'OK', 'P2', NULL);
INSERT INTO SystematicPlan VALUES ('P1', 'SIP', 'F1', 'S1', NULL, 1200, '2010-10-05', '2011-03-05', '2010-09-25'),
  ('P2', 'STP', 'F1', 'S1', 'S2', 1200, '2010-12-20', '2011-05-20', '2010-12-01'), ('P3', 'SWP', 'F2', 'S3', NULL, 1000, '2010-06-01', '2010-12-01', '2010-05-20');
INSERT INTO BrokerChange VALUES ('F2', '2010-12-01', 'B1', 'B2');
INSERT INTO Brokerage VALUES ('UPFRONT', 'S1', 1, '2010-02-15', 100), ('UPFRONT', 'S3', 6, '2010-03-01', 300), ('TRAIL', 'S1', NULL, '2010-12-31', 50);
INSERT INTO Competition VALUES (1, 'Alpha Dec Drive', 'Alpha MF', '2010-11-01', '2010-12-31', 2000, 2), (2, 'Beta Push', 'Beta MF', '2010-12-01', '2010-12-31', 10000, 1);
INSERT INTO Policy VALUES ('L1', 'LIFE', 'C1', 'B1', 'LIC', 'Jeevan Anand', 500000, 6000, NULL, 6, '2010-01-10', '2029-07-10', 5),
  ('L2', 'LIFE', 'C2', 'B2', 'HDFC Life', 'Click2Protect', 1000000, 1200, NULL, 1, '2010-11-15', '2030-10-15', 10),
  ('A1', 'ANNUITY', 'C1', 'B1', 'LIC', 'Jeevan Akshay', 0, 500000, 3000, 3, '2010-03-01', '2030-03-01', 2);
INSERT INTO PremiumPaid VALUES ('L1', '2010-01-10', '2010-01-09', 6000, 'R1'), ('L2', '2010-11-15', '2010-11-16', 1200, 'R2'), ('L2', '2010-12-15', '2010-12-10', 1200, 'R3'),
  ('L1', '2010-07-10', '2011-01-20', 6000, 'R4');
INSERT INTO Deposit VALUES ('D1', 'FD', 'C1', 'HDFC Ltd', 100000, 8.5, '2009-12-20', '2010-12-20', 108500),
  ('D2', 'RD', 'C2', 'SBI', 2000, 7, '2010-06-10', '2011-06-10', 25000);
