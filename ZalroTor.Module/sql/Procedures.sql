-- Stored procedures of the main database (<SqlDbName>) that ZalroTor.Module's Func calls, written from the callers' arguments
-- and from what the code reads back. The tables are those XPO maps the persistent classes to: table = class,
-- column = member, a reference holds the referenced object's Oid, GCRecord is set on deleted rows.

-- Func.UpdateStudentFeeDetails: StudentFeeDetail '<year Oid>','<school Oid>','<StudentSection Oid>' (null: every
-- student section of the year and school). Rebuilds the students' StudentFeeDetails, one row per fee name and index.
-- A fee line is taken from the first source that has it, in the order of StudentFeeDetails.Fee_Amount: the fee
-- structure of the student's optional subject (1), the class's fee structure (2), extra fees (3), transport fee (4)
-- and deposit (5) of the yearly settings, items sold (6), hostel fees (7), arrears (8). Class fees leave out the fees
-- applicable to the other admission group (old/new) and gender group, as the due lists do.
CREATE PROCEDURE StudentFeeDetail
    @AcademicYearId uniqueidentifier,
    @SchoolId uniqueidentifier,
    @StudentId uniqueidentifier = NULL
AS
SET NOCOUNT ON
SET XACT_ABORT ON
DECLARE @Term1 uniqueidentifier = (SELECT TOP 1 Oid FROM ConstantInfo WHERE constantName = 121 AND Description = 'Term1' AND GCRecord IS NULL)
SELECT ss.Oid, ss.ClassName, ss.SectionGroup, ss.OptionalSubjectName, ISNULL(cm.IsSectionGroupAvailable, 0) AS ByGroup,
    (SELECT TOP 1 ci.Oid FROM ConstantInfo AS ci WHERE ci.constantName = 5 AND ci.GCRecord IS NULL
        AND ci.ShortDesc = CASE WHEN LEFT(jy.AcademicYear, 4) < LEFT(ay.AcademicYear, 4) THEN 'N' ELSE 'O' END) AS OtherAdmission,
    (SELECT TOP 1 ci.Oid FROM ConstantInfo AS ci WHERE ci.constantName = 110 AND ci.GCRecord IS NULL
        AND ci.ShortDesc = CASE WHEN g.ShortDesc = 'M' THEN 'G' ELSE 'B' END) AS OtherGender
INTO #Student
FROM StudentSection AS ss
INNER JOIN AcademicYearMaster AS ay ON ay.Oid = ss.AcademicYearId
LEFT JOIN ClassMaster AS cm ON cm.Oid = ss.ClassName
LEFT JOIN StudentMaster AS sm ON sm.Oid = ss.StudentName
LEFT JOIN AcademicYearMaster AS jy ON jy.Oid = sm.AcademicYearJoined
LEFT JOIN StudentApplication AS sa ON sa.Oid = sm.ApplicationNo
LEFT JOIN ConstantInfo AS g ON g.Oid = sa.Gender
WHERE ss.AcademicYearId = @AcademicYearId AND ss.SchoolId = @SchoolId AND ss.GCRecord IS NULL
    AND (@StudentId IS NULL OR ss.Oid = @StudentId)

CREATE TABLE #Fee (StudentName uniqueidentifier, FeeType int, FeeIndex uniqueidentifier, FeeName uniqueidentifier, FeeAmount float, Source int)
INSERT INTO #Fee
SELECT s.Oid, fs.FeeType, fs.FeeIndex, fs.FeeName, fs.Amount, CASE WHEN fs.OptionalSubject IS NULL THEN 2 ELSE 1 END
FROM #Student AS s
INNER JOIN FeeStructure AS fs ON fs.ClassName = s.ClassName AND (s.ByGroup = 0 OR fs.SectionGroup = s.SectionGroup)
    AND (fs.OptionalSubject IS NULL OR fs.OptionalSubject = s.OptionalSubjectName)
INNER JOIN FeeMaster AS fm ON fm.Oid = fs.FeeName
WHERE fs.AcademicYearId = @AcademicYearId AND fs.SchoolId = @SchoolId AND fs.GCRecord IS NULL
    AND (fm.Applicablefor IS NULL OR s.OtherAdmission IS NULL OR fm.Applicablefor <> s.OtherAdmission)
    AND (fm.GenderGroup IS NULL OR s.OtherGender IS NULL OR fm.GenderGroup <> s.OtherGender)
