/*
 * Stores one link between a Department and a Designation, one side of their many-to-many relation
 * on each end; Department is the left object and Designation the right.
 */
using System;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
namespace DevExpress.ExpressApp.DC.GeneratedClasses {
	public class IDepartment_Positions : DevExpress.ExpressApp.DC.ClassGeneration.DCIntermediateObject {
		Department _IDesignation_Departments_Link;
		[NonPersistentAttribute]
		object _LeftObject;
		Designation _IDepartment_Positions_Link;
		[NonPersistentAttribute]
		object _RightObject;
		public IDepartment_Positions(Session session) : base(session) { }
		/// <summary>
		/// The association name pairs this reference, which holds a Department, with
		/// Department.IDepartment_Positions_Positions__Links.
		/// </summary>
		[AssociationAttribute("ZalroTor.Module.BusinessObjects.Payroll.IDepartment_Positions")]
		public  Department IDesignation_Departments_Link {
			get {return _IDesignation_Departments_Link;}
			set {
				// Only non-null values update the cached left object, so setting null leaves
				// LeftObject at the previous department.
				if(value != null) {
					_LeftObject = value;
				}
				SetPropertyValue("IDesignation_Departments_Link", ref _IDesignation_Departments_Link, value);
			}
		}
		public override object LeftObject {
			get {
				return _LeftObject;
			}
		}
		public override Type LeftObjectType {
			get {
				return typeof(Department);
			}
		}
		[AssociationAttribute("ZalroTor.Module.BusinessObjects.Payroll.IDesignation_Departments")]
		public  Designation IDepartment_Positions_Link {
			get {return _IDepartment_Positions_Link;}
			set {
				// The same rule holds on the right side: a null Designation leaves RightObject
				// unchanged.
				if(value != null) {
					_RightObject = value;
				}
				SetPropertyValue("IDepartment_Positions_Link", ref _IDepartment_Positions_Link, value);
			}
		}
		public override object RightObject {
			get {
				return _RightObject;
			}
		}
		public override Type RightObjectType {
			get {
				return typeof(Designation);
			}
		}
	}
}
