/*
 * Collects the shared codes the rest of the program passes around: enums, int and string constant
 * groups, and string[,] lookup tables, nested by module under the Enumerators class. Nothing here
 * runs logic except empty constructors and one struct constructor, and the tables are static
 * fields filled before their first use, so no call order is needed. Several tables point into each
 * other or into enums: Modules uses ModuleManager numbers, External_Mail_Operations ties
 * External_Mail_Objects ids to ExternalMailList numbers, and the SecurityColumns_* tables pair
 * CAN_* keys with captions. Changing a number or key in one place therefore means checking its
 * partners. Members with explicit values keep those values when reordered, while members without
 * one count up from the previous member, so an insertion there renumbers everything after it.
 */
namespace Shared
{
    /// <summary>
    /// Holds only static data and nested types. The public parameterless constructor does nothing,
    /// so an instance carries no state and every value is reached through the type name, for
    /// example Enumerators.Mail.MailOperation.COMPLETED.
    /// </summary>
    public class Enumerators
    {
        public Enumerators()
        {
        }

        /// <summary>
        /// Each row is {code, label}, and the codes are the ModuleManager and Objects numbers
        /// written as strings: "8" is ProductStructrue and "26" is FO. Rows are not in code order,
        /// because Part ("2") is the fifth row, so find a module by comparing column 0 rather than
        /// using its code as a row index; Modules[4, 1] is "Part". The field is public and not
        /// readonly, so a write to any cell is seen by every reader in the process.
        /// </summary>
        public static string[,] Modules = { { "0", "Documents" }, { "1", "Task" }, { "3", "Change Request" }, { "4", "Change Note" }, { "2", "Part" }, { "8", "Product Structure" }, { "26", "Factory Order" } };
        /// <summary>
        /// Groups the outgoing notification codes. ExternalMailList numbers each notification, the
        /// two string tables group those numbers by object and give them captions, and
        /// MailOperation and GetMailParameters describe processing state and which alert kinds to
        /// gather.
        /// </summary>
        public static class Mail
        {
            /// <summary>
            /// Every member has an explicit number, and the same numbers appear as strings in
            /// column 1 of External_Mail_Operations. The values are not contiguous: 56 and 60 have
            /// no member, ProjectResourceAdd (57) is declared after 59, and UserAccount jumps to
            /// 129. To list all members, use Enum.GetValues rather than counting from 1 up to a
            /// maximum.
            /// </summary>
            public enum ExternalMailList
            {
                /// <summary>
                /// Appears in External_Mail_Operations as {"1","1",...}, which puts it under object
                /// "1", Change Note.
                /// </summary>
                DCN_Approve = 1,
                DCR_Approve = 2,
                Mail_NewMail = 3,
                MOM_Create = 4,
                MOM_Approve = 5,
                MOM_Circulated = 6,
                PrintManager_Rejection = 7,
                PrintManager_Closure = 8,
                ScanManager_Approve = 9,
                ScanManager_Reject = 10,
                Transmittal_Creation = 11,
                Transmittal_Release = 12,
                WBS_Approve = 13,
                /// <summary>
                /// Object "9" (Workflow) owns this number and 12 others in
                /// External_Mail_Operations, which is the largest group in that table.
                /// </summary>
                Workflow_Route = 14,
                Workflow_Bypass = 15,
                /// <summary>
                /// Numbers 16 to 20 all sit under object "8" (Work Breakdown Structure) in
                /// External_Mail_Operations.
                /// </summary>
                WBS_Delay = 16,
                WBS_Days_BeforeStart = 17,
                WBS_Days_BeforeFinish = 18,
                WBS_Days_AfterStart = 19,
                WBS_Days_AfterFinish = 20,
                Workflow_AlertUnguided = 21,
                Workflow_AlertGuided = 22,
                Workflow_EscalUsers = 23,
                MOM_EscalUsers = 24,
                Correspondance_Notification = 25,
                Correspondance_ToBeReplied = 26,
                Document_AddNotification = 27,
                WorkFlow_UnguidedRout = 28,
                /// <summary>
                /// Listed under object "12", Administrative Notifications, which owns no other
                /// operation.
                /// </summary>
                Poups_Through_WIND = 29,
                Workflow_Reassign_User = 30,
                /// <summary>
                /// Listed under object "9" (Workflow) in External_Mail_Operations, not under a mail
                /// object.
                /// </summary>
                Out_Box = 31,
                Part_Create = 32,
                Part_Approve = 33,
                Part_Reject = 34,
                Part_Obsolete = 35,
                Part_Release = 36,
                Part_Revise = 37,
                Product_Structure_Creation = 38,
                Product_Structure_Completion = 39,
                Product_Structure_Approval = 40,
                Product_Structure_Release = 41,
                Document_Obsolete = 42,
                Document_Revoke = 43,
                Document_Modification = 44,
                /// <summary>
                /// Like DCN_Approve (1), this member sits under object "1", which shows that one
                /// object can own several operation numbers.
                /// </summary>
                DCN_Create = 45,
                DCR_Create = 46,
                FO_Release = 47,
                Planned_Delay = 48,
                Forecast_Delay = 49,
                /// <summary>
                /// Listed under object "2" (Change Request) together with DCR_Approve (2) and
                /// DCR_Create (46).
                /// </summary>
                CR_Submit = 50,
                Document_Release = 51,
                Client_Comment_Add_Or_Check_In = 52,
                Workflow_ClosureNotification_ApproveByAll = 53,
                TimeLogRejection = 54,
                WBS_Budget_expedit = 55,
                /// <summary>
                /// After 55 the numbering resumes at 58. No member takes 56, although
                /// External_Mail_Operations still has a row {"16","56",...}.
                /// </summary>
                SubmitSubmittal = 58,
                ComplateSubmittal = 59,
                /// <summary>
                /// Declared after 59 but valued 57. Only the explicit value counts, not the
                /// member's position in the list.
                /// </summary>
                ProjectResourceAdd = 57,
                PackageSubmission = 61,
                packageRejection = 62,
                Transmittal_Acknowledge =63,
                Workflow_Redirect = 64,
                Workflow_ForceClose = 65,
                /// <summary>
                /// No row of External_Mail_Operations carries any number from this member (66) up
                /// to Transmittal_Deletion (86), or UserAccount (129) below.
                /// </summary>
                ResetPassword = 66,
                Workflow_PlanDueAlert =67,
                LiveCommentingExpiryAlert = 68,
                TestMail = 69,
                ManageLink =70,
                AddMeetingUser = 71,
                RemoveMeetingUser = 72,
                ScheduleMeeting = 73,
                ApproveMeeting = 74,
                ProcessMeeting = 75,
                UpdateMinute = 76,
                CompleteMinute = 77,
                ReopenMinute = 78,
                RejectMinute = 79,
                AcceptMeetingInvite = 80,
                DeclineMeetingInvite = 81,
                MailFailure = 82,
                WrenchCorrespondence = 83,
                UpdateMeeting = 84,
                MeetingEscalationUsers = 85,
                Transmittal_Deletion = 86,
                /// <summary>
                /// This is the highest value in the enum, far above the run that ends at 86.
                /// </summary>
                UserAccount = 129
            }
            /// <summary>
            /// Each row is {object id, label}, with ids "1" to "19" in ascending order, so here the
            /// row index equals the id minus one: External_Mail_Objects[6, 1] is "Transmittal" for
            /// id "7". Column 0 of External_Mail_Operations refers to these ids.
            /// </summary>
            public static string[,] External_Mail_Objects = { { "1", "Change Note" }, { "2", "Change Request" }, { "3", "Mail" }, { "4", "Minutes of Meeting" }, { "5", "Print Manager" }, { "6", "Scan Manager" }, { "7", "Transmittal" }, { "8", "Work Breakdown Structure" }, { "9", "Workflow" }, { "10", "Correspondence" }, { "11", "Document" }, { "12", "Administrative Notifications" }, { "13", "Part" }, { "14", "Product Structure" }, { "15", "Factory Order" }, { "16", "TimeSheet" }, { "17", "Submittal" }, { "18", "Project" }, { "19", "Package" } };
            /// <summary>
            /// Each row has three columns: {object id from External_Mail_Objects, operation number,
            /// caption}. In every row but one, the operation number is an ExternalMailList value;
            /// for example {"7","63",...} ties Transmittal to Transmittal_Acknowledge. The
            /// exception is "56" (Time Log Submission), which has no enum member. Rows are not
            /// sorted, and an object repeats once per operation, so filtering on column 0 lists one
            /// object's operations: "9" gives 13 rows.
            /// </summary>
            public static string[,] External_Mail_Operations = { { "1", "1", "Change Note Approve" }, { "2", "2", "Change Request Approve" }, { "3", "3", "New Mail" }, { "4", "4", "New MOM" }, { "4", "5", "MOM Approve" }, { "4", "6", "MOM Circulated" }, { "5", "7", "Print Manager Reject" }, { "5", "8", "Print Request Completion / Closure" }, { "6", "9", "Scan Request Completion" }, { "6", "10", "Scan Manager Reject" }, { "7", "11", "Transmittal Creation" }, { "7", "12", "Transmittal Release" }, { "8", "13", "Task Schedule" }, { "9", "14", "Guided Workflow Send" }, { "9", "15", "Workflow Bypass" }, { "9", "30", "Reassign User" }, { "8", "16", "Task (Delay/Start/Complete)" }, { "8", "17", "Days Before Start" }, { "8", "18", "Days Before Finish" }, { "8", "19", "Days After Start" }, { "8", "20", "Days After Finish" }, { "9", "21", "Workflow Alert Unguided" }, { "9", "22", "Workflow Alert Guided" }, { "9", "23", "Workflow Escalation" }, { "4", "24", "MOM Escalation" }, { "10", "25", "Notification" }, { "10", "26", "To Be Replied" }, { "11", "27", "Document Add Notification" }, { "9", "28", "Unguided Workflow Send" }, { "12", "29", "Popups Through WIND" }, { "9", "31", "Outbox Pending" }, { "13", "32", "Part Create" }, { "13", "33", "Part Approve" }, { "13", "34", "Part Reject" }, { "13", "35", "Part Obsolete" }, { "13", "36", "Part Release" }, { "13", "37", "Part Revise" }, { "14", "39", "Product Structure Completion" }, { "14", "41", "Product Structure Release" }, { "11", "44", "Document Modification Notification" }, { "11", "42", "Document Obsolete" }, { "11", "43", "Document Revoke" }, { "1", "45", "Change Note Creation" }, { "2", "46", "Change Request Creation" }, { "15", "47", "Factory Order Release" }, { "9", "48", "Delay Notification (based on Planned)" }, { "9", "49", "Delay Notification (based on Forecasted)" }, { "2", "50", "Change Request Submit" }, { "11", "51", "Document Release" }, { "11", "52", "Client comment add/Check in" }, { "9", "53", "Closure Notification(Approve by all)" }, { "16", "54", "Time Log Rejection" }, { "16", "56", "Time Log Submission" }, { "8", "55", "Budget Expedit" }, { "17", "58", "Submit" }, { "17", "59", "Complete" }, { "18", "57", "Project Resource Add" }, { "19", "61", "Package Submission" }, { "19", "62", "Package Rejection" }, { "7", "63", "Transmittal Acknowldge" }, { "9", "65", "Workflow Force Close" }, { "9", "64", "Workflow Redirect" } };
            /// <summary>
            /// Holds the state of the mailing run. Values go from -1 to 3 in declaration order,
            /// CLEAR is the only negative member, and default(MailOperation) is ERROR (0).
            /// </summary>
            public enum MailOperation
            {
                CLEAR = -1,
                ERROR = 0,
                PROCESSING = 1,
                COMPLETED = 2,
                STOP_MAILING = 3
            }
            /// <summary>
            /// The values are distinct powers of two, so several can be OR-ed into one int and
            /// tested with &amp;. For example, WF_UnguidedAlerts | WF_GuidedAlerts is 12, and 12
            /// &amp; WF_Escalations (16) is 0. Because there is no [Flags] attribute, ToString on a
            /// combination prints the number, such as "12", rather than member names.
            /// </summary>
            public enum GetMailParameters
            {
                /// <summary>
                /// Zero has no member, so an empty selection of 0 is a valid int but not a named
                /// value.
                /// </summary>
                WBS_DelayNotification = 1,
                WBS_DaysBeforeAlert = 2,
                WF_UnguidedAlerts = 4,
                WF_GuidedAlerts = 8,
                WF_Escalations = 16,
                MOM_Escalations = 32,
                CORES_Escalations = 64,
                /// <summary>
                /// This is the highest bit. All eight members OR-ed together give 255.
                /// </summary>
                WBS_BudgetUtilizationAlert = 128
            }

        }
        /// <summary>
        /// Holds document-related codes. The class has only an empty constructor and nested
        /// members.
        /// </summary>
        public class Document
        {
            public Document()
            {
            }
            /// <summary>
            /// Filter modes as int constants from 0 to 7, one for each kind of associated item,
            /// with S_ShowAll (0) as the unfiltered case. Because they are const, their values are
            /// copied into calling code at compile time, so changing one requires rebuilding every
            /// project that uses it; the same holds for every const group in this file.
            /// </summary>
            public static class AssoicatedDisplayMode
            {

                public const int S_ShowAll = 0;
                public const int S_SpecterOnly = 1;
                public const int S_AttachmentsOnly = 2;
                public const int S_CommentsOnly = 3;
                public const int S_MarkupsOnly = 4;
                public const int S_SquadCheckOnly = 5;
                public const int S_ClientCommentsOnly = 6;
                public const int S_ReferenceDocumentsOnly = 7;
            }
            /// <summary>
            /// Runs from 0 to 7 without gaps. Unknown is the last member (7), not 0, so
            /// default(DocumentType) is Main.
            /// </summary>
            public enum DocumentType
            {
                Main = 0,
                Spector = 1,
                Attachment = 2,
                Comment = 3,
                Markup = 4,
                File = 5,
                Reference = 6,
                Unknown = 7
            }
            /// <summary>
            /// Uses bit values 1 to 32, one bit per association kind, so a document's associations
            /// combine into one int. For example, Specter | Markup | Client_Comment is 1 + 4 + 32 =
            /// 37, and 37 &amp; Attachment is 0. Zero has no member, so default(AssoicationStatus)
            /// means no bits are set.
            /// </summary>
            public enum AssoicationStatus
            {
                Specter = 1,
                Attachment = 2,
                Markup = 4,
                Commnet = 8,
                SquadCheck = 16,
                Client_Comment = 32
            }
            /// <summary>
            /// Unknown is 0, so an uninitialized field of this type reads as Unknown. Values run
            /// from 0 to 5 without gaps.
            /// </summary>
            public enum DocumentBrand
            {
                Unknown = 0,
                Normal = 1,
                Correspondence = 2,
                SquadCheckComments = 3,
                CBSCertificate = 4,
                ClientComments = 5
            }

            /// <summary>
            /// None is -1, so default(Operations) is Create (0), not None. Create (0), CheckIn (4),
            /// Release (6) and Replace (12) reappear with the same numbers in
            /// PDFGenerationInstances.
            /// </summary>
            public enum Operations
            {
                None = -1,
                Create = 0,
                Update = 1,
                Remove = 2,
                Checkout = 3,
                CheckIn = 4,
                UndoCheckout = 5,
                Release = 6,
                Revise = 7,
                Obsolete = 8,
                Revoke = 9,
                View = 10,
                Copy = 11,
                Replace = 12,
                RollBackVersion = 13,
                ReferDocument = 14,
                CopyOut = 15
            }
            /// <summary>
            /// Three int levels from 0 to 2. These are plain ints, so any int, including an
            /// out-of-range one, can be passed where these constants are expected.
            /// </summary>
            public static class SpecterDisposition
            {
                public const int S_NotPossibleToAttach = 0;
                public const int S_PossibleToAttach = 1;
                public const int S_ItsMustToAttach = 2;
            }

            /// <summary>
            /// Three exclusive int choices from 0 to 2. The combined option has its own value, 2,
            /// and is not built as S_Orginal_File | S_Spector_File, which would be 1.
            /// </summary>
            public static class SpecterDistribution
            {
                public const int S_Orginal_File = 0;
                public const int S_Spector_File = 1;
                public const int S_Original_And_Spector = 2;
            }
            /// <summary>
            /// Has two members, and default(TaskOperationPurpose) is General (0).
            /// </summary>
            public enum TaskOperationPurpose
            {
                General = 0,
                WorkflowCompletedDoc = 1,
            }
            /// <summary>
            /// Each member's number is one more than its value: Logo1 is 0 and Logo3 is 2.
            /// </summary>
            public enum Logo
            {
                Logo1 = 0,
                Logo2 = 1,
                Logo3 = 2
            }
            /// <summary>
            /// NotApplicable is 0 and so is the default. The other two values are 1 and 2.
            /// </summary>
            public enum CorrespondenceDisplayMode
            {
                NotApplicable=0,
                DonotDisplay=1,
                DisplayOnlyCorrespndence=2
            }
            /// <summary>
            /// Workflow is 0, so an uninitialized value reads as Workflow.
            /// </summary>
            public enum ReviseSource
            {
                Workflow = 0,
                ChangeRequest = 1,
                GenralTransmittal = 2
            }
        }