INSERT INTO #Fee
SELECT s.Oid, e.FeeType, e.FeeIndex, e.FeeName, e.FeeAmount, 3
FROM #Student AS s INNER JOIN ExtraFees AS e ON e.StudentName = s.Oid AND e.GCRecord IS NULL
-- Transport: one line per fee index of the transport fee structure's type; the both-ways rate when pickup and drop
-- are one stop, else the pickup rate of the pickup stop and the drop rate of the drop stop.
INSERT INTO #Fee
SELECT s.Oid, tfs.FeeType, fi.Oid, ys.TransportFee,
    CASE WHEN ted.PickupPoint = ted.DropPoint THEN ISNULL(pr.BothRate, 0) ELSE ISNULL(pr.PickupRate, 0) + ISNULL(dr.DropRate, 0) END, 4
FROM #Student AS s
INNER JOIN YearlySettings AS ys ON ys.AcademicYearId = @AcademicYearId AND ys.SchoolId = @SchoolId AND ys.GCRecord IS NULL
INNER JOIN TransportEntryMaster AS tem ON tem.StudentName = s.Oid AND tem.GCRecord IS NULL
INNER JOIN TransportEntryDetail AS ted ON ted.StudentName = tem.Oid AND ted.GCRecord IS NULL
INNER JOIN ConstantInfo AS st ON st.Oid = ted.Status AND st.ShortDesc = 'A'
INNER JOIN TransportFeeStructure AS tfs ON tfs.AcademicYearId = @AcademicYearId AND tfs.SchoolId = @SchoolId AND tfs.GCRecord IS NULL
INNER JOIN ConstantInfo AS fi ON fi.constantName = tfs.FeeType AND fi.GCRecord IS NULL
LEFT JOIN TransportFeeStructureDetail AS pr ON pr.TransportFeeStructure = tfs.Oid AND pr.BusStopName = ted.PickupPoint
    AND pr.FeeIndex = fi.Oid AND pr.GCRecord IS NULL
LEFT JOIN TransportFeeStructureDetail AS dr ON dr.TransportFeeStructure = tfs.Oid AND dr.BusStopName = ted.DropPoint
    AND dr.FeeIndex = fi.Oid AND dr.GCRecord IS NULL
WHERE ys.TransportFee IS NOT NULL AND (pr.Oid IS NOT NULL OR dr.Oid IS NOT NULL)
-- Deposits, items and arrears are Term fees of the index Term1.
INSERT INTO #Fee
SELECT s.Oid, 121, @Term1, ys.TransportDeposit, ted.Deposit, 5
FROM #Student AS s
INNER JOIN YearlySettings AS ys ON ys.AcademicYearId = @AcademicYearId AND ys.SchoolId = @SchoolId AND ys.GCRecord IS NULL
INNER JOIN TransportEntryMaster AS tem ON tem.StudentName = s.Oid AND tem.GCRecord IS NULL
INNER JOIN TransportEntryDetail AS ted ON ted.StudentName = tem.Oid AND ted.GCRecord IS NULL
WHERE ys.TransportDeposit IS NOT NULL AND ted.Deposit > 0
INSERT INTO #Fee
SELECT s.Oid, 121, @Term1, d.FeeName, SUM(d.Quantity * d.Rate), 6
FROM #Student AS s
INNER JOIN StudentItemMaster AS m ON m.StudentName = s.Oid AND m.GCRecord IS NULL
INNER JOIN StudentItemDetail AS d ON d.StudentItemMaster = m.Oid AND d.GCRecord IS NULL
WHERE d.FeeName IS NOT NULL
GROUP BY s.Oid, d.FeeName
INSERT INTO #Fee
SELECT s.Oid, h.FeeType, hf.FeeIndex, hf.FeeName, hf.FeeAmount, 7
FROM #Student AS s
INNER JOIN Hostel AS h ON h.StudentName = s.Oid AND h.GCRecord IS NULL
INNER JOIN HostelFees AS hf ON hf.StudentName = h.Oid AND hf.GCRecord IS NULL
INSERT INTO #Fee
SELECT s.Oid, 121, @Term1, a.ArrearFeeName, a.ArrearAmount, 8
FROM #Student AS s INNER JOIN FeeArrearDetail AS a ON a.StudentName = s.Oid AND a.GCRecord IS NULL

