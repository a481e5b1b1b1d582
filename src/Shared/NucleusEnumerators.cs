/*
 * Holds shared enumerations, string keys and four small text helpers, nested by business area so
 * that callers reach them through paths such as NucleusEnumerators.Document.Status. Nothing here
 * holds state or depends on call order: each helper reads only its argument and returns a fresh
 * string. Most enums number members implicitly from their first value, so a member's number comes
 * from its position, and inserting or reordering members shifts every later number. The same
 * member names recur across areas with different numbers, so values must be compared within their
 * own enum, not by number across enums. The text helpers walk an if/else chain and return
 * string.Empty for any value they do not map.
 */
namespace Shared
{
    /// <summary>
    /// Being a static class it cannot be instantiated; it serves only as the outer scope for the
    /// nested area classes and top-level enums below.
    /// </summary>
    public static class NucleusEnumerators
    {
        /// <summary>
        /// Unlike most areas here this nested class is not static, but it holds only nested enums,
        /// so callers use it purely by type name as with the static ones.
        /// </summary>
        public class WorkFlow
        {
            /// <summary>
            /// Numbered implicitly from 0, so Add is 0, Update 1, Remove 2 and Reopen 3; a member
            /// inserted before Reopen would move Reopen to 4.
            /// </summary>
            public enum ModifyStageResource
            {
                Add = 0,
                Update,
                Remove,
                Reopen
            }

            /// <summary>
            /// Runs 0 to 18 by position, for example Flush is 14 and DeActivateStage 18; the
            /// matching right in Security below is FlushWorkflow at 10, so operation and security
            /// numbers cannot be swapped for each other.
            /// </summary>
            public enum Operations
            {
                Assign = 0,
                Send,
                Bypass,
                ReDirect,
                Forward,
                CloseRoute,
                Complete,
                Hold,
                Resume,
                Acknowldge,
                Regret,
                Reassign,
                PercentageUpdation,
                WFRobos,
                Flush,
                ClearOutbox,
                UpdateRoutingDetails,
                ActivateStage,
                DeActivateStage
            }

            /// <summary>
            /// Design is 0, so a PropertyType left at its default reads as Design.
            /// </summary>
            public enum PropertyType
            {
                Design = 0,
                Organiser
            }

            /// <summary>
            /// WorkInProgress is 0 and is therefore the default value; Closed is 1 and ForceClosed
            /// 2.
            /// </summary>
            public enum ResourceStatus
            {
                WorkInProgress = 0,
                Closed,
                ForceClosed
            }

            /// <summary>
            /// ForwardedUser is 0, CCUser 1, StageUser 2 and RecalledUser 3, fixed by declaration
            /// order.
            /// </summary>
            public enum ResourceType
            {
                ForwardedUser = 0,
                CCUser,
                StageUser,
                RecalledUser
            }

            /// <summary>
            /// Shares 0 and 1 with the top-level RobosActivateOn, which adds StageClosure as 2;
            /// casting 2 into this enum yields a value with no named member, so Enum.IsDefined
            /// returns false for it.
            /// </summary>
            public enum RobosActivateOn
            {
                StageActivation = 0,
                StageCompletion
            }

            /// <summary>
            /// Dynamic is 0, Consatant 1 and System 2; the spelling of Consatant is part of the
            /// member name and any code naming it must match exactly.
            /// </summary>
            public enum RobosParamType
            {
                Dynamic = 0,
                Consatant,
                System
            }

            /// <summary>
            /// Numbers run 0 to 13 with ReassignSelf at 11, ReassignAdd 12 and ReassignRemove 13;
            /// the same three rights sit at different numbers in the Task, Document, Part and other
            /// Security enums.
            /// </summary>
            public enum Security
            {
                Create = 0,
                Edit,
                Delete,
                Approve,
                Regret,
                ByPass,
                ReassignResource,
                ReDirect,
                StartWorkFlow,
                ManageSecurity,
                FlushWorkflow,
                ReassignSelf,
                ReassignAdd,
                ReassignRemove
            }
        }

        /// <summary>
        /// Not static, like WorkFlow above, and holds a single enum reached by type name.
        /// </summary>
        public class Meeting
        {
            /// <summary>
            /// Counts from 0 to 40 by position, so UpdateMinute is 11 and RemoveMailOperationLink
            /// 40; the trailing comma after the last member is legal C#, and a member appended
            /// after it would become 41.
            /// </summary>
            public enum Operations
            {
                Create = 0,
                Update,
                Remove,
                Schedule,
                Process,
                Reject,
                Approve,
                Close,
                AddUsers,
                RemoveUsers,
                CreateMinute,
                UpdateMinute,
                RemoveMinute,
                ActionOnMinute,
                CompleteMinute,
                ReopenMinute,
                CloseMinute,
                ApproveMinute,
                RejectMinute,
                CancelMinute,
                Accept,
                Decline,
                MarkAttendance,
                UnMarkAttendance,
                QuickNotes,
                AddAttachement,
                RemoveAttachement,
                Publish,
                ManageMinutesAttachement,
                AddAgenda,
                RemoveAgenda,
                UpdateAgenda,
                UpdateUsers,
                AddEscalationUsers,
                RemoveEscalationUsers,
                UpdateEscalationUsers,
                HoldMinute,
                ResumeMinute,
                CommentingMinute,
                CreateMailOperationLink,
                RemoveMailOperationLink,
            }
        }

        /// <summary>
        /// Groups the mail enums; MailOperationList below uses explicit numbers throughout while
        /// Operations relies on position.
        /// </summary>
        public class Mail
        {
            /// <summary>
            /// Every member has an explicit number, so reordering these lines would not change
            /// stored values.
            /// </summary>
            public enum ExternalMailType
            {
                NoExternalMails = 0,
                ImmediateExternalMails = 1,
                AllExternalMails = 2
            }

            /// <summary>
            /// Positions give SendInternalMail 0 through RetryExternalMail 9; TestMail here is 8,
            /// while the TestMail entry in MailOperationList is 69, so the two enums are not
            /// interchangeable by number.
            /// </summary>
            public enum Operations
            {
                SendInternalMail = 0,
                SendExternalMail,
                DeleteIncomingMail,
                DeleteOutgoingMail,
                ChangeFolder,
                SendBatchMail,
                FetchMail,
                PreserveMail,
                TestMail,
                RetryExternalMail
            }

            /// <summary>
            /// Every member carries an explicit value, running 1 to 86 with no gap and no repeat,
            /// so declaration order does not matter but a new member needs the next unused number,
            /// 87. No member is 0, so default(MailOperationList) names no member.
            /// </summary>
            public enum MailOperationList
            {
                DCN_Approve = 1,
                DCR_Approve = 2,
                Mail_NewMail = 3,
                MOM_Create = 4,
                MOM_Approve = 5,
                MOM_Release = 6,
                PrintManager_Rejection = 7,
                PrintManager_Closure = 8,
                ScanManager_Approve = 9,
                ScanManager_Reject = 10,
                Transmittal_Creation = 11,
                Transmittal_Release = 12,
                WBS_Approve = 13,
                Workflow_Route = 14,
                Workflow_Bypass = 15,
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

                Poups_Through_WIND = 29,

                Workflow_Reassign_User = 30,
                Out_Box = 31,


                // For Part
                Part_Create = 32,
                Part_Approve = 33,
                Part_Reject = 34,
                Part_Obsolete = 35,
                Part_Release = 36,
                Part_Revise = 37,

                // For Product Structure
                Product_Structure_Creation = 38,
                Product_Structure_Completion = 39,
                Product_Structure_Approval = 40,
                Product_Structure_Release = 41,
                /// <summary>
                /// Document_Obsolete, Document_Revoke and Document_Modification at 42 to 44 sit
                /// inside the product structure block but still follow the single running sequence.
                /// </summary>
                Document_Obsolete = 42,
                Document_Revoke = 43,
                Document_Modification = 44,
                DCN_Create = 45,
                DCR_Create = 46,

                // For Factory Order
                FO_Release = 47,

                Planned_Delay = 48,
                Forecast_Delay = 49,

                CR_Submit = 50,

                Document_Release = 51,

                Client_Comment_Add_Or_Check_In = 52,

                Workflow_ClosureNotification_ApproveByAll = 53,

                TimeLogRejection = 54,

                WBS_Budget_expedit = 55,

                TimeLogSubmission = 56,

                ProejctResourceAdd = 57,

                SubmitSubmittal = 58,
                CompleteSubmittal = 59,
                PublishPersonalFolder = 60,
                PackageSubmission = 61,
                packageRejection = 62,
                Transmittal_Acknowldge = 63,
                Workflow_Redirect = 64,
                Workflow_ForceClose = 65,
                PasswordReset = 66,
                Workflow_PlanDueAlert = 67,
                LiveCommentingExpiryAlert = 68,
                TestMail = 69,

                /// <summary>
                /// The meeting entries 70 to 85 are numbered separately from Meeting.Operations,
                /// for example UpdateMinute is 76 here but 11 there.
                /// </summary>
                ManageLink = 70,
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
                // For Transmittal Deletion
                Transmittal_Deletion = 86

            }

            /// <summary>
            /// Both members have explicit values, with Send at 0 as the default.
            /// </summary>
            public enum MailOperationType
            {
                Send = 0,
                Receive = 1
            }

            /// <summary>
            /// None is -1 so that 0 can stand for PersonalFolders; Document.ObjectSubType also uses
            /// -1 and 0 this way, but there 1 is Inbox while here 1 is TransmittalReleaseMail.
            /// </summary>
            public enum ObjectSubType
            {
                None = -1,

                // for Personal Folder
                PersonalFolders = 0,

                // For Transmittal
                TransmittalReleaseMail = 1,

                WorkflowSendMail = 2
            }
        }

        public static class Cost
        {
            /// <summary>
            /// EditBudget through EditChangeRequest take 1 to 5, then ViewCost jumps to 10, leaving
            /// 6 to 9 without a name; 0 is not a member either.
            /// </summary>
            public enum Security
            {
                EditBudget = 1,
                EditCommitment = 2,
                EditChangeOrder = 3,
                ApproveRejectChangeOrder = 4,
                EditChangeRequest = 5,
                ViewCost = 10
            }
        }

        public static class PersonalFolder
        {
            /// <summary>
            /// All three values are explicit, 0 to 2, with WrenchProperties as the default.
            /// </summary>
            public enum Criteria
            {
                WrenchProperties = 0,
                SystemRule = 1,
                CustomRule = 2
            }

            /// <summary>
            /// Starts at 1 and matches FilterOperator member for member and number for number, so a
            /// cast between those two keeps the meaning; the top-level Operator differs, putting
            /// NotEqual at 6 rather than 3.
            /// </summary>
            public enum Operator
            {
                Equal = 1,
                StartsWith,
                NotEqual,
                EndsWith,
                Contains,
                IsEmpty,
                GreaterThan,
                LessThan,
                GreaterThanOrEqual,
                LessThanOrEqual,
                DoesNotContain,
                IsNotEmpty,
                IsAnyOf,
                NoneOf
            }