        /// <summary>
        /// Starts at 1, so 0, which is the default of an uninitialized field of this type, has no
        /// member, and Enum.IsDefined returns false for it.
        /// </summary>
        public enum eShareType
        {
            BUSINESS_PARTNER = 1,
            SUPPLIER = 2,
            VIEWER = 3
        }

        /// <summary>
        /// NotConfigured (0) is the default. High to Low run from 1 to 3, so a smaller positive
        /// number means a higher priority.
        /// </summary>
        public enum eAgeingDaysPriority
        {
            NotConfigured = 0,
            High = 1,
            Medium = 2,
            Low = 3
        }

        /// <summary>
        /// Holds calendar codes. The class has only an empty constructor and the Weekdays enum.
        /// </summary>
        public class Calendar
        {
            public Calendar()
            {
            }

            /// <summary>
            /// Sunday is 1 and Saturday is 7, one more than System.DayOfWeek, where Sunday is 0.
            /// The conversion is (Weekdays)((int)dayOfWeek + 1); for example, DayOfWeek.Wednesday
            /// (3) becomes Weekdays.Wednesday (4).
            /// </summary>
            public enum Weekdays
            {
                Sunday = 1,
                Monday = 2,
                Tuesday = 3,
                Wednesday = 4,
                Thursday = 5,
                Friday = 6,
                Saturday = 7
            }
        }

        /// <summary>
        /// Holds checklist codes. The class has only an empty constructor and two enums.
        /// </summary>
        public class CheckList
        {
            public CheckList()
            {
            }
            /// <summary>
            /// Starts at 1, so 0 has no member.
            /// </summary>
            public enum Rule_type
            {
                AssignRule = 1,
                TriggerRule = 2
            }


            /// <summary>
            /// Values run from 1 to 3, and 0 is unnamed.
            /// </summary>
            public enum CheckListType
            {
                RecurringwithEditedCopy = 1,
                RecurringwithUnEditedCopy = 2,
                NonRecurring = 3
            }
        }

        /// <summary>
        /// Holds saved-search codes as four groups of int constants. Each group numbers its own
        /// values from 0.
        /// </summary>
        public class SaveSearch
        {
            public SaveSearch()
            {
            }
            /// <summary>
            /// Int codes from 0 to 3. StandardBOM is 1 and MaterialBOM is 2, the reverse of the
            /// top-level BOMType enum, so a value from one is not a value of the other.
            /// </summary>
            public static class OperationType
            {
                public const int PartSearchSelection = 0;
                public const int StandardBOM = 1;
                public const int MaterialBOM = 2;
                public const int PartExportSelection = 3;
            }
            /// <summary>
            /// Uses the ints 0, 1, 2, 4 and 5, with 3 unassigned. All (2) is its own value, not
            /// Private | Public, which would be 1.
            /// </summary>
            public static class GlobalMode
            {
                public const int Private = 0;
                public const int Public = 1;
                public const int All = 2;
                public const int RecentSearch = 4;
                public const int System = 5;
            }
            /// <summary>
            /// RecentSearch is 2 here but 4 in GlobalMode, so constants from one group cannot stand
            /// in for the other.
            /// </summary>
            public static class Location
            {
                public const int Normal = 0;
                public const int Custom = 1;
                public const int RecentSearch = 2;
            }

            /// <summary>
            /// This group is separate from the top-level SearchType enum, whose 1 is
            /// CorrespondenceSearch. Inside SaveSearch, SearchType.Document is the int 1.
            /// </summary>
            public static class SearchType
            {
                public const int Order = 0;
                public const int Document = 1;
                public const int Part = 2;
                public const int BOM = 3;
            }
        }

        /// <summary>
        /// Holds per-object security data. Each *Rights enum numbers the rights of one object kind,
        /// each SecurityColumns_* table pairs a CAN_* permission column key with its caption, and
        /// each DefaultProperties_* table lists default-property rows for one object kind.
        /// </summary>
        public static class LevelSecurity
        {
            /// <summary>
            /// Each row is {key, caption}. The keys are plain strings, and nothing binds them to
            /// DocumentRights. Row order also differs from that enum's numbering: Delete is row 7
            /// here but DocumentRights.Delete is 6. Look a row up by its key, not by using a
            /// DocumentRights value as the index.
            /// </summary>
            public static string[,] SecurityDocRightsMsg = { { "Add", "Add" }, { "EditWorkinProgress", "Edit Work in Progress" }, { "EditTransmittalReleased", "Edit Transmittal Released" }, { "EditWorkflowCompleted", "Edit Workflow Completed" }, { "CancelOthersCheckout", "Cancel Others Check out" }, { "CopyWorkinProgress", "Copy Work in Progress" }, { "CopyTransReleasedORWFCompleted", "Copy Transmittal Released/Workflow Completed" }, { "Delete", "Delete" }, { "ViewWorkinProgress", "View Work in Progress" }, { "ViewTransmittalReleased", "View Transmittal Released" }, { "ViewWorkflowCompleted", "View Workflow Completed" }, { "ViewSpecter", "View Specter" }, { "HandleOldRevision", "Handle Old Revision" }, { "Release", "Release" }, { "RaiseChagneRequest", "Raise Change Request for this" }, { "ApproveChagneRequest", "Approve Change Request of this" }, { "BypassWorkflow", "Bypass Workflow of this" }, { "BypassWorkflowFromAnyStage", "Redirect" }, { "SendScanRequest", "Send Scan Request for this" }, { "ApproveScanRequest", "Approve Scan Request of this" }, { "SendPrintRequest", "Send Print Request for this" }, { "ApprovePrintRequest", "Approve Print Request of this" }, { "HandlePrintRequest", "Handle Print Request of this" }, { "HandleScanRequest", "Handle Scan Request of this" }, { "AddAttachment", "Add Attachment" }, { "UpdateApprovalStatusCode", "Update Approval Status Code" }, { "ReassignResources", "Reassign Resources" }, { "CAN_CONVERTTO_PDF", "Convert to PDF" }, { "Obsolete", "Obsolete" }, { "Revoke", "Revoke" }, { "PrintWorkinProgress", "Print Work in Progress" }, { "ViewDocuments", "View Documents" }, { "Edit", "Edit" }, { "PrintTransReleasedORWFCompleted", "Print Transmittal Released/Workflow Completed" }, { "HandleObsolete", "Handle Obsolete" } };
            /// <summary>
            /// Has 37 rows of {CAN_* column key, caption}, so GetLength(0) is 37. The same key can
            /// carry a different caption in another table; for example, CAN_RAISE_CHANGE is "Raise
            /// Change Request" here and "Revise" in SecurityColumns_Part.
            /// </summary>
            public static string[,] SecurityColumns_Document = { { "CAN_VIEW_WORK_IN_PROGRESS", "View Work in progress " }, { "CAN_VIEW_TRANSMITTAL_RELEASED", "View Transmittal Released" }, { "CAN_VIEW_WORKFLOW_COMPLETED", "View Workflow Completed" }, { "CAN_COPY_WIP", "Copy Work in Progress" }, { "CAN_COPY_TRANSREL_WFCOMP", "Copy Transmittal Released/Workflow Completed" }, { "CAN_VIEW_SPECTOR", "View Specter" }, { "CAN_PRINT_WIP", "Print Work in Progress" }, { "CAN_PRINT_TRANSREL_WFCOMP", "Print Transmittal Released/Workflow Completed" }, { "CAN_ADD", "Add" }, { "CAN_ADD_ATTACHMENTS", "Add Attachments/Comments/Markups" }, { "CAN_EDIT_WORK_IN_PROGRESS", "Edit Work in progress" }, { "CAN_EDIT_TRANSMITTAL_RELEASED", "Edit Transmittal Released" }, { "CAN_EDIT_WORKFLOW_COMPLETED", "Edit Workflow Completed" }, { "CAN_CANCEL_OTHERS_CHECKOUT", "Cancel Others Check out" }, { "CAN_RELEASE", "Release" }, { "CAN_START_WORKFLOW", "Assign/Start/Flush Workflow" }, { "CAN_REASSIGN_RESOURCES", "Reassign Resources" }, { "CAN_BYPASS", "Bypass" }, { "CAN_REDIRECT", "Redirect" }, { "CAN_RAISE_CHANGE", "Raise Change Request" }, { "CAN_APPROVE_CHANGE", "Approve Change Request" }, { "CAN_UPDATE_APP_STAT_CODE", "Update Approval Status Code" }, { "CAN_MANAGE_SECURITY", "Manage Security" }, { "CAN_DELETE", "Delete" }, { "CAN_OBSOLETE", "Obsolete" }, { "CAN_REVOKE", "Revoke" }, { "CAN_HANDLE_OBSELETE", "Handle Obsolete" }, { "CAN_HANDLE_OLD_REV", "Handle Old Revisions" }, { "CAN_CONVERTTO_PDF", "Convert to PDF" }, { "CAN_SEND_PRINT_REQUEST", "Send Print Request" }, { "CAN_APPROVE_PRINT_REQUEST", "Approve Print Request" }, { "CAN_HANDLE_PR", "Handle Print Request" }, { "CAN_SEND_SCAN_REQUEST", "Send Scan Request" }, { "CAN_APPROVE_SCAN_REQUEST", "Approve Scan Request" }, { "CAN_HANDLE_SR", "Handle Scan Request" }, { "CAN_STAMP", "Allow Stamping" }, { "CAN_UPDATE_INT_APP_STAT_CODE", "Update Internal Approval Status Code" } };
            /// <summary>
            /// Has 17 rows of four columns: {group caption, property column key, caption, last
            /// column}. Every row has "Part Properties" first and "0" last, so GetLength(1) is 4.
            /// </summary>
            public static string[,] DefaultProperties_Part = { { "Part Properties", "REVISION_SERIES_ID", "Revision Series(Cannot Change at the Time of Creation of Part)", "0" }, { "Part Properties", "IS_DESIGN_DRIVEN", "Is Design Driven", "0" }, { "Part Properties", "IS_ASSEMBLY_DRIVEN", "Is Assembly Driven", "0" }, { "Part Properties", "IS_ASSEMBLY", "Is Assembly", "0" }, { "Part Properties", "IS_CONFIGURABLE", "Is Configurable", "0" }, { "Part Properties", "IS_APPROVAL_REQD", "Is Approval Required(Cannot Change at the Time of Creation of Part)", "0" }, { "Part Properties", "IS_WF_REQD", "Is Workflow Required For Approval ", "0" }, { "Part Properties", "IS_CIR_REF_REQD", "Is Circuit Reference Required", "0" }, { "Part Properties", "PART_LENGTH", "Part Number Length", "0" }, { "Part Properties", "UOM_CODE", "UOM", "0" }, { "Part Properties", "WORK_FLOW_TEAM_ID", "Work Flow Team", "0" }, { "Part Properties", "PART_TYPE_ID", "Part Type", "0" }, { "Part Properties", "PART_NUM_TMPL_ID", "Part Numbering Template", "0" }, { "Part Properties", "CAN_CHANGE_NUM_LOGIC", "Can change the numbering logic at the time of creation of part", "0" }, { "Part Properties", "PART_DESC", "Part Description", "0" }, { "Part Properties", "PART_LONG_DESC", "Part Long Description", "0" }, { "Part Properties", "DEFAULT_DOC_GENO_KEY", "Document Genealogy", "0" } };
            /// <summary>
            /// Has 9 rows with the same four-column shape as DefaultProperties_Part. The key
            /// REVISION_SERIES_ID also appears in the Part and BOM tables with other captions, so a
            /// key alone does not tell which table a row came from.
            /// </summary>
            public static string[,] DefaultProperties_Project = { { "Project Properties", "PROJECT_TYPE_ID", "Project Type", "0" }, { "Project Properties", "ORDER_NAME", "Project Description", "0" }, { "Project Properties", "PROJECT_REVISION_SERIES_ID", "Project Revision Series", "0" }, { "Project Properties", "REVISION_SERIES_ID", "Document Revision Series", "0" }, { "Project Properties", "PROJECT_NUM_TMPL_ID", "Document Numbering Template", "0" }, { "Project Properties", "CAN_CHANGE_NUM_LOGIC", "Can change the numbering logic at the time of creation", "0" }, { "Project Properties", "USE_AUTO_NUM", "Use Automatic Numbering for Projects", "0" }, { "Project Properties", "IS_RELEASE_MANDATORY", "Project Release Mandatory for Approval", "0" }, { "Project Properties", "IS_LINE_ITEM_MANDATORY", "Line Item Mandatory for Release", "0" } };

            /// <summary>
            /// Uses values 0 to 32 plus two negative members, ViewDocuments (-1) and Edit (-2). The
            /// negative values fall outside any array's index range, so indexing a table with them
            /// throws IndexOutOfRangeException. Near the end, declaration order is not value order:
            /// CopyTransReleasedORWFCompleted (30) is declared after Edit.
            /// </summary>
            public enum DocumentRights
            {
                Add = 0,
                EditWorkinProgress = 1,
                EditTransmittalReleased = 2,
                EditWorkflowCompleted = 3,
                CancelOthersCheckout = 4,
                CopyWorkinProgress = 5,
                Delete = 6,
                ViewWorkinProgress = 7,
                ViewTransmittalReleased = 8,
                ViewWorkflowCompleted = 9,
                ViewSpecter = 10,
                HandleOldRevision = 11,
                Release = 12,
                RaiseChagneRequest = 13,
                ApproveChagneRequest = 14,
                BypassWorkflow = 15,
                BypassWorkflowFromAnyStage = 16,
                SendScanRequest = 17,
                ApproveScanRequest = 18,
                SendPrintRequest = 19,
                ApprovePrintRequest = 20,
                HandlePrintRequest = 21,
                HandleScanRequest = 22,
                AddAttachment = 23,
                UpdateApprovalStatusCode = 24,
                ReassignResource = 25,
                ConvertToPDF = 26,
                Obselete = 27,
                Revoke = 28,
                PrintWorkinProgress = 29,
                /// <summary>
                /// Has the same value as SecurityAccess.ViewDocuments, so the two agree on this one
                /// member.
                /// </summary>
                ViewDocuments = -1,
                Edit = -2,
                CopyTransReleasedORWFCompleted = 30,
                PrintTransReleasedORWFCompleted = 31,
                HandleObsolete = 32
            }
            /// <summary>
            /// Has 55 rows of {CAN_* key, caption} covering document, part and BOM permissions.
            /// Captions can differ from the document table for the same key; for example,
            /// CAN_REASSIGN_RESOURCES reads "Manage Workflow" here and "Reassign Resources" there.
            /// </summary>
            public static string[,] SecurityColumnsGenealogy = { { "CAN_ADD", "Add" }, { "CAN_EDIT_WORK_IN_PROGRESS", "Edit Work in progress" }, { "CAN_EDIT_TRANSMITTAL_RELEASED", "Edit Transmittal Released" }, { "CAN_EDIT_WORKFLOW_COMPLETED", "Edit Workflow Completed/Obsolete documents" }, { "CAN_CANCEL_OTHERS_CHECKOUT", "Cancel Others Check out" }, { "CAN_COPY", "Copy" }, { "CAN_DELETE", "Delete" }, { "CAN_VIEW_WORK_IN_PROGRESS", "View Work in progress " }, { "CAN_VIEW_TRANSMITTAL_RELEASED", "View Transmittal Released" }, { "CAN_VIEW_WORKFLOW_COMPLETED", "View Workflow Completed/Obsolete documents" }, { "CAN_VIEW_SPECTOR", "View Specter" }, { "CAN_VIEW_OLD_REVISIONS", "View Old Revisions" }, { "CAN_RELEASE", "Release" }, { "CAN_RAISE_CHANGE", "Raise Change Request" }, { "CAN_APPROVE_CHANGE", "Approve Change Request" }, { "CAN_BYPASS", "Bypass Workflow From Current Stage" }, { "CAN_REDIRECT", "Redirect" }, { "CAN_SEND_SCAN_REQUEST", "Send Scan Request" }, { "CAN_APPROVE_SCAN_REQUEST", "Approve Scan Request" }, { "CAN_SEND_PRINT_REQUEST", "Send Print Request" }, { "CAN_APPROVE_PRINT_REQUEST", "Approve Print Request" }, { "CAN_HANDLE_PR", "Handle Print Request" }, { "CAN_HANDLE_SR", "Handle Scan Request" }, { "CAN_ADD_ATTACHMENTS", "Add Attachments/Comments/Markups" }, { "CAN_UPDATE_APP_STAT_CODE", "Update Approval Status Code" }, { "CAN_REASSIGN_RESOURCES", "Manage Workflow" }, { "CAN_CONVERTTO_PDF", "Convert to PDF" }, { "CAN_OBSOLETE", "Obsolete" }, { "CAN_REVOKE", "Revoke" }, { "CAN_PRINT", "Print" }, { "CAN_EDIT", "Edit" }, { "CAN_APPROVE", "Approve" }, { "CAN_REJECT", "Reject" }, { "CAN_ADD_BOM", "Create BOM" }, { "CAN_EDIT_BOM", "Edit BOM" }, { "CAN_VIEW_BOM", "View BOM" }, { "CAN_COMPLETE_BOM", "Validate/Complete BOM" }, { "CAN_RELEASE_BOM", "Release BOM" }, { "CAN_REMOVE_BOM", "Remove BOM" }, { "CAN_REVISE_BOM", "Revise BOM" }, { "CAN_FAST_TRACK_REVISE_BOM", "Fast Track Revision on BOM" }, { "CAN_APP_REJ_CR_REQUEST_BOM", "Accept/Reject Change Request of BOM" }, { "CAN_APP_REJ_CN_REQUEST_BOM", "Accept/Reject Change Note Request of BOM" }, { "CAN_FAST_TRACK_REVISE_PART", "Fast Track Revision on Part" }, { "CAN_APP_REJ_CR_REQUEST_PART", "Accept/Reject Change Request of Part" }, { "CAN_APP_REJ_CN_REQUEST_PART", "Accept/Reject Change Note Request of Part" }, { "CAN_VIEW", "View" }, { "CAN_COPY_WIP", "Copy Work in Progress" }, { "CAN_COPY_TRANSREL_WFCOMP", "Copy Transmittal Released/Workflow Completed" }, { "CAN_PRINT_WIP", "Print Work in Progress" }, { "CAN_PRINT_TRANSREL_WFCOMP", "Print Transmittal Released/Workflow Completed" }, { "CAN_HANDLE_OLD_REV", "Handle Old Revisions" }, { "CAN_HANDLE_OBSELETE", "Handle Obsolete" }, { "CAN_CREATE_FROM", "Create From" }, { "CAN_CREATE_SPECIAL", "Create Special" } };

