/*
 * Parses the TOTFieldDetails root element and indexes each TOTFieldDetail child, first by its TOT
 * value and then by its record number. RemoveRow children are wrapped and returned but not
 * indexed. When a new child is a Duplicate of an entry already in its bucket, it is reported
 * through LogOrThrowMrtException and then takes that entry's place, if the report does not throw.
 * The parameterless constructor performs no parsing, so the index stays empty.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Utils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using MrtTOTFldDetails = DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTFieldDetails;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTFieldDetails
{
    [Serializable]
    public class TOTFieldDetails : MrtElement_Abs
    {
        #region Constructor(s)

        /// <summary>
        /// Unlike TOTFieldDetail, this constructor lets the caller choose whether parse errors are
        /// logged.
        /// </summary>
        public TOTFieldDetails(XElement rootElement, bool parseSubElements = true, bool logExceptions = true)
            : base(rootElement, parseSubElements: parseSubElements, logExceptions: logExceptions)
        {

        }

        public TOTFieldDetails()
        {

        }

        #endregion // Constructor(s)

        #region Methods

        public override string ExpectedName { get { return ElementName; } }

        #endregion // Methods

        #region Properties

        /// <summary>
        /// Field initialisers run before the base constructor, so this dictionary already exists
        /// when the base calls the virtual RefineSubElement during construction.
        /// </summary>
        public readonly Dictionary<string, Dictionary<uint, List<TOTFieldDetail>>> TOTFieldDetailList = new Dictionary<string, Dictionary<uint, List<TOTFieldDetail>>>();
        //Key(TOT): Key(Record number): List of Field Defs

        #endregion // Properties

        #region Overrides / Overloads

        protected override bool RefineSubElement(XElement ele, out MrtElement_Abs refinedEle)
        {
            refinedEle = null;

            if (ele == null) { return false; }

            else if (ele.Name.LocalName == RemoveRow.ElementName)
            {
                refinedEle = new RemoveRow(ele);
                return true;
            }

            // Any other element name is parsed as a TOTFieldDetail, which fixes logExceptions to
            // false in its own constructor.
            var tempTOTFieldDetail = new MrtTOTFldDetails.TOTFieldDetail(ele);
            refinedEle = tempTOTFieldDetail;

            var tot = tempTOTFieldDetail.Ele_TOT;
            // Without a TOT or a record number there is no key to file under: the element is still
            // returned through refinedEle, but with false and without being indexed.
            if (tot == null) { return false; }

            var recNum = tempTOTFieldDetail.Ele_RecordNum;
            if (recNum == null) { return false; }

            // Three cases: an unseen TOT gets a new inner dictionary, an unseen record under a
            // known TOT gets a new list, and otherwise the existing list is searched for a
            // duplicate.
            if (!TOTFieldDetailList.ContainsKey(tot.Value))
            {
                TOTFieldDetailList[tot.Value] = new Dictionary<uint, List<MrtTOTFldDetails.TOTFieldDetail>>()
                {
                    { recNum.Value, new List<MrtTOTFldDetails.TOTFieldDetail>() { tempTOTFieldDetail } }
                };
            }
            else if (!TOTFieldDetailList[tot.Value].ContainsKey(recNum.Value))
            {
                TOTFieldDetailList[tot.Value][recNum.Value] = new List<MrtTOTFldDetails.TOTFieldDetail>() { tempTOTFieldDetail };
            }
            else
            {
                // Searches only the list for this TOT and record number, so equal details under
                // different records never clash.
                var priorTotFldDet = TOTFieldDetailList[tot.Value][recNum.Value].FirstOrDefault
                (
                    (totFld) => totFld.Duplicate(tempTOTFieldDetail)
                );

                if (priorTotFldDet != null)
                {
                    LogOrThrowMrtException(new ElementIsUnpermittedDuplicateException(tempTOTFieldDetail, priorTotFldDet));
                    // This runs only if LogOrThrowMrtException returns instead of throwing; the
                    // prior entry and the new detail are then passed to Replace.
                    TOTFieldDetailList[tot.Value][recNum.Value].Replace(priorTotFldDet, tempTOTFieldDetail);
                }
                else
                {
                    // Details that differ in any field checked by Duplicate share the list, for
                    // example two fields of the same record.
                    TOTFieldDetailList[tot.Value][recNum.Value].Add(tempTOTFieldDetail);
                }
            }

            return true;
        }

        protected override void SetConditionallyMandatorySubElementNames()
        {
            base.SetConditionallyMandatorySubElementNames();
        }

        /// <summary>
        /// Only TOTFieldDetail is listed, so RemoveRow children are optional.
        /// </summary>
        protected override void SetMandatorySubElementNames()
        {
            MandatorySubElementNames = new List<string>
            {
                TOTFieldDetail.ElementName,
            };
        }

        #endregion // Overrides / Overloads

        #region Static Stuff

        public static string ElementName { get { return "TOTFieldDetails"; } }

        #endregion // Static Stuff
    }
}
