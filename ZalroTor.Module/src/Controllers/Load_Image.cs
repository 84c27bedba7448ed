/*
 * Adds a list-view action, captioned "Reset Image", that bulk-loads photos from a folder into
 * StudentMaster or StaffMaster records. OnActivated shows the action only on those two list views,
 * and the Execute handler picks the student or staff routine by the same type test. Each routine
 * lists the image files in a configured folder and strips the extension from each file name. It
 * matches the remainder against the record key (AdmissionNo or StaffCode), assigns the loaded
 * image to Photo and commits at once. A wait form reports progress and is closed by a finally
 * block.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using DevExpress.XtraSplashScreen;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects;

namespace ZalroTor.Module.Controllers
{
    /// <summary>
    /// The ListView type argument limits the controller to list views, and the constructor's
    /// TargetViewType repeats that restriction.
    /// </summary>
    public class Load_Image : ViewController<ListView>
    {

        public Load_Image()
        {
            // Creates the components container that RegisterActions receives on the next line.
            InitializeComponent();
            RegisterActions(components);

            this.TargetViewType = ViewType.ListView;

            // The action id is ImportImage in the ObjectsCreation category; the caption set next
            // replaces the visible text, and Execute is wired to the dispatching handler.
            actionImportImage = new SimpleAction(this, "ImportImage", DevExpress.Persistent.Base.PredefinedCategory.ObjectsCreation);
            actionImportImage.Caption = "Reset Image";
            actionImportImage.ImageName = "ModelEditor_Alphabetic";
            actionImportImage.Execute += new SimpleActionExecuteEventHandler(actionImportImage_Execute);


        }
        protected override void OnActivated()
        {
            base.OnActivated();
            // The test compares the runtime type's simple name, so only a view whose class is
            // named exactly ListView passes; every branch writes the same "ObjectType" key, so
            // each activation decides visibility afresh.
            if (View.GetType().Name == "ListView" && View.ObjectTypeInfo.Type == typeof(StudentMaster))
                actionImportImage.Active.SetItemValue("ObjectType", true);
            else if (View.GetType().Name == "ListView" && View.ObjectTypeInfo.Type == typeof (StaffMaster))
                actionImportImage.Active.SetItemValue("ObjectType", true);
            else
                actionImportImage.Active.SetItemValue("ObjectType", false);
        }
        /// <summary>
        /// Set from the current object space on each Execute and handed to the import routine.
        /// </summary>
        DevExpress.Xpo.Session mySession;
        /// <summary>
        /// Holds the image most recently loaded from disk; each matched file overwrites it before
        /// it is assigned to Photo.
        /// </summary>
        private Image _image;

        /// <summary>
        /// The wait form is shown before the try block, so it is up before any folder access that
        /// might throw.
        /// </summary>
        private void fnStaff(DevExpress.Xpo.Session session)
        {

            SplashScreenManager.ShowForm(typeof(WaitForm1));
            SplashScreenManager.Default.SetWaitFormCaption("Please Wait Preparing Staff Image ......");

            try
            {

                // Captions.StaffImageFile is used as a folder path; if the folder cannot be read,
                // GetFiles throws and the catch reports it in a message box.
                System.IO.DirectoryInfo ParentFolder = new System.IO.DirectoryInfo(Captions.StaffImageFile);
                // Four separate searches, one per extension, are joined through Union into one
                // array; files with any other extension are ignored.
                System.IO.FileInfo[] files = ParentFolder.GetFiles("*.bmp").Union(ParentFolder.GetFiles("*.jpg")).Union(ParentFolder.GetFiles("*.jpeg")).Union(ParentFolder.GetFiles("*.png")).ToArray();

                SplashScreenManager.Default.SetWaitFormCaption("Please Wait Update Image  ..........");
                foreach (var file in files)
                {
                    // The key is the file name with its extension text removed, e.g. S1024.jpg
                    // becomes S1024 and is looked up as StaffCode; a file with no matching staff
                    // record is skipped without notice.
                    StaffMaster objStaff = base.ObjectSpace.FindObject<StaffMaster>(CriteriaOperator.Parse("StaffCode = ?", file.Name.Replace(file.Extension, "")));

                    if (objStaff != null)
                    {
                        SplashScreenManager.Default.SetWaitFormDescription(objStaff.StaffName + " ( " + objStaff.StaffCode + " ) Updated");
                      
                        // Image.FromFile decodes the file; an unreadable or non-image file throws,
                        // which ends the whole loop through the catch and leaves the remaining
                        // files unprocessed.
                        _image = Image.FromFile(file.FullName);
                          
                        objStaff.Photo = _image ;

                        objStaff.Save();
                        // Committing inside the loop saves each photo separately, so records
                        // updated before a failure keep their new photo.
                        base.ObjectSpace.CommitChanges();
                    }
                }

                SplashScreenManager.Default.SetWaitFormCaption("Completed ...");
                SplashScreenManager.Default.SetWaitFormDescription("Thank U Bye ....");
            }

            catch (Exception ex)
            {
                SplashScreenManager.CloseForm(false);
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                SplashScreenManager.CloseForm(false);
            }
        }

        /// <summary>
        /// Mirrors fnStaff, differing only in the source folder (Captions.StudentImageFile), the
        /// key property (AdmissionNo) and the progress text.
        /// </summary>
        private void fnStudent(DevExpress.Xpo.Session session)
        {
            SplashScreenManager.ShowForm(typeof(WaitForm1));
            SplashScreenManager.Default.SetWaitFormCaption("Please Wait Preparing Student Image ......");

            try
            {

                System.IO.DirectoryInfo ParentFolder = new System.IO.DirectoryInfo(Captions.StudentImageFile);
                System.IO.FileInfo[] files = ParentFolder.GetFiles("*.bmp").Union(ParentFolder.GetFiles("*.jpg")).Union(ParentFolder.GetFiles("*.jpeg")).Union(ParentFolder.GetFiles("*.png")).ToArray();


                SplashScreenManager.Default.SetWaitFormCaption("Please Wait Update Image  ..........");
                foreach (var file in files)
                {
                    // e.g. A2023-15.png becomes A2023-15 and is matched against AdmissionNo.
                    StudentMaster objStudent = base.ObjectSpace.FindObject<StudentMaster>(CriteriaOperator.Parse("AdmissionNo = ?", file.Name.Replace(file.Extension, "")));

                    if (objStudent != null)
                    {
                        SplashScreenManager.Default.SetWaitFormDescription(objStudent.StudentName + " ( " + objStudent.AdmissionNo + " ) Updated");

                        _image = Image.FromFile(file.FullName);
                       objStudent.Photo = _image;

                        objStudent.Save();
                        base.ObjectSpace.CommitChanges();
                    }

                }
                
                SplashScreenManager.Default.SetWaitFormCaption("Completed ...");
                SplashScreenManager.Default.SetWaitFormDescription("Thank U Bye ....");



            }

            catch (Exception ex)
            {
                SplashScreenManager.CloseForm(false);
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
            }

            finally
            {
                SplashScreenManager.CloseForm(false);
            }
        }


        /// <summary>
        /// Builds a path under a relative Images folder: a name that parses as a 32-digit hex GUID
        /// ("N" format) is nested by its first four characters, e.g. 3f2a… goes to
        /// Images\3\f\2\a\3f2a…, while any other name goes straight into Images.
        /// </summary>
        private string GetImageFilePath(string fileName)
        {
            string directoryName = "Images";
            Guid imageId;
            if (Guid.TryParseExact(fileName, "N", out imageId))
            {
                directoryName = Path.Combine(directoryName, fileName.Substring(0, 1),
                    fileName.Substring(1, 1), fileName.Substring(2, 1),
                    fileName.Substring(3, 1));
            }
            // CreateDirectory creates every missing level and does nothing if the folder exists,
            // so the returned path's folder is present.
            Directory.CreateDirectory(directoryName);
            return Path.Combine(directoryName, fileName);
        }

        
        void actionImportImage_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            // The object space is cast to XPObjectSpace to reach its XPO Session; the dispatch
            // below uses the same type test as OnActivated, and nothing runs if neither type
            // matches.
            mySession = ((XPObjectSpace)(ObjectSpace)).Session;
            if (View.GetType().Name == "ListView" && View.ObjectTypeInfo.Type == typeof(StudentMaster))
                fnStudent(mySession);
            else if (View.GetType().Name == "ListView" && View.ObjectTypeInfo.Type == typeof(StaffMaster))
                fnStaff(mySession);
        }

        /// <summary>
        /// Releases the components container only on explicit disposal, then lets the base
        /// controller clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }
        private IContainer components = null;
        private SimpleAction actionImportImage;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
