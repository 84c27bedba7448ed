namespace DevExpress.ExpressApp.DC.GeneratedClasses {
}