            /// <summary>
            /// Returns the display symbol for six of the fourteen operators, Equal, StartsWith,
            /// NotEqual, EndsWith, Contains and IsEmpty; any other value, such as GreaterThan (7)
            /// or NoneOf (14), falls through the chain and yields string.Empty.
            /// </summary>
            public static string OperatorSymbol(Operator eOperator)
            {
                string szOperator = string.Empty;

                // The comparisons follow enum order and each member has a distinct number, so at
                // most one branch matches. In the pattern symbols the % mark sits where other text
                // may appear: after the value for StartsWith, before it for EndsWith and on both
                // sides for Contains.
                if (eOperator == Operator.Equal)
                    szOperator = "=";
                else if (eOperator == Operator.StartsWith)
                    szOperator = "...%";
                else if (eOperator == Operator.NotEqual)
                    szOperator = "<>";
                else if (eOperator == Operator.EndsWith)
                    szOperator = "%...";
                else if (eOperator == Operator.Contains)
                    szOperator = "%...%";
                else if (eOperator == Operator.IsEmpty)
                    szOperator = "{}";

                // Still holds string.Empty when no branch matched, which includes numbers cast
                // from int that name no member, such as (Operator)99.
                return szOperator;
            }

            /// <summary>
            /// And is 0 and the default; the two bracket members let a stored condition list carry
            /// grouping alongside the joiners.
            /// </summary>
            public enum Condition
            {
                And = 0,
                Or,
                StartingBracket,
                EndingBracket
            }

            /// <summary>
            /// Maps each of the four Condition members to its text, so with this enum as declared
            /// every named value gets a non-empty result.
            /// </summary>
            public static string ConditionSymbol(Condition eCondition)
            {
                string szCondition = string.Empty;

                // Checks run And, Or, StartingBracket, EndingBracket; a value outside 0 to 3
                // matches none of them.
                if (eCondition == Condition.And)
                    szCondition = "AND";
                else if (eCondition == Condition.Or)
                    szCondition = "OR";
                else if (eCondition == Condition.StartingBracket)
                    szCondition = "(";
                else if (eCondition == Condition.EndingBracket)
                    szCondition = ")";

                // An unmatched value, for example (Condition)7, returns string.Empty rather than
                // throwing.
                return szCondition;
            }

            /// <summary>
            /// Create is 0 and UnHide the last at 15; Hide is 14, so new operations appended after
            /// UnHide start at 16.
            /// </summary>
            public enum Operations
            {
                Create = 0,
                Update,
                Remove,
                Copy,
                Link,
                DeLink,
                Publish,
                DePublish,
                CreatePersonalFolderRules,
                RemovePersonalFolderRules,
                BulkImport,
                UpdatePersonalFolderRules,
                LinkCustomCharacteristic,
                DeLinkCustomCharacteristic,
                Hide,
                UnHide
            }

            /// <summary>
            /// None is 0 and the default, so a FetchMode left unset asks for no related levels; the
            /// other five members run 1 to 5.
            /// </summary>
            public enum FetchMode
            {
                None = 0,
                ImmediateChild,
                EntireChild,
                ImmediateParent,
                EntireParent,
                EntireParentAndFirstLevels
            }

            /// <summary>
            /// Create is 0, Update 1, Remove 2, CanManage 3 and Publish 4, by position.
            /// </summary>
            public enum Security
            {
                Create = 0,
                Update,
                Remove,
                CanManage,
                Publish
            }

            /// <summary>
            /// The only member is -1, so default(ObjectSubType), which is 0, names no member here.
            /// </summary>
            public enum ObjectSubType
            {
                None = -1
            }

            /// <summary>
            /// All is 1 and Levels is 10; the spelling Criteia is the member name as declared and
            /// must be used as is.
            /// </summary>
            public enum PersonalFolderProperties
            {
                All = 1,
                FolderDetails,
                Criteia,
                CustomLov,
                PublishedUser,
                PublishedGroup,
                PublishedOrder,
                PublishedOrderOrigin,
                Link,
                Levels
            }

            /// <summary>
            /// ShowAll is 0 and therefore the default; HideAll is 3.
            /// </summary>
            public enum ViewMode
            {
                ShowAll = 0,
                ManualAdded,
                RuleBased,
                HideAll
            }

            /// <summary>
            /// Starts at 1, so Hide is 1 and Unhide 2, and 0 is not a named state.
            /// </summary>
            public enum ViewStatus
            {
                Hide = 1,
                Unhide
            }

            /// <summary>
            /// MainDocumentNumber, VendorDocumentNumber and ClientDocumentNumber take 1, 2 and 3.
            /// </summary>
            public enum PersonalFolderSetting
            {
                MainDocumentNumber = 1,
                VendorDocumentNumber,
                ClientDocumentNumber
            }

            /// <summary>
            /// A single member at 1; the default 0 does not name it.
            /// </summary>
            public enum TaskPersonalFolderSubType
            {
                TaskResources = 1
            }

            /// <summary>
            /// Numbered 1 to 7 from Specter; Document.ObjectSubType names the same kinds at other
            /// numbers, for example Specter is 10 there and 1 here.
            /// </summary>
            public enum DocumentPersonalFolderSubType
            {
                Specter = 1,
                RelatedFiles,
                Comments,
                Markups,
                ClientComments,
                SquadCheckComments,
                ReferencedDocuments
            }

            /// <summary>
            /// CreatePersonalFolder is 0, CreateLog 1 and OperationLogIdentifier 2.
            /// </summary>
            public enum Identifiers
            {
                CreatePersonalFolder = 0,
                CreateLog,
                OperationLogIdentifier
            }

            /// <summary>
            /// CurrentUser is 1 and CurrentDate 2, with no member at 0.
            /// </summary>
            public enum LiveCriteria
            {
                CurrentUser = 1,
                CurrentDate
            }

            //Queue Based Personal folder Filter
            public enum CustomCriteriaPersonalFolder
            {
                /// <summary>
                /// These folder filters run 1 to 13 from Inbox;
                /// Correspondence.CorrespondenceFolders gives Inbox, Drafts and the other folders
                /// negative numbers, so the two enums cannot stand in for one another by value.
                /// </summary>
                Inbox = 1,
                SentItemsCorrespondence,
                Drafts,
                RelatedCorrespondence,
                ReplyPending,
                MyDocumentWorkSpace,
                TransmittalDetails,
                SubmittalsSent,
                SubmittalsReceived,
                MyTaskWorkspace,
                SentItemsDocument,
                SentItemsTask,
                LatestTransmittalReleasedDocuments
            }

            /// <summary>
            /// System is 1 and Custom 2; Utilities.PropertType names the same two kinds as 0 and 1.
            /// </summary>
            public enum PropertyType
            {
                System = 1,
                Custom = 2
            }

        }

        public static class Search
        {
            /// <summary>
            /// Equal is 0 through NotEqualTo at 6; the first six members share names and numbers
            /// with Document.Operator, which stops at LessthanorequalTo.
            /// </summary>
            public enum Operator
            {
                Equal = 0,
                Like,
                greaterthan,
                Lessthan,
                GreaterthanorequalTo,
                LessthanorequalTo,
                NotEqualTo
            }

            /// <summary>
            /// Asc is 0 and the default; DBManager.OrderBy uses the same 0 and 1 for Ascending and
            /// Descending.
            /// </summary>
            public enum SortOrder
            {
                Asc = 0,
                Desc
            }

            /// <summary>
            /// Covers all seven members: five become comparison symbols, Like becomes the word
            /// "Like" and NotEqualTo becomes "&lt;&gt;".
            /// </summary>
            public static string OperatorSymbol(Operator eOperator)
            {
                string szOperator = string.Empty;

                // Only one branch can match because each member has a distinct number; for example
                // greaterthan (2) gives ">".
                if (eOperator == Operator.Equal)
                    szOperator = "=";
                else if (eOperator == Operator.Like)
                    szOperator = "Like";
                else if (eOperator == Operator.greaterthan)
                    szOperator = ">";
                else if (eOperator == Operator.Lessthan)
                    szOperator = "<";
                else if (eOperator == Operator.GreaterthanorequalTo)
                    szOperator = ">=";
                else if (eOperator == Operator.LessthanorequalTo)
                    szOperator = "<=";
                else if (eOperator == Operator.NotEqualTo)
                    szOperator = "<>";

                // An int cast that names no member, such as (Operator)10, leaves the result as
                // string.Empty.
                return szOperator;
            }

            /// <summary>
            /// Turns the sort direction into the SQL keywords "ASC" or "DESC".
            /// </summary>
            public static string SortOrderType(SortOrder eOrder)
            {
                string szOrder = string.Empty;

                // Asc is checked first, then Desc; nothing else is mapped.
                if (eOrder == SortOrder.Asc)
                    szOrder = "ASC";
                else if (eOrder == SortOrder.Desc)
                    szOrder = "DESC";

                // A value outside 0 and 1 returns string.Empty, so the caller receives no
                // direction keyword.
                return szOrder;
            }

            /// <summary>
            /// The non-negative values line up with Nucleus_Objects and Document.Objects, for
            /// example Project is 5, Transmittal 13, ActionItem 21 and Package 40 in all three; All
            /// (-2) and None (-1) sit below that range. ActionItem is declared last but its
            /// explicit 21 keeps it in place.
            /// </summary>
            public enum SearchableObject
            {
                All = -2,
                None = -1,
                Document = 0,
                Task = 1,
                Project = 5,
                Transmittal = 13,
                TimeSheet = 14,
                Submittal = 39,
                Package = 40,
                ActionItem = 21
            }

            /// <summary>
            /// MainDocument is 1 and Correspondence 2, the same numbers Document.DocumentType gives
            /// those two kinds.
            /// </summary>
            public enum SearchableObjectSubType
            {
                None = -1,
                MainDocument = 1,
                Correspondence = 2
            }

            /// <summary>
            /// All values are explicit, 0 to 5; the member spelled project shares the number 5 with
            /// SearchableObject.Project.
            /// </summary>
            public enum SearchType
            {
                Normal = 0,
                KeywardSearch = 1,
                SearchWithPersonalfolder = 2,
                SearchWithAttachment = 3,
                ContentSearch = 4,
                project = 5
            }

            /// <summary>
            /// Same four names and numbers, 0 to 3, as Document.SearchPurpose, so a value converts
            /// between them by number with its meaning kept.
            /// </summary>
            public enum SearchPurpose
            {
                KeyWord = 0,
                DashBoard = 1,
                NonWorkflowDocuments = 2,
                ProjectSecurityBased = 3
            }

            /// <summary>
            /// Starts at 1: 1 is results only, 2 results plus count and 3 count only; 0 names no
            /// member.
            /// </summary>
            public enum SearchResultMode
            {
                OnlySearchResultRequired = 1,
                SearchResultandCountRequired = 2,
                OnlySearchResultCountRequired = 3
            }

            /// <summary>
            /// EntandAtom is 3, the bitwise OR of Ent (1) and Atom (2), so a value can be tested
            /// bitwise even though the enum carries no Flags attribute.
            /// </summary>
            public enum Searchpropertyvisibility
            {
                None = 0,
                Ent = 1,
                Atom = 2,
                EntandAtom = 3
            }

            /// <summary>
            /// Each member is its own power of two, so statuses combine with bitwise OR; for
            /// example Specter | Markup is 5, and HasFlag(Markup) on that value is true.
            /// </summary>
            [System.Flags]
            public enum AssoicationStatus
            {
                Specter = 1,
                Attachment = 2,
                Markup = 4,
                Commnet = 8,
                SquadCheck = 16,
                /// <summary>
                /// At 32 this is the highest bit; another status would need 64 to stay separable.
                /// </summary>
                Client_Comment = 32
            };

            /// <summary>
            /// ProjectAndEnquiry is 0 and the default, with Project 1 and Enquiry 2;
            /// Project.ProjectEnquiry puts Project at 0 instead.
            /// </summary>
            public enum SearchTypeProject
            {
                ProjectAndEnquiry = 0,
                Project = 1,
                Enquiry = 2
            }
        }

