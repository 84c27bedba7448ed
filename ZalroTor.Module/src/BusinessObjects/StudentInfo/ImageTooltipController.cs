/*
 * Attaches a DevExpress tooltip controller to the grid of a list view and builds a rich tooltip
 * for the cell under the mouse. Image-typed columns show the cell's own image. Cells captioned
 * "Staff Code" or "Admission No" look up a staff, student or student-section record through the
 * view's object space and show its photo and HTML summary. The grid editor is stored once when the
 * view's controls are created and read again on every hover. Errors raised while building a
 * tooltip are discarded, so the hover simply shows nothing.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using System.ComponentModel;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Validation;
using DevExpress.Data.Filtering;
using ZalroTor.Module.Utils;
using System.Drawing;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;

namespace ZalroTor.Module.BusinessObjects.StudentInfo
{
    public class ImageTooltipController : DevExpress.ExpressApp.ViewController<ListView>
    {
        /// <summary>
        /// Set when the view's controls are created. It stays null when the view's editor is not a
        /// grid, but then no handler is attached, so the hover handler only runs once this field
        /// holds the editor.
        /// </summary>
        GridListEditor gridListEditor;

        /// <summary>
        /// Runs after the view's controls exist, because the grid control must be created before a
        /// tooltip controller can be assigned to it.
        /// </summary>
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
            gridListEditor = View.Editor as GridListEditor;
            if (gridListEditor != null)
            {
                // A fresh controller is created for each view and replaces whatever controller the
                // grid already had.
                ToolTipController tooltipController = new ToolTipController();
                gridListEditor.Grid.ToolTipController = tooltipController;
                tooltipController.GetActiveObjectInfo += new ToolTipControllerGetActiveObjectInfoEventHandler(tooltipController_GetActiveObjectInfo);
            }
        }

        /// <summary>
        /// Invoked by the tooltip controller as the mouse moves. When no branch matches, e.Info is
        /// left unset and no tooltip appears.
        /// </summary>
        void tooltipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.SelectedControl is DevExpress.XtraGrid.GridControl)
            {
                // Wraps every lookup, so a failed hit test, cast or query produces no tooltip
                // instead of an error during mouse movement.
                try
                {
                    // Converts the mouse position, given in grid-control coordinates, into the row
                    // handle and column under the pointer.
                    GridHitInfo hInfo = gridListEditor.GridView.CalcHitInfo(e.ControlMousePosition);
                    // The column type must equal Image exactly. Columns declared with a derived
                    // type do not match and fall through to the caption checks.
                    if (hInfo.InRowCell && hInfo.Column != null && hInfo.Column.ColumnType == typeof(Image))
                    {
                        ToolTipControlInfo info = new ToolTipControlInfo();
                        ToolTipItem item = new ToolTipItem();
                        item.Text = "";


                        item.ImageToTextDistance = 1;
                        item.AllowHtmlText = DevExpress.Utils.DefaultBoolean.Default;
                        // A cell value that is not an Image gives null, so the tooltip then has a
                        // title but no picture.
                        item.Image = gridListEditor.GridView.GetRowCellValue(hInfo.RowHandle, hInfo.Column) as Image;
                        // Keys the tooltip to the cell, for example column 2 and row handle 5
                        // become "2 5". Each cell therefore gets its own key as the pointer moves.
                        info.Object = string.Format("{0} {1}", hInfo.Column.VisibleIndex, hInfo.RowHandle);
                        info.ImmediateToolTip = true;

                        info.IconType = DevExpress.Utils.ToolTipIconType.Hand;
                        info.Title = "Student Profile";
                        info.Interval = 50;
                        info.SuperTip = new SuperToolTip();
                        info.SuperTip.Items.Add(item);
                        e.Info = info;
                    }
                    else
                         if (hInfo.InRowCell && hInfo.Column.Caption == "Staff Code")
                    {
                        // A value that is not a string gives null, and the lookup below then
                        // searches for a null staff code.
                        string staffCode = gridListEditor.GridView.GetRowCellValue(hInfo.RowHandle, hInfo.Column) as string;
                        var objectSpace = View.ObjectSpace;
                        // The grid's Tag string picks which table the code refers to. Any other
                        // tag gives no staff tooltip.
                        if (e.SelectedControl.Tag.ToString() == "testtable=Staff Master")
                        {
                           // Gives the first StaffMaster whose StaffCode equals the cell value, or
                           // null when none exists, in which case no tooltip is set.
                           ZalroTor.Module.BusinessObjects.StaffInfo.StaffMaster staffMaster = objectSpace.FindObject<ZalroTor.Module.BusinessObjects.StaffInfo.StaffMaster>(CriteriaOperator.Parse("StaffCode=?", staffCode));
                            if (staffMaster != null)
                            {
                                ToolTipControlInfo info = new ToolTipControlInfo();
                                ToolTipItem item = new ToolTipItem();

                                item.ImageToTextDistance = 10;
                                Image img = staffMaster.Photo;
                                item.Text = staffMaster.GetCustomerInfoHtml();
                                item.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
                                // The photo is resized to 120 by 120 only when one is present.
                                // Otherwise the tooltip shows text only.
                                if (img != null) item.Image = img.CreateImage(120, 120);
                                info.Object = string.Format("{0} {1}", hInfo.Column.VisibleIndex, hInfo.RowHandle);
                                info.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
                                info.IconType = DevExpress.Utils.ToolTipIconType.Hand;
                                info.ImmediateToolTip = true;
                                info.Interval = 50;
                                info.Title = "Staff Profile";
                                info.SuperTip = new SuperToolTip();
                                info.SuperTip.Items.Add(item);
                                e.Info = info;
                            }
                        }
                    }
                    else if (hInfo.InRowCell && hInfo.Column.Caption == "Admission No")
                    {
                        string admissionNo = gridListEditor.GridView.GetRowCellValue(hInfo.RowHandle, hInfo.Column) as string;
                        var objectSpace = View.ObjectSpace;
                        // With the Student Master tag the student record is looked up directly.
                        // Any other tag falls back to the student's section record.
                        if (e.SelectedControl.Tag.ToString() == "testtable=Student Master")
                        {
                            StudentMaster stuMaster = objectSpace.FindObject<StudentMaster>(CriteriaOperator.Parse("AdmissionNo=?", admissionNo));
                            if (stuMaster != null)
                            {
                                ToolTipControlInfo info = new ToolTipControlInfo();
                                ToolTipItem item = new ToolTipItem();

                                item.ImageToTextDistance = 10;
                                Image img = stuMaster.Photo;
                                item.Text = stuMaster.GetCustomerInfoHtml();
                                item.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
                                if (img != null) item.Image = img.CreateImage(120, 120);
                                info.Object = string.Format("{0} {1}", hInfo.Column.VisibleIndex, hInfo.RowHandle);
                                info.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
                                info.IconType = DevExpress.Utils.ToolTipIconType.Hand;
                                info.ImmediateToolTip = true;
                                info.Interval = 50;
                                info.Title = "Student Profile";
                                info.SuperTip = new SuperToolTip();
                                info.SuperTip.Items.Add(item);
                                e.Info = info;
                            }
                        }
                        else
                        {
                            // Matches the section whose student has this admission number, limited
                            // to the academic year that the CurrentAcademicYearId() criteria
                            // function returns.
                            StudentSection section = objectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("AcademicYearId = CurrentAcademicYearId() and  StudentName.AdmissionNo=?", admissionNo));
                            if (section != null)
                            {
                                ToolTipControlInfo info = new ToolTipControlInfo();
                                ToolTipItem item = new ToolTipItem();

                                item.ImageToTextDistance = 10;
                                Image img =section.Photo;
                                item.Text = section.GetCustomerInfoHtml();
                                item.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
                                if (img != null) item.Image = img.CreateImage(120, 120);
                                info.Object = string.Format("{0} {1}", hInfo.Column.VisibleIndex, hInfo.RowHandle);
                                info.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
                                info.IconType = DevExpress.Utils.ToolTipIconType.Hand;
                                info.ImmediateToolTip = true;
                                info.Interval = 50;
                                info.Title = "Student Profile";
                                info.SuperTip = new SuperToolTip();
                                info.SuperTip.Items.Add(item);
                                e.Info = info;
                            }
                        }
                    }
                }
                catch { }
            }
        }
    }
}