            /// <summary>
            /// Runs from 0 to 25 without gaps. Rows 0 to 9 of SecurityColumns_Part follow this
            /// order from Add through ViewOldRevision. At row 10 that table has CAN_CREATE_FROM
            /// while PartRights 10 is CreateBOM, so beyond row 9 the position no longer equals the
            /// value.
            /// </summary>
            public enum PartRights
            {
                Add = 0,
                Edit = 1,
                Delete = 2,
                Approve = 3,
                Reject = 4,
                Release = 5,
                Revise = 6,
                Obsolete = 7,
                Revoke = 8,
                ViewOldRevision = 9,
                CreateBOM = 10,
                EditBOM = 11,
                ViewBOM = 12,
                CompleteBOM = 13,
                ReleaseBOM = 14,
                RemoveBOM = 15,
                ReviseBOM = 16,
                FastTrackOnBOM = 17,
                ApproveCRRequestOfBOM = 18,
                ApproveCNRequestOfBOM = 19,
                FastTrackOnPart = 20,
                ApproveCRRequestOfPart = 21,
                ApproveCNRequestOfPart = 22,
                ReassignResource = 23,
                CreateFrom = 24,
                CreateSpecial = 25
            }
            /// <summary>
            /// Has 30 rows of {CAN_* key, caption}. Row 6, CAN_RAISE_CHANGE, is captioned "Revise",
            /// which matches PartRights.Revise (6).
            /// </summary>
            public static string[,] SecurityColumns_Part = { { "CAN_ADD", "Add" }, { "CAN_EDIT", "Edit" }, { "CAN_DELETE", "Delete" }, { "CAN_APPROVE", "Approve" }, { "CAN_REJECT", "Reject" }, { "CAN_RELEASE", "Release" }, { "CAN_RAISE_CHANGE", "Revise" }, { "CAN_OBSOLETE", "Obsolete" }, { "CAN_REVOKE", "Revoke" }, { "CAN_VIEW_OLD_REVISIONS", "View Old Revision" }, { "CAN_CREATE_FROM", "Create From" }, { "CAN_CREATE_SPECIAL", "Create Special" }, { "CAN_ADD_BOM", "Create BOM" }, { "CAN_EDIT_BOM", "Edit BOM" }, { "CAN_VIEW_BOM", "View BOM" }, { "CAN_COMPLETE_BOM", "Validate/Complete BOM" }, { "CAN_RELEASE_BOM", "Release BOM" }, { "CAN_REMOVE_BOM", "Remove BOM" }, { "CAN_REVISE_BOM", "Revise BOM" }, { "CAN_FAST_TRACK_REVISE_BOM", "Fast Track Revision on BOM" }, { "CAN_APP_REJ_CR_REQUEST_BOM", "Accept/Reject Change Request of BOM" }, { "CAN_APP_REJ_CN_REQUEST_BOM", "Accept/Reject Change Note Request of BOM" }, { "CAN_FAST_TRACK_REVISE_PART", "Fast Track Revision on Part" }, { "CAN_APP_REJ_CR_REQUEST_PART", "Accept/Reject Change Request of Part" }, { "CAN_APP_REJ_CN_REQUEST_PART", "Accept/Reject Change Note Request of Part" }, { "CAN_MANAGE_SECURITY", "Manage Security" }, { "CAN_START_WORKFLOW", "Assign/Start/Flush Workflow" }, { "CAN_REASSIGN_RESOURCES", "Reassign Resources" }, { "CAN_BYPASS", "Bypass" }, { "CAN_REDIRECT", "Redirect" } };

            /// <summary>
            /// Runs from 0 to 4. Rows 0 to 4 of SecurityColumns_Project follow the same order, with
            /// Release (3) stored under CAN_APPROVE and captioned "Release/Close". Row 5,
            /// CAN_MANAGE_SECURITY, has no member here.
            /// </summary>
            public enum ProjectRights
            {
                View = 0,
                Create = 1,
                Manage = 2,
                Release = 3,
                Remove = 4
            }
            public static string[,] SecurityColumns_Project = { { "CAN_VIEW", "View" }, { "CAN_ADD", "Create" }, { "CAN_EDIT", "Manage" }, { "CAN_APPROVE", "Release/Close" }, { "CAN_DELETE", "Remove" }, { "CAN_MANAGE_SECURITY", "Manage Security" } };

            /// <summary>
            /// Runs from 0 to 6. Rows 0 to 5 of SecurityColumns_Task follow this order, with Remove
            /// stored under CAN_DELETE and Revise under CAN_RAISE_CHANGE.
            /// </summary>
            public enum TaskRights
            {
                Add = 0,
                Edit = 1,
                Remove = 2,
                Copy = 3,
                Revise = 4,
                View = 5,
                ReassignResource = 6
            }
            /// <summary>
            /// Has 11 rows. ReassignResource is TaskRights 6, but CAN_REASSIGN_RESOURCES sits at
            /// row 8 because CAN_MANAGE_SECURITY and CAN_START_WORKFLOW come first, so find it by
            /// key.
            /// </summary>
            public static string[,] SecurityColumns_Task = { { "CAN_ADD", "Add" }, { "CAN_EDIT", "Edit" }, { "CAN_DELETE", "Remove" }, { "CAN_COPY", "Copy" }, { "CAN_RAISE_CHANGE", "Revise" }, { "CAN_VIEW", "View" }, { "CAN_MANAGE_SECURITY", "Manage Security" }, { "CAN_START_WORKFLOW", "Assign/Start/Flush Workflow" }, { "CAN_REASSIGN_RESOURCES", "Reassign Resources" }, { "CAN_BYPASS", "Bypass" }, { "CAN_REDIRECT", "Redirect" } };

            /// <summary>
            /// Has 6 rows with the same four-column shape as the other DefaultProperties_* tables,
            /// each ending in "0".
            /// </summary>
            public static string[,] DefaultProperties_Task = { { "Task Properties", "IS_DOCUMENT_TASK", "Add As Document Task", "0" }, { "Task Properties", "WORK_FLOW_TEAM_ID", "Workflow Team", "0" }, { "Task Properties", "DEF_DOC_GENO_KEY", "Default Document Genealogy", "0" }, { "Task Properties", "DOC_NO_REQ_SCHE", "Document Number Required For Scheduling Document Task", "0" }, { "Task Properties", "AUTO_LINK_DOC", "Auto Create Link Document", "0" }, { "Task Properties", "ADD_AS_FIRST_STAGE_RES", "Assign workflow initiator as first stage user", "0" } };
            /// <summary>
            /// Runs from 0 to 10. Rows 0 to 9 of SecurityColumns_BOM follow this order, with
            /// Complete stored under CAN_APPROVE and Remove under CAN_DELETE. ReassignResource (10)
            /// is at row 11, under CAN_REASSIGN_RESOURCES.
            /// </summary>
            public enum BOMRights
            {
                Add = 0,
                Edit = 1,
                View = 2,
                Complete = 3,
                Release = 4,
                Remove = 5,
                Revise = 6,
                Fast_Track = 7,
                Approve_Reject_Request = 8,
                Approve_Reject_CN_Request = 9,
                ReassignResource = 10
            }
            /// <summary>
            /// Has 15 rows, and the last five are workflow and security columns.
            /// </summary>
            public static string[,] SecurityColumns_BOM = { { "CAN_ADD", "Add" }, { "CAN_EDIT", "Edit" }, { "CAN_VIEW", "View" }, { "CAN_APPROVE", "Validate/Complete" }, { "CAN_RELEASE", "Release" }, { "CAN_DELETE", "Remove" }, { "CAN_RAISE_CHANGE", "Revise" }, { "CAN_FAST_TRACK_REVISE_BOM", "Fast Track Revision" }, { "CAN_APP_REJ_CR_REQUEST_BOM", "Accept/Reject Change Request" }, { "CAN_APP_REJ_CN_REQUEST_BOM", "Accept/Reject Change Note Request" }, { "CAN_START_WORKFLOW", "Assign/Start/Flush Workflow" }, { "CAN_REASSIGN_RESOURCES", "Reassign Resources" }, { "CAN_BYPASS", "Bypass" }, { "CAN_REDIRECT", "Redirect" }, { "CAN_MANAGE_SECURITY", "Manage Security" } };
            /// <summary>
            /// Has 8 rows of the four-column DefaultProperties shape, each with "BOM Properties"
            /// first and "0" last.
            /// </summary>
            public static string[,] DefaultProperties_BOM = { { "BOM Properties", "BOM_USAGE_ID", "BOM Usage", "0" }, { "BOM Properties", "REVISION_SERIES_ID", "Revision Series(Cannot Change at the Time of Creation of BOM)", "0" }, { "BOM Properties", "BASE_QUANTITY", "Base Quantity", "0" }, { "BOM Properties", "ITEM_START_BY", "Item Number Start By", "0" }, { "BOM Properties", "ITEM_INCR_BY", "Item Number Incremented By", "0" }, { "BOM Properties", "DEF_ALT_NO_BOM_DIS", "Default Alternate Number for BOM Display", "0" }, { "BOM Properties", "BOM_TYPE", "BOM Type", "0" }, { "BOM Properties", "BOM_TYPE_NO", "BOM Type Number", "0" } };


            // Variable Item Table
            public static string[,] VariableItem = { { "VAR_SIZE1", "Attribute1" }, { "VAR_SIZE2", "Attribute2" }, { "VAR_SIZE3", "Attribute3" }, { "VAR_SIZE4", "Attribute4" }, { "VAR_SIZE5", "Attribute5" }, { "VAR_SIZE6", "Attribute6" }, { "VAR_SIZE7", "Attribute7" }, { "VAR_SIZE8", "Attribute8" }, { "VAR_SIZE9", "Attribute9" } };
        }

        /// <summary>
        /// Both members below use the same order, so row (int)MasterRights.Delete, which is row 2,
        /// is CAN_DELETE, captioned "Remove".
        /// </summary>
        public static class MasterSecurity
        {
            /// <summary>
            /// Runs from 0 to 3 without gaps.
            /// </summary>
            public enum MasterRights
            {
                Add = 0,
                Edit = 1,
                Delete = 2,
                View = 3
            }
            public static string[,] SecurityColumns_Master = { { "CAN_ADD", "Add" }, { "CAN_EDIT", "Edit" }, { "CAN_DELETE", "Remove" }, { "CAN_VIEW", "View" } };
        }


        /// <summary>
        /// Holds codes for prompts whose answer can be remembered. The class has only an empty
        /// constructor and nested members.
        /// </summary>
        public class MessagesDialog
        {
            public MessagesDialog()
            {
            }
            /// <summary>
            /// Not_specified (0) is the default. Inside MessagesDialog the simple name DialogResult
            /// refers to this nested enum.
            /// </summary>
            public enum DialogResult
            {
                Not_specified = 0,
                Remember_Yes = 1,
                Remember_No = 2
            }

            /// <summary>
            /// Runs from 0 to 16 without gaps, and value i lines up with row i of
            /// MessageMappColumn; for example, LockWbs (5) matches row 5, LOCK_WBS. Adding a member
            /// or a row in the middle breaks that pairing for everything after it.
            /// </summary>
            public enum MessageType
            {
                WBSRelatedObject = 0,
                SaveTransByRptAttach = 1,
                TaskResDur = 2,
                DontShowDelNumberMessage = 3,
                EditWbs = 4,
                LockWbs = 5,
                ResetAutoSchDetailsTask = 6,
                ResetAutoSchDetWbs = 7,
                AlertPredInfoFrmTaskDet = 8,
                AlertPredInfoFrmTaskWbs = 9,
                AutoViewNotUsedForBulkPrint = 10,
                ResetAutoSchDetailsOnDCR = 11,
                MsgForNonDocumentTask = 12,
                AlertOnRevisionSeriesChange = 13,
                AlertOnWbsClosing = 14,
                AllertDocClientCommNotify = 15,
                AllertTskClientCommNotify = 16
            }

            /// <summary>
            /// Has 17 rows of {key, message text} in MessageType order. Keys do not repeat the enum
            /// names, so pairing with the enum is by position or key. The texts embed \n line
            /// breaks. The SAVE_WBS_VIEW text holds the literal token &lt;&lt;View Name&gt;&gt;,
            /// which shows as typed unless something replaces it. Both ALERT_PRED_* rows carry the
            /// same text, as do the two *_CLIENT_NOTIFY rows.
            /// </summary>
            public static string[,] MessageMappColumn = { { "TASK_REF_DOC_ADD", "Warning: Referred document(s) will not be queued for transmittal.\n Do you want to continue with the operation?" }, { "SAVE_TRAN_BY_RPT_ATTACH", "Transmittal need to be saved after attaching the report. Further editing of the transmittal may\naffect the existing report; to prevent the mismatch of data wrench will automatically save\ntransmittal after attaching the report.\n\nDo you want to attach the report and save the transmittal?" }, { "TASK_RES_DUR", "Budgeted man hours of the resource(s) are exceeding the threshold value.\n Do you want to continue the operation?" }, { "DONT_SHOW_DEL_NUMBER_MESS", "There are deleted numbers available for this template.\nDo you want to use deleted numbers?" }, { "EDIT_WBS", "\nThe WBS is currently being edited by other users. Wrench will save only the last changes made\non each task. In order to avoid unexpected behavior, make sure that the task which you are editing \nis not being edited by others. Are you sure to proceed with the operation?" }, { "LOCK_WBS", "Continuing this operation will not permit other users to edit the WBS concurrently.\nAre you sure to continue?" }, { "RESET_AUTO_SCH_DET_TASK", "Some of the selected task(s) for revision has auto initiation options set.\nDo you want to clear the settings on revision?" }, { "RESET_AUTO_SCH_DET_WBS", "Some of the task(s) for revision has auto initiation options set.\nDo you want to clear the settings on revision?" }, { "ALERT_PRED_INFO_FRM_TASK_DET", "Warning: The task is linked to other task(s) in the WBS.\nThe changes in schedules made here will not be affected for the linked tasks." }, { "ALERT_PRED_INFO_FRM_WBS", "Warning: The task is linked to other task(s) in the WBS.\nThe changes in schedules made here will not be affected for the linked tasks." }, { "BLK_PRINT_MESS", "Auto Vue is not installed; Document/Drawing will be printed in the Native Application.\nDo you want to proceed?" }, { "RESET_AUTO_SCH_DET_ON_DCR", "Some of the task(s) for revision has auto initiation options set.\nDo you want to clear the settings on revision?" }, { "MSG_NONDOCUMETTASK", "Warning: To revise the task,you will have to revise the linked item. Do you want to continue?" }, { "CAN_USE_NEW_REV_SER", "Do you want to change the revision number of the document with respect to the\nnew genealogy/project revision series settings?" }, { "SAVE_WBS_VIEW", "The WBS is being closed in a different view than the one specified before.\nDo you wish to open the WBS in this view: <<View Name>> while loading for the next time?" }, { "DOC_CLIENT_NOTIFY", "Do you want to change the Notification Resource Pool" }, { "TSK_CLIENT_NOTIFY", "Do you want to change the Notification Resource Pool" } };
        }
        /// <summary>
        /// A value type that bundles four predefined revision values. Assignment copies all four
        /// fields, so changing a copy leaves the original unchanged.
        /// default(DocumentTaskRevsionData) holds three zeros and a null string.
        /// </summary>
        public struct DocumentTaskRevsionData
        {
            public int iPredefined_RevisionNo;
            public int iPredefined_MajorNumber;
            public int iPredefined_MinorNumber;
            public string sPredefined_UserRevisionNumber;