-- Amounts as FeeReceiptDetail and ChallanDetail work them out: concession (a percentage of the fee, or a fixed
-- amount), exclusion, net = fee - concession - exclusion; paid = Payable of the receipts not cancelled, refund = the
-- fee-wise refunds of those receipt lines, balance = net - paid + refund; challan paid = Payable - RefundAmount of the
-- challans not cancelled, challan balance = net - challan paid. Percentage and ChalanPercentage are Completed and
-- ChallanCompleted in per cent. FeeDate is the fee's due date (Fee Due Setting), DueDate the student's extended due
-- date where one is given.
BEGIN TRANSACTION
DELETE FROM StudentFeeDetails
WHERE AcademicYearId = @AcademicYearId AND SchoolId = @SchoolId AND (@StudentId IS NULL OR StudentName = @StudentId)
INSERT INTO StudentFeeDetails (Oid, StudentName, FeeName, FeeType, FeeIndex, FeeAmount, ConcessionAmt, ExclusionAmount,
    NetAmount, PaidAmount, RefundAmount, BalanceAmount, Percentage, AcademicYearId, SchoolId, FeeDate, DueDate,
    ConcessionName, CollectOn, CPaidAmount, CBalanceAmount, ChalanPercentage, OptimisticLockField)
SELECT NEWID(), f.StudentName, f.FeeName, f.FeeType, f.FeeIndex, f.FeeAmount, ISNULL(co.Amount, 0), x.Amount,
    n.Amount, p.Amount, r.Amount, n.Amount - p.Amount + r.Amount,
    CASE WHEN n.Amount = 0 THEN 100 ELSE (p.Amount - r.Amount) * 100 / n.Amount END, @AcademicYearId, @SchoolId,
    dd.DueDate, ISNULL(ed.ExtendedDueDate, dd.DueDate), co.ConcessionName, fm.CollectOn, cp.Amount, n.Amount - cp.Amount,
    CASE WHEN n.Amount = 0 THEN 100 ELSE cp.Amount * 100 / n.Amount END, 0