        /// <summary>
        /// Holds string keys rather than an enum. Being const, each value is copied into
        /// referencing code at compile time, so a changed value reaches other assemblies only once
        /// they are rebuilt.
        /// </summary>
        public class OriginRelatedProperties
        {
            public const string OriginType = "ORIGIN_TYPE";
            public const string OriginId = "ORIGIN_ID";
            public const string OriginProperties = "ORIGIN_PROPERTIES";
            public const string OriginSystemId = "SYSTEM_ID";
            /// <summary>
            /// Unlike the four keys above it, this value is written in mixed case, so a lookup
            /// matching it exactly must use the same casing.
            /// </summary>
            public const string AllOriginNamesList = "OriginList";
        }

        public static class Utilities
        {
            /// <summary>
            /// ViewIdentifier is 0 through CacheIdentifier at 5, fixed by position.
            /// </summary>
            public enum Identifiers
            {
                ViewIdentifier = 0,
                FileIdentifier,
                WrenchDrive,
                WrenchDriveAffectivity,
                ViewUserDefaults,
                CacheIdentifier
            }

            /// <summary>
            /// None is 0 and Cancel 4; DocumentDoubleClickSettings also has None at 0 and Cancel at
            /// 4, though the members in between differ.
            /// </summary>
            public enum TaskDoubleClickSettings
            {
                None = 0,
                TaskDetails,
                ViewDocumentDetails,
                SeeDocumentDetails,
                Cancel
            }

            public enum DocumentDoubleClickSettings
            {
                None = 0,
                ShowDocumentDetails,
                View,
                ViewSpecter,
                Cancel
            }

            /// <summary>
            /// Add is 1, Remove 2 and Change 3; 0 names no member.
            /// </summary>
            public enum WrenchDriveSecurityOperation
            {
                Add = 1,
                Remove,
                Change
            }

            /// <summary>
            /// Error is declared last but given -1, so Open stays 0 and Completed 1; a negative
            /// value alone marks the error state.
            /// </summary>
            public enum WrenchDriveSecurityStatus
            {
                Open = 0,
                Completed,
                Error = -1
            }

            /// <summary>
            /// General is 0 and WBS 4.
            /// </summary>
            public enum CacheItemType
            {
                General = 0,
                Window,
                Message,
                View,
                WBS
            }

            /// <summary>
            /// BypassOnScheduleAndStartWF is 0, and the implicit run ends with HideRefDocSuccessMsg
            /// at 56. WBS_EVMS_EarnedPercnt is set to 57 explicitly, so one member inserted
            /// anywhere in the implicit run would take 57 as well and collide with it.
            /// </summary>
            public enum CacheType
            {
                BypassOnScheduleAndStartWF = 0,
                MessageSetting,
                TaskDoubleClickSettings,
                WBSTaskPasteOption,

                /// <summary>
                /// These four task detail entries continue the count at 4 through 7.
                /// </summary>
                TaskDetCustTabs_AdvancedSchedules,
                TaskDetCustTabs_RuleCriteria,
                TaskDet_TaskResDuration,
                TaskDet_AddRelatedItem,
                WBSMain_SaveWBSView,
                FlushWorkflow,
                WBS_ExportCopyOption,

                /// <summary>
                /// ScheduleAndStartWFCombined is 11, following WBS_ExportCopyOption at 10.
                /// </summary>
                ScheduleAndStartWFCombined,
                TaskClientNotification,
                DocClientNotification,
                PromptAndSend,
                TaskRefDocAdd,
                TaskReferDocGenoKey,
                ShowAutoTaskCreateWindowOnDocAdd,
                // Gets the "Bypass when Start Workflow" option at Task Bulk add/Replace.
                ByPassOnStartWF,

                /// <summary>
                /// WBSSeeMoreDetailsTskDetDefaultTab is 19, one past ByPassOnStartWF.
                /// </summary>
                WBSSeeMoreDetailsTskDetDefaultTab,
                TaskDetDefaultTab,
                OpenForCommenting,
                OpenForCommentingOptions,

                RemoveTaskResourceOnFlushWorkflow,
                AlertOnForewardRoute,
                AssignResourceDynamically,
                ConsolidateMail,
                StampingWFDetails,
                MyDocDocGenoKey,
                ProjectDocGenoKey,
                ExplorerDocGenoKey,

                /// <summary>
                /// TimeSheetGenarateTemplate lands at 31; the spellings in these names are the
                /// member names as declared.
                /// </summary>
                TimeSheetGenarateTemplate,
                ShowAllRevisions,
                HideCheckoutManager,
                HideCheckInManager,

                CheckInKeepDocAsCheckOut,

                MailDragAndDropOptions,
                HideProjectHeaderDetails,
                DocumentDoubleClickSettings,

                InheritDocumentProperties,
                DocumentSearchBoth,
                TaskClientVendorNumbDuplication,

                DocumentView,
                PartDocGeneology,
                WarningFetchFromRemoteServer,
                ClientApprovalStatusCodeInProject,
                TimesheetView,
                DowloadAttachmentView,
                WokFlowLogTab,
                AddBulkDocumentView,
                SmartFolderRowCount,
                RememberDistributionOption,
                AttachmentsList,
                BulkDocumentPropertyset,
                BulkImportTask,

                /// <summary>
                /// ReplyCorrespondenceGenealogy is 55 and HideRefDocSuccessMsg below it 56, the
                /// last implicitly numbered members.
                /// </summary>
                ReplyCorrespondenceGenealogy,

                HideRefDocSuccessMsg,

                /// <summary>
                /// From here values are explicit: 57 to 66 for the first EVMS group.
                /// </summary>
                WBS_EVMS_EarnedPercnt = 57,
                WBS_EVMS_PlannedPercnt = 58,
                WBS_EVMS_ForecastPercnt = 59,
                WBS_EVMS_ContributionToProject = 60,
                WBS_EVMS_ActualStartDate = 61,
                WBS_EVMS_PlannedStartDate = 62,
                WBS_EVMS_ForecastStartDate = 63,
                WBS_EVMS_ActualFinishDate = 64,
                WBS_EVMS_PlannedFinishDate = 65,
                WBS_EVMS_ForecastFinishDate = 66,

                /// <summary>
                /// Jumps to 70, leaving 67 to 69 without a name, then runs to 79.
                /// </summary>
                RememberNotificationMessage = 70,
                RememberNotificationTitle = 71,
                RememberNotificationResources = 72,
                AutoCheckoutAlert = 73,
                OpenRFIAlert = 74,
                LatestVersionReferedDocAlert = 75,
                NotificationOnDocReplace = 76,
                CRSLayoutView = 77,
                AssociationTypeForConsolidatedFile = 78,
                WFSendUI = 79,

                /// <summary>
                /// Continues the explicit run from 80 to 86.
                /// </summary>
                LegendsWbs = 80,
                LegendsTaskSmartfolder = 81,
                LegendsDocumentSmartFolder = 82,
                SFOPageSize = 83,
                DownloadAttachmentsInMainDocument = 84,
                DocumentObsolete = 85,
                DocumentRevoke = 86,

                /// <summary>
                /// The second EVMS group takes 87 to 92; ShowCommentsForAllVersion then jumps to
                /// 100.
                /// </summary>
                WBS_EVMS_EarlyStartDate = 87,
                WBS_EVMS_EarlyFinishDate = 88,
                WBS_EVMS_EarlyPercent = 89,
                WBS_EVMS_LateStartDate = 90,
                WBS_EVMS_LateFinishDate = 91,
                WBS_EVMS_LatePercent = 92,
                ShowCommentsForAllVersion = 100,

                /// <summary>
                /// Set to 102, so 101 names no member.
                /// </summary>
                TaskAttachmentsPurposeId = 102

            }

            /// <summary>
            /// Desktop is 0 and the default; Web is 1.
            /// </summary>
            public enum ViewUsage
            {
                Desktop = 0,
                Web
            }

            /// <summary>
            /// None is 0, then Yes, No, YesToAll, NoToAll and Cancel take 1 to 5.
            /// </summary>
            public enum MessageSetting
            {
                None = 0,
                Yes,
                No,
                YesToAll,
                NoToAll,
                Cancel
            }

            /// <summary>
            /// None is 0, then add and details screens for documents, tasks and parts take 1 to 6.
            /// </summary>
            public enum UserInterface
            {
                None = 0,
                DocumentAdd,
                DocumentDetails,
                TaskAdd,
                TaskDetails,
                PartAdd,
                PartDetails
            }

            #region "Chunking Constants"

            /// <summary>
            /// System is 0 and Custom 1, whereas PersonalFolder.PropertyType and
            /// Checklist.PropertyType give them 1 and 2.
            /// </summary>
            public enum PropertType
            {
                System = 0,
                Custom
            }

            /// <summary>
            /// No is 0, so the default reads No; Yes is 1, matching the usual 0 and 1 encoding of
            /// false and true.
            /// </summary>
            public enum Yes_No
            {
                No = 0,
                Yes
            }

            /// <summary>
            /// LevelCode is 0 and LevelDescription 1.
            /// </summary>
            public enum LevelCodeDisplayStyle
            {
                LevelCode = 0,
                LevelDescription
            }

            /// <summary>
            /// Full is 0, so a WindowsSecurity that is never assigned reads as Full; View is 1 and
            /// Edit 2.
            /// </summary>
            public enum WindowsSecurity
            {
                Full = 0,
                View,
                Edit
            }

            /// <summary>
            /// NonProject is 0 and Project 1.
            /// </summary>
            public enum WrenchDriveConfigType
            {
                NonProject = 0,
                Project
            }

            /// <summary>
            /// WrenchMainVault is 0 and the default; WrenchDrive is 1.
            /// </summary>
            public enum VaultType
            {
                WrenchMainVault = 0,
                WrenchDrive
            }

            /// <summary>
            /// LinkList is 0, MyLinks 1 and AdditionalCondition 2.
            /// </summary>
            public enum LinkFilter
            {
                LinkList = 0,
                MyLinks,
                AdditionalCondition
            }

            /// <summary>
            /// Create is 0, Update 1, Access 2, GenerateOtp 3 and Remove 4.
            /// </summary>
            public enum LinkOperations
            {
                Create = 0,
                Update,
                Access,
                GenerateOtp,
                Remove
            }

            /// <summary>
            /// Allow is 0, so an unassigned DirectoryAccessType reads as Allow.
            /// </summary>
            public enum DirectoryAccessType
            {
                Allow = 0,
                Deny
            }

            /// <summary>
            /// General is 0, Objects 1, DistributionOptions 2 and AccessDetails 3.
            /// </summary>
            public enum LinkProperties
            {
                General = 0,
                Objects,
                DistributionOptions,
                AccessDetails
            }

            /// <summary>
            /// None, Open, OpenFolder and Cancel take 0 to 3, the same names and numbers as
            /// TimeSheet.TemplateGenerate.
            /// </summary>
            public enum WBS_ExportCopyOption
            {
                None = 0,
                Open,
                OpenFolder,
                Cancel
            }

            /// <summary>
            /// System is 0, Private 1 and Public 2.
            /// </summary>
            public enum ViewAccessibility
            {
                System = 0,
                Private,
                Public
            }