            /// <summary>
            /// Assigns each argument to the field in the matching position. For example, new
            /// DocumentTaskRevsionData(3, 1, 2, "C") gives revision 3, major 1, minor 2 and user
            /// text "C". Arguments are stored as given, including negatives and null.
            /// </summary>
            public DocumentTaskRevsionData(int Predefined_RevisionNumber, int Predefined_MajorNumber, int Predefined_MinorNumber, string Predefined_UserRevisionNumber)
            {
                iPredefined_RevisionNo = Predefined_RevisionNumber;
                iPredefined_MajorNumber = Predefined_MajorNumber;
                iPredefined_MinorNumber = Predefined_MinorNumber;
                sPredefined_UserRevisionNumber = Predefined_UserRevisionNumber;
            }
        }

        /// <summary>
        /// Four single choices from 0 to 3. AcadModelAndFirstPaperSpace has its own value, 3,
        /// rather than being built from the model (0) and first-paper (2) values.
        /// </summary>
        public enum AcadSpaceType
        {
            AcadModelSpace = 0,
            AcadAllSpace = 1,
            AcadFirstPaperSpace = 2,
            AcadModelAndFirstPaperSpace = 3
        }

        /// <summary>
        /// Runs from 0 to 18 without gaps, so New (0) is the default.
        /// </summary>
        public enum Actions
        {
            New = 0,
            Open = 1,
            Edit = 2,
            Save = 3,
            Remove = 4,
            Cancel = 5,
            Close = 6,
            Paste = 7,
            Clear = 8,
            Checkout = 9,
            Checkin = 10,
            Release = 11,
            Revise = 12,
            Attach = 13,
            Detach = 14,
            Copy = 15,
            View = 16,
            Ok = 17,
            Apply = 18
        }

        /// <summary>
        /// None is -1, so default(AddAttachmentOption) is FileFromDisk (0), not None.
        /// </summary>
        public enum AddAttachmentOption
        {
            None = -1,
            FileFromDisk = 0,
            WrenchDocument = 1,
            NewDocument = 2
        }

        /// <summary>
        /// None is -1 and 0 has no member, so default(AddDocumentOption) is neither None nor a
        /// listed option.
        /// </summary>
        public enum AddDocumentOption
        {
            None = -1,
            ExistingFromWrench = 1,
            FromSingleDocAdd = 2,
            FromMultipleDocAdd = 3,
            FromWorkSpace = 4,
            FromDocSearch = 5
        }

        /// <summary>
        /// Runs from 0 to 3, and File (0) is the default.
        /// </summary>
        public enum AddFileType
        {
            File = 0,
            Folder = 1,
            Correspondence = 2,
            Outlook = 3
        }

        /// <summary>
        /// Others (5) is the last value and follows the named applications.
        /// </summary>
        public enum AssociatedApplication
        {
            AutoCAD = 0,
            Microstation = 1,
            SolidEdge = 2,
            SolidWorks = 3,
            ProE = 4,
            Others = 5
        }

        /// <summary>
        /// Int constants from 0 to 10 plus NotApplicable at -999. SquadCheckComments (10) is
        /// declared after NotApplicable but is the highest value. These numbers differ from
        /// Document.DocumentType, where Comment is 3 rather than 1, so each group's ints only
        /// compare within the group.
        /// </summary>
        public static class AssociationType
        {
            public const int Markup = 0;
            public const int Comment = 1;
            public const int Xref = 2;
            public const int Ole = 3;
            public const int Spector = 4;
            public const int Sheet = 5;
            public const int Attachment = 6;
            public const int MailAttachment = 7;
            public const int WorflowFile = 8;
            public const int Annotations = 9;
            /// <summary>
            /// Lies outside 0 to 10, so a range check such as value &gt;= 0 excludes it.
            /// </summary>
            public const int NotApplicable = -999;
            public const int SquadCheckComments = 10;
        }

        /// <summary>
        /// Runs from 0 to 6, one value per place whose data loads this way.
        /// </summary>
        public enum AsyncDataLoad
        {
            Explorer = 0,
            TaskWorkspace = 1,
            DocumentWorkSpace = 2,
            PartWorkspace = 3,
            BOMWorkspace = 4,
            CRWorkspace = 5,
            CNWorkspace = 6
        }

        /// <summary>
        /// Only COMMENT has an explicit value, and the rest count up from it: SQUADCHECK 2, SPECTER
        /// 3, MARKUP 4, ATTACHMENT 5, CLIENT_COMMENTS 6, LINK 7, REFER 8,
        /// USER_ACCESS_REFER_DOCUMENT 9. Inserting a member in the middle renumbers every later
        /// one.
        /// </summary>
        public enum AttachmentType
        {
            COMMENT = 1,
            SQUADCHECK,
            SPECTER,
            MARKUP,
            ATTACHMENT,
            CLIENT_COMMENTS,
            LINK,
            REFER,
            USER_ACCESS_REFER_DOCUMENT
        }

        /// <summary>
        /// Runs from 0 to 2, with the Windows option as 0 and the default.
        /// </summary>
        public enum AuthenticationType
        {
            WindowsAuthentication = 0,
            iMaxAuthentication = 1,
            ADAuthentication = 2
        }

        /// <summary>
        /// This is a separate type from AuthenticationType. Value 1 means Windows-only here but the
        /// second scheme there, so a cast between the two changes the meaning.
        /// </summary>
        public enum Authentication_Type
        {
            UseOnly_Wrench_Authentication = 0,
            UseOnly_Windows_Authentication = 1,
            Use_Wrench_IfWindowsNotAvailable = 2
        }

        /// <summary>
        /// Manual (0) is the default.
        /// </summary>
        public enum AutoLogin
        {
            Manual = 0,
            Auto = 1
        }

        /// <summary>
        /// Groups three small option enums for viewing and printing. Each one starts at 0.
        /// </summary>
        public static class AutoView
        {
            public enum DocumentPages
            {
                All = 0,
                Current = 1
            }

            public enum PageArea
            {
                Extends = 0,
                Displayed = 1
            }

            /// <summary>
            /// Values run from 0 to 2, with pixels as the default.
            /// </summary>
            public enum PrintingUnits
            {
                pixels = 0,
                inches = 1,
                millimeters = 2
            }
        }

        /// <summary>
        /// Starts at 1, so 0 is unnamed. MaterialBOM is 1 and StandardBOM is 2, the reverse of
        /// SaveSearch.OperationType.
        /// </summary>
        public enum BOMType
        {
            MaterialBOM = 1,
            StandardBOM = 2,
            OrderBOM = 3
        }

        /// <summary>
        /// Runs from 0 to 7. CompleteAll (5) and ReleaseAll (6) are separate values, not
        /// combinations of Complete and Release.
        /// </summary>
        public enum BOM_Actions
        {
            Create = 0,
            Complete = 1,
            Reject = 2,
            Release = 3,
            Revise = 4,
            CompleteAll = 5,
            ReleaseAll = 6,
            Revoke = 7
        }

        /// <summary>
        /// WIP (0) is the default. Completed and Released follow as 1 and 2.
        /// </summary>
        public enum BOM_Status
        {
            WIP = 0,
            Completed = 1,
            Released = 2
        }

        /// <summary>
        /// This is a different type from BOMType above and holds only Alternate (0) and Variant
        /// (1).
        /// </summary>
        public enum BOM_Type
        {
            Alternate = 0,
            Variant = 1
        }

        /// <summary>
        /// Int codes from 0 to 2 for the kinds of board member.
        /// </summary>
        public static class BoardMemberType
        {
            public const int S_PermanentMember = 0;
            public const int S_Invities = 1;
            public const int S_SpecialInvites = 2;
        }

        /// <summary>
        /// Runs from 0 to 2, with btnNo as the default.
        /// </summary>
        public enum BtnClickStatus
        {
            btnNo = 0,
            clinetBtnNo = 1,
            VendorDocNo = 2
        }

        /// <summary>
        /// Runs from 0 to 6, one value per screen that can start a bulk replace.
        /// </summary>
        public enum BulkReplace
        {
            TaskWorkSpace = 0,
            DocumentSearch = 1,
            DocumentWorkSpace = 2,
            BulkDocumentUpdate = 3,
            BulkReplaceUtility = 4,
            FromMultipleAddUI = 5,
            FromWrenchExplorer = 6
        }

        /// <summary>
        /// Two modes: 0 keys on a document id and 1 on the number and sheet combination.
        /// </summary>
        public enum BulkUpdateMode
        {
            IDocId = 0,
            DocNoSheetNoCombination = 1
        }

        /// <summary>
        /// Only the first member has a value, and the rest count up from it: WorkspaceViews is 2,
        /// RecentItems 7 and OpenComment 13. 0 has no member.
        /// </summary>
        public enum CacheList
        {
            SeeDetailsORview = 1,
            WorkspaceViews,
            ExplorerLayout,
            WBSlayOut,
            personalizedViewOfAddDocument,
            personalizedViewOfDocumentDetails,
            RecentItems,
            Others,
            InheritDocumentProperties,
            AutoTaskCreationWindow,
            personalizedViewOfTaskDetails,
            Check_Out_Check_In_Dialogue,
            OpenComment
        }

        /// <summary>
        /// Yes is 0 and No is 1, the reverse of PromptResult (No 0, Yes 1), so a bool converted to
        /// int maps true to No here.
        /// </summary>
        public enum CanChangePlant
        {
            Yes = 0,
            No = 1
        }

        /// <summary>
        /// Holds codes for change notes (EDCN, DCN) and change requests (EDCR, DCR). Each status
        /// enum has a matching class of int constants.
        /// </summary>
        public static class ChangeManagement
        {
            /// <summary>
            /// APPLICAION_MENU is 0 and the rest count up, so PART_SEARCH is 10. EDCR_ORIGINS
            /// repeats these names with the same values and adds FACTORY_ORDER (11). The types are
            /// distinct, so converting between them needs a cast through int.
            /// </summary>
            public enum EDCN_ORIGINS
            {
                APPLICAION_MENU = 0,
                DOCUMENT_SEARCH,
                WBS,
                WORK_SPACE,
                BOM_SEARCH,
                BOM_DETAIL,
                PART_DETAILS,
                DOCUMENT_DETAILS,
                DOCUMENT_USAGE,
                EXPLORER,
                PART_SEARCH
            }

            /// <summary>
            /// Has the same names and values as EDCR_REQUEST_STATUS, but as a separate type.
            /// </summary>
            public enum EDCN_REQUEST_STATUS
            {
                ACTION_PENDING = 0,
                ACCEPTED = 1,
                REJECTED = 2
            }

            /// <summary>
            /// Its values equal the DCN int constants below, so S_APPROVED (2) equals
            /// (int)EDCN_STATUS.APPROVED.
            /// </summary>
            public enum EDCN_STATUS
            {
                ACTION_PENDING = 0,
                WORK_IN_PROGRESS = 1,
                APPROVED = 2,
                REJECTED = 3,
                UNKNOWN = 4
            }

            /// <summary>
            /// Runs from 0 to 2, with SUBMITTED as the default.
            /// </summary>
            public enum EDCR_OPERATIONS
            {
                SUBMITTED = 0,
                FORWARD = 1,
                APPROVE = 2
            }

            /// <summary>
            /// The trailing comma after FACTORY_ORDER is allowed and adds no member.
            /// </summary>
            public enum EDCR_ORIGINS
            {
                APPLICAION_MENU = 0,
                DOCUMENT_SEARCH,
                WBS,
                WORK_SPACE,
                BOM_SEARCH,
                BOM_DETAIL,
                PART_DETAILS,
                DOCUMENT_DETAILS,
                DOCUMENT_USAGE,
                EXPLORER,
                PART_SEARCH,
                FACTORY_ORDER,
            }

            public enum EDCR_REQUEST_STATUS
            {
                ACTION_PENDING = 0,
                ACCEPTED = 1,
                REJECTED = 2
            }

            /// <summary>
            /// Runs from 0 to 6. Its values equal the DCR int constants below. SUBMITTED (4) and
            /// CLOSED (5) are numbered after REJECTED.
            /// </summary>
            public enum EDCR_STATUS
            {
                ACTION_PENDING = 0,
                WORK_IN_PROGRESS = 1,
                APPROVED = 2,
                REJECTED = 3,
                SUBMITTED = 4,
                CLOSED = 5,
                UNKNOWN = 6
            }

            /// <summary>
            /// Six outcomes: 0 to 2 concern change requests and 3 to 5 change notes. Each trio goes
            /// can-have-new, cannot-have, already-has.
            /// </summary>
            public enum EDOC_STATUS
            {
                CAN_HAVE_NEW_DCR = 0,
                CANNOT_HAVE_DCR = 1,
                ALREADY_HAVE_DCR = 2,
                CAN_HAVE_NEW_DCN = 3,
                CANNOT_HAVE_DCN = 4,
                ALREADY_HAVE_DCN = 5
            }

            /// <summary>
            /// Plain int copies of the EDCN_STATUS values, usable in int comparisons without a
            /// cast.
            /// </summary>
            public static class DCN
            {
                public const int S_ACTION_PENDING = 0;
                public const int S_WORK_IN_PROGRESS = 1;
                public const int S_APPROVED = 2;
                public const int S_REJECTED = 3;
                public const int S_UNKNOWN = 4;
            }

            /// <summary>
            /// Plain int copies of the EDCR_STATUS values, from S_ACTION_PENDING (0) to S_UNKNOWN
            /// (6).
            /// </summary>
            public static class DCR
            {
                public const int S_ACTION_PENDING = 0;
                public const int S_WORK_IN_PROGRESS = 1;
                public const int S_APPROVED = 2;
                public const int S_REJECTED = 3;
                public const int S_SUBMITTED = 4;
                public const int S_CLOSED = 5;
                public const int S_UNKNOWN = 6;
            }
        }

        /// <summary>
        /// Runs from 0 to 12 without gaps. The trailing comma adds no member.
        /// </summary>
        public enum ConfigureDetail
        {
            Documents = 0,
            Doc_Search = 1,
            Task_Workspace = 2,
            Doc_Workspace = 3,
            MyDoc_WorkSpace = 4,
            Doc_Explorer = 5,
            WBS = 6,
            CR_Objects = 7,
            Task_Details = 8,
            PRT_Workspace = 9,
            BOM_Workspace = 10,
            ProjectCorrespondence=11,
            Task_Explorer=12,
        }

        public static class ControlData
        {
            /// <summary>
            /// The first member is 0 and therefore the default.
            /// </summary>
            public enum DatabaseType
            {
                SQLServer = 0,
                Oracle = 1
            }
        }

        public static class ControlSettings
        {
            /// <summary>
            /// BudgetedDuration (0) is the default basis.
            /// </summary>
            public enum CalculateProgressBasedOn
            {
                BudgetedDuration = 0,
                CustomerWeightage = 1
            }

            /// <summary>
            /// Runs from 0 to 2, with the first option as the default.
            /// </summary>
            public enum PrintApplication
            {
                AutoView = 0,
                Jvue = 1,
                Native = 2
            }

            /// <summary>
            /// Runs from 0 to 4, with ViewFile as the default.
            /// </summary>
            public enum ViewMode
            {
                ViewFile = 0,
                CreateMarkup = 1,
                ViewMarkup = 2,
                CompareFiles = 3,
                PrintFile = 4
            }

            /// <summary>
            /// The values skip 4 and 5, going 0 to 3 and then 6, 7 and 8. A loop from 0 to 8
            /// therefore reaches two undefined values, which Enum.IsDefined reports as false.
            /// </summary>
            public enum ViewerSettings
            {
                Webviewer = 0,
                Nativeapplication = 1,
                Desktopviewer = 2,
                Desktopviewerifnativeapplicationisnotavailable = 3,
                Webviewerifnativeapplicationisnotavailable = 6,
                FolderView = 7,
                PDFViewer = 8
            }

            /// <summary>
            /// Has the same names and values as the viewer enum near the end of Enumerators, but is
            /// a separate type, so converting between them needs a cast through int.
            /// </summary>
            public enum WrenchViewer
            {
                Unknown = 0,
                AutoVue_Desktop = 1,
                AutoVue_Web = 2,
                PDF_Viewer = 3
            }
        }

        /// <summary>
        /// Has a single member, ExplorerGridView, with value 0.
        /// </summary>
        public enum CustomViews
        {
            ExplorerGridView = 0
        }

        /// <summary>
        /// Starts at 1, so 0 is unnamed.
        /// </summary>
        public enum CustomisationGroup
        {
            ForDocument = 1,
            ForPart = 2,
            ForTask = 3,
            ForCR = 4
        }

