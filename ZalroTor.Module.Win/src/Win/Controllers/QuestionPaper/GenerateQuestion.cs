/*
 * Fills an exam question paper with randomly chosen questions according to its question pattern.
 * The action is active only for ExamQuestionPaper detail views. On execution it deletes detail
 * rows from the front of the paper's collection. It then walks the pattern lines matching
 * PatternCode and each syllabus entry of every line. For each pair it draws distinct random
 * questions from the active QuestionDetail records for that class, subject, syllabus and question
 * type. Chosen questions become ExamQuestionPaperDetail rows created in the controller's object
 * space and added to the paper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Actions;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.QuestionPaper;

namespace ZalroTor.Module.Win.Controllers.QuestionPaper
{
    public partial class GenerateQuestion : ViewController<DetailView>
    {
        public GenerateQuestion()
        {
            InitializeComponent();
            RegisterActions(components);
            TargetViewType = ViewType.DetailView;
        }

        private void GenerateQuestion_Activated(object sender, EventArgs e)
        {
            dv = (DetailView)View;
            // The exact type is compared, so views of types derived from ExamQuestionPaper hide
            // the action.
            if (View.ObjectTypeInfo.Type == typeof(ExamQuestionPaper))
            {
                GenerateQuestions.Active.SetItemValue("ObjectType", ((View.ObjectTypeInfo.Type == typeof(ExamQuestionPaper))));
            }
            else
            {
                GenerateQuestions.Active.SetItemValue("ObjectType", false);
            }
        }

        private void GenerateQuestion_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            var aList = new HashSet<int>();
            int QuesCnt, SrecNo, QuesCount, QuesLen, nCount;
            // One Random instance serves the whole run, so all draws in a single execution come
            // from one sequence.
            Random r = new Random();
            if (e.CurrentObject is ExamQuestionPaper)
            {
                if (((ExamQuestionPaper)e.CurrentObject).ExamQuestionPaperDetail.Count > 0)
                {
                    for (int loop = 0; loop <= ((ExamQuestionPaper)e.CurrentObject).ExamQuestionPaperDetail.Count; loop++)
                    {
                        ((ExamQuestionPaper)e.CurrentObject).ExamQuestionPaperDetail[0].Delete();
                        if (((ExamQuestionPaper)e.CurrentObject).ExamQuestionPaperDetail.Count == 1 || loop < ((ExamQuestionPaper)e.CurrentObject).ExamQuestionPaperDetail.Count)
                            loop = 0;
                    }
                }
                var Qobj = ObjectSpace.GetObjects<QuestionPatternDetail>(CriteriaOperator.Parse("QuestionPatternNo = ?", ((ExamQuestionPaper)e.CurrentObject).PatternCode));
                if (Qobj.Count > 0)
                {
                    foreach (QuestionPatternDetail res in Qobj)
                    {
                        // Syllabus rows are linked to a pattern line through TitleNo, which holds
                        // that line's Oid.
                        IList<QuestionPatternSyllabus> Qsensobj = ObjectSpace.GetObjects<QuestionPatternSyllabus>(CriteriaOperator.Parse("TitleNo = ?", res.Oid));
                        if (Qsensobj.Count > 0)
                        {
                            foreach (QuestionPatternSyllabus lres in Qsensobj)
                            {
                                IList<QuestionDetail> question = ObjectSpace.GetObjects<QuestionDetail>(CriteriaOperator.Parse("QuestionType = ? And QMasterID.ClassName = ? And QMasterID.SubjectName = ? and QMasterID.SyllabusName=? and Active = 'true'", res.QuestionType, res.QuestionPatternNo.ClassName, res.QuestionPatternNo.SubjectName, lres.Syllabus));
                                if (question == null)
                                    return;
                                aList = new HashSet<int>();
                                // QuestionGiven applies to each syllabus entry separately, so a
                                // pattern line with two syllabus rows and QuestionGiven 4 can add
                                // up to 8 questions.
                                QuesCnt = res.QuestionGiven;
                                QuesCount = question.Count;
                                nCount = 0;
                                // Capping at the number of matching questions lets the draw loop
                                // finish. With QuestionGiven 5 and 3 matches, all 3 are taken in
                                // random order; with 10 matches, 5 distinct ones are picked.
                                if (QuesCount < QuesCnt)
                                {
                                    QuesLen = QuesCount;
                                }
                                else
                                {
                                    QuesLen = QuesCnt;
                                }
                                while (nCount < QuesLen)
                                {
                                    SrecNo = r.Next(0, QuesCount);
                                    // HashSet.Add returns false for an index already drawn for
                                    // this syllabus, so repeats are skipped without counting;
                                    // aList starts empty for every syllabus.
                                    if (aList.Add(SrecNo))
                                    {
                                        // Passing true makes the search include objects created
                                        // but not yet committed in this object space, so a
                                        // question added earlier in this run is not added twice.
                                        ExamQuestionPaperDetail qpdetail = ObjectSpace.FindObject<ExamQuestionPaperDetail>(CriteriaOperator.Parse("QuestionPaperCode = ? and QuestionNo = ?", (ExamQuestionPaper)e.CurrentObject, question[SrecNo]), true);
                                        if (qpdetail == null)
                                        {
                                            qpdetail = ObjectSpace.CreateObject<ExamQuestionPaperDetail>();
                                            qpdetail.QuestionPaperCode = (ExamQuestionPaper)e.CurrentObject;
                                            qpdetail.TitleNo = res;
                                            qpdetail.QuestionNo = question[SrecNo];
                                            ((ExamQuestionPaper)e.CurrentObject).ExamQuestionPaperDetail.Add(qpdetail);
                                        }
                                        // The counter grows even when the question was already on
                                        // the paper, so such a question still uses up one slot.
                                        nCount = nCount + 1;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