            /// <summary>
            /// Default is 0 and Task 9, with the grouped and pivot kinds in between by position.
            /// </summary>
            public enum ViewType
            {
                Default = 0,
                Normal,
                Grouped,
                Advanced,
                AdvancedGroupedView,
                ResourceGrouped,
                PivotView,
                PivotViewNormal,
                Summary,
                Task
            }

            /// <summary>
            /// Code is 0, Description 1, Code_Description 2 and Description_Code 3.
            /// </summary>
            public enum CustomLOVDisplayStyle
            {
                Code = 0,
                Description,
                Code_Description,
                Description_Code
            }

            /// <summary>
            /// Positions give CreateViewandLink 0 through MakeDefault 15; the property set and
            /// property group operations occupy 5 to 7 and 12 to 14.
            /// </summary>
            public enum CustomUIViewOperation
            {
                CreateViewandLink = 0,
                Link,
                Delink,
                Obsolete,
                Activate,
                CreatePropertyset,
                UpdatePropertySet,
                RemovePropertySet,
                UpdateView,
                RemoveView,
                OrderLink,
                OrderDeLink,
                CreatePropertyGroup,
                UpdatePropertyGroup,
                RemovePropertyGroup,
                MakeDefault
            }

            /// <summary>
            /// System is 0 and Custom 1, the same pairing as PropertySetType and PropertyGroupType
            /// below.
            /// </summary>
            public enum CustomUIViewType
            {
                System = 0,
                Custom
            }

            /// <summary>
            /// Open is 0 and Obsolete 1; CustomUIViewLinkStatus below puts Active at 0 with
            /// Obsolete again 1.
            /// </summary>
            public enum CustomUIViewStaus
            {
                Open = 0,
                Obsolete
            }

            public enum CustomUIViewLinkStatus
            {
                Active = 0,
                Obsolete
            }

            public enum PropertySetType
            {
                System = 0,
                Custom
            }

            public enum PropertyGroupType
            {
                System = 0,
                Custom
            }

            /// <summary>
            /// Dynamic is 0 and Fixed 1.
            /// </summary>
            public enum PathCreationType
            {
                Dynamic = 0,
                Fixed
            }
            #endregion

            /// <summary>
            /// Starts at 1, so Spector is 1 and Document 2; OpenForCommentingOptions below gives
            /// Document 1 and Specter 2, the reverse order, so the two cannot be cast into each
            /// other.
            /// </summary>
            public enum OpenForCommenting
            {
                Spector = 1,
                Document
            }

            /// <summary>
            /// None is 0, Document 1 and Specter 2.
            /// </summary>
            public enum OpenForCommentingOptions
            {
                None = 0,
                Document,
                Specter
            }

            /// <summary>
            /// OnlyMail is 1 through MailAndAttachmentAsSeperateDoc at 4; 0 names no option.
            /// </summary>
            public enum MailDragAndDropOptions
            {
                OnlyMail = 1,
                MailAsDocAndAttachmentAsAssoDoc,
                OnlyAttachments,
                MailAndAttachmentAsSeperateDoc
            }
        }

        public static class Task
        {
            /// <summary>
            /// Both is 2, not the OR of Linked (0) and Referred (1), which would be 1, so this enum
            /// must be compared by equality rather than bitwise.
            /// </summary>
            public enum AssosciationType
            {
                Linked = 0,
                Referred,
                Both
            }

            /// <summary>
            /// Periodic is 0 and Cumulative 1.
            /// </summary>
            public enum BetaDistibutionType
            {
                Periodic = 0,
                Cumulative
            }

            /// <summary>
            /// Weekly is 0 and Monthly 1.
            /// </summary>
            public enum BetaTimeInterval
            {
                Weekly = 0,
                Monthly
            }

            /// <summary>
            /// PlannedAndActual is 0 and the default; Planned is 1 and Actual 2.
            /// </summary>
            public enum ContributionTowards
            {
                PlannedAndActual = 0,
                Planned,
                Actual
            }

            /// <summary>
            /// Manual is 0, then the budgeted duration, quantity and cost bases take 1 to 3.
            /// </summary>
            public enum CaptureWeightageAs
            {
                Manual = 0,
                BudgetedDuration,
                BudgetedQuantity,
                BudgetedCost
            }

            /// <summary>
            /// Cut is 0, CopyFromWBS 1 and CopyFromWBSMasters 2.
            /// </summary>
            public enum Cut_Copy
            {
                Cut = 0,
                CopyFromWBS,
                CopyFromWBSMasters
            }

            /// <summary>
            /// Create through MoveDown run 0 to 9 by position, while Deatch is set to 54, leaving
            /// 10 to 53 without a name; Document.Operations instead gives its Detach the value 30.
            /// </summary>
            public enum Operations
            {
                Create = 0,
                Update,
                Remove,
                Schedule,
                Complete,
                Revise,
                Indent,
                Outdent,
                MoveUp,
                MoveDown,
                Deatch = 54
            }

            /// <summary>
            /// Normal is 0 and Special 1.
            /// </summary>
            public enum PasteOption
            {
                Normal = 0,
                Special
            }

            /// <summary>
            /// General is 0 through ClientVendorDocumentNo at 13; these are sequential numbers, not
            /// bit flags, so one value selects a single option.
            /// </summary>
            public enum PasteOptions
            {
                General = 0,
                Status,
                Schedules,
                Resources,
                Workflow,
                System,
                Area,
                Notes,
                RelatedItemsLinked,
                RelatedItemsReferred,
                Correspondence,
                CustomProperties,
                RuleSet,
                ClientVendorDocumentNo
            }

            /// <summary>
            /// Ordered from least to most blocking: 0 blocks nothing, 1 blocks closure only and 2
            /// blocks both.
            /// </summary>
            public enum ProgressClosureValues
            {
                DontBlockProgressAndClosure = 0,
                DontBlockProgressButBlockClosure,
                BlockProgressAndClosure
            }

            /// <summary>
            /// Date, Percentage, Quantity and Hybrid take 0 to 3, the same as
            /// Project.ProgressCalculatedOn.
            /// </summary>
            public enum ProgressMeasuredIn
            {
                Date = 0,
                Percentage,
                Quantity,
                Hybrid
            }

            /// <summary>
            /// Create is 0 and ReassignRemove 21; ReassignSelf is 19 here, against 11 in
            /// WorkFlow.Security and 60 in Document.Security.
            /// </summary>
            public enum Security
            {
                Create = 0,
                Edit,
                Delete,
                View,
                Copy,
                RaiseChangeRequest,
                ReassignResource,
                StartWorkflow,
                LinkDocument,
                ReferDocument,
                Bypass,
                ReDirect,
                ManageSecurity,
                AssignCheckList,
                UpdateMultipleCheckList,
                FlushWorkflow,
                AddRelatedFiles,
                ViewRelatedFiles,
                ReplaceRemoveRelatedFile,
                ReassignSelf,
                ReassignAdd,
                ReassignRemove
            }

            /// <summary>
            /// Start is 0 and Complete 1.
            /// </summary>
            public enum Start_Complete
            {
                Start = 0,
                Complete
            }

            /// <summary>
            /// Unscheduled is 0 and the default, rising to Completed at 4 in declaration order.
            /// </summary>
            public enum Status
            {
                Unscheduled = 0,
                Scheduled,
                WorkInProgress,
                Issued,
                Completed
            }

            /// <summary>
            /// General is 0 through TaskEventLog at 12.
            /// </summary>
            public enum TaskProperties
            {
                General = 0,
                ResourceDetails,
                RelationShip,
                RelatedItems,
                ActionItems,
                OldRevisions,
                Correspondances,
                Genealogy,
                RuleSet,
                NotificationList,
                OperationLog,
                RelatedFiles,
                TaskEventLog
            }
        }

        public static class Transmittal
        {
            /// <summary>
            /// Starts at 1, so General is 1 and ClientComments 5; 0 names no category.
            /// </summary>
            public enum Category
            {
                General = 1,
                Release,
                FinalRelease,
                IncomingVendor,
                ClientComments
            }

            /// <summary>
            /// Report is 0 and Attachment 1, while DistributionOption below gives the same two
            /// names 101 and 102.
            /// </summary>
            public enum AssociationType
            {
                Report = 0,
                Attachment
            }

            /// <summary>
            /// The document entries reuse Document.AssociationType numbers: Markup 0, Comment 1,
            /// Spector 4, Attachment 6, SquadCheck 10, ClientComment 11 and Reference 13, and -1
            /// stands for the document itself. Report and Attachment at 101 and 102 keep
            /// transmittal items apart from those.
            /// </summary>
            public enum DistributionOption
            {
                TransDocument = -1,
                TransDocumentMarkup = 0,
                TransDocumentComment,
                TransDocumentSpector = 4,
                TransDocumentAttachment = 6,
                TransDocumentSquadCheckComments = 10,
                TransDocumentClientComment = 11,
                TransDocumentReference = 13,
                Report = 101,
                Attachment = 102
            }

            /// <summary>
            /// Create is 0 through ManageAcknowledgeAttachment at 5; the semicolon after the
            /// closing brace is allowed in C# and has no effect.
            /// </summary>
            public enum Operations
            {
                Create = 0,
                Update,
                Remove,
                Release,
                Acknowledge,
                ManageAcknowledgeAttachment
            };

            /// <summary>
            /// Create is 0 through TransmitOldRevision at 4.
            /// </summary>
            public enum Security
            {
                Create = 0,
                Edit,
                Delete,
                Complete,
                TransmitOldRevision
            }

            /// <summary>
            /// Created is 0 and the default, then Released, Acknowledged and Deleted take 1 to 3.
            /// </summary>
            public enum Status
            {
                Created = 0,
                Released,
                Acknowledged,
                Deleted
            };

            /// <summary>
            /// General is 0 through AcknowledgementAttachment at 6.
            /// </summary>
            public enum TransmittalProperties
            {
                General = 0,
                Documents,
                Report,
                Attachement,
                UserInformation,
                DistributionOption,
                AcknowledgementAttachment
            }
        }

        /// <summary>
        /// Concurrent_License is 1 and Named_License 2; 0 names no license type.
        /// </summary>
        public enum License_Type
        {
            Concurrent_License = 1,
            Named_License = 2
        }

        /// <summary>
        /// Every member whose name contains Failure is negative (-1 to -3), and the rest are zero
        /// or positive, so a sign test separates outcomes that include a failure from those that do
        /// not. NoAction is 0 and the default.
        /// </summary>
        public enum ReturnCode_Nucleus
        {
            NoAction = 0,
            Success = 1,
            SuccessWithWarnings = 2,
            Failure = -1,
            SuccessWithWarningsAndFailure = -2,
            SuccessAndFailure = -3
        }

        /// <summary>
        /// Extends WorkFlow.RobosActivateOn with StageClosure at 2; the first two members have the
        /// same numbers in both.
        /// </summary>
        public enum RobosActivateOn
        {
            StageActivation = 0,
            StageCompletion,
            StageClosure
        }

        /// <summary>
        /// Denied is 0, so a SecurityAccess that is never assigned reads as Denied; Unspecified is
        /// 2.
        /// </summary>
        public enum SecurityAccess
        {
            Denied = 0,
            Permitted,
            Unspecified
        }

        public static class FileManager
        {
            /// <summary>
            /// Data is 0 and File 1.
            /// </summary>
            public enum TransportModes
            {
                Data = 0,
                File
            }

            /// <summary>
            /// Replace is 1 and AddToWrench 2, while Share is 3, the same bits as Replace |
            /// AddToWrench. So HasFlag(Share) is true only when both of those bits are set, and a
            /// value holding both prints as Share.
            /// </summary>
            [System.Flags]
            public enum Security
            {
                Replace = 1,
                AddToWrench = 2,
                Share = 3
            }