        /// <summary>
        /// customview (0) is the default.
        /// </summary>
        public enum CustomisationType
        {
            customview = 0,
            personalizedview = 1
        }

        /// <summary>
        /// Runs from 0 to 7. PersonalizeUI numbers the same six screens in the same order but
        /// starting at 1, so the PersonalizeUI value is this value plus one: TaskDetails_UI (4)
        /// corresponds to PersonalizeUI.TaskDetails (5). CR_UI and TimeSheet_UI have no
        /// PersonalizeUI counterpart.
        /// </summary>
        public enum CustomisationUI
        {
            DocAdd_UI = 0,
            DocDetails_UI = 1,
            PartAdd_UI = 2,
            PartDetails_UI = 3,
            TaskDetails_UI = 4,
            TaskAdd_UI = 5,
            CR_UI = 6,
            TimeSheet_UI = 7
        }

        /// <summary>
        /// One-letter string codes for begin, commit and rollback. As const strings they compare by
        /// value with ==.
        /// </summary>
        public static class DBTransCode
        {
            public const string Begin = "B";
            public const string Commit = "C";
            public const string RollBack = "R";
        }

        /// <summary>
        /// Default (0) means no classification, and 1 to 3 classify a task's schedule.
        /// </summary>
        public enum DashboardScheduleTask
        {
            Default = 0,
            Beyond = 1,
            On = 2,
            Ahead = 3
        }

        /// <summary>
        /// Runs from 0 to 3, with Number as the default.
        /// </summary>
        public enum DataTypes
        {
            Number = 0,
            Text = 1,
            Decimal = 2,
            Date = 3
        }

        /// <summary>
        /// Runs from 0 to 2, with Reference as the default.
        /// </summary>
        public enum DefaultGenalogyType
        {
            Reference = 0,
            ClientComment = 1,
            SquadCheck = 2
        }

        /// <summary>
        /// All members are negative, from -5 to -1, so none equals a zero or positive number.
        /// EnumExplorerView gives similar names positive values, such as Modified 6 and Thumbnail
        /// 8.
        /// </summary>
        public enum DefaultViews
        {
            Thumbnail_View = -5,
            Ramp_View = -4,
            Default_View = -3,
            Modified = -2,
            Advanced_View = -1
        }

        /// <summary>
        /// Runs from 0 to 5, one value per column-like item.
        /// </summary>
        public enum DocTemplateCharobjects
        {
            Slno = 0,
            Description = 1,
            Status = 2,
            Remarks = 3,
            Reference = 4,
            WorkflowStage = 5
        }

        /// <summary>
        /// None (0) is the default. The check-out, check-in and undo actions are 1 to 3.
        /// </summary>
        public enum DocumentActions
        {
            None = 0,
            CheckOut = 1,
            CheckIn = 2,
            UndoCheckOut = 3
        }

        /// <summary>
        /// Starts at 1, so 0 has no member.
        /// </summary>
        public enum DoubleClickOperation
        {
            showDetails = 1,
            view = 2,
            ViewSpecter = 3
        }

        /// <summary>
        /// Runs from 0 to 2.
        /// </summary>
        public enum DownloadStatus
        {
            AddToList = 0,
            Completed = 1,
            ClearList = 2
        }

        /// <summary>
        /// doc_success is 0 and every error member is positive, from 1 to 5, so a test against
        /// doc_success separates success from the five error cases.
        /// </summary>
        public enum ERefRights
        {
            doc_success = 0,
            doc_error = 1,
            doc_error_user = 2,
            doc_error_usergroup = 3,
            doc_error_genealogy_user = 4,
            doc_error_genealogy_usergroup = 5
        }

        /// <summary>
        /// OPEN (0) is the default. ABORTED and COMPLETED are 1 and 2.
        /// </summary>
        public enum EWBS_IMPORT_STATUS
        {
            OPEN = 0,
            ABORTED = 1,
            COMPLETED = 2
        }

        /// <summary>
        /// Starts at 1, so 0 is unnamed.
        /// </summary>
        public enum EXPORT_TEMPLATE_OBJECT_TYPE
        {
            WBS = 1,
            DocumentBulkAdd = 2,
            DocumentBulkUpdate = 3,
            UserMaster = 4
        }

        /// <summary>
        /// Holds enquiry codes as a single nested Status enum.
        /// </summary>
        public static class Enquiry
        {
            /// <summary>
            /// Only Open has an explicit value, so Accepted is 1 and Regretted is 2.
            /// </summary>
            public enum Status
            {
                Open = 0,
                Accepted,
                Regretted
            }

        }

        /// <summary>
        /// Runs from 1 to 11 without gaps.
        /// </summary>
        public enum EnumExplorerView
        {
            Details = 1,
            LargeIcon = 2,
            SmallIcon = 3,
            List = 4,
            Tile = 5,
            Modified = 6,
            Advanced = 7,
            Thumbnail = 8,
            RampView =9,
            PivotGrid=10,
            PivotChart=11
        }

        /// <summary>
        /// SUCCESS is 1 and FAILED is -1. 0 has no member, so default(Error) is neither.
        /// </summary>
        public enum Error
        {
            SUCCESS = 1,
            FAILED = -1
        }

        /// <summary>
        /// Starts at 1, so 0 is unnamed.
        /// </summary>
        public enum FOStatus
        {
            Open = 1,
            Released = 2,
            Cancelled = 3
        }

        /// <summary>
        /// Runs from 0 to 4. The trailing member has no space before its value, which has no
        /// effect.
        /// </summary>
        public enum FastTrack
        {
            Part_BOM = 0,
            Explorer_Search = 1,
            DocDetails = 2,
            Object_Revise = 3,
            TaskDetails=4
        }

        /// <summary>
        /// Automatic (0) is the default.
        /// </summary>
        public enum FetchMode
        {
            Automatic = 0,
            Express = 1
        }

        /// <summary>
        /// Runs from 0 to 3.
        /// </summary>
        public enum FetchOption
        {
            FILES_FROM_SAME_FOLDER = 0,
            FILES_FROM_SAME_AND_SUB_FOLDERS = 1,
            FILES_AND_FOLDERS_FROM_SAME_FOLDER = 2,
            AUTO_LINK_SUB_FOLDERS = 3
        }

        /// <summary>
        /// fileID is 0 and IDocID takes 1 implicitly.
        /// </summary>
        public enum FileIdentifier
        {
            fileID = 0,
            IDocID
        }

        /// <summary>
        /// Numbered separately from Document.Operations: Checkin is 2 here but CheckIn is 4 there,
        /// and Replace is 3 versus 12.
        /// </summary>
        public enum FileOperationType
        {
            AddFile = 0,
            Checkout = 1,
            Checkin = 2,
            Replace = 3,
            view = 4,
            CopyOut = 5
        }

        /// <summary>
        /// Runs from 0 to 5 and sorts files by kind and location.
        /// </summary>
        public enum FileType
        {
            ServerDllExe = 0,
            NonDllInServer = 1,
            WrenchDllExe = 2,
            NonDllInWrench = 3,
            HelpFiles = 4,
            OtherFiles = 5
        }

        /// <summary>
        /// Dynamic (0) is the default.
        /// </summary>
        public enum FolderConfigurationMethod
        {
            Dynamic = 0,
            Static = 1
        }

        /// <summary>
        /// Code (0) is the default.
        /// </summary>
        public enum FolderCreationLogic
        {
            Code = 0,
            Code_Description = 1
        }

        /// <summary>
        /// Values are explicit from 1 to 8, and the rest are implicit: SubmittalReceived 9,
        /// MyTaskWorkspace 10, DocumentWorkspaceSentItems 11, TaskWorkspaceSentItems 12. Inserting
        /// before these renumbers them.
        /// </summary>
        public enum FolderCriteria
        {
            Inbox = 1,
            SentItems = 2,
            Drafts = 3,
            RelatedCorrespondence = 4,
            ReplyPending = 5,
            MyDocumentWorkSpace = 6,
            TransmittalDetails = 7,
            SubmittalSent=8,
            SubmittalReceived,
            MyTaskWorkspace,
            DocumentWorkspaceSentItems,
            TaskWorkspaceSentItems
        }

        /// <summary>
        /// Screen identifiers with explicit values that cluster by area. Declaration order carries
        /// no meaning, and the values range from frmProcessing (8) up to frmLogin (4000).
        /// </summary>
        public enum FormID
        {
            frmAddBoard = 10,
            frmResourcePool = 11,
            frmUserGroups = 12,
            frmOrder = 13,
            frmDocNumGen = 14,
            frmPartDetails = 15,
            frmTransDetails = 16,
            OrderTools = 350,
            CreateFolders = 230,
            frmAddFolder = 232,
            frmInternalMail = 233,
            frmMail = 234,
            frmMsgRule = 235,
            frmNewMail = 236,
            frmCheckItem = 280,
            frmCheckListHeaderMaster = 281,
            frmManageCheckList = 282,
            frmMasterCheckList = 283,
            frmObjCheckListLink = 284,
            frmSelectCheckList = 285,
            frmCheckListItemMaster = 286,
            frmCheckListItemLink = 287,
            frmUpdateCheckItems = 288,
            frmCharecterMaster = 269,
            frmLinkClassProperty = 270,
            frmListOfValues = 271,
            frmLOV = 272,
            frmLOVSelect = 273,
            frmObjClassLink = 274,
            frmObjectCharecterLOVSecurity = 275,
            frmObjectCharecterSecurity = 276,
            frmPropertyValues = 277,
            frmPropertyValuesNew = 278,
            frmSearchClass = 279,
            frmActionItemList = 157,
            frmViewMail = 304,
            CustomPropertyTools = 319,
            MailTools = 320,
            Mail_Functions = 321,
            CP_Functions = 325,
            CheckList_Functions = 326,
            frmActionItem = 158,
            frmActionItemMaintenance = 159,
            frmAddNewGroup = 160,
            frmApprovalReqCodesMaster = 161,
            frmApprovalRequirementCodeList = 162,
            frmApprovalRequirementMaintenance = 163,
            frmApprovalStatusCodeList = 164,
            frmApprovalStatusMaintenance = 165,
            frmAppStatCodesMaster = 166,
            frmBasicDetails = 167,
            frmBoardMaster = 168,
            frmChangePassword = 169,
            frmCauseCodeMaster = 170,
            frmChangeReasonMaster = 171,
            frmChangeReqNarrMaster = 172,
            frmChangeRequestList = 173,
            frmChangeRequestNarrationMaster = 174,
            frmClassList = 175,
            frmClassMaintenance = 176,
            frmClassMaster = 177,
            frmClassType = 178,
            frmClassTypeMaitensnce = 179,
            frmClasstypeList = 180,
            frmContact = 181,
            frmCommentMaster1 = 182,
            frmControlSettings = 183,
            frmControlSettingsTab = 184,
            frmDisciplineList = 185,
            frmDisciplineMaintenance = 186,
            frmDisciplineMaster = 187,
            frmDocCategoryMaster = 188,
            frmDocCategoryTypeMaster = 189,
            frmDocTypeMaster = 190,
            frmDocumantCategoryMaintenance = 191,
            frmDocumentCategoryList = 192,
            frmDocumentSecuritySettings = 194,
            frmDrawingSizeMaster = 195,
            frmEditToA = 196,
            frmGroupList = 197,
            frmGroups = 198,
            frmInternalStatusCodesMaster = 199,
            frmOrderTypeMaster = 200,
            frmOtherUnitContact = 201,
            frmPartGroupMaster = 202,
            frmOtherUnitMaster = 203,
            frmPrintPurposeMaster = 204,
            frmPartMaster = 205,
            frmTaskCatagoryList = 206,
            frmTaskCategoryMaintenance = 207,
            frmTaskCharGroupList = 208,
            frmTaskCharGroupMaintenance = 209,
            frmTemplate = 210,
            frmTransmittalList = 211,
            frmTransmittalMaintenance = 212,
            frmTransmittalTypeMaster = 213,
            frmTypeOfAction = 214,
            frmTypeofActionList = 215,
            frmUOMMaster = 216,
            frmUserDetails = 217,
            frmUserGroupMaster = 218,
            frmUserMaster = 219,
            frmUsersList = 220,
            frmVendor = 221,
            frmVendorContact = 222,
            frmWBSCategory = 223,
            frmWBSTaskCategoryTypeMaster = 224,
            frmWBSTaskCharGroup = 225,
            frmWBSTaskType = 226,
            frmMangeApprovalCode = 227,
            frmCustomer = 228,
            frmCustomerContact = 229,
            frmApprovalStatusCodeMapping = 303,
            frmCRCategoryMaster = 304,
            CS_Tools = 323,
            frmDocumentSecurity = 76,
            frmFunctionalSecurity = 77,
            frmMasterSecurity = 2000,
            CS_CommomSearch = 322,
            frmCauseCodeSearch = 78,
            frmChangeReasonSearch = 79,
            frmChangeRequestNarration = 80,
            frmCheckListSearch = 81,
            frmCommentSearch = 82,
            frmdocOrigin = 83,
            frmOrderSearch = 84,
            frmOrderStructure = 85,
            frmOtherunit = 86,
            frmPartGroup = 87,
            frmPartNo = 88,
            frmSaveSearch = 90,
            frmSearchBlankfile = 91,
            frmSearchApprReq = 92,
            frmSearchClass_Search = 93,
            frmSearchBoard = 94,
            frmSearchDCN = 95,
            frmSearchDCR = 96,
            frmSearchDeliverables = 97,
            frmSearchDocTypeList = 98,
            frmSearchOrginType = 99,
            frmSearchPart = 100,
            frmSearchPartGroup = 101,
            frmSearchServer = 102,
            frmSearchTemplate = 103,
            frmSearchTransmittal = 104,
            frmSearchUOM = 105,
            frmSearchUser = 106,
            frmSearchWF = 107,
            frmSelectApprovalCode = 108,
            Srch_frmSelectCheckList = 109,
            frmSelectDiscipline = 110,
            frmSelectDocCategory = 111,
            frmSelectDocType = 112,
            frmSelectOrderType = 113,
            frmSelectPE = 114,
            frmSelectTransmittalType = 115,
            frmSelectUser = 116,
            frmSelectUserGroup = 117,
            frmSrchDCN = 118,
            frmSrchDCR = 119,
            frmSystemIdentifierRpt = 120,
            frmSystemRpt = 121,
            frmTaskCategory = 122,
            frmTaskType = 123,
            frmTaskTypelist = 124,
            frmTransSrch = 125,
            frmUserList = 126,
            frmViewActionPoints = 127,
            frmWBSSearch = 128,
            frmWBSTaskSearch = 129,
            frmSearchCustomer = 130,
            frmSearchVendor = 131,
            frmEasyExportToWBS = 74,
            frmExportToWBS = 75,
            /// <summary>
            /// The WBS_ forms run from 40 to 60 in declaration order.
            /// </summary>
            WBS_WBSPublicTools = 40,
            WBS_frmBulkImport = 41,
            WBS_frmCompOldWBS = 42,
            WBS_frmCustomerSch = 43,
            WBS_frmExcelTaskEdit = 44,
            WBS_frmLegends = 45,
            WBS_frmLinkTask = 46,
            WBS_frmMasterImport = 47,
            WBS_frmNotify = 48,
            WBS_frmRelateWBS = 49,
            WBS_frmSaveView = 50,
            WBS_frmTaskDetails = 51,
            WBS_WBSTools = 52,
            WBS_frmUserList = 53,
            WBS_frmViewOldWBS = 54,
            WBS_frmWBSDetails = 55,
            WBS_frmWBSMain = 56,
            WBS_frmWBSMasterSearch = 57,
            WBS_frmWBSMasterMain = 58,
            WBS_frmWBSMasterTaskDetails = 59,
            WBS_frmWBSUsers = 60,
            frmActionTaken = 144,
            frmAttendees = 145,
            frmBoardSearch = 146,
            frmImportFromExcel = 147,
            frmImportFromPreviousMOM = 148,
            frmMOM = 149,
            frmMomAttachments = 150,
            frmMOMEscalation = 151,
            frmSearchMOM = 152,
            frmMOMPointsAdd = 153,
            frmShowMOM = 154,
            MOM_MOMTools = 400,
            /// <summary>
            /// frmProcessing (8) and frmWorkSpace (9) are the two lowest values in the enum.
            /// </summary>
            frmProcessing = 8,
            frmWorkSpace = 9,
            WS_WSTools = 401,
            frmAddAssoicated = 250,
            frmAddDocument = 251,
            frmAssignWF = 252,
            frmAnnotations = 253,
            frmBlankFileManager = 254,
            frmCheckInComments = 255,
            frmCheckOutComments = 256,
            frmDocDetails = 257,
            frmDocDetailsUpdate = 258,
            frmPrintManager = 259,
            frmPrintRequest = 260,
            frmScanManager = 261,
            frmScanRequest = 262,
            frmSearch = 263,
            frmSearchView = 264,
            frmTemplateCharMap = 265,
            frmTemplateCharMapDetails = 266,
            frmTemplateCustomDetails = 267,
            /// <summary>
            /// These document tool entries take 1000 to 1005, apart from the hundreds-range form
            /// numbers around them.
            /// </summary>
            DocumentTools = 1000,
            PrintManager = 1001,
            ScanManager = 1002,
            Util_DocumentTools = 1003,
            CChagneManagement = 1004,
            frmAdvancedSearch = 1005,
            frmAssignWFChangeManagement = 289,
            frmCancelRejReason = 290,
            frmDCNLegends = 291,
            frmDCN = 292,
            frmDCNreq = 293,
            frmDCR = 294,
            frmDCRAttachments = 295,
            frmDCRLegends = 296,
            frmDCRreq = 297,
            frmReqRejRes = 298,
            frmWorkFlowType = 299,
            /// <summary>
            /// The WF_ forms from here to WF_frmReAssignUser run from 17 to 39 in declaration
            /// order.
            /// </summary>
            WF_frmByPass = 17,
            WF_frmLinkCreator = 18,
            WF_frmBulkRoute = 19,
            WF_frmNewStageProp = 20,
            WF_frmRouting = 21,
            WF_frmRunAssignUsers = 22,
            WF_frmSearchWFT = 23,
            WF_frmSelectActiveState = 24,
            WF_frmSendTo = 25,
            WF_frmSelWorkFlow = 26,
            WF_frmStageProperties = 27,
            WF_frmTimeLog = 28,
            WF_frmWFDefaults = 29,
            WF_frmUserList = 30,
            WF_frmWFDesign = 31,
            WF_frmWFOrganiser = 32,
            WF_frmWFMailConfig = 33,
            WF_frmWFrouteSub = 34,
            WF_frmWFrouteWin = 35,
            WF_frmWFshow = 36,
            WF_frmWorkflow = 37,
            WF_frmWorkflowDetails = 38,
            WF_frmReAssignUser = 39,
            WF_cWorkFlows = 306,
            WF_CommonSearch = 307,
            WF_frmBulkReAssignUser = 308,
            Trans_frmTransmittal = 69,
            Trans_frmTransQueueSearch = 70,
            Trans_frmTRNSeriesSearch = 71,
            Trans_Transmittal = 72,
            Trans_frmAck = 73,
            Trans_cTrans = 308,
            /// <summary>
            /// The report forms take 305 and then 309 to 318.
            /// </summary>
            Rpt_frmExpeditingRpt = 305,
            Rpt_frmDocPending = 309,
            Rpt_frmDrawingRelease = 310,
            Rpt_frmPercentCompleted = 311,
            Rpt_frmPrintLog = 312,
            Rpt_frmPrintLogView = 313,
            Rpt_ResourceLoding = 314,
            Rpt_frmResourceLoading = 315,
            Rpt_frmTaskStatus = 316,
            Rpt_frmViewTaskStatusReport = 317,
            Rpt_frmReportsV1 = 318,
            /// <summary>
            /// The timesheet entries run from 330 to 332.
            /// </summary>
            TimeSheet_frmTimeSheetNew = 330,
            TimeSheet_frmTimeSheetEntry = 331,
            TimeSheet_cTimeSheet = 332,
            fmExcelBOMEdit = 3000,
            frmBOMExplorer = 3001,
            /// <summary>
            /// This is the highest value in FormID.
            /// </summary>
            frmLogin=4000
        }

