/*
 * Turns an XML element of TOT records into typed objects, grouping each record by its TOT value
 * and reporting records that repeat an earlier one. TOTRecord maps each child element by local
 * name into one typed property. TOTRecords parses each child as a TOTRecord or a RemoveRow and
 * files the records into TOTRecordList. Once its base constructor returns, TOTRecords derives
 * TOTRecords_ReqsConsolidated from that list. Both classes supply their mandatory child names
 * through SetMandatorySubElementNames overrides.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTRecords.SubElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTRecords
{
    /// <summary>
    /// A single record whose identity for duplicate checks is its TOT value, record number and
    /// transaction full name.
    /// </summary>
    [Serializable]
    public class TOTRecord : Abstract.MrtElement_Abs
    {
        #region Private Fields

        #region SubElements
        #region Mandatory
        private SubElements.TransactionFullName transactionFullName;
        private TOT tot;
        private SubElements.TOT_Description totDescription;
        private RecordNum recordNum;
        private SubElements.Record_Min recordMin;
        private SubElements.Record_Max recordMax;
        #endregion

        #region ConditionallyMandatory
        private OpenIssues openIssues;
        private Notes notes;
        #endregion
        #endregion

        #endregion

        #region Constructor
        /// <summary>
        /// Only parseSubElements is taken from the caller; the other base flags are fixed at false.
        /// </summary>
        public TOTRecord(System.Xml.Linq.XElement recordDesc, bool parseSubElements = true) :
            base(recordDesc, false, parseSubElements, false, false)
        { }
        /// <summary>
        /// Leaves every sub-element null, so Duplicate cannot be called on such an instance until
        /// the properties are set.
        /// </summary>
        public TOTRecord() { }
        #endregion

        #region Public Proprties

        #region Overrides

        /// <summary>
        /// Resolves to the static ElementName, so the expected tag is the same for every instance.
        /// </summary>
        public override string ExpectedName
        {
            get
            {
                return ElementName;
            }
        }

        #endregion

        #region SubElements

        #region Conditionally Mandatory SubElements

        public Notes Ele_Notes
        {
            get { return notes; }
            protected set { notes = value; }
        }
        public OpenIssues Ele_OpenIssues
        {
            get { return openIssues; }
            protected set { openIssues = value; }
        }

        #endregion

        #region Mandatory SubElements
        public RecordNum Ele_RecordNum
        {
            get { return recordNum; }
            protected set { recordNum = value; }
        }
        public SubElements.Record_Max Ele_Record_Max
        {
            get { return recordMax; }
            protected set { recordMax = value; }
        }
        public SubElements.Record_Min Ele_Record_Min
        {
            get { return recordMin; }
            protected set { recordMin = value; }
        }
        public TOT Ele_TOT
        {
            get { return tot; }
            protected set { tot = value; }
        }
        public SubElements.TOT_Description Ele_TOT_Description
        {
            get { return totDescription; }
            protected set { totDescription = value; }
        }
        public SubElements.TransactionFullName Ele_TransactionFullName
        {
            get { return transactionFullName; }
            protected set { transactionFullName = value; }
        }
        #endregion
        #endregion
        #endregion

        #region Public Methods
        /// <summary>
        /// Expects TOT, RecordNum and, when requireFullName is true, TransactionFullName to be set
        /// on both records, since each Value is read directly. For example, two records with TOT
        /// "X" and RecordNum 3 but different full names match only when requireFullName is false.
        /// </summary>
        public bool Duplicate(
            TOTRecord compareTo,
            bool requireFullName = true)
        {
            return (Ele_TOT.Value == compareTo.Ele_TOT.Value &&
                        Ele_RecordNum.Value == compareTo.Ele_RecordNum.Value &&
                        (!requireFullName || Ele_TransactionFullName.Value == compareTo.Ele_TransactionFullName.Value));
        }

        #endregion

        #region Protected Methods

        #region Overrides

        /// <summary>
        /// Picks the typed class by the element's local name, stores the new object in the matching
        /// property and also returns it through refinedEle. A second child with the same name
        /// overwrites the first, because the property is simply reassigned.
        /// </summary>
        protected override bool RefineSubElement(System.Xml.Linq.XElement ele, out Abstract.MrtElement_Abs refinedEle)
        {
            // Set first so that every path returning false leaves refinedEle null.
            refinedEle = null;

            if (ele == null)
                return false;
            else if (ele.Name.LocalName == null)
                return false;
            else if (ele.LocalNameEquals(SubElements.TransactionFullName.ElementName))
            {
                Ele_TransactionFullName = new SubElements.TransactionFullName(ele, true);
                refinedEle = Ele_TransactionFullName;
            }
            else if (ele.LocalNameEquals(Common.TOT.ElementName))
            {
                Ele_TOT = new TOT(ele, true);
                refinedEle = Ele_TOT;
            }
            else if (ele.LocalNameEquals(SubElements.TOT_Description.ElementName))
            {
                Ele_TOT_Description = new SubElements.TOT_Description(ele, true);
                refinedEle = Ele_TOT_Description;
            }
            else if (ele.LocalNameEquals(RecordNum.ElementName))
            {
                Ele_RecordNum = new RecordNum(ele, true);
                refinedEle = Ele_RecordNum;
            }
            else if (ele.LocalNameEquals(SubElements.Record_Min.ElementName))
            {
                Ele_Record_Min = new SubElements.Record_Min(ele, true);
                refinedEle = Ele_Record_Min;
            }
            else if (ele.LocalNameEquals(SubElements.Record_Max.ElementName))
            {
                Ele_Record_Max = new SubElements.Record_Max(ele, true);
                refinedEle = Ele_Record_Max;
            }
            else if (ele.LocalNameEquals(Common.OpenIssues.ElementName))
            {
                Ele_OpenIssues = new OpenIssues(ele, true);
                refinedEle = Ele_OpenIssues;
            }
            else if (ele.LocalNameEquals(Common.Notes.ElementName))
            {
                Ele_Notes = new Notes(ele, true);
                refinedEle = Ele_Notes;
            }
            else
            {
                // A name that fits none of the eight known children is reported, and false is
                // returned with no property changed.
                LogOrThrowMrtException(new Exceptions.ElementIsUnexpectedException(this, ele), false);
                return false;
            }

            return true;
        }
        /// <summary>
        /// OpenIssues and Notes are not added here, so the conditionally mandatory names are
        /// whatever the base sets.
        /// </summary>
        protected override void SetConditionallyMandatorySubElementNames()
        {
            base.SetConditionallyMandatorySubElementNames();
        }
        protected override void SetMandatorySubElementNames()
        {
            // All six identity and range children are required, including both Record_Min and
            // Record_Max.
            MandatorySubElementNames = new List<string>()
            {
                SubElements.TransactionFullName.ElementName,
                Common.TOT.ElementName,
                SubElements.TOT_Description.ElementName,
                RecordNum.ElementName,
                SubElements.Record_Min.ElementName,
                SubElements.Record_Max.ElementName
            };
        }


        #endregion
        #endregion

        #region Public Static Fields
        public static string ElementName { get { return "TOTRecord"; } } 
        #endregion
    }

    /// <summary>
    /// Container whose children are TOTRecord or RemoveRow elements; only the TOTRecord children
    /// are kept in TOTRecordList.
    /// </summary>
    [Serializable]
    public class TOTRecords : Abstract.MrtElement_Abs
    {
        #region Private Fields
        /// <summary>
        /// Keyed by TOT value, then by a uint key, and assigned once at the end of the constructor.
        /// </summary>
        private Dictionary<string, Dictionary<uint, TOTRecordMinMaxConsolidated>> totRecordsReqsConsolidated;
        #endregion

        #region Public Fields
        /// <summary>
        /// A field initializer runs before the base constructor, so this dictionary already exists
        /// if RefineSubElement is called during base construction.
        /// </summary>
        public readonly Dictionary<string, List<TOTRecord>> TOTRecordList = new Dictionary<string, List<TOTRecord>>();
        #endregion

        #region Constructor
        public TOTRecords(
            System.Xml.Linq.XElement rootElement,
            bool parseSubElements = true,
            bool logExceptions = true) :
            base(rootElement, false, parseSubElements, false, logExceptions)
        {
            // Runs after the base constructor, so it reflects TOTRecordList as filled by then;
            // later changes to the list do not update it.
            TOTRecords_ReqsConsolidated = TOTRecordMinMaxConsolidated.GenerateConsolidatedRequirements(TOTRecordList);
        }
        #endregion

        #region Public Properties

        #region Overrides
        public override string ExpectedName
        {
            get
            {
                return ElementName;
            }
        }
        #endregion

        #region SubElements
        public Dictionary<string, Dictionary<uint, TOTRecordMinMaxConsolidated>> TOTRecords_ReqsConsolidated
        {
            get { return totRecordsReqsConsolidated; }
            protected set { totRecordsReqsConsolidated = value; }
        }
        #endregion

        #endregion

        #region Protected Methods

        #region Overrides
        /// <summary>
        /// Returns true for a RemoveRow or a record with a TOT. A record without a TOT is still
        /// passed out but is not filed, and false is returned.
        /// </summary>
        protected override bool RefineSubElement(System.Xml.Linq.XElement ele, out Abstract.MrtElement_Abs refinedEle)
        {
            refinedEle = null;

            if (ele == null)
                return false;
            else if (ele.Name.LocalName == RemoveRow.ElementName)
            {
                refinedEle = new RemoveRow(ele, true);
                return true;
            }

            // Any element that is not a RemoveRow is parsed as a TOTRecord, whatever its name,
            // with sub-element parsing on by default.
            TOTRecord tempTotRec = new TOTRecord(ele);
            refinedEle = tempTotRec;
            TOT tempTot = tempTotRec.Ele_TOT;

            // Without a TOT there is no key to group by, so the record is left out of
            // TOTRecordList.
            if (tempTot == null)
                return false;

            // The first record for a TOT value starts a new one-item list.
            if (!TOTRecordList.ContainsKey(tempTot.Value))
                TOTRecordList[tempTot.Value] = new List<TOTRecord>()
                    {
                        tempTotRec
                    };
            else
            {
                // Searches only the list for this TOT value, matching on record number and full
                // name as well, with requireFullName set to true.
                var duplicate = (from totRec in TOTRecordList[tempTot.Value]
                                 where totRec.Duplicate(tempTotRec, true)
                                 select totRec).FirstOrDefault();

                if(duplicate != null)
                {
                    // For example, a second record with TOT "X", RecordNum 1 and the same full
                    // name is reported here as an unpermitted duplicate.
                    LogOrThrowMrtException(new Exceptions.ElementIsUnpermittedDuplicateException(tempTotRec, duplicate), false);
                    // The earlier match and the new record are passed to
                    // Library.ListUtilities.Replace for this TOT's list, so the list does not gain
                    // an appended second copy.
                    Library.ListUtilities.Replace(TOTRecordList[tempTot.Value], duplicate, tempTotRec);
                }
                else
                {
                    // Same TOT but a different record number or full name, so the record is
                    // appended.
                    TOTRecordList[tempTot.Value].Add(tempTotRec);
                }
            }
            
            return true;
        }
        protected override void SetConditionallyMandatorySubElementNames()
        {
            base.SetConditionallyMandatorySubElementNames();
        }
        /// <summary>
        /// TOTRecord is the only mandatory child; RemoveRow is accepted but not required.
        /// </summary>
        protected override void SetMandatorySubElementNames()
        {
            MandatorySubElementNames = new List<string>()
            {
                TOTRecord.ElementName
            };
        }

        #endregion
        #endregion

        #region Public Statc Fields
        /// <summary>
        /// Tag name that ExpectedName returns for this container.
        /// </summary>
        public static string ElementName { get { return "TOTRecords"; } }
        #endregion
    }
}
