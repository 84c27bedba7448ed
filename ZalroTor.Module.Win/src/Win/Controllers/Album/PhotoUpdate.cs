/*
 * Adds two bulk photo actions to list views: one loads image files from disk into photo
 * properties, and the other writes stored gallery photos out to a chosen folder. OnActivated
 * decides which action is visible for the current object type and the PhotoBulkUpload setting.
 * Uploading follows one of two paths. For the gallery type it imports every image under a
 * configured root folder, creating new records and committing them in small batches. For student
 * and staff masters it fills the Photo of each selected record from a file named after its
 * admission number or staff code. Downloading reads the gallery records for the current school and
 * academic year and saves each photo into a subfolder named after its category.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ListView = DevExpress.ExpressApp.ListView;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Templates;
using DevExpress.LookAndFeel;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using ZalroTor.Module.BusinessObjects.Album;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.StudentInfo;

namespace ZalroTor.Module.Win.Controllers.Album;

public class PhotoUpdate : ViewController<ListView> {
    /// <summary>
    /// Upload action, bound to F12; it is shown only for the three types that OnActivated checks.
    /// </summary>
    private SimpleAction UPhoto;
    /// <summary>
    /// Download action, bound to F11; it is shown only for the gallery type.
    /// </summary>
    private SimpleAction DPhoto;
    /// <summary>
    /// Container filled by InitializeComponent and released in Dispose.
    /// </summary>
    private IContainer components = null;

    public PhotoUpdate() {
        InitializeComponent();

        RegisterActions(components);

        UPhoto = new SimpleAction(this, "UPhoto", PredefinedCategory.Filters) {
            Caption = "Photo Upload",
            Shortcut = "F12",
            ImageName = "Action_Workflow_Activate",
            ToolTip = "New Or Update Student Image",
            PaintStyle = ActionItemPaintStyle.CaptionAndImage
        };
        UPhoto.Execute += UPhoto_Execute;

        DPhoto = new SimpleAction(this, "DPhoto", PredefinedCategory.Filters) {
            Caption = "Photo Dowmload",
            Shortcut = "F11",
            ImageName = "Action_Workflow_Deactivate",
            ToolTip = "Image Download",
            PaintStyle = ActionItemPaintStyle.CaptionAndImage
        };
        DPhoto.Execute += DPhoto_Execute;
    }

    protected override void OnActivated() {
        base.OnActivated();


        // Both actions are switched off first under the same "ObjectType" key, so a view that
        // matches none of the branches below keeps them hidden.
        UPhoto.Active.SetItemValue("ObjectType", false);
        DPhoto.Active.SetItemValue("ObjectType", false);


        // Any of these branches needs Captions.PhotoBulkUpload to be true; if it is false, both
        // actions stay inactive for every type.
        if (View.ObjectTypeInfo.Type == typeof(StudentMaster) && Captions.PhotoBulkUpload)
            UPhoto.Active.SetItemValue("ObjectType", true);
        else if (View.ObjectTypeInfo.Type == typeof(StaffMaster) && Captions.PhotoBulkUpload)
            UPhoto.Active.SetItemValue("ObjectType", true);
        else if (View.ObjectTypeInfo.Type == typeof(CustomListEditorDemoObject) && Captions.PhotoBulkUpload) {
            UPhoto.Active.SetItemValue("ObjectType", true);
            DPhoto.Active.SetItemValue("ObjectType", true);
        }
    }

    protected override void OnViewControlsCreated() {
        base.OnViewControlsCreated();
    }

    protected override void OnDeactivated() {
        base.OnDeactivated();
    }

    private void DPhoto_Execute(object sender, SimpleActionExecuteEventArgs e) {
        var dlg = new FolderBrowserDialog();

        // Any result other than Cancel continues, and the selected folder becomes the root of the
        // export.
        if (dlg.ShowDialog() != DialogResult.Cancel) {
            var fileName = dlg.SelectedPath;

            // Only gallery records for the current user's school and the current academic year are
            // exported.
            var collGal = ObjectSpace.GetObjects<CustomListEditorDemoObject>(
                CriteriaOperator.Parse(
                    "SchoolId = CurrentUserSchoolId() and AcademicYearId = CurrentAcademicYearId()"));

            if (collGal.Count > 0) {
                // If no image type has been configured, it defaults to "Jpg".
                if (Captions.ImageType == null) Captions.ImageType = "Jpg";

                SplashScreenManager.ShowForm(typeof(WaitForm1));
                SplashScreenManager.Default.SetWaitFormCaption("Please Wait Photo Downloading ..........");
                // The empty catch wraps the whole loop, so the first photo that fails to save ends
                // the export silently, and the wait form still closes.
                try {
                    foreach (var data in collGal) {
                        // Each record goes into a subfolder named after its Categories value,
                        // created when missing, which mirrors the folder layout that the gallery
                        // upload reads.
                        var path = $"{fileName}\\{data.Categories}";
                        var di = new DirectoryInfo(path);
                        if (!di.Exists) di.Create();
                        path = $"{path}\\{data.Title}";
                        SplashScreenManager.Default.SetWaitFormDescription($"Image Name : {data.Title}");
                        data.Photo.Save(path);
                    }
                } catch {
                }

                SplashScreenManager.CloseForm();
            }
        }
    }

    private void UPhoto_Execute(object sender, SimpleActionExecuteEventArgs e) {
        // Gallery import: does nothing when no PhotoGallery root folder is configured.
        if (View.ObjectTypeInfo.Type == typeof(CustomListEditorDemoObject)) {
            if (Captions.PhotoGallery != null && Captions.PhotoGallery != "") {
                // Counts new records since the last commit; it is declared outside the folder
                // loop, so the count carries over between folders.
                var val = 0;
                // Returns every subfolder at any depth but not the root itself, so images placed
                // directly in the root are not imported.
                var fileEntries = Directory.GetDirectories(Captions.PhotoGallery, "*", SearchOption.AllDirectories);

                foreach (var fileName in fileEntries) {
                    // The folder's own name becomes the Categories value of every image found in
                    // it.
                    var categoriesName = new DirectoryInfo(fileName).Name;
                    var di = new DirectoryInfo(fileName);
                    var Images = di.GetFiles("*.bmp")
                        .Union(di.GetFiles("*.jpg"))
                        .Union(di.GetFiles("*.jpeg"))
                        .Union(di.GetFiles("*.png"))
                        .Union(di.GetFiles("*.gif"))
                        .Union(di.GetFiles("*.tiff"))
                        .Union(di.GetFiles("etc")).ToArray();

                    // The wait form is shown and closed once for each folder rather than once for
                    // the whole import.
                    SplashScreenManager.ShowForm(typeof(WaitForm1));
                    SplashScreenManager.Default.SetWaitFormCaption("Please Wait Photo Uploading ..........");
                    try {
                        var school = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                        var academicYear =
                            ObjectSpace.FindObject<AcademicYearMaster>(
                                CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));

                        foreach (var currnetImage in Images) {
                            try {
                                var imageName = currnetImage.Name;
                                var imgGallery = Image.FromFile(currnetImage.FullName);

                                // An image is skipped when a record with the same Title (the file
                                // name with its extension) already exists for this school and
                                // year, so running the import again adds only new files.
                                var dataImage =
                                    ObjectSpace.FindObject<CustomListEditorDemoObject>(
                                        CriteriaOperator.Parse(
                                            "SchoolId = CurrentUserSchoolId() and AcademicYearId = CurrentAcademicYearId() and Title = ? ",
                                            imageName));

                                if (dataImage == null) {
                                    SplashScreenManager.Default.SetWaitFormDescription($"Image Name : {imageName}");

                                    var galleryData = ObjectSpace.CreateObject<CustomListEditorDemoObject>();

                                    galleryData.Title = imageName;
                                    galleryData.Photo = imgGallery;
                                    galleryData.Categories = categoriesName;
                                    galleryData.SchoolId = school;
                                    galleryData.AcademicYearId = academicYear;
                                    galleryData.Save();

                                    val++;
                                }

                                // Commits in batches of three: after the third new record val is
                                // 3, so the changes are committed and the counter goes back to 0.
                                if (val > 2) {
                                    val = 0;
                                    SplashScreenManager.Default.SetWaitFormDescription("Update & Refresh Processing .....");
                                    ObjectSpace.CommitChanges();
                                }
                            } catch {
                                var resOpt = XtraMessageBox.Show(UserLookAndFeel.Default, "Overload Continue .......? ",
                                    "Information!", MessageBoxButtons.RetryCancel, MessageBoxIcon.Asterisk);

                                ObjectSpace.CommitChanges();
                                if (resOpt == DialogResult.Cancel) {
                                    SplashScreenManager.CloseForm();
                                    return;
                                }
                            }
                        }

                        // Commits the records left over from the last incomplete batch, for
                        // example two records after five new images.
                        if (Images.Length > 0 && val > 0) {
                            SplashScreenManager.Default.SetWaitFormDescription("Update & Refresh Processing .....");
                            ObjectSpace.CommitChanges();
                        }

                        // Reloads the objects in the view so that the newly committed records
                        // appear.
                        ObjectSpace.Refresh();
                    } catch {
                    }

                    SplashScreenManager.CloseForm();
                }
            }
        } else {
            // The answer sets the overwrite rule: Yes replaces existing photos, No fills in only
            // records that have no photo, and Cancel skips the update.
            var res = XtraMessageBox.Show(UserLookAndFeel.Default, "Are you Confirm Image Overright .......? ",
                "Information!", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
            if ((View.ObjectTypeInfo.Type == typeof(StaffMaster) || View.ObjectTypeInfo.Type == typeof(StudentMaster)) &&
                View != null && res != DialogResult.Cancel) {
                var selectObjects = new ArrayList();
                var val = 0;
                // Selected rows are fetched into this controller's ObjectSpace so that their
                // changes are committed by the single commit at the end.
                if (e.SelectedObjects.Count > 0)
                    foreach (var data in e.SelectedObjects) {
                        if (View.ObjectTypeInfo.Type == typeof(StudentMaster))
                            selectObjects.Add((StudentMaster)ObjectSpace.GetObject(data));
                        else
                            selectObjects.Add((StaffMaster)ObjectSpace.GetObject(data));
                    }
                else
                    selectObjects = (ArrayList)e.SelectedObjects;

                if (selectObjects.Count > 0) {
                    SplashScreenManager.ShowForm(typeof(WaitForm1));
                    SplashScreenManager.Default.SetWaitFormCaption(
                        $"Please Wait ( {Captions.ImageType} ) Photo Uploading ..........");

                    if (View.ObjectTypeInfo.Type == typeof(StudentMaster))
                        foreach (StudentMaster data in selectObjects)
                            try {
                                // The file is looked up as StudentImageFile\AdmissionNo.ImageType,
                                // so the image files must be named after the admission number with
                                // the configured extension.
                                var fileName = $"{Captions.StudentImageFile}\\{data.AdmissionNo}.{Captions.ImageType}";

                                // A missing or unreadable file makes Image.FromFile throw, and the
                                // empty catch skips that student without a message. The file is
                                // loaded a second time below for the value that is actually
                                // stored.
                                var img = Image.FromFile(GetImageFilePath(fileName));
                                if (img != null)
                                    if (data.Photo == null || res == DialogResult.Yes) {
                                        SplashScreenManager.Default.SetWaitFormDescription($"Student Name : {data.StudentName}");
                                        data.Photo = Image.FromFile(GetImageFilePath(fileName));
                                        data.Save();
                                        val++;
                                    }
                            } catch (Exception) {
                            }
                    else
                        foreach (StaffMaster data in selectObjects)
                            try {
                                // Staff files follow the same pattern, keyed by StaffCode under
                                // StaffImageFile.
                                var fileName = $"{Captions.StaffImageFile}\\{data.StaffCode}.{Captions.ImageType}";
                                var img = Image.FromFile(GetImageFilePath(fileName));
                                if (img != null)
                                    if (data.Photo == null || res == DialogResult.Yes) {
                                        SplashScreenManager.Default.SetWaitFormDescription($"Staff Name : {data.StaffCode}");
                                        data.Photo = Image.FromFile(GetImageFilePath(fileName));
                                        data.Save();
                                        val++;
                                    }
                            } catch (Exception) {
                            }


                    // Commits only when at least one photo was assigned; otherwise the wait form
                    // just reports that nothing was updated.
                    if (val > 0) {
                        SplashScreenManager.Default.SetWaitFormDescription("Update & Refresh Processing .....");
                        ObjectSpace.CommitChanges();
                        ObjectSpace.Refresh();
                    } else {
                        SplashScreenManager.Default.SetWaitFormDescription("Image Not Update Processing .....");
                    }

                    SplashScreenManager.CloseForm();
                }
            }
        }
    }

    /// <summary>
    /// Builds the lookup path under an "Images" folder and creates that folder if needed.
    /// Path.Combine returns fileName unchanged when it is rooted, so the folder prefix only matters
    /// for relative names.
    /// </summary>
    private string GetImageFilePath(string fileName) {
        string dir = "Images";
        // Only a bare 32-hex-digit GUID in "N" format gets four levels of one-character subfolders
        // (a name beginning abcd resolves to Images\a\b\c\d\name). The composed
        // folder\code.extension names never parse, so for them only "Images" is used.
        if (Guid.TryParseExact(fileName, "N", out var guid))
            dir = Path.Combine(dir, fileName.Substring(0, 1), fileName.Substring(1, 1), fileName.Substring(2, 1),
                fileName.Substring(3, 1));
        Directory.CreateDirectory(dir);
        return Path.Combine(dir, fileName);
    }

    /// <summary>
    /// Releases the component container along with the controller.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        components = new Container();
    }
}