        /// <summary>
        /// No values are given, so Code is 0, Description 1, CodeDescription 2 and DescriptionCode
        /// 3.
        /// </summary>
        public enum GenealogyView
        {
            Code,
            Description,
            CodeDescription,
            DescriptionCode
        }

        /// <summary>
        /// Document (0) is the default.
        /// </summary>
        public enum GeneratedTemplateType
        {
            Document = 0,
            Correspondence = 1
        }

        /// <summary>
        /// This is a separate type from IISAuthenticationMode below. The value 2 means
        /// DEFAUT_AUTHENTICATION here and Windows there.
        /// </summary>
        public enum IIS_AuthenticationMode
        {
            NOT_SET = 0,
            USER_CREDENTIALS = 1,
            DEFAUT_AUTHENTICATION = 2
        }

        /// <summary>
        /// None (0) is the default.
        /// </summary>
        public enum IISAuthenticationMode
        {
            None = 0,
            Basic = 1,
            Windows = 2
        }

        /// <summary>
        /// Values 0 to 13 carry the same names and values as MastersDetails 0 to 13. From 14 on the
        /// two diverge: SubInventory is 14 here, while in MastersDetails 14 is Risk.
        /// </summary>
        public enum ImageVlues
        {
            Masters = 0,
            ChangeManagement = 1,
            Check_list = 2,
            CRMS = 3,
            Custom_Characteristic = 4,
            Document = 5,
            Number_Generation = 6,
            Others = 7,
            Part = 8,
            Product_Structure = 9,
            Project = 10,
            Resources = 11,
            Scheduling = 12,
            WrenchBlog = 13,
            SubInventory = 14,
            ProcessMaster=15,
            AssignResource=16,
            PartTemplateMaster=17
        }

        /// <summary>
        /// HideObject is 0 and ShowObject is 1, so a bool converted to int maps true to ShowObject.
        /// </summary>
        public enum IntegrateObjects
        {
            HideObject = 0,
            ShowObject = 1
        }

        /// <summary>
        /// Short string codes for linkable object kinds. MOM.ObjectType reuses "ORD", "DOC", "DCR"
        /// and "DCN", so those values compare equal across the two classes. "NA" marks the
        /// not-applicable case.
        /// </summary>
        public static class LinkObjectType
        {
            public const string Order = "ORD";
            public const string Document = "DOC";
            public const string WorkBreakDown = "WBS";
            public const string Workflow = "WF";
            public const string MomentsOfMeeting = "MOM";
            public const string DCN = "DCN";
            public const string DCR = "DCR";
            public const string Mail = "MAIL";
            public const string NotApplicable = "NA";
        }

        /// <summary>
        /// Values are explicit from 1 to 48, and then SecuritySettings jumps to 52, leaving 49 to
        /// 51 without a member.
        /// </summary>
        public enum LogOperations
        {
            LogIn = 1,
            LogOut = 2,
            View = 3,
            Copy = 4,
            Print = 5,
            CheckIn = 6,
            CheckOut = 7,
            Replace = 8,
            Add = 9,
            Remove = 10,
            Routing = 11,
            Bypass = 12,
            SentTo = 13,
            Edit = 14,
            Release = 15,
            Reopen = 16,
            Complete = 17,
            ScheduleBaseline = 18,
            Revise = 19,
            Import = 20,
            Export = 21,
            Update = 22,
            Sign = 23,
            Re_Release = 24,
            GenealogyCreation = 25,
            UserCreation = 26,
            SendMail = 27,
            Reassign = 28,
            Specter = 29,
            Attachments = 30,
            Comments = 31,
            ClientComments = 32,
            Markup = 33,
            SquadCheckComments = 34,
            AddReleatedObj = 35,
            Submit = 36,
            AutoSend = 37,
            Flush = 38,
            Acknowledge = 39,
            Hold = 40,
            Resume = 41,
            Close = 42,
            Regret = 43,
            PasswordReset = 44,
            ManageGenoDefProperties = 45,
            ManageResourceLoading = 46,
            ReDirect = 47,
            RefreshWBS = 48,
            SecuritySettings = 52
        }

        /// <summary>
        /// Status ints from S_Open (0) to S_Approved (3). S_Approved is numbered after S_Closed
        /// (2).
        /// </summary>
        public static class MOM
        {
            public const int S_Open = 0;
            public const int S_Released = 1;
            public const int S_Closed = 2;
            public const int S_Approved = 3;

            /// <summary>
            /// Starts at 1, so 0 is unnamed.
            /// </summary>
            public enum ActonItemOperation
            {
                Add = 1,
                View = 2,
                Delete = 3,
                Detach = 4
            }
            /// <summary>
            /// Inside MOM this nested name hides the top-level ObjectType enum, so code within MOM
            /// reaches that enum only as Enumerators.ObjectType.
            /// </summary>
            public static class ObjectType
            {
                public const string WorkOrder = "ORD";
                public const string Document = "DOC";
                public const string Task = "TASK";
                public const string DCR = "DCR";
                public const string DCN = "DCN";
            }
        }

        /// <summary>
        /// Starts at 1, so 0 has no member.
        /// </summary>
        public enum MailDragDropChoice
        {
            Only_Mail = 1,
            Mail_As_Doc_Attachment_As_AssociatdFiles = 2,
            Only_Attachment = 3,
            MailAndAttachment_As_Seperate_Doc = 4
        }

        /// <summary>
        /// Runs from 0 to 3, with the first protocol as the default.
        /// </summary>
        public enum MailServerType
        {
            POP3 = 0,
            IMAP = 1,
            MAPI = 2,
            EWS = 3
        }

        /// <summary>
        /// Runs from 0 to 13 without gaps.
        /// </summary>
        public enum MailTemplateObjects
        {
            Transmittal = 0,
            Submittal = 1,
            Package = 2,
            WrenchCorrespondence = 3,
            Timesheet = 4,
            Project = 5,
            Tender = 6,
            Meetings = 7,
            Issues = 8,
            NonConformances_Quality = 9,
            NonConformances_Safety = 10,
            Risks = 11,
            Snags = 12,
            AccessControl = 13
        }

        /// <summary>
        /// Starts at 1, so 0 has no member.
        /// </summary>
        public enum Mail_Authentication_Type
        {
            Internal = 1,
            External = 2
        }

        /// <summary>
        /// Uses the values 1, 2, 3 and 6, with 4 and 5 unused. These numbers are not the
        /// ExternalMailList ones, where Transmittal_Release is 12.
        /// </summary>
        public enum Mail_Template_Operations
        {
            Transmital_Release = 1,
            Transmital_Acknowledge = 2,
            Submittal_Submit = 3,
            Transmital_Deletion = 6,
        }

        /// <summary>
        /// User is -1 and 0 to 16 are categories. Individual masters follow from 21 to 127, with
        /// gaps at 17 to 20, 33, 89, 91 to 105, 107 and 121 to 123.
        /// </summary>
        public enum MastersDetails
        {
            User = -1,
            Masters = 0,
            ChangeManagement = 1,
            Check_list = 2,
            CRMS = 3,
            Custom_Characteristic = 4,
            Document = 5,
            Number_Generation = 6,
            Others = 7,
            Part = 8,
            Product_Structure = 9,
            Project = 10,
            Resources = 11,
            Scheduling = 12,
            WrenchBlog = 13,
            Risk = 14,
            DefectManagement = 15,
            Workflow = 16,
            CauseCodes = 21,
            ChangeRequestNarration = 22,
            CRCategoryMaster = 23,
            ReasonChange = 24,
            CheckLists = 25,
            MasterListofChecks = 26,
            ItemCharMaster = 27,
            ItemClassCharLink = 28,
            CertificateMaster = 29,
            Characteristics = 30,
            CharacteristicSecurity = 31,
            ClassCharactericsLink = 32,
            Classes = 34,
            ObjectClassLink = 35,
            ApprovalReqCode = 36,
            ApprovalStatCode = 37,
            AssociationPurpose = 38,
            InternalStatCode = 39,
            LifeCycleMaster = 40,
            LinkTypeMaster = 41,
            SheetSize = 42,
            TemplateMaster_Mapp_Unmapp = 43,
            BlockMaster = 44,
            TemplateMaster = 45,
            ActionPoints = 46,
            ActionTypeMast = 47,
            ActivityMaster = 48,
            CustomTemplateMapping = 49,
            Disciplines = 50,
            Comments = 51,
            PrintPurposes = 52,
            RevisionSeries = 53,
            TransmittalTemplate = 54,
            TransmittalType = 55,
            UOM = 56,
            PartTypeMaster = 57,
            ShapeMaster = 58,
            SourceMaster = 59,
            BOMGroupMaster = 60,
            BOMUsageMaster = 61,
            ConversionTypeMaster = 62,
            SubItemSeriesMaster = 63,
            ProjectPositionMaster = 64,
            ProjectType = 65,
            SystemMaster = 66,
            Customers = 67,
            MeetingBoard = 68,
            Otherunits = 69,
            Approvers = 70,
            Vendors = 71,
            TaskGenealogy = 72,
            WBSMaster = 73,
            ConfigurableTemplateMapping = 74,
            BlogDiscussionGroups = 75,
            BlogRatingCriteria = 76,
            BlogRatingCriteriaGroup = 77,
            NotificationCalendarMaster = 78,
            Transmittal_Mail_Tmpl = 79,
            WBSExport_Template = 80,
            ClassCharValues = 81,
            PlantMaster = 82,
            PlantAttribute = 83,
            CostCodeMaster = 84,
            PartTemplateMaster = 85,
            DistributionList = 86,
            SubmittalDocumentType = 87,
            Users = 88,
            Origin = 90,
            CurrencyMaster=106,
            RiskCategoryMaster = 108,
            RiskCauseMaster = 109,
            RiskSourceMaster = 110,
            RiskProbability = 111,
            RiskConsequenceMaster = 112,
            DefectCategory = 113,
            Specialisation = 114,
            Location = 115,
            VendorTemplateMaster=116,
            RateTypeMaster=117,
            MeetingTypeMaster=118,
            Response = 119,
            RequestForInformationType=120,
            BOQTypeMaster=124,
            ForwardPurposeMaster=125,
            TimeZoneMaster=126,
            COPPaymentHeadMaster=127
        }

        /// <summary>
        /// Runs from 0 to 3, and each set differs only in the extra all-items buttons.
        /// </summary>
        public enum MessageBoxButtons
        {
            YesNoCancel = 0,
            YesNoNoToAll = 1,
            YesNoYesToAll = 2,
            YesNoYesToAllNoToAll = 3
        }

        /// <summary>
        /// Yes is 0, so default(MessageBoxResults) reads as Yes, and Cancel is 4.
        /// </summary>
        public enum MessageBoxResults
        {
            Yes = 0,
            No = 1,
            NoToAll = 2,
            YesToAll = 3,
            Cancel = 4
        }

        /// <summary>
        /// Its values match the codes in Modules and the same-named members of Search and Objects.
        /// ProductStructrue (8) and FO (26) leave gaps after 4.
        /// </summary>
        public enum ModuleManager
        {
            Document = 0,
            Task = 1,
            Part = 2,
            ChangeRequest = 3,
            ChangeNote = 4,
            ProductStructrue = 8,
            FO=26
        }

        /// <summary>
        /// Object (0) is the default.
        /// </summary>
        public enum ObjectSendType
        {
            Object = 0,
            LinkedObject = 1
        }

        /// <summary>
        /// Runs from 0 to 2, with All as 2.
        /// </summary>
        public enum ObjectSharingStatus
        {
            Created = 0,
            Extended = 1,
            All = 2
        }

        /// <summary>
        /// Some values carry two names: ORD and Order are both 0, DWG and Document 1, CR and DCR 2,
        /// PRT and Part 7. Paired names compare equal, a switch can hold only one case label per
        /// value, and Enum.GetName or ToString may return either name. WBS (12) has no long-name
        /// partner.
        /// </summary>
        public enum ObjectType
        {
            Order = 0,
            Document = 1,
            DCR = 2,
            DCN = 3,
            Task = 4,
            MOM = 5,
            Mail = 6,
            Part = 7,
            BOM = 8,
            OutBox = 9,
            SentItems = 10,
            MyDoc = 11,
            /// <summary>
            /// This is an alias of Order, and so are the short names below, which repeat earlier
            /// values.
            /// </summary>
            ORD = 0,
            DWG = 1,
            CR = 2,
            PRT = 7,
            /// <summary>
            /// This is the only short name with a value of its own.
            /// </summary>
            WBS = 12
        }

        /// <summary>
        /// Its only member is BOM = 13, while ObjectType.BOM is 8.
        /// </summary>
        public enum ObjectTypes
        {
            BOM = 13
        }

        /// <summary>
        /// Explicit values that are mostly ascending but not in declaration order: Correspondence
        /// (19) follows Users (20), and General (30) follows SubmittalType (41). Genealogy (99) and
        /// BomUsage (502) sit far above the rest. Values 0 to 4 and 8 match ModuleManager.
        /// </summary>
        public enum Objects
        {
            Document = 0,
            Task = 1,
            Part = 2,
            ChangeRequest = 3,
            ChangeNote = 4,
            Project = 5,
            WorkBreakdownStructure = 6,
            Masters = 7,
            ProductStructrue = 8,
            MinutesofMeeting = 9,
            PartGroup = 10,
            ProjectLineItem = 11,
            WorkFlow = 12,
            Transmittal = 13,
            TimeSheet = 14,
            None = 15,
            Reports = 16,
            CertificationBreakdownStructure = 17,
            /// <summary>
            /// At 502, this is the highest value, declared in the middle of the list.
            /// </summary>
            BomUsage = 502,
            WrenchBlog = 18,
            Users = 20,
            Correspondence = 19,
            MOM_Action = 21,
            Dashboard = 22,
            TransmittalType = 23,
            Mail = 24,
            FO=26,
            PersonalFolder=27,
            Enquiry=28,
            SubFolder=29,
            ProjectType=33,
            System=34,
            Submittal=39,
            Package=40,
            SubmittalType=41,
            General=30,
            Cost=54,
            Genealogy=99,
            FileManager=65,
            DefectManagement=68,
            Snag=69,
            Issue=70,
            Risk=72,
            NCRSafety=78,
            NCRQuality=79,
            CommentResponseSheet=53,
            LiveCommenting=86,
            Tender=90,
            RequestForInformationType=93,
            Rule = 48
        }

