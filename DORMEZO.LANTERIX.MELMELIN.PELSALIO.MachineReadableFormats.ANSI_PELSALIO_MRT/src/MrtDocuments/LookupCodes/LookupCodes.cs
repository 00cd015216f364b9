/*
 * Parses the LookupCodes root, grouping each LookupCode child by its code table value in
 * LookupCodeList. RemoveRow children are built and handed back to the base but not stored here.
 * Every other child is parsed as a LookupCode without a name check at this level. Within one code
 * table, a new entry that conflicts with an existing one of the same code is reported through
 * LogOrThrowMrtException and then takes that entry's place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.LookupCodes.SubElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.LookupCodes
{
    [Serializable]
    public class LookupCodes : MrtElement_Abs
    {
        public readonly new Dictionary<string, List<LookupCode>> LookupCodeList = new Dictionary<string, List<LookupCode>>();

        public LookupCodes(XElement rootElement, bool parseSubElements = true, bool logExceptions = true) : base(rootElement, false, parseSubElements, false, logExceptions)
        {

        }
        public LookupCodes() { }

        public override string ExpectedName { get { return ElementName; } }
        public static string ElementName { get { return "LookupCodes"; } }
        protected override bool RefineSubElement(XElement ele, out MrtElement_Abs refinedEle)
        {
            refinedEle = null;
            if (ele == null)
            {
                return false;
            }
            if (ele.Name.LocalName == RemoveRow.ElementName)
            {
                refinedEle = new RemoveRow(ele);
                return true;
            }

            // A LookupCode without a code table is still handed back through refinedEle, but the
            // method returns false and the entry never enters the dictionary.
            LookupCode tempLc = new LookupCode(ele);
            refinedEle = tempLc;
            CodeTable ct = tempLc.Ele_CodeTable;
            if (ct == null)
            {
                return false;
            }
            if (!LookupCodeList.ContainsKey(ct.Value))
            {
                LookupCodeList[ct.Value] = new List<LookupCode> { tempLc };
            }
            else
            {
                // Same-table entries with the same code are tested with GetDuplicateCodeStatus,
                // and only a non-Valid status counts; for example two entries with code "A",
                // different descriptions and no code group sit side by side when exactly one is
                // primary, but conflict when neither is.
                LookupCode duplicate = LookupCodeList[ct.Value].FirstOrDefault(lc => lc.Ele_Code.Value == tempLc.Ele_Code.Value && lc.GetDuplicateCodeStatus(tempLc) != LookupCode.eCodeDuplicateStatus.Valid );
                if (duplicate != null)
                {
                    LogOrThrowMrtException(new LookupCodeIsUnpermittedDuplicateException(tempLc, duplicate, duplicate.GetDuplicateCodeStatus(tempLc)));
                    LookupCodeList[ct.Value].Replace(duplicate, tempLc);
                }
                else
                {
                    LookupCodeList[ct.Value].Add(tempLc);
                }
            }
            return true;
        }

        protected override void SetConditionallyMandatorySubElementNames() { base.SetConditionallyMandatorySubElementNames(); }
        protected override void SetMandatorySubElementNames() { MandatorySubElementNames = new List<string> { LookupCode.ElementName }; }
    }
}