            /// <summary>
            /// ChunkBased is 1, WebRequest 2 and WebRequestPost 3, sequential rather than bit
            /// flags.
            /// </summary>
            public enum TransportModeFiles
            {
                ChunkBased = 1,
                WebRequest = 2,
                WebRequestPost = 3
            }

            /// <summary>
            /// Linear is 0 and BellShaped 3.
            /// </summary>
            public enum DistributionLoadingType
            {
                Linear = 0,
                FrontLoading,
                BackLoading,
                BellShaped
            }
        }

        public static class DBManager
        {
            /// <summary>
            /// Begin is 0, Commit 1 and Rollback 2.
            /// </summary>
            public enum DBTransactionCode
            {
                Begin = 0,
                Commit,
                Rollback
            }

            /// <summary>
            /// SQLServer is 0 and the default; MSAccess is 4.
            /// </summary>
            public enum DBTypes
            {
                SQLServer = 0,
                Oracle,
                DB2,
                Sybase,
                MSAccess
            }

            /// <summary>
            /// These are enum members, numbered 0 to 6, not the System types of the same names;
            /// mapping one to a CLR type takes an explicit switch.
            /// </summary>
            public enum DataTypes
            {
                Int32 = 0,
                String,
                Decimal,
                DateTime,
                Boolean,
                Single,
                Double
            }

            /// <summary>
            /// Ascending is 0 and Descending 1, the same as Search.SortOrder.
            /// </summary>
            public enum OrderBy
            {
                Ascending = 0,
                Descending
            }
        }

        public static class Document
        {
            /// <summary>
            /// NewDocument is 0, then OldRevision, NewRevision and RevExists take 1 to 3.
            /// </summary>
            public enum AddDocRevType
            {
                NewDocument = 0,
                OldRevision,
                NewRevision,
                RevExists
            }

            /// <summary>
            /// High is 1 and Low 3, so an ascending sort puts higher priority first, with None at 0
            /// ahead of all of them.
            /// </summary>
            public enum AgeingDaysPriority
            {
                None = 0,
                High = 1,
                Medium = 2,
                Low = 3
            }

            /// <summary>
            /// Values are explicit and sparse: Markup 0, Comment 1, Spector 4, Attachment 6,
            /// WorflowFile 8 and so on up to Reference 13, with None at -1.
            /// Transmittal.DistributionOption reuses these numbers.
            /// </summary>
            public enum AssociationType
            {
                None = -1,
                Markup = 0,
                Comment = 1,
                Spector = 4,
                Attachment = 6,
                WorflowFile = 8,
                Annotations = 9,
                SquadCheckComments = 10,
                ClientComment = 11,
                Others = 12,
                Reference = 13
            };

            /// <summary>
            /// Explicit 0 to 3; the trailing comma after Discipline is legal C#.
            /// </summary>
            public enum OriginType
            {
                Customer = 0,
                Vendor = 1,
                OtherUnits = 2,
                Discipline = 3,
            }

            /// <summary>
            /// WorkInProgress is 0 and Released 1, then Approved is set to 3 and Obsoleted to 4, so
            /// 2 names no status.
            /// </summary>
            public enum Status
            {
                WorkInProgress = 0,
                Released,
                Approved = 3,
                Obsoleted = 4
            }

            /// <summary>
            /// Implicit from 0 up to AddCommentsMarkUps at 29; AddSpecter resumes at 31 and the
            /// count runs to PrintWorkFlowCompleted at 48. AllowStamping restarts at 50, and the
            /// run ends with ReassignRemove at 62, so 30 and 49 name no right.
            /// </summary>
            public enum Security
            {
                Create = 0,
                Edit,
                Delete,
                View,
                Copy,
                CheckOut,
                Print,
                Obsolete,
                Revoke,
                Release,
                CancelOthersCheckOut,
                ConvertToPDF,
                ByPass,
                ReDirect,
                ReassignResource,
                RaiseChangeRequest,
                ApproveChagneRequest,
                EditWorkInProgress,
                EditTransmittalReleased,
                EditWorkFlowCompleted,
                HandleOldRevisions,
                HandlePrintRequest,
                HandleScanRequest,
                ApprovePrintRequest,
                ApproveScanRequest,
                SendPrintRequest,
                SendScanRequest,
                UpdateApprovalStatusCode,
                AddRelatedFiles,
                AddCommentsMarkUps,
                AddSpecter = 31,
                AddSquadCheckComments,
                ViewRelatedFiles,
                ViewSpecter,
                HandleObsolete,
                AddClientComments,
                AddReferenceDocuments,
                StartWorkFlow,
                ManageSecurity,
                ViewWorkInProgress,
                ViewTransmittalReleased,
                ViewWorkFlowCompleted,
                CopyWorkInProgress,
                CopyTransmittalReleased,
                CopyWorkFlowCompleted,
                PrintWorkInProgress,
                PrintTransmittalReleased,
                PrintWorkFlowCompleted,

                /// <summary>
                /// Explicitly 50, so members after it take 51 onward regardless of the gap before
                /// it.
                /// </summary>
                AllowStamping = 50,

                DetachComments,
                UpdateInternalApprovalStatusCode,
                ViewCommentsMarkups,
                ReplaceRemoveRelatedFile,
                ReplaceRemoveCommentsMarkups,

                AssignCheckList,
                UpdateMultipleCheckList,
                FlushWorkflow,
                UpdateCommentCode,
                ReassignSelf,
                ReassignAdd,
                ReassignRemove
            }

            /// <summary>
            /// None is -1 so that Create can be 0; ReferDocument is 14, Print is set to 16 and
            /// Detach to 30, leaving 15 and 27 to 29 without names.
            /// </summary>
            public enum Operations
            {
                None = -1,
                Create = 0,
                Update,
                Remove,
                Checkout,
                CheckIn,
                UndoCheckout,
                Release,
                Revise,
                Obsolete,
                Revoke,
                View,
                Copy,
                Replace,
                RollBackVersion,
                ReferDocument,
                Print = 16,
                Sign,
                AddRemoveAttachements,
                AddRemoveReferDocuments,
                Stamping,
                PDFConvertion,
                AttachTransmittalDoc,
                DetachTransmittalDoc,
                ManageLink,
                ObsoleteRevision,
                UpdateClientComment,
                Detach = 30

            }

            /// <summary>
            /// Attach is 0 by implicit numbering and Preview 1, so Attach is the value with no bit
            /// set and Attach | Preview equals Preview.
            /// </summary>
            [System.Flags]
            public enum ConsolidationPurpose
            {
                Attach,
                Preview
            }

            /// <summary>
            /// Equal is 0 through LessthanorequalTo at 5, matching the first six members of
            /// Search.Operator.
            /// </summary>
            public enum Operator
            {
                Equal = 0,
                Like,
                greaterthan,
                Lessthan,
                GreaterthanorequalTo,
                LessthanorequalTo
            }

            /// <summary>
            /// Same four members and numbers as Search.SearchPurpose.
            /// </summary>
            public enum SearchPurpose
            {
                KeyWord = 0,
                DashBoard,
                NonWorkflowDocuments,
                ProjectSecurityBased
            }

            /// <summary>
            /// Document is 0 and Attachment 1.
            /// </summary>
            public enum SearchType
            {
                Document = 0,
                Attachment
            }

            /// <summary>
            /// Private is 1, Public 2 and Shared 3; 0 names no share type.
            /// </summary>
            public enum ShareType
            {
                Private = 1,
                Public,
                Shared
            }

            /// <summary>
            /// None is -1 and the rest count from Document at 0 to Tender at 90. Most names shared
            /// with Nucleus_Objects carry the same number there, such as Cost 54 and Tender 90, but
            /// Meeting is 9 here and 42 in Nucleus_Objects, where 42 is AssociatedDocuments in this
            /// enum. A cast between the two enums therefore maps by number, not by name.
            /// </summary>
            public enum Objects
            {
                None = -1,
                Document = 0,
                Task,
                Part,
                ChangeRequest,
                ChangeNote,
                Project,
                WorkBreakdownStructure,
                Masters,
                ProductStructure,
                Meeting,
                Genealogy,
                LineItem,
                Workflow,
                Transmittal,
                TimeSheet,
                BOMItem,
                Reports,
                CertificationBreakdownStructure,
                Ideation,
                Correspondence,
                Users,
                ActionItem,
                DashBoard,
                TransmittalType,
                Mail,
                OutBox,
                FactoryOrder,
                PersonalFolder,
                Enquiry,
                Specialisation,
                BillOfQuantity,
                PrintRequest,
                ScanRequest,
                ProjectType,
                System,
                BOMUsage,
                ProjectSystem,
                ProjectOrderType,
                UserOrigin,
                Submittal,
                Package,
                SubmittalType,
                AssociatedDocuments,
                Minutes,
                TaskRule,
                Area,
                ProjectArea,
                RuleSet,
                Rule,
                File,
                Link,
                PartPlant,
                UserGroup,
                CommentResponseSheet,
                Cost,
                General,
                Viewer,
                Utility,
                View,
                Checklist,
                Organisation,
                CustomProperty,
                CustomPropertyLOV,
                CostBudgetLineitem,
                CostCommitment,
                FileManager,
                DistributionList,
                RiskRegister,
                Search,
                SnagList,
                IssueList,
                NonConformanceList,
                Risk,
                RiskAction,
                SnagGroup,
                IssueGroup,
                NonConformanceGroup,
                CustomPropertyClass,
                NCRSafety,
                NCRQuality,
                NCRSafetyGroup,
                NCRQualityGroup,
                TaskEventLog,
                VendorRegistration,
                VendorPrequalification,
                Vendor,
                LiveCommenting,
                BillOfQuantityItem,
                CostChangeRequest,
                CostChangeOrder,
                Tender
            }

            /// <summary>
            /// FileNameOfMainDocument is 0 and the default, then DocumentNumber 1 and
            /// DocumentNumberSheetNumber 2.
            /// </summary>
            public enum SpecterFileNameLogic
            {
                FileNameOfMainDocument = 0,
                DocumentNumber,
                DocumentNumberSheetNumber
            }

            /// <summary>
            /// General is 0 through AllRevisionSeries at 4.
            /// </summary>
            public enum DocumentRevisionSeriesDetails
            {
                General = 0,
                GenealogyLinked,
                ProjectLinked,
                SystemDefault,
                AllRevisionSeries
            }

            /// <summary>
            /// General is 0 through CorrespondenceRecients at 15.
            /// </summary>
            public enum DocumentProperties
            {
                General = 0,
                Attachments,
                References,
                VersionHistory,
                RevisionHistory,
                LCSHistory,
                UsageInformation,
                Specter,
                Comments,
                ClientComments,
                Markups,
                SquadcheckComments,
                RelatedFiles,
                LinkedTasks,
                OperationLog,
                CorrespondenceRecients
            }

            /// <summary>
            /// None is -1 and PersonalFolders 0; the correspondence entries start with Inbox at 1,
            /// and the list ends with CorrespondenceAttachment at 22.
            /// </summary>
            public enum ObjectSubType
            {
                None = -1,
                PersonalFolders = 0,
                // For Correspondence
                Inbox,
                Draft,
                SentItem,
                ReplyPending,
                RelatedCorrespondence,
                DocumentWorkSpace,
                DocumentBulkAdd,
                DocumentBulkUpdate,
                DownloadAttachment,
                Specter,
                RelatedFiles,
                Comments,
                Markups,
                ClientComment,
                SquadCheckComment,
                DocumentWorkspaceSentItems,
                ReferencedDocuments,
                MainDocument,
                ConsolidatedCommentFile,
                RequestsForInformation,
                ReviewFile,
                CorrespondenceAttachment
            }