        /// <summary>
        /// Obsolete (0) is the default.
        /// </summary>
        public enum ObsoleteOpeartion
        {
            Obsolete = 0,
            Revoke = 1
        }

        /// <summary>
        /// NonObsolete (0) is the default.
        /// </summary>
        public enum ObsoleteStatus
        {
            NonObsolete = 0,
            Obsolete = 1
        }

        /// <summary>
        /// One-letter string codes for origin kinds. Nothing in this file links these letters to
        /// OriginId's numbers.
        /// </summary>
        public static class OrginType
        {
            public const string Customer = "C";
            public const string Vendor = "V";
            public const string Discipline = "I";
            public const string OtherUnit = "O";
        }

        /// <summary>
        /// Runs from 0 to 3, with Customer as the default.
        /// </summary>
        public enum OriginId
        {
            Customer = 0,
            Vendor = 1,
            OtherUnits = 2,
            Internal = 3
        }

        /// <summary>
        /// Mail (0) is the default.
        /// </summary>
        public enum OtpSource
        {
            Mail=0,
            MobileApp=1
        }
        /// <summary>
        /// Starts at 1, so 0 has no member, and EmailVerification is 6.
        /// </summary>
        public enum OtpType
        {
            New = 1,
            ForgotPassword = 2,
            MultifactorAuthentication = 3,
            RegisterDevice = 4,
            LicenseAcceptance = 5,
            EmailVerification = 6
        }

        /// <summary>
        /// The non-negative members reuse Document.Operations numbers: Add 0 is Create, Check_in 4
        /// is CheckIn, Release 6 is Release and Replace 12 is Replace, so
        /// (PDFGenerationInstances)(int)Document.Operations.CheckIn is Check_in. Non-document
        /// triggers take -1 to -4, so Update_template shares -1 with Document.Operations.None.
        /// </summary>
        public enum PDFGenerationInstances
        {
            Add = 0,
            Replace = 12,
            Check_in = 4,
            Release = 6,
            Update_template = -1,
            Transmittal = -2,
            Transmittal_Report = -3,
            Report = -4
        }

        /// <summary>
        /// No_license (0) is the default.
        /// </summary>
        public enum PDFServerLicenseMode
        {
            No_license = 0,
            Licensed = 1,
            Trial = 2
        }

        /// <summary>
        /// Report filter parameter ids with explicit values, mostly ascending. WorkflowTeam (11) is
        /// declared last, and there are gaps at 27, 29, 31 and 103 to 118.
        /// </summary>
        public enum Parameter
        {
            ProjectID = 1,
            ProjectType = 2,
            ProjectStatus = 3,
            ProjectStartDateFrom = 4,
            ProjectStartDateTo = 5,
            ProjectEndDateFrom = 6,
            ProjectEndDateTo = 7,
            LoginName = 8,
            CorrespondenceType = 9,
            DocGeno = 10,
            AreaCodeID = 12,
            PlanStageName = 13,
            TaskGeno = 14,
            ReportOn = 15,
            SubmissionDetails = 16,
            System = 17,
            TaskStatus = 18,
            TypeOfTask = 19,
            AttachmentMode = 20,
            InterimStages = 21,
            DocumentOrigin = 22,
            ApprovalRequirementCode = 23,
            ApprovalStatusCode = 24,
            VendorName = 25,
            ScheduledStartDate = 26,
            ScheduledEndDate = 28,
            ReleasedOnFrom = 30,
            ReleasedOnTo = 32,
            ReceivedBackFrom = 33,
            ReceivedBackTo = 34,
            TaskName = 35,
            TimeSheetEntryFrom = 36,
            TimeSheetEntryTo = 37,
            Discipline = 38,
            WorkflowStageName = 39,
            TransmittalSatge = 40,
            ReleasedStage = 41,
            OrdinaryStage = 42,
            AdditionalReportType = 43,
            Activity = 44,
            OriginName = 45,
            DocumntBasedRepType = 46,
            DocumentStatus = 47,
            LifeCycleStatus = 48,
            DocumnetCustomProperty = 49,
            SubmissionDetailsDocReport = 50,
            DocumentDescription = 51,
            Customer = 52,
            FileType = 53,
            DocAttachmentMode = 54,
            FileName = 55,
            SheetNumber = 56,
            Numberofsheets = 57,
            RevisionNumber = 58,
            UserrevisionNumber = 59,
            SheetSize = 60,
            CheckoutBy = 61,
            Checkoutstart = 62,
            Checkoutend = 63,
            CheckoutPC = 64,
            LastEditedCheckinBy = 65,
            Lasteditedcheckinstart = 66,
            Lasteditedcheckinend = 67,
            LastReleasedBy = 68,
            LastReleasedStart = 69,
            Lastreleasedend = 70,
            CreatedBy = 71,
            CreatedStart = 72,
            CreatedEnd = 73,
            ContainsSpectors = 74,
            ContainsATTACHEMENTS = 75,
            ContainsMarkups = 76,
            ContainsComments = 77,
            ContainsSquadcheckcomments = 78,
            ClientDocumentnumber = 79,
            VendorDocumentNumber = 80,
            Replyrequired = 81,
            From = 82,
            To = 83,
            Cc = 84,
            RecievedDate = 85,
            Subject = 86,
            Body = 87,
            ExpectedReplyfrom = 88,
            ExpectedReplyTo = 89,
            Replyexpectedfrom = 90,
            Replied = 91,
            LetterDatefrom = 92,
            LetterdateTo = 93,
            Recieptdatefrom = 94,
            RecieptDateTo = 95,
            ActualReplyDatefrom = 96,
            ActualReplydateTo = 97,
            ReceiveBackDateFrom = 98,
            ReceiveBackDateTo = 99,
            IssueDateFrom = 100,
            IssueDateTO = 101,
            ReplyToBeReceivedBy = 102,
            ReportTypeTask = 119,
            SortOrder = 120,
            DocCreatedOn = 121,
            TransmittalType = 122,
            DocumentSearch = 123,
            RevisionsSeries = 124,
            AgeingDays=125,
            /// <summary>
            /// This is declared last but takes 11, between DocGeno (10) and AreaCodeID (12).
            /// </summary>
            WorkflowTeam = 11
        }

        /// <summary>
        /// Runs from 0 to 6.
        /// </summary>
        public enum Part_Actions
        {
            Create = 0,
            Approve = 1,
            Reject = 2,
            Release = 3,
            Obsolete = 4,
            Revoke = 5,
            Revise = 6
        }

        /// <summary>
        /// Part_Used_In repeats these three names and values, 0 to 2, and then adds 3 to 8.
        /// </summary>
        public enum Part_Asso_Type
        {
            Accessories = 0,
            Substitutes = 1,
            Tools = 2
        }

        /// <summary>
        /// Link (0) is the default.
        /// </summary>
        public enum Part_Obj_Relation
        {
            Link = 0,
            Refer = 1
        }

        /// <summary>
        /// WIP (0) is the default and Obsoleted (3) is the highest value.
        /// </summary>
        public enum Part_Status
        {
            WIP = 0,
            Approved = 1,
            Released = 2,
            Obsoleted = 3
        }

        /// <summary>
        /// Values 0 to 2 match Part_Asso_Type, and 3 to 8 are further places where a part can
        /// appear.
        /// </summary>
        public enum Part_Used_In
        {
            Accessories = 0,
            Substitutes = 1,
            Tools = 2,
            BOM = 3,
            Task = 4,
            CP = 5,
            CN = 6,
            Documents = 7,
            Factory_Order = 8
        }

        /// <summary>
        /// Starts at 1, and RecycleBin is 8.
        /// </summary>
        public enum PersonalFolderSubType
        {
            Specter = 1,
            RelatedFiles = 2,
            Comments = 3,
            Markups = 4,
            ClientComments = 5,
            SquadCheckComments = 6,
            ReferencedDocuments = 7,
            RecycleBin = 8
        }

        /// <summary>
        /// Visible (0) is the default.
        /// </summary>
        public enum PersonalFolderVisbleStatus
        {
            Visible = 0,
            Hidden = 1,
            VisibleButParentHidden = 2
        }

        /// <summary>
        /// Starts at 1 and follows CustomisationUI's order for the first six screens, each value
        /// one higher: PartAdd is 3 here and PartAdd_UI is 2 there.
        /// </summary>
        public enum PersonalizeUI
        {
            DocAdd = 1,
            DocDetails = 2,
            PartAdd = 3,
            PartDetails = 4,
            TaskDetails = 5,
            TaskAdd = 6
        }

        /// <summary>
        /// Runs from 0 to 17 without gaps.
        /// </summary>
        public enum PinMenuManager
        {
            AdminstrativeReports = 0,
            BulkAttachSpecterFiles = 1,
            BulkReplaceFiles = 2,
            CustomReport = 3,
            DashBoard = 4,
            Mail = 5,
            MOM = 6,
            PrintManager = 7,
            ReassignUser = 8,
            ScanManager = 9,
            TimeSheet = 10,
            Transmittal = 11,
            WrenchBlog = 12,
            BulkAttachComments = 13,
            BulkAttachAttachments = 14,
            BulkAttachMarkUps = 15,
            Doc_Submittal = 16,
            ReassignUser_anystage = 17
        }

        /// <summary>
        /// AttachentTypeRefer is 12 and AttachedTo is 11, declared in the reverse order, so values,
        /// not positions, identify them. LinkedTenderStatus is 13.
        /// </summary>
        public enum PlanTempCriteria
        {
            WorkflowTeam = 1,
            WorkflowStage = 2,
            LifeCycleStatus = 3,
            ApprovalStatusCode = 4,
            InternalStatusCode = 5,
            UserRevisionNo = 6,
            WorkflowStageMode = 7,
            DocumentAttached = 8,
            DocumentGenealogy = 9,
            AttachmentType = 10,
            AttachentTypeRefer = 12,
            AttachedTo = 11,
            LinkedTenderStatus = 13
        }

        /// <summary>
        /// LeftHeader (0) is the default.
        /// </summary>
        public enum PreviewHeaderAlignment
        {
            LeftHeader = 0,
            CenterHeader = 1,
            RightHeader = 2
        }

        /// <summary>
        /// NoPreview (0) is the default.
        /// </summary>
        public enum PreviewViewer
        {
            NoPreview = 0,
            DesktopViewer = 1,
            WebViewer = 2
        }

        /// <summary>
        /// Project (0) is the default. The trailing comma adds no member.
        /// </summary>
        public enum Project_Type
        {
            Project = 0,
            Enquiry = 1,
        }

        /// <summary>
        /// No is 0 and Yes is 1, so (PromptResult)Convert.ToInt32(flag) gives Yes for true.
        /// </summary>
        public enum PromptResult
        {
            No = 0,
            Yes = 1
        }

        /// <summary>
        /// Has a single member with value 1, so 0 is unnamed.
        /// </summary>
        public enum Purpose
        {
            BOM_RELEASE = 1
        }

        /// <summary>
        /// Runs from 0 to 5, with Transmittal as the default.
        /// </summary>
        public enum QueObjectType
        {
            Transmittal = 0,
            TransmittalReport = 1,
            Reports = 2,
            ReportsQueryBased = 3,
            ProductLog = 4,
            Document = 5,
        }

        /// <summary>
        /// New (0) is the default.
        /// </summary>
        public enum ReferenceAddType
        {
            New = 0,
            Existing = 1
        }

        /// <summary>
        /// All (0) is the default. The three specific events are 1 to 3.
        /// </summary>
        public enum RefreshWorkflowEvents
        {
            All = 0,
            AddResource = 1,
            RemoveResource = 2,
            AddRemoveRole = 3
        }

        /// <summary>
        /// Failed (0) is the default. Processing (3) is numbered after Processed (2).
        /// </summary>
        public enum ReplicationStatus
        {
            Failed = 0,
            Raised = 1,
            Processed = 2,
            Processing = 3
        }

        /// <summary>
        /// The string constants and the nested ExportFormat enum use the same names, so
        /// ExportFormat.Excel.ToString() equals the Excel constant "Excel", which gives a direct
        /// conversion between the two forms.
        /// </summary>
        public static class ReportExportFormat
        {
            public const string PDF = "PDF";
            public const string Excel = "Excel";
            public const string Image = "Image";

            public enum ExportFormat
            {
                PDF = 0,
                Excel = 1,
                Image = 2
            }
        }

        /// <summary>
        /// Starts at 1, so 0 is unnamed.
        /// </summary>
        public enum ReportType
        {
            TranPrintGeneral = 1,
            TransPrintRelease = 2,
            TransPrintFinalRelease = 3
        }

        /// <summary>
        /// GROUP_TYPE and OBJECT_TYPE share values 1 to 7 name for name, and GROUP_TYPE adds Pinned
        /// (0). An OBJECT_TYPE value cast to GROUP_TYPE therefore lands on the member of the same
        /// name.
        /// </summary>
        public static class ResentList
        {
            public enum GROUP_TYPE
            {
                Pinned = 0,
                Document = 1,
                Wbs = 2,
                Transmittal = 3,
                Project = 4,
                CR=5,
                CN=6,
                Submittal = 7
            }
            public enum OBJECT_TYPE
            {
                Document = 1,
                Wbs = 2,
                Transmittal = 3,
                Project = 4,
                CR=5,
                CN=6,
                Submittal = 7
            }
        }
        /// <summary>
        /// Runs from 0 to 7, pairing user and group variants for each role.
        /// </summary>
        public enum ResourceAddType
        {
            User = 0,
            UserGroup = 1,
            Escal_User = 2,
            Mail_User = 3,
            Mail_Group = 4,
            Escal_Group = 5,
            CC_User = 6,
            CC_Group = 7
        }

        /// <summary>
        /// Empty (0) is the default, Success is 1 and Error is -1.
        /// </summary>
        public enum ReturnCodes
        {
            Empty = 0,
            Success = 1,
            Error = -1,
            AlreadyExisting = 2,
            Removed = 3
        }

        /// <summary>
        /// Non-negative values count matches, capped at two: 0 means none, 1 means one and 2 means
        /// more than one. -1 is the error case.
        /// </summary>
        public enum RulesetCompareResult
        {
            Error = -1,
            No_Matching_Ruleset = 0,
            One_Matching_RuleSet = 1,
            More_Than_One_Matching_Ruleset = 2
        }

        /// <summary>
        /// Has a single member with value 2, so 0 and 1 have no name.
        /// </summary>
        public enum RunMode
        {
            THRU_WEB = 2
        }

        /// <summary>
        /// None (0) is the default.
        /// </summary>
        public enum SSLMode
        {
            None = 0,
            Manual = 1,
            OnConnect = 2,
            UseStartTls = 3,
            UseStartTlsIfSupported = 4
        }

        /// <summary>
        /// Its values match ModuleManager for the six shared members. It has no FO member.
        /// </summary>
        public enum Search
        {
            Document = 0,
            Task = 1,
            Part = 2,
            ChangeRequest = 3,
            ChangeNote = 4,
            ProductStructrue = 8
        }

        /// <summary>
        /// Starts at 1, so 0 is unnamed.
        /// </summary>
        public enum SearchIds
        {
            PartMaster = 1,
            UOMMaster = 2,
            ShapeMaster = 3,
            BOM = 4,
            SparePartIndicator = 5,
            ProcessNo = 6,
            SourceMaster = 7,
            PartTypeMaster = 8,
            VendorMaster = 9
        }

        /// <summary>
        /// NoRow (0) is the default.
        /// </summary>
        public enum SearchSelection
        {
            NoRow = 0,
            SingleRow = 1,
            MultiRow = 2,
            WholeRow = 3
        }

        /// <summary>
        /// This is the top-level enum, not SaveSearch.SearchType, and DocumentSearch (0) is its
        /// default.
        /// </summary>
        public enum SearchType
        {
            DocumentSearch = 0,
            CorrespondenceSearch = 1,
            ContentSearch = 2,
            CustomPropertySearch = 3,
            AttachmentSearch = 4,
            ProjectSearch = 5,
            TransmittalSearch = 6
        }

