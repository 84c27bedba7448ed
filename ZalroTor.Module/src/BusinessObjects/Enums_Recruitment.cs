/*
 * Declares value lists for gender, marital status, employment, results, transfers and task
 * progress; ImageName and DisplayName attributes give members their icon or caption.
 */
using System;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using static DevExpress.Xpo.DB.UpdateSchemaResult;
using DevExpress.Persistent.Base;



namespace ZalroTor.Module.BusinessObjects
{
    public enum eGender
    {
        [ImageName("Mr")]
        Male,
        [ImageName("Mrs")]
        Female
    };
    public enum eMaritalStatus
    {
        Single = 0,

        Married = 1,

        Divorce = 2,

        /// <summary>
        /// Widow is 4, not 3, so 3 names no member.
        /// </summary>
        Widow = 4
    };

    public enum eEmployeeType
    {
        [ImageName("BO_Customer")]
        Permanent,
        [ImageName("BO_Contract")]
        Contract,
        [ImageName("BO_Employee")]
        Trainee,
        [ImageName("BO_MyDetails")]
        Seasonal,
        Probation
    }


    public enum eResult
    {
        /// <summary>
        /// None is 0, so an unset result shows the caption "Pass/Fail".
        /// </summary>
        [DisplayName("Pass/Fail")]
        None,

        [DisplayName("Pass")]
        Pass,

        [DisplayName("Fail")]
        Fail,
    }

    public enum TransferStatus
    {
        None,
        [ImageName("BO_Transition")]
        Transfer
    }


    public enum TaskStatus
    {
        [ImageName("State_Task_NotStarted")]
        NotStarted,
        [ImageName("State_Task_InProgress")]
        InProgress,
        [ImageName("State_Task_WaitingForSomeoneElse")]
        WaitingForSomeoneElse,
        [ImageName("State_Task_Deferred")]
        Deferred,
        [ImageName("State_Task_Completed")]
        Completed,
        /// <summary>
        /// Completed is 4 by order; Assigned and Pending jump to 6 and 9, leaving 5, 7 and 8
        /// unnamed.
        /// </summary>
        Assigned = 6,
        Pending = 9
    }

}