            /// <summary>
            /// None is -1, then MainDocument is explicitly 1 and the rest count on to
            /// ReportImageFile at 44, so 0 names no type. The commas before PDFCommentExported and
            /// TaskRelatedFile sit at the start of lines but still separate members in order:
            /// Orphan 41, PDFCommentExported 42, TaskRelatedFile 43.
            /// </summary>
            public enum DocumentType
            {
                None = -1,
                MainDocument = 1,
                Correspondence,
                SquadCheck,
                CRMS,
                ClientComment,
                Attachment,
                Comment,
                Specter,
                Markup,
                Annotations,
                WFDesign,
                ViewLayout,
                ReportFile,
                DocumentTemplate,
                TransmittalTemplate,
                ReportTemplate,
                TransmittalReport,
                TransmittalAttachment,
                MailAttachments,
                TransAckAttachments,
                IntStatusCodeStampFile,
                AppStatusCodeStampFile,
                UserSignatureFile,
                UserImageFile,
                GenealogyImageFile,
                ActionItemAttachment,
                BlogAttachment,
                PunchListFile,
                ImageFile,
                ScannedDocument,
                CNAttachment,
                BulkImportedFile,
                ReferenceDocument,
                PDFCommentFile,
                PDFConsolidatedCommentFile,
                PDFReviewComment,
                Submittal,
                SubmittalReport,
                AutocadProfile,
                EmailSignature,
                Orphan
                ,
                PDFCommentExported
                , TaskRelatedFile,
                ReportImageFile
            }

            /// <summary>
            /// File is 0 and Folder 1.
            /// </summary>
            public enum FileComposition
            {
                File = 0,
                Folder
            }
        }

        public static class Tender
        {
            /// <summary>
            /// Starts at 1, so Create is 1 and Publish 7; Project.Security numbers its tender
            /// rights separately, from CreateTender at 7 to PublishTender at 13.
            /// </summary>
            public enum Security  {
                Create = 1,
		        Edit,
		        Delete,
		        View,
                Obsolete,
                Revise,
                Publish
            }

            /// <summary>
            /// Draft is 1 and Cancel 12, in declaration order; the spelling Recommented is the
            /// member name as declared.
            /// </summary>
            public enum ExtendedTenderStatus
            {
                Draft = 1,
                Created,
                InviteSent,
                Published,
                Revised,
                Republished,
                Closed,
                BidEvaluation,
                Recommented,
                PartPOIssued,
                POIssued,
                Cancel
            }
        }

        public static class Ideation
        {
            /// <summary>
            /// Create is 0, Delete 1 and IdeationModerator 2.
            /// </summary>
            public enum Security
            {
                Create = 0,
                Delete,
                IdeationModerator
            }
        }

        public static class Reports
        {
            /// <summary>
            /// Create, Edit, Delete and View take 0 to 3, as in Masters.Security.
            /// </summary>
            public enum Security
            {
                Create = 0,
                Edit,
                Delete,
                View
            }
        }

        public static class Masters
        {
            /// <summary>
            /// Create is 0, Update 1 and Remove 2.
            /// </summary>
            public enum Operations
            {
                Create = 0,
                Update,
                Remove
            }

            public enum Security
            {
                Create = 0,
                Edit,
                Delete,
                View
            }

            /// <summary>
            /// All is 1 through UserCosts at 12; 0 names no property group.
            /// </summary>
            public enum UserProperties
            {
                All = 1,
                Basic,
                PersonalSettings,
                UserList,
                UserInfo,
                UserPlants,
                UserGroups,
                UserAuthenticationDetails,
                UserRoles,
                UserCustomProperty,
                UserSettings,
                UserCosts
            }
        }

        public static class DashBoard
        {
            /// <summary>
            /// Edit is 0 and Create 2 here, unlike most Security enums, where Create is 0.
            /// </summary>
            public enum Security
            {
                Edit = 0,
                View,
                Create,
                Publish
            }
        }

        /// <summary>
        /// Another non-static nested class used only as a container for enums.
        /// </summary>
        public class WorkbreakdownStructure
        {
            /// <summary>
            /// BottomUp is 0 and the default; TopDown is 1.
            /// </summary>
            public enum PlanningModel
            {
                BottomUp = 0,
                TopDown
            }

            /// <summary>
            /// All is 0 here, while several other property enums in this file put All at 1.
            /// </summary>
            public enum WBSProperties
            {
                All = 0,
                HeaderDetail,
                TaskList,
                UserList,
                NotificationContent
            }

            /// <summary>
            /// DelayedTasks is 0 through OnlyTask at 7; they are sequential, not bit flags.
            /// </summary>
            public enum WBSFilter
            {
                DelayedTasks = 0,
                OnScheduleTasks,
                AheadScheduleTask,
                ConsiderRuleSet,
                TaskList,
                AdditionalCondition,
                OnlySummary,
                OnlyTask
            }

            public enum Operations
            {
                Create = 0,
                Update,
                Remove
            }

            /// <summary>
            /// All is -1 so that TaskScheduling can be 0; BudgetExpedit is 8.
            /// </summary>
            public enum NotificationEvent
            {
                All = -1,
                TaskScheduling = 0,
                TaskStart,
                TaskCompletion,
                TaskDelay,
                BeforeForecastedStartDate,
                BeforeForecastedFinishDate,
                AfterActualStartDate,
                AfterActualFinishDate,
                BudgetExpedit
            }

            /// <summary>
            /// Create is 0 through ReassignRemove at 11, with ReassignSelf at 9.
            /// </summary>
            public enum Security
            {
                Create = 0,
                Edit,
                Delete,
                Approve,
                ReDirect,
                StartWorkFlow,
                ReassignResource,
                ByPass,
                ManageSecurity,
                ReassignSelf,
                ReassignAdd,
                ReassignRemove
            }

            /// <summary>
            /// Create is 0, Remove 1 and Resolve 2.
            /// </summary>
            public enum Constraints
            {
                Create = 0,
                Remove,
                Resolve
            }
        }

        public static class ChangeRequest
        {
            /// <summary>
            /// Open is 0 and the default, then Accepted 1 and Rejected 2.
            /// </summary>
            public enum ObjectRequestStatus
            {
                Open = 0,
                Accepted,
                Rejected
            }

            /// <summary>
            /// Numbered 0 to 10; ChangeNote.Security lists the same eleven names in the same order,
            /// so the two enums share every number.
            /// </summary>
            public enum Security
            {
                Create = 0,
                Edit,
                Delete,
                Approve,
                ReassignResource,
                StartWorkFlow,
                ByPass,
                ReDirect,
                ReassignSelf,
                ReassignAdd,
                ReassignRemove
            }

            /// <summary>
            /// Normal is 0 and FastTrack 1.
            /// </summary>
            public enum CRMode
            {
                Normal = 0,
                FastTrack
            }
        }

        public static class ChangeNote
        {
            public enum Security
            {
                Create = 0,
                Edit,
                Delete,
                Approve,
                ReassignResource,
                StartWorkFlow,
                ByPass,
                ReDirect,
                ReassignSelf,
                ReassignAdd,
                ReassignRemove
            }
        }

        public static class Checklist
        {
            /// <summary>
            /// Auto is 0 and the default, then Manual 1 and InheritedFromTask 2.
            /// </summary>
            public enum AssignType
            {
                Auto = 0,
                Manual,
                InheritedFromTask
            }

            /// <summary>
            /// Header is 0 and Details 1.
            /// </summary>
            public enum ChecklistHistoryProperties
            {
                Header = 0,
                Details
            }

            /// <summary>
            /// Header is 0, ItemDetails 1 and LinkedGroups 2.
            /// </summary>
            public enum ChecklistProperties
            {
                Header = 0,
                ItemDetails,
                LinkedGroups
            }

            /// <summary>
            /// Header is 0, RuleDetails 1 and RuleFilter 2.
            /// </summary>
            public enum ChecklistRuleProperties
            {
                Header = 0,
                RuleDetails,
                RuleFilter
            }

            /// <summary>
            /// Open is 0 and Closed 1.
            /// </summary>
            public enum ChecklistStatus
            {
                Open = 0,
                Closed
            }

            /// <summary>
            /// ChecklistItemIdentifier is 0 through ChecklistTriggerIdentifier at 5.
            /// </summary>
            public enum Identifiers
            {
                ChecklistItemIdentifier = 0,
                RuleIdentifier,
                RuleDetailIdentifier,
                RuleDetailsFilterIdentifier,
                ChecklistAssignIdentifier,
                ChecklistTriggerIdentifier
            }

            /// <summary>
            /// CheckPoint is 0, Checklist 1 and Group 2.
            /// </summary>
            public enum ItemType
            {
                CheckPoint = 0,
                Checklist,
                Group
            }

            /// <summary>
            /// Implicit from 0 to RemoveChecklistRules at 9; UpdateChecklistRules is set to 11, so
            /// 10 names no operation, and the count then runs to UpdateChecklistTrigger at 16.
            /// </summary>
            public enum Operations
            {
                Create = 0,
                Update,
                Remove,
                CreateChecklistRuleFilter,
                RemoveCheckListRuleFilter,
                CreateManualAssignChecklist,
                RemoveManualAssignChecklist,
                CreateAutoAssignChecklist,
                CreateChecklistRules,
                RemoveChecklistRules,
                UpdateChecklistRules = 11,
                CreateManualCheckpointAssign,
                UpdateManualCheckpointAssign,
                RemoveManualCheckpointAssign,
                CreateChecklistTrigger,
                UpdateChecklistTrigger
            }

            /// <summary>
            /// Equals is 0 and Contains 2 here, numbers that differ from every other operator enum
            /// in the file, so values from this enum must not be passed through those.
            /// </summary>
            public enum Operator
            {
                Equals = 0,
                DoesNotEquals,
                Contains,
                DoesNotContains,
                BeginsWith,
                EndsWith
            }

            /// <summary>
            /// System is 1 and Custom 2, as in PersonalFolder.PropertyType.
            /// </summary>
            public enum PropertyType
            {
                System = 1,
                Custom = 2
            }

            /// <summary>
            /// Starts at 1; NonRecurring is 3.
            /// </summary>
            public enum RecurringType
            {
                RecurringwithEditedCopy = 1,
                RecurringwithUnEditedCopy,
                NonRecurring
            }

            /// <summary>
            /// Assign is 1, Trigger 2, Closure 3 and Validate 4.
            /// </summary>
            public enum RuleType
            {
                Assign = 1,
                Trigger,
                Closure,
                Validate
            }

            /// <summary>
            /// A single member at 1, so the default 0 names no event.
            /// </summary>
            public enum ValidateEvent
            {
                Workflow = 1
            }
        }

        public static class Correspondence
        {
            public enum CorrespondenceFetchMode
            {
                /// <summary>
                /// Manual is 1, Auto 2 and Project 3.
                /// </summary>
                Manual = 1,
                Auto,
                Project
            }

            public enum CorrespondenceFolders
            {
                /// <summary>
                /// The folders use negative numbers from -2 to -6, with -1 left unnamed, which
                /// keeps them apart from any zero or positive folder value that might share a field
                /// with them.
                /// </summary>
                Inbox = -2,
                Drafts = -3,
                SentItems = -4,
                RelatedCorrespondence = -5,
                ReplyPending = -6
            }

