/*
 * Tests a SampleCollectionDate value. After the ValueElement base tests run, it adds one result
 * for whether the value is in UTC form and one for whether it is a valid date and time. Both
 * checks always run, and each reports a Warning rather than an error when it fails.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems
{
    public class SampleCollectionDate : ValueElement
    {
        public static Xml_Information Info = new Xml_Information("SampleCollectionDate", Xml_Namespace.DNADataRecord_ed3);

        public SampleCollectionDate()
        {
            Results = new List<Result>();
        }

        public SampleCollectionDate(XElement root, string typeSpecificPrefix)
            : this()
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
        }

        /// <summary>
        /// Overrides ValueElement Test to perform some Library Tests to see if all the tag data is there.
        /// </summary>
        public override void Test()
        {
            // Base tests run first, so their results come before the two added below in Results.
            base.Test();
            
            // The two checks are independent: a value that fails the UTC check is still tested for
            // validity, and each call adds exactly one Result, either Ok or Warning.
            CheckUTCFormat();
            IsValidTime();
           
        }

        /// <summary>
        /// Controlled test - See if value is UTC?
        /// </summary>
        private void CheckUTCFormat()
        {
            if (!DateTimeUtils.IsUTCRegexCheck(Value))
            {
                // A failure is logged as a Warning under rule R-315. The passing branch records Ok
                // with the same rule text and an empty message, so the rule appears in Results
                // either way.
                Results.Add(new Result(eLevel.L1, "Quality Check Plan R-315 - If present, the SampleCollectionDate field shall encode the date and time the sample was collected in UTC.", eResult.Warning, "SampleCollectionDate was not in UTC format."));
            }
            else Results.Add(new Result(eLevel.L1, "Quality Check Plan R-315 - If present, the SampleCollectionDate field shall encode the date and time the sample was collected in UTC.", eResult.Ok, ""));
        }

        /// <summary>
        /// Controlled test - Is this a valid datetime?
        /// </summary>
        private void IsValidTime()
        {
            // Both outcomes share the same test label, and the Warning carries no message text.
            if (!DateTimeUtils.IsValidDateTimeNoFormat(Value)) { Results.Add(new Result(eLevel.L1, $"Is SampleCollectionDate a Valid DateTime?", eResult.Warning, "")); }
            else Results.Add(new Result(eLevel.L1, $"Is SampleCollectionDate a Valid DateTime?", eResult.Ok, ""));
        }
    }
}