FROM (SELECT *, ROW_NUMBER() OVER (PARTITION BY StudentName, FeeName, FeeIndex ORDER BY Source) AS Pick FROM #Fee) AS f
INNER JOIN FeeMaster AS fm ON fm.Oid = f.FeeName
OUTER APPLY (SELECT TOP 1 cm.Oid AS ConcessionName,
        CASE WHEN t.ShortDesc = 'P' THEN f.FeeAmount * cs.ConcessionPercentage / 100 ELSE cs.ConcessionAmount END AS Amount
    FROM StudentFeeConcession AS sc
    INNER JOIN ConcessionSetting AS cs ON cs.Oid = sc.ConcessionName AND cs.GCRecord IS NULL
    INNER JOIN ConcessionMaster AS cm ON cm.Oid = cs.ConcessionName
    LEFT JOIN ConstantInfo AS t ON t.Oid = cm.ConcessionType
    WHERE sc.StudentName = f.StudentName AND sc.Cancel = 0 AND sc.GCRecord IS NULL
        AND cs.FeeIndex = f.FeeIndex AND cs.FeeName = f.FeeName) AS co
CROSS APPLY (SELECT ISNULL(SUM(ex.ExclusionAmount), 0) AS Amount FROM StudentFeeExclusion AS ex
    WHERE ex.StudentName = f.StudentName AND ex.FeeIndex = f.FeeIndex AND ex.FeeName = f.FeeName
        AND ex.Cancel = 0 AND ex.GCRecord IS NULL) AS x
CROSS APPLY (SELECT f.FeeAmount - ISNULL(co.Amount, 0) - x.Amount AS Amount) AS n
CROSS APPLY (SELECT ISNULL(SUM(d.Payable), 0) AS Amount FROM FeeReceiptDetail AS d
    INNER JOIN FeeReceipt AS rc ON rc.Oid = d.ReceiptNo AND rc.Cancel = 0 AND rc.GCRecord IS NULL
    WHERE rc.StudentName = f.StudentName AND d.FeeIndex = f.FeeIndex AND d.FeeName = f.FeeName AND d.GCRecord IS NULL) AS p
CROSS APPLY (SELECT ISNULL(SUM(rd.RefundAmount), 0) AS Amount FROM FeeRefundDetail AS rd
    INNER JOIN FeeRefund AS rf ON rf.Oid = rd.MasterId AND rf.FeeWiseBreakup = 1 AND rf.GCRecord IS NULL
    INNER JOIN FeeReceiptDetail AS d ON d.Oid = rd.FeeReceiptNo AND d.GCRecord IS NULL
    INNER JOIN FeeReceipt AS rc ON rc.Oid = d.ReceiptNo AND rc.Cancel = 0 AND rc.GCRecord IS NULL
    WHERE rc.StudentName = f.StudentName AND d.FeeIndex = f.FeeIndex AND d.FeeName = f.FeeName AND rd.GCRecord IS NULL) AS r
CROSS APPLY (SELECT ISNULL(SUM(ISNULL(d.Payable, 0) - ISNULL(d.RefundAmount, 0)), 0) AS Amount FROM ChallanDetail AS d
    INNER JOIN Challan AS ch ON ch.Oid = d.ChallanNo AND ch.Cancel = 0 AND ch.Status <> 1 AND ch.GCRecord IS NULL
    WHERE ch.StudentName = f.StudentName AND d.FeeIndex = f.FeeIndex AND d.FeeName = f.FeeName AND d.GCRecord IS NULL) AS cp
OUTER APPLY (SELECT TOP 1 fd.Oid, fd.DueDate FROM FeeCollectOnFinalDate AS fd
    WHERE fd.FeeIndex = f.FeeIndex AND fd.FeeName = f.FeeName AND fd.AcademicYearId = @AcademicYearId
        AND fd.SchoolId = @SchoolId AND fd.GCRecord IS NULL) AS dd
OUTER APPLY (SELECT MAX(e.ExtendedDueDate) AS ExtendedDueDate FROM StudentFeeFinalDate AS e
    WHERE e.StudentName = f.StudentName AND e.FeeName = dd.Oid AND e.Cancel = 0 AND e.GCRecord IS NULL) AS ed
WHERE f.Pick = 1
COMMIT TRANSACTION
GO

-- Func.UpdateScore: SubjectScoreUpdate '<year Oid>','<school Oid>','<ProgressEntry Oid>' (null: every progress entry
-- of the year and school; the progress generation passes the entry it has just made). Rebuilds each entry's
-- SubjectScore rows (the entry's SubjectScore collection): per subject, one row per eScore with its Mark, from the
-- entry's SubjectFinalGrade rows, counted as the generation counts them (absent students left out of the marks and
-- of the pass and fail counts; the percentages over the entry's students, as ProgressEntry.PassPer).
CREATE PROCEDURE SubjectScoreUpdate
    @AcademicYearId uniqueidentifier,
    @SchoolId uniqueidentifier,
    @ProgressEntryId uniqueidentifier = NULL
AS
SET NOCOUNT ON
SET XACT_ABORT ON
DECLARE @Pass uniqueidentifier = (SELECT TOP 1 Oid FROM ConstantInfo WHERE constantName = 97 AND ShortDesc = 'P' AND GCRecord IS NULL)
DECLARE @Fail uniqueidentifier = (SELECT TOP 1 Oid FROM ConstantInfo WHERE constantName = 97 AND ShortDesc = 'F' AND GCRecord IS NULL)
SELECT Oid INTO #Entry FROM ProgressEntry
WHERE AcademicYearId = @AcademicYearId AND SchoolId = @SchoolId AND GCRecord IS NULL
    AND (@ProgressEntryId IS NULL OR Oid = @ProgressEntryId)
SELECT g.ProgressEntry, g.SubjectName,
    (SELECT TOP 1 t.SubjectTeacher FROM SubjectFinalGrade AS t WHERE t.ProgressEntry = g.ProgressEntry
        AND t.SubjectName = g.SubjectName AND t.SubjectTeacher IS NOT NULL AND t.GCRecord IS NULL) AS SubjectTeacher,
    MAX(CASE WHEN g.Absent = 0 THEN g.TotalMarksEarned END) AS Highest,
    MIN(CASE WHEN g.Absent = 0 THEN g.TotalMarksEarned END) AS Lowest,
    AVG(CASE WHEN g.Absent = 0 THEN g.TotalMarksEarned END) AS Average,
    COUNT(CASE WHEN g.Absent = 0 AND g.Result = @Pass THEN 1 END) AS Passed,
    COUNT(CASE WHEN g.Absent = 0 AND g.Result = @Fail THEN 1 END) AS Failed,
    (SELECT COUNT(*) FROM ProgressEntryDetail AS d WHERE d.ProgressEntry = g.ProgressEntry AND d.GCRecord IS NULL) AS Students
INTO #Score
FROM SubjectFinalGrade AS g
INNER JOIN #Entry AS e ON e.Oid = g.ProgressEntry
WHERE g.GCRecord IS NULL
GROUP BY g.ProgressEntry, g.SubjectName

BEGIN TRANSACTION
DELETE FROM SubjectScore WHERE ProgressEntry IN (SELECT Oid FROM #Entry)
-- Score: 0 Highest, 1 Lowest, 2 Average, 3 Pass, 4 Fail, 5 Fail%, 6 Pass%, 7 Total (eScore).
INSERT INTO SubjectScore (Oid, ProgressEntry, SubjectName, SubjectTeacher, Score, Mark, OptimisticLockField)
SELECT NEWID(), s.ProgressEntry, s.SubjectName, s.SubjectTeacher, v.Score, ISNULL(v.Mark, 0), 0
FROM #Score AS s
CROSS APPLY (VALUES (0, s.Highest), (1, s.Lowest), (2, s.Average), (3, s.Passed), (4, s.Failed),
    (5, CASE WHEN s.Students > 0 THEN s.Failed * 100.0 / s.Students END),
    (6, CASE WHEN s.Students > 0 THEN s.Passed * 100.0 / s.Students END), (7, s.Students)) AS v (Score, Mark)
COMMIT TRANSACTION
GO

-- Func.UpdateStockLedger ("Reload Stock" on Closing Stock): StockLedgerUpdate @FinanceYearId, @SchoolId, @ItemId (null:
-- every item). Rebuilds the finance year's StockLedger rows from the documents its InwardID, IssueID and ConsID point
-- to, under one ClosingStock row per department and item (made when missing): purchase inwards into their department,
-- issues out of IssueDept and into ReceivedDept, consumption out of Department and into TransferDepartment; cancelled
-- documents left out, as ItemOpening.CurrentItemStock leaves them out. StockQty is the running stock of the row's
-- department, in date order; ClosingStock.StockQty the department's stock at the end of the year.
CREATE PROCEDURE StockLedgerUpdate
    @FinanceYearId uniqueidentifier,
    @SchoolId uniqueidentifier,
    @ItemId uniqueidentifier = NULL
AS
SET NOCOUNT ON
SET XACT_ABORT ON
-- Seq follows each INSERT's ORDER BY, so a day's inwards come before its issues and consumption.
CREATE TABLE #Move (Seq int IDENTITY, Store uniqueidentifier, ItemName uniqueidentifier, TransDate datetime, TransNo int,
    Department uniqueidentifier, ReceivedDept uniqueidentifier, Source nvarchar(100), InQty float, OutQty float,
    InwardID uniqueidentifier, IssueID uniqueidentifier, ConsID uniqueidentifier)
INSERT INTO #Move (Store, ItemName, TransDate, TransNo, Department, ReceivedDept, Source, InQty, OutQty, InwardID)
SELECT m.Department, d.ItemName, m.InwardDate, m.SequentialNumber, m.Department, NULL, 'Inward', d.Quantity, 0, d.Oid
FROM PurchaseInWardDetails AS d
INNER JOIN PurchaseInWardMaster AS m ON m.Oid = d.PurchaseMasterId AND m.Cancel = 0 AND m.GCRecord IS NULL
WHERE m.FinanceYearId = @FinanceYearId AND m.SchoolId = @SchoolId AND d.GCRecord IS NULL AND (@ItemId IS NULL OR d.ItemName = @ItemId)
ORDER BY m.SequentialNumber
INSERT INTO #Move (Store, ItemName, TransDate, TransNo, Department, ReceivedDept, Source, InQty, OutQty, IssueID)
SELECT k.Store, d.ItemName, m.IssueDate, m.SequentialNumber, m.IssueDept, m.ReceivedDept, 'Issue',
    d.Quantity * k.Incoming, d.Quantity * (1 - k.Incoming), d.Oid
FROM ItemGeneralDetail AS d
INNER JOIN ItemGeneralMaster AS m ON m.Oid = d.IssueNo AND m.Cancel = 0 AND m.GCRecord IS NULL
CROSS APPLY (VALUES (m.IssueDept, 0), (m.ReceivedDept, 1)) AS k (Store, Incoming)
WHERE m.FinanceYearId = @FinanceYearId AND m.SchoolId = @SchoolId AND d.GCRecord IS NULL AND (@ItemId IS NULL OR d.ItemName = @ItemId)
ORDER BY m.SequentialNumber
INSERT INTO #Move (Store, ItemName, TransDate, TransNo, Department, ReceivedDept, Source, InQty, OutQty, ConsID)
SELECT k.Store, d.ItemName, m.Date, m.SequentialNumber, m.Department, m.TransferDepartment, 'Consumed',
    d.Quantity * k.Incoming, d.Quantity * (1 - k.Incoming), d.Oid
FROM ItemConsumptionDetail AS d
INNER JOIN ItemConsumption AS m ON m.Oid = d.EntryNo AND m.GCRecord IS NULL
CROSS APPLY (VALUES (m.Department, 0), (m.TransferDepartment, 1)) AS k (Store, Incoming)
WHERE m.FinanceYearId = @FinanceYearId AND m.SchoolId = @SchoolId AND d.Cancel = 0 AND d.GCRecord IS NULL
    AND (@ItemId IS NULL OR d.ItemName = @ItemId)
ORDER BY m.SequentialNumber
DELETE FROM #Move WHERE Store IS NULL

BEGIN TRANSACTION
DELETE FROM StockLedger
WHERE FinanceYearId = @FinanceYearId AND SchoolId = @SchoolId AND (@ItemId IS NULL OR ItemName = @ItemId)
INSERT INTO ClosingStock (Oid, SequentialNumber, Department, ItemName, StockQty, SchoolId, OptimisticLockField)
SELECT NEWID(), n.Number + ROW_NUMBER() OVER (ORDER BY k.Store, k.ItemName), k.Store, k.ItemName, 0, @SchoolId, 0
FROM (SELECT DISTINCT Store, ItemName FROM #Move) AS k
CROSS JOIN (SELECT ISNULL(MAX(SequentialNumber), 0) AS Number FROM ClosingStock) AS n
WHERE NOT EXISTS (SELECT 1 FROM ClosingStock AS c WHERE c.SchoolId = @SchoolId AND c.Department = k.Store
    AND c.ItemName = k.ItemName AND c.GCRecord IS NULL)
INSERT INTO StockLedger (Oid, ClosingID, SNo, TransDate, TransNo, Department, ReceivedDept, ItemName, Source, InQty,
    OutQty, StockQty, InwardID, IssueID, ConsID, SchoolId, FinanceYearId, OptimisticLockField)
SELECT NEWID(), c.Oid, ROW_NUMBER() OVER (PARTITION BY c.Oid ORDER BY mv.TransDate, mv.Seq), mv.TransDate, mv.TransNo,
    mv.Department, mv.ReceivedDept, mv.ItemName, mv.Source, mv.InQty, mv.OutQty,
    SUM(mv.InQty - mv.OutQty) OVER (PARTITION BY c.Oid ORDER BY mv.TransDate, mv.Seq ROWS UNBOUNDED PRECEDING),
    mv.InwardID, mv.IssueID, mv.ConsID, @SchoolId, @FinanceYearId, 0
FROM #Move AS mv
INNER JOIN ClosingStock AS c ON c.SchoolId = @SchoolId AND c.Department = mv.Store AND c.ItemName = mv.ItemName AND c.GCRecord IS NULL
UPDATE ClosingStock
SET StockQty = ISNULL((SELECT SUM(l.InQty - l.OutQty) FROM StockLedger AS l WHERE l.ClosingID = ClosingStock.Oid
    AND l.FinanceYearId = @FinanceYearId AND l.GCRecord IS NULL), 0)
WHERE SchoolId = @SchoolId AND GCRecord IS NULL AND (@ItemId IS NULL OR ItemName = @ItemId)
COMMIT TRANSACTION
GO