            /// <summary>
            /// None is 0 and the default, then New, Reply and Forward take 1 to 3.
            /// </summary>
            public enum CorrespondenceMode
            {
                None = 0,
                New,
                Reply,
                Forward
            }

            /// <summary>
            /// UnRead is 0, so an unset read status reads as unread; Read is 1, ReadAcknowledged 2
            /// and UnReadAcknowledged 3.
            /// </summary>
            public enum CorrespondenceReadStatus
            {
                UnRead = 0,
                Read,
                ReadAcknowledged,
                UnReadAcknowledged
            }

            /// <summary>
            /// Starts at 1 for None, so 0 names no group type.
            /// </summary>
            public enum CorrespondenceRecipientGroupType
            {
                None = 1,
                UserGroup,
                DistributionList
            }

            /// <summary>
            /// Internal is 1 and External 2.
            /// </summary>
            public enum CorrespondenceRecipientMode
            {
                Internal = 1,
                External
            }

            /// <summary>
            /// To is 0, Cc 1 and Bcc 2; the request for information and submittal recipient enums
            /// also use 0 and 1 for To and Cc.
            /// </summary>
            public enum CorrespondenceRecipientType
            {
                To = 0,
                Cc,
                Bcc
            }

            /// <summary>
            /// Archived is 0 and the default; Wrench is 1.
            /// </summary>
            public enum CorrespondenceSource
            {
                Archived = 0,
                Wrench
            }

            /// <summary>
            /// WorkInProgress is 0 and Released 1.
            /// </summary>
            public enum CorrespondenceStatus
            {
                WorkInProgress = 0,
                Released
            }
        }

        public static class NumberGenerator
        {
            /// <summary>
            /// ForwardSlash is 0 and the default through NoSpace at 5; the mapping to actual
            /// characters is not held here.
            /// </summary>
            public enum BlockSeparator
            {
                ForwardSlash = 0,
                DoubleBackSlashes,
                SingleSpace,
                Hyphen,
                Dot,
                NoSpace
            }

            /// <summary>
            /// TemplateIdentifier is 0, AutoNumberIdentifier 1 and ListIdentifier 2.
            /// </summary>
            public enum Identifiers
            {
                TemplateIdentifier = 0,
                AutoNumberIdentifier,
                ListIdentifier
            }

            /// <summary>
            /// Create is 0, Update 1 and Remove 2.
            /// </summary>
            public enum Operations
            {
                Create = 0,
                Update,
                Remove
            }
        }

        public static class Project
        {
            /// <summary>
            /// ProjectIdentifier is 0 through OrderOperationLogIdentifier at 8; the trailing comma
            /// is legal.
            /// </summary>
            public enum Identifiers
            {
                ProjectIdentifier = 0,
                RuleIdentifier,
                OrderLCSIdentifier,
                OrderItemIdentifier,
                RuleSetIdentifier,
                OrderLineItemIdentifier,
                OrderSystemIdentifier,
                OrderAreaIdentifier,
                OrderOperationLogIdentifier,
            }

            /// <summary>
            /// Matches Task.ProgressMeasuredIn name for name and number for number, 0 to 3.
            /// </summary>
            public enum ProgressCalculatedOn
            {
                Date = 0,
                Percentage,
                Quantity,
                Hybrid
            }

            /// <summary>
            /// All is 1 and the count reaches TimeSheetActivity at 25; OrderLCSDistributionOption
            /// is set to 27, so 26 names no property, and OrderTransTypeDistributionOption ends the
            /// list at 32.
            /// </summary>
            public enum ProjectProperties
            {
                All = 1,
                Resource,
                UserRole,
                UserDiscipline,
                TimeSheetUsers,
                ServerConfiguration,
                System,
                TransType,
                ApprovalStatusCode,
                InternalStatusCode,
                MeetingBoard,
                ProjectTypes,
                ProjectReference,
                Area,
                LifeCycle,
                DocTemplates,
                LineItem,
                RuleSet,
                Rule,
                Document,
                ProjectViewResource,
                CustomProperty,
                Correspondence,
                ProjectDetails,
                TimeSheetActivity,
                OrderLCSDistributionOption = 27,
                ApprovalRequirementCode,
                DocNumberingTemplate,
                TransmittalTypeLCS,
                ProjectSettings,
                OrderTransTypeDistributionOption,
            }

            /// <summary>
            /// A static class nested inside Project, so its enums are reached as
            /// Project.RequestForInformation.Status and so on.
            /// </summary>
            public static class RequestForInformation
            {
                /// <summary>
                /// InformationRequest is 0 through ClosureNote at 5.
                /// </summary>
                public enum ConversationTypes
                {
                    InformationRequest = 0,
                    Clarification,
                    Response,
                    ResponseDeclined,
                    ReOpeningNote,
                    ClosureNote
                }

                /// <summary>
                /// Draft is 0 and the default, with Closed at 5.
                /// </summary>
                public enum Status
                {
                    Draft = 0,
                    ApprovalPending,
                    Open,
                    Responded,
                    ReOpen,
                    Closed
                }

                /// <summary>
                /// Starts at 1, unlike Project.Identifiers, which starts at 0.
                /// </summary>
                public enum Identifiers
                {
                    RFIIdentifier = 1,
                    RFIConversationIdentifier,
                    RFIOperationLogIdentifier
                }

                /// <summary>
                /// Create is 0 through Close at 9; the spelling Submitt is the member name as
                /// declared.
                /// </summary>
                public enum Operations
                {
                    Create = 0,
                    Update,
                    Remove,
                    Submitt,
                    Send,
                    View,
                    AddClarification,
                    Respond,
                    ReOpen,
                    Close
                }

                /// <summary>
                /// Details is 0 through UserGroups at 6.
                /// </summary>
                public enum Properties
                {
                    Details = 0,
                    Objects,
                    Recipients,
                    References,
                    Conversations,
                    ConversationAttachments,
                    UserGroups
                }

                /// <summary>
                /// Starts at 1: Create 1, Edit 2, Delete 3, View 4, Manage 5 and Send 6.
                /// </summary>
                public enum Security
                {
                    Create = 1,
                    Edit,
                    Delete,
                    View,
                    Manage,
                    Send
                }

                /// <summary>
                /// To is 0 and Cc 1, the same numbers Correspondence and Submittal give these two.
                /// </summary>
                public enum RecipientType
                {
                    To = 0,
                    Cc
                }

                /// <summary>
                /// RFISubmit is 1 through RFIReOpen at 6; 0 names no sub-operation.
                /// </summary>
                public enum MailSubOperations
                {
                    RFISubmit = 1,
                    RFISend,
                    RFIRespond,
                    RFIAddClarification,
                    RFIClose,
                    RFIReOpen 
                }
            }

            /// <summary>
            /// Project is 0 and Enquiry 1, whereas Search.SearchTypeProject gives them 1 and 2.
            /// </summary>
            public enum ProjectEnquiry
            {
                Project = 0,
                Enquiry
            }

            /// <summary>
            /// Both values are explicit: Sequential 0 and Parallel 1.
            /// </summary>
            public enum RuleSetType
            {
                Sequential = 0,
                Parallel = 1
            }
            /// <summary>
            /// Task is 1 and Rule 2, the same as RuleConstraintCriteriaRefType below.
            /// </summary>
            public enum RuleCriteriaRefType
            {
                Task = 1,
                Rule,
            }

            /// <summary>
            /// Implicit from Create 0 to ManageSecurity at 5; CreateTender is set to 7, so 6 names
            /// no right, and the count runs on to CertifyCertificateOfPayment at 40.
            /// </summary>
            public enum Security
            {  
                Create = 0,
                Edit,
                Delete,
                Approve,
                View,
                ManageSecurity,                
                /// <summary>
                /// The tender rights sit at 7 to 13 here, unrelated to Tender.Security, which
                /// numbers them 1 to 7.
                /// </summary>
                CreateTender = 7,
                EditTender,
                DeleteTender,
                ViewTender,
                ObsoleteTender,
                ReviseTender,
                PublishTender,
                CreateJointMeasurementSheet,
                EditJointMeasurementSheet,
                DeleteJointMeasurementSheet,
                ViewJointMeasurementSheet,
                SubmitJointMeasurementSheet,
                ApproveJointMeasurementSheet,
                CreateRequestForInformation,
                EditRequestForInformation,
                DeleteRequestForInformation,
                ViewRequestForInformation,
                ManageRequestForInformation,
                SendRequestForInformation,
                ManageResourceBooking,
                ViewReverseBidding,
                CreateReverseBidding,
                EditReverseBidding,
                RemoveReverseBidding,
                CancelReverseBidding,
                ManageReverseBidding,
                AssignBidEvaluators,
                CreateCertificateOfPayment,
                EditCertificateOfPayment,
                DeleteCertificateOfPayment,
                ViewCertificateOfPayment,
                SubmitCertificateOfPayment ,
                ApproveCertificateOfPayment ,
                CertifyCertificateOfPayment
            }

            /// <summary>
            /// WorkInProgress is 0, Completed 1 and Released 2.
            /// </summary>
            public enum Status
            {
                WorkInProgress = 0,
                Completed,
                Released
            }

            /// <summary>
            /// Starts at 1 with ManageResources; Create is 9, Update 22 and
            /// ManageDocumentNumberingTemplate 25.
            /// </summary>
            public enum Operations
            {
                ManageResources = 1,
                ManageViewResources,
                ManageProjectType,
                ManageArea,
                ManageSystem,
                ManageApprovalStatusCode,
                ManageInternalStatusCode,
                ManageMeetingBoard,
                Create,
                Remove,
                ManageReplicationServer,
                ManageReference,
                ManageTranstype,
                ManageRule,
                Release,
                Reopen,
                Complete,
                ManageDocTemplates,
                ManageLineItems,
                ManageLifecycle,
                ManageFileMatchingOption,
                Update,
                ManageDocuments,
                ManageCorrespondences,
                ManageDocumentNumberingTemplate
            }

            /// <summary>
            /// Both values are explicit and equal RuleCriteriaRefType, Task 1 and Rule 2.
            /// </summary>
            public enum RuleConstraintCriteriaRefType
            {
                Task = 1,
                Rule = 2
            }

            /// <summary>
            /// PlannedStartDate through ForecastFinishDate take 1 to 4, identical to
            /// RuleCriteriaRefDateType below.
            /// </summary>
            public enum RuleConstraintCriteriaRefDateType
            {
                PlannedStartDate = 1,
                PlannedFinishDate = 2,
                ForecastStartDate = 3,
                ForecastFinishDate = 4,
            }

            public enum RuleCriteriaRefDateType
            {
                PlannedStartDate = 1,
                PlannedFinishDate = 2,
                ForecastStartDate = 3,
                ForecastFinishDate = 4,
            }
        }

        public static class Package
        {
            /// <summary>
            /// Create is 0 and Submit 4, whereas Submittal.Security puts Submit at 5.
            /// </summary>
            public enum Security
            {
                Create = 0,
                Edit,
                Delete,
                View,
                Submit
            }
        }

        public static class Submittal
        {
            /// <summary>
            /// Create is 0 through UpdateFiles at 6.
            /// </summary>
            public enum Operations
            {
                Create = 0,
                Update,
                Remove,
                Submit,
                Complete,
                RegisterFiles,
                UpdateFiles
            }