        /// <summary>
        /// One numbering across all object kinds, from 0 to 60 plus ViewDocuments at -1. Its
        /// numbers differ from the per-object *Rights enums: Delete is 7 here, 6 in DocumentRights
        /// and 2 in PartRights, so a plain cast between them does not carry the meaning across.
        /// </summary>
        public enum SecurityAccess
        {
            Create = 0,
            Edit = 1,
            EditWorkinProgress = 2,
            EditTransmittalReleased = 3,
            EditWorkflowCompleted = 4,
            CancelOthersCheckout = 5,
            Copy = 6,
            Delete = 7,
            ViewWorkinProgress = 8,
            ViewTransmittalReleased = 9,
            ViewWorkflowCompleted = 10,
            ViewSpecter = 11,
            ViewOldRevisions = 12,
            Release = 13,
            RaiseChagneRequest = 14,
            Approve = 15,
            ApproveChagneRequest = 16,
            BypassWorkflow = 17,
            BypassWorkflowFromAnyStage = 18,
            SendScanRequest = 19,
            ApproveScanRequest = 20,
            SendPrintRequest = 21,
            ApprovePrintRequest = 22,
            HandlePrintRequest = 23,
            HandleScanRequest = 24,
            AddAttachment = 25,
            UpdateApprovalStatusCode = 26,
            ReassignResource = 27,
            ConvertToPDF = 28,
            Obsolete = 29,
            Revoke = 30,
            Print = 31,
            Reject = 32,
            Revise = 33,
            ViewOldRevision = 34,
            CreateBOM = 35,
            EditBOM = 36,
            ViewBOM = 37,
            CompleteBOM = 38,
            ReleaseBOM = 39,
            RemoveBOM = 40,
            ReviseBOM = 41,
            FastTrackOnBOM = 42,
            ApproveCRRequestOfBOM = 43,
            ApproveCNRequestOfBOM = 44,
            FastTrackOnPart = 45,
            ApproveCRRequestOfPart = 46,
            ApproveCNRequestOfPart = 47,
            View = 48,
            Complete = 49,
            Remove = 50,
            Fast_Track = 51,
            Approve_Reject_Request = 52,
            Approve_Reject_CN_Request = 53,
            Assign_Reassign_Resourse = 54,
            Ideation_Moderator = 55,
            Regret = 56,
            CurrentStage_SquadCheck = 57,
            CurrentStage_Comment = 58,
            CurrentStage_Specter = 59,
            CurrentStage_MarkUp = 60,
            ViewDocuments = -1

        }

        /// <summary>
        /// Starts at 1, so 0 is unnamed.
        /// </summary>
        public enum SecurityAccessType
        {
            Module = 1,
            Level = 2,
            Object = 3,
            Stage = 4
        }

        /// <summary>
        /// Module (0) is the default.
        /// </summary>
        public enum SecurityObject
        {
            Module = 0,
            Object = 1
        }

        /// <summary>
        /// Runs from 1 to 17 without gaps. Documents is 15, Task 16 and Part 17.
        /// </summary>
        public enum SecurityObjectType
        {
            Project = 1,
            WorkBreakdownStructure = 2,
            Transmittal = 3,
            MOM = 4,
            ChangeRequest = 5,
            ChangeNote = 6,
            Workflow = 7,
            TimeSheet = 8,
            Reports = 9,
            Masters = 10,
            Ideation = 11,
            CertificationBreakdownStructure = 12,
            DashBoard = 13,
            ProductStructure = 14,
            Documents = 15,
            Task = 16,
            Part = 17
        }

        /// <summary>
        /// None (0) is the default.
        /// </summary>
        public enum Security_Inheritance
        {
            None = 0,
            From_Parent = 1,
            To_Child = 2
        }

        /// <summary>
        /// Runs from 0 to 5, with None as the default.
        /// </summary>
        public enum Security_Res_Type
        {
            None = 0,
            Group = 1,
            User = 2,
            Default_Property = 3,
            ObjectUser = 4,
            ObjectGroup = 5
        }

        /// <summary>
        /// Runs from 0 to 2, with None as the default.
        /// </summary>
        public enum Security_Type
        {
            None = 0,
            Geno_Key = 1,
            Object = 2
        }

        /// <summary>
        /// Single (0) is the default.
        /// </summary>
        public enum SendUI
        {
            Single = 0,
            Bulk = 1
        }

        /// <summary>
        /// PublicIP (0) is the default.
        /// </summary>
        public enum ServerConnectionMode
        {
            PublicIP=0,
            LocalAndPublic=1
        }

        /// <summary>
        /// Runs from 0 to 11, with None as the default.
        /// </summary>
        public enum StartupModule
        {
            None = 0,
            Desktop = 1,
            DocumentSearch = 2,
            Mail = 3,
            MinutesOfMeeting = 4,
            Project = 5,
            WorkBreakdownStructure = 6,
            UICustimization = 7,
            WBSPivotView = 8,
            MultipleAddUI = 9,
            MultipleDocUpdateUI = 10,
            DashBoard=11
        }

        /// <summary>
        /// No values are given, so members count from 0 to 29 in order: IDOC_ID is 5 and
        /// REV_REQUIRED is 29. ToString returns the exact name, so TableFields.IDOC_ID.ToString()
        /// is "IDOC_ID". Inserting a member renumbers everything after it.
        /// </summary>
        public enum TableFields
        {
            CTRL_NAME,
            CTRL_TEXT,
            REVISION_NO,
            VERSION_NO,
            AUTHENTICATION_TYPE,
            IDOC_ID,
            INT_REV_NO,
            FILE_COMPOSITION,
            FILE_OPERATION_TYPE,
            FILE_ID,
            GENO_KEY,
            ORIGINAL_F_NAME,
            CLIENT_FILE_PATH,
            SERVER_FILE_PATH,
            COUT_MCID,
            COUT_COMMENT,
            ENCRYPTED,
            IS_PUBLISHED,
            OPEN_AFTER_COPY,
            RESET_XREF,
            ASSOCIATED_DOC,
            FILE_URL,
            TO_BE_WATCHED,
            USER_REV_NO_INDEX,
            USER_REV_NO_VALUE,
            REV_SERIES_ID,
            USER_REV_SERIES_ID,
            REV_NO_INDEX,
            REV_NO_VALUE,
            REV_REQUIRED
        }

        /// <summary>
        /// Clear (0) is the default.
        /// </summary>
        public enum TaskBarMessage
        {
            Clear = 0,
            Show = 1
        }

        /// <summary>
        /// Runs from 0 to 4, with None as the default.
        /// </summary>
        public enum TaskDoubleClickOperation
        {
            None = 0,
            TaskDetails = 1,
            ViewDocumentDetails = 2,
            SeeDocumentDetails = 3,
            Cancel = 4
        }

        /// <summary>
        /// Has a single member with value 1.
        /// </summary>
        public enum TaskPersonalFolderSubType
        {
            TaskResources = 1
        }

        public static class Timesheet
        {
            /// <summary>
            /// Runs from 0 to 5, with TextEdit as the default.
            /// </summary>
            public enum RepositoryItem
            {
                TextEdit = 0,
                ButtonEdit = 1,
                ComboBox = 2,
                SpinEdit = 3,
                DateEdit = 4,
                CheckEdit = 5
            }
        }

        /// <summary>
        /// Deny (0) is the default.
        /// </summary>
        public enum TranmittalRestrictAction
        {
            Deny = 0,
            Allow = 1,
            AllowWithWarnning = 2
        }

        /// <summary>
        /// None (0) is the default.
        /// </summary>
        public enum TranmittalRestrictType
        {
            None = 0,
            Revision = 1,
            Version = 2
        }

        /// <summary>
        /// Holds status ints, TYPE_* ints from 0 to 3 and the Queue constants. TYPE_General is 0
        /// here but TransmittalCategory.General is 1, so these ints and that enum do not line up by
        /// cast.
        /// </summary>
        public static class Transmittal
        {
            public const int S_Open = 0;
            public const int S_Released = 1;
            public const int TYPE_General = 0;
            public const int TYPE_InterBranch = 1;
            public const int TYPE_InternalRelease = 2;
            public const int TYPE_FinalRelease = 3;

            /// <summary>
            /// S_Open (0) has the same value as Transmittal.S_Open but names a queue status.
            /// TYPE_Release (0) and TYPE_External (1) are declared in reverse numeric order.
            /// </summary>
            public static class Queue
            {
                public const int S_Open = 0;
                public const int S_TransmittalMade = 1;
                public const int S_TransmittalReleased = 2;
                public const int TYPE_External = 1;
                public const int TYPE_Release = 0;
            }

            /// <summary>
            /// Runs from 0 to 4, with None as the default.
            /// </summary>
            public enum TranmittalMode
            {
                None = 0,
                General = 1,
                WFTransmittal = 2,
                NonWFTrnamittal = 3,
                CreatedFromDocs = 4
            }

            /// <summary>
            /// Runs from 0 to 3, with None as the default.
            /// </summary>
            public enum TransmittalCategory
            {
                None = 0,
                General = 1,
                Release = 2,
                FinalRelease = 3
            }

            /// <summary>
            /// Runs from 0 to 6, with None as the default.
            /// </summary>
            public enum UICalledFrom
            {
                None = 0,
                DocWorkSpace = 1,
                MyDocWorkSpace = 2,
                Search = 3,
                Explorer = 4,
                TaskWorkSpace = 5,
                Preview = 6
            }
        }

        /// <summary>
        /// Document (0) is the default.
        /// </summary>
        public enum URL_Type
        {
            Document = 0,
            Transmital = 1,
            Spector = 2
        }

        /// <summary>
        /// Deny (0) is the default.
        /// </summary>
        public enum UserNameDuplication
        {
            Deny = 0,
            Allow = 1,
            Prompt = 2
        }

        /// <summary>
        /// Starts at 1, so 0 is unnamed.
        /// </summary>
        public enum User_Group
        {
            Trans_User_group = 1,
            LCs_User_group = 2
        }

        /// <summary>
        /// Starts at 1, so 0 is unnamed.
        /// </summary>
        public enum VIEW_ACCESSIBILITY
        {
            Public_View = 1,
            Private_View = 2,
            System_View = 3
        }

        /// <summary>
        /// Has a single member with value 1.
        /// </summary>
        public enum VIEW_VISIBILITY_UI_CALLED_FROM
        {
            frmWBSMain = 1
        }

        /// <summary>
        /// Starts at 1, so 0 is unnamed.
        /// </summary>
        public enum ValidateWhile
        {
            AddingNewTaskRelation = 1,
            CommonTaskOperations = 2
        }

        /// <summary>
        /// All members are negative, from -5 to -1. Default_View is -5 here but -3 in DefaultViews,
        /// so the two view enums do not share numbers.
        /// </summary>
        public enum WBSDefaultViews
        {
            Default_View = -5,
            Normal = -4,
            Grouped = -3,
            Advanced_Grouped = -2,
            Resource_Grouped = -1
        }

        /// <summary>
        /// OnStageActivation (0) is the default.
        /// </summary>
        public enum WFPerformAction
        {
            OnStageActivation = 0,
            OnStageCompletion = 1,
            OnStageClosure = 2
        }

        /// <summary>
        /// Entry (0) is the default.
        /// </summary>
        public enum WFStageMode
        {
            Entry = 0,
            Exit = 1
        }

        /// <summary>
        /// Contiguous from 0 to 21 with no gaps, so anything indexed by these values needs 22
        /// slots. Inserting a member in the middle shifts every later value.
        /// </summary>
        public enum WSObjOptionsImageIndex
        {
            Route = 0,
            RouteAll = 1,
            Acknowledge = 2,
            Regret = 3,
            ShowDetails = 4,
            SpectorFiles = 5,
            CommentFiels = 6,
            SquadCheckCommentFiles = 7,
            Attachments = 8,
            Markups = 9,
            CopySpector = 10,
            CheckOut = 11,
            CheckIn = 12,
            Copy = 13,
            Replace = 14,
            View = 15,
            UpdateAppStatusCode = 16,
            ExportToTemplate = 17,
            AttachDocument = 18,
            AddRelatedObject = 19,
            AddSingleDocument = 20,
            AddMultipleDocument = 21
        }

        /// <summary>
        /// Runs from 0 to 4, with View as the default and Full as the highest value.
        /// </summary>
        public enum WindowsSecurity
        {
            View = 0,
            Add = 1,
            Edit = 2,
            Delete = 3,
            Full = 4
        }

        /// <summary>
        /// The first option (0) is the default.
        /// </summary>
        public enum Wizard_Imoprt_From
        {
            From_Plug_In = 0,
            From_Wrench = 1
        }

        /// <summary>
        /// Has a single member, Task, with value 0.
        /// </summary>
        public enum Wizard_Imoprt_Object
        {
            Task = 0
        }

        /// <summary>
        /// Runs from 0 to 5, in import and export pairs.
        /// </summary>
        public enum Wizard_Imoprt_Operation
        {
            Import_From_Excel = 0,
            Import_To_Excel = 1,
            Update_To_Wrench_All = 2,
            Update_To_Wrench_Selected = 3,
            Import_From_MSProject = 4,
            Import_To_MSPRoject = 5
        }

        /// <summary>
        /// The WBS statuses are S_Created 0, S_Approved 1 and S_Closed 2. TaskStatus below also
        /// uses 1 for S_Approved but 2 for S_WorkInProgress, so WBS and task status ints are not
        /// compared directly.
        /// </summary>
        public static class WorkBreakdown
        {
            public const int S_Created = 0;
            public const int S_Approved = 1;
            public const int S_Closed = 2;
            /// <summary>
            /// Holds the literal "&lt;More...&gt;". As a const string it is compiled into callers.
            /// </summary>
            public const string sSelectDocCateText = "<More...>";

            /// <summary>
            /// None (0) is the default.
            /// </summary>
            public enum AutoScheduleOption
            {
                None = 0,
                OnScheduleStartDate = 1,
                PriorToScheduleStartDate = 2
            }

            /// <summary>
            /// Inside WorkBreakdown this nested name hides the top-level ObjectType enum.
            /// </summary>
            public enum ObjectType
            {
                Objects = 0,
                Correspondance = 1,
                OldTaskDocuments = 2
            }

            /// <summary>
            /// BOM (0) is the default.
            /// </summary>
            public enum SelectedItem
            {
                BOM = 0,
                AllObjects = 1
            }

            /// <summary>
            /// Int status codes from 0 to 5, with S_Unknown last.
            /// </summary>
            public static class TaskStatus
            {
                public const int S_Created = 0;
                public const int S_Approved = 1;
                public const int S_WorkInProgress = 2;
                public const int S_Released = 3;
                public const int S_Closed = 4;
                public const int S_Unknown = 5;
            }

        }

        /// <summary>
        /// S_Completed (1) is numbered before S_Approved (2) and S_Released (3).
        /// </summary>
        public static class WorkOrder
        {
            public const int S_WorkInProgress = 0;
            public const int S_Completed = 1;
            public const int S_Approved = 2;
            public const int S_Released = 3;
        }

        /// <summary>
        /// Values 1 to 3 and 5 to 10 equal ObjectType members of like name, such as Document 1, MOM
        /// 5 and SentItems 10. Task (0) and MyDocuments (4) do not, so a cast agrees only for the
        /// shared values.
        /// </summary>
        public enum WorkSpaceObjects
        {
            Task = 0,
            Document = 1,
            CR = 2,
            CN = 3,
            MyDocuments = 4,
            MOM = 5,
            Mail = 6,
            Part = 7,
            BOM = 8,
            Outbox = 9,
            SentItems = 10,
            MultipleAddUI = 11,
            MultipleDocUpdateUI = 12,
            Submittals = 13
        }

        public static class Workflow
        {
            /// <summary>
            /// The values are declared from highest to lowest: S_NotApplicable is 2, Allow_Edit 1
            /// and S_Deny_Edit 0.
            /// </summary>
            public static class StageSecurity
            {
                public const int S_NotApplicable = 2;
                public const int Allow_Edit = 1;
                public const int S_Deny_Edit = 0;
            }
            /// <summary>
            /// BypassWF (0) is the default.
            /// </summary>
            public enum WorkflowOperation
            {
                BypassWF = 0,
                RecallWF = 1
            }
        }

        /// <summary>
        /// This is a separate type from Workflow.WorkflowOperation above, despite the similar name.
        /// Reassign_Resources (0) is its default.
        /// </summary>
        public enum Workflow_operation
        {
            Reassign_Resources = 0,
            Assign_workflow = 1,
            Flush_workflow = 2
        }

        /// <summary>
        /// NormalView (0) is the default.
        /// </summary>
        public enum WorkspaceView
        {
            NormalView = 0,
            AdvanceView = 1
        }

        /// <summary>
        /// Has the same names and values as the viewer enum nested in ControlSettings, but is a
        /// separate type.
        /// </summary>
        public enum WrenchViewer
        {
            Unknown = 0,
            AutoVue_Desktop = 1,
            AutoVue_Web = 2,
            PDF_Viewer = 3
        }

        /// <summary>
        /// ControlPanel (0) is the default.
        /// </summary>
        public enum XrefGenelogyOrgin
        {
            ControlPanel = 0,
            PersonalPreference = 1
        }
    }
}