            /// <summary>
            /// To is 0, Cc 1 and Distribution 2.
            /// </summary>
            public enum RecipientType
            {
                To = 0,
                Cc,
                Distribution
            }

            /// <summary>
            /// Create is 0, then Edit, Delete, View, Complete and Submit take 1 to 5.
            /// </summary>
            public enum Security
            {
                Create = 0,
                Edit,
                Delete,
                View,
                Complete,
                Submit
            }

            /// <summary>
            /// Created is 0 and the default, then Submitted 1 and Completed 2.
            /// </summary>
            public enum Status
            {
                Created = 0,
                Submitted,
                Completed
            }

            /// <summary>
            /// General is 0, Files 1 and Recipients 2.
            /// </summary>
            public enum SubmittalProperties
            {
                General = 0,
                Files,
                Recipients
            }
        }

        public static class FactoryOrder
        {
            /// <summary>
            /// Create is 0, Edit 1, Delete 2 and Complete 3.
            /// </summary>
            public enum Security
            {
                Create = 0,
                Edit,
                Delete,
                Complete
            }
        }

        public static class Part
        {
            /// <summary>
            /// Thirty-four rights numbered 0 to 33, with the BOM rights at 9 to 15 and ReassignSelf
            /// at 31; the spelling Obselete is the member name as declared.
            /// </summary>
            public enum Security
            {
                Create = 0,
                Edit,
                Delete,
                Approve,
                Release,
                Revise,
                Obselete,
                Revoke,
                Reject,
                CreateBOM,
                EditBOM,
                CompleteBOM,
                ReleaseBOM,
                ReviseBOM,
                RemoveBOM,
                ViewBOM,
                ViewOldRevisions,
                RaiseChangeRequest,
                ApproveCNRequestOfPart,
                ApproveCNRequestOfBOM,
                ApproveCRRequestOfPart,
                ApproveCRRequestOfBOM,
                FastTrackOnPart,
                FastTrackOnBOM,
                ReassignResource,
                StartWorkFlow,
                ByPass,
                ReDirect,
                ManageSecurity,
                CanCreateSpecial,
                CanCreateFrom,
                ReassignSelf,
                ReassignAdd,
                ReassignRemove
            }
        }

        /// <summary>
        /// All is 1 through LicenseAllocation at 7; this enum is separate from the
        /// OriginRelatedProperties string keys.
        /// </summary>
        public enum OriginProperties
        {
            All = 1,
            Basic,
            Origin,
            SpecialisationLink,
            LocationLink,
            SubOrigin,
            LicenseAllocation
        }

        public static class ProductStructure
        {
            /// <summary>
            /// Complete is 2 and Delete 3 here, where most Security enums put Delete at 2;
            /// ReassignRemove ends the list at 17.
            /// </summary>
            public enum Security
            {
                Create = 0,
                Edit,
                Complete,
                Delete,
                Release,
                View,
                FastTrack,
                Revise,
                ApproveRejectCNRequest,
                ApproveRejectCRRequest,
                ReassignResource,
                StartWorkFlow,
                ByPass,
                ReDirect,
                ManageSecurity,
                ReassignSelf,
                ReassignAdd,
                ReassignRemove
            }
        }

        public static class CertificationBreakdownStructure
        {
            /// <summary>
            /// Create is 0, Edit 1, Delete 2 and Print 3.
            /// </summary>
            public enum Security
            {
                Create = 0,
                Edit,
                Delete,
                Print
            }
        }

        /// <summary>
        /// Object is 1 through Master at 5; 0 names no level.
        /// </summary>
        public enum SecurityLevel
        {
            Object = 1,
            Genealogy,
            Workflow,
            ObjectType,
            Master
        }

        public static class MinutesOfMeeting
        {
            /// <summary>
            /// Create is 0, Edit 1, Delete 2 and Approve 3.
            /// </summary>
            public enum Security
            {
                Create = 0,
                Edit,
                Delete,
                Approve
            }
        }

        /// <summary>
        /// AccessControl is 0 through ControlSettings at 34, numbered by position; module numbers
        /// are independent of object numbers, for example Project is 10 here but 5 in
        /// Nucleus_Objects.
        /// </summary>
        public enum Nucleus_Modules
        {
            AccessControl = 0,
            Security,
            Explorer,
            Genealogy,
            NumberGenerator,
            Documents,
            Transmittal,
            WorkBreakdownStructure,
            Part,
            ProductStructure,
            Project,
            Enquiry,
            ChangeManagement,
            MinutesOfMeeting,
            Mail,
            Timesheet,
            Workflow,
            Workspace,
            CustomProperty,
            Dashboard,
            Reports,
            FactoryOrder,
            Ideation,
            CertificationBreakdownStructure,
            Masters,
            SQLBank,
            Utilities,
            OutBox,
            PersonalFolder,
            ChangeRequest,
            ChangeNote,
            Submittal,
            Search,
            Package,
            ControlSettings
        }

        /// <summary>
        /// Implicit from Document 0 to Specialisation at 29, then explicit values take over and are
        /// not in numeric order: Rule is 48, Cost 54, UserGroup 52, CommentResponseSheet 53,
        /// BillOfQuantity 30 and None 100. 47 names no member. The explicit numbers match
        /// Document.Objects for shared names such as Cost, Tender and the NCR groups.
        /// </summary>
        public enum Nucleus_Objects
        {
            Document = 0,
            Task,
            Part,
            ChangeRequest,
            ChangeNote,
            Project,
            WorkBreakdownStructure,
            Masters,
            ProductStructure,
            MinutesOfMeeting,
            Genealogy,
            LineItem,
            WorkFlow,
            Transmittal,
            TimeSheet,
            BOMItem,
            Reports,
            CertificationBreakdownStructure,
            Ideation,
            Correspondence,
            Users,
            ActionItem,
            DashBoard,

            TransmittalType,

            Mail,
            OutBox,
            FactoryOrder,

            PersonalFolder,

            Enquiry,
            Specialisation,
            /// <summary>
            /// PrintRequest is set to 31 so that the implicit run continues from here: ProjectType
            /// 33 through ProjectArea 46.
            /// </summary>
            PrintRequest = 31,
            ScanRequest = 32,
            ProjectType,
            System,
            BOMUsage,
            ProjectSystem,
            ProjectOrderType,
            UserOrigin,
            Submittal,
            Package,
            SubmittalType,
            Meeting,
            Minutes,
            TaskRule,
            Area,
            ProjectArea,
            Rule = 48,
            /// <summary>
            /// Cost is 54 and UserGroup 52, written out of order; since each has an explicit value,
            /// the order in the source does not affect the numbers.
            /// </summary>
            Cost = 54,
            UserGroup = 52,
            /// <summary>
            /// None is 100, so the default value 0 is Document, not None.
            /// </summary>
            None = 100,
            FileManager = 65,
            DefectManagement = 68,
            SnagList = 69,
            IssueList = 70,
            Risk = 72,
            NCRSafety = 78,
            NCRQuality = 79,
            NCRSafetyGroup = 80,
            NCRQualityGroup = 81,
            LiveCommenting = 86,
            CommentResponseSheet = 53,
            Tender = 90,
            /// <summary>
            /// BillOfQuantity and BidSpecification share one source line but are separate members,
            /// at 30 and 112.
            /// </summary>
            BillOfQuantity=30,   BidSpecification = 112,
            RequestForInformationType = 93
        };

        public static class TimeSheet
        {
            /// <summary>
            /// Create is 0, Update 1 and Remove 2.
            /// </summary>
            public enum Operations
            {
                Create = 0,
                Update,
                Remove
            }

            /// <summary>
            /// TimeLogIdentifier is 0 through TimeSheetOperationLogIdentifier at 3.
            /// </summary>
            public enum Identifiers
            {
                TimeLogIdentifier = 0,
                BookingIdentifier,
                GroupIdentifer,
                TimeSheetOperationLogIdentifier

            }

            /// <summary>
            /// Same names and numbers, 0 to 3, as Utilities.WBS_ExportCopyOption.
            /// </summary>
            public enum TemplateGenerate
            {
                None = 0,
                Open,
                OpenFolder,
                Cancel
            }

            /// <summary>
            /// Approve is 0, so an unset TimeSheet.Security reads as Approve; AdminTimeLogs is 4.
            /// </summary>
            public enum Security
            {
                Approve = 0,
                ManageTaskCode,
                Create,
                Delete,
                AdminTimeLogs
            }

            /// <summary>
            /// Created 0, Submitted 1 and Approved 2 come first, Reject is set to -1, and Booked is
            /// set to 3 so that Reviewed follows at 4.
            /// </summary>
            public enum Status
            {
                Created = 0,
                Submitted,
                Approved,
                Reject = -1,
                Booked = 3,
                Reviewed
            }

            /// <summary>
            /// None is 0, then Daily, Weekly and Monthly take 1 to 3.
            /// </summary>
            public enum Lockmode
            {
                None = 0,
                Daily,
                Weekly,
                Monthly
            }

            /// <summary>
            /// The combined mode is 3, numerically 1 | 2 of the two single modes, though the enum
            /// has no Flags attribute.
            /// </summary>
            public enum SubmitApproveMode
            {
                None = 0,
                AutoSubmissionOnCreation,
                AutoApprovalOnSubmission,
                AutoSubmissionOnCreationAndApprovalOnSubmission
            }

            /// <summary>
            /// Import is 0 and Export 1.
            /// </summary>
            public enum ExportImport
            {
                Import = 0,
                Export
            }

        }

        public static class LiveCommenting
        {
            /// <summary>
            /// SessionCreation is 1, SessionRestart 2 and SessionUserRemoval 3; the trailing comma
            /// is legal.
            /// </summary>
            public enum MailSubOperations
            {
                SessionCreation = 1,
                SessionRestart,
                SessionUserRemoval,
            }

            /// <summary>
            /// A single member at 1, so the default 0 names no right.
            /// </summary>
            public enum Security
            {
                AdministerSession = 1
            }
        }

        /// <summary>
        /// Equal is 0 and the rest follow by position to IsEmpty at 9; the same names have
        /// different numbers in FilterOperator, for example NotEqual is 6 here and 3 there.
        /// </summary>
        public enum Operator
        {
            Equal = 0,
            StartsWith,
            GreaterThan,
            LessThan,
            GreaterThanOrEqual,
            LessThanOrEqual,
            NotEqual,
            EndsWith,
            Contains,
            IsEmpty
        }

        /// <summary>
        /// Identical in names and numbers to PersonalFolder.Operator, 1 to 14, so
        /// PersonalFolder.OperatorSymbol gives the right symbol for a FilterOperator cast to that
        /// enum.
        /// </summary>
        public enum FilterOperator
        {
            Equal = 1,
            StartsWith,
            NotEqual,
            EndsWith,
            Contains,
            IsEmpty,
            GreaterThan,
            LessThan,
            GreaterThanOrEqual,
            LessThanOrEqual,
            DoesNotContain,
            IsNotEmpty,
            IsAnyOf,
            NoneOf
        }

        public static class AccessControl
        {
            /// <summary>
            /// None is 0 and each action is its own bit, so ResetPassword |
            /// PrivacyPolicyAcceptancePending is 3 and both can be pending at once.
            /// </summary>
            [System.Flags]
            public enum LoginActionFlag
            {
                None = 0,
                ResetPassword = 1,
                /// <summary>
                /// At 2 this is the highest bit; another action would need 4 to stay separable.
                /// </summary>
                PrivacyPolicyAcceptancePending = 2,
            }
        }
    }
}
