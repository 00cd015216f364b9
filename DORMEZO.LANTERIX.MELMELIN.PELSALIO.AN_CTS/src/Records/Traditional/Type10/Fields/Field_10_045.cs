/*
 * Turns each occlusion subfield into typed items and checks their structure. Each subfield holds
 * three leading items, an occlusion type, an occlusion code limited to H, S, C, R or O, and a pair
 * count from 3 to 99, followed by repeating pairs of horizontal and vertical positions.
 * ProperShape controls both the retyping and the deeper item tests, and RefineInfoItems runs again
 * at the start of Test before any check.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using IS=DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel;
using Ascii=DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Ascii;
using ByteUtilities=DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ByteUtilities;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    [XmlInclude(typeof(OCY))]
    [XmlInclude(typeof(NOP))]
    [XmlInclude(typeof(HPO))]
    [XmlInclude(typeof(VPO))]
    [XmlInclude(typeof(OCT))]
    public class Field_10_045 : TaggedField
    {
        #region Constructors

        public Field_10_045() { }

        public Field_10_045(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Occlusions";

            Mnemonic = "OCC";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        #endregion Constructors

        #region Methods

        public override bool ProperShape
        {
            get
            {
                // The field must have between 1 and 16 subfields.
                if (SubFields.Count < 1 || SubFields.Count > 16) { return false; }

                foreach (SubField sf in SubFields)
                {
                    int itemCount = sf.InformationItems.Count;
                    // Each subfield needs an odd item count of at least 9, which means 3 leading
                    // items plus at least 3 pairs; for example 9 = 3 + 2*3, while 10 is rejected.
                    if(itemCount < 9 || itemCount%2==0) { return false;}
                }
                return true;
            }
        }

        private void RefineInfoItems()
        {
            // A field with the wrong shape keeps its generic items, so the fixed indexes below
            // never run past the end of a subfield.
            if (!ProperShape) { return; }

            for (int i = 0; i < SubFields.Count; i++)
            {
                SubField sf = SubFields[i];

                sf.InformationItems[0] = new OCY(sf.InformationItems[0]);
                // The array lists the only occlusion codes this item accepts.
                sf.InformationItems[1] = new OCT(sf.InformationItems[1], new[] {"H", "S", "C", "R", "O"});
                // 3 and 99 are passed as the allowed bounds of the pair count.
                sf.InformationItems[2] = new NOP(sf.InformationItems[2], 3, 99);
                for (int c = 3; c < sf.InformationItems.Count; c++)
                {
                    // Odd indexes get HPO and even ones get VPO, so the items run 3 HPO, 4 VPO, 5
                    // HPO and so on, giving horizontal-then-vertical pairs; the cast gives both
                    // branches of the conditional one common type.
                    sf.InformationItems[c] = (c % 2 == 0) ? new VPO(sf.InformationItems[c]) : new HPO(sf.InformationItems[c]) as InformationItem;
                }
            }
        }

        public override void Test()
        {
            // The items are retyped before base.Test and the count checks run.
            RefineInfoItems();
            base.Test();

            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 16));

            InfoItemCountAllSubfields();

            // The per-item tests need the layout that ProperShape guarantees.
            if (!ProperShape) { return; }

            TestInfoItems();
        }

        public void InfoItemCountAllSubfields()
        {
            foreach (SubField sf in SubFields)
            {
                // Index 2 holds the pair count that the subfield declares.
                InformationItem ii = SubFieldUtilities.GetInformationItemAt(sf, 2);

                // A subfield whose count item is missing or empty adds no result and is skipped.
                if (ii == null|| ByteUtilities.IsNullOrEmpty(ii.Data)) { continue; }

                uint numberOfPairs;
                if (!Ascii.ToNumber(ii.Data, out numberOfPairs))
                {
                    Results.Add(new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result(IS.FieldLevel,"10.045-InfoItemCount", DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult.FAIL, string.Format("NOP Value Present ({0}) Is Not A Positive Integer", Ascii.ToString(ii.Data))));
                    // An unreadable count adds a FAIL to the field's own results and ends the
                    // loop, so any later subfields are not checked.
                    return;
                }

                int actualItemCount = sf.InformationItems.Count;
                int parsedCount = SubFieldUtilities.CountInfoItemsPresent(sf);

                // PASS needs two things: every item must be counted as present, and 3 + 2 * count
                // must equal the number present; for example a count of 3 with 9 items present
                // passes, and with 11 present fails.
                DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult pOrF = actualItemCount == parsedCount && 3 + (2 * numberOfPairs) == parsedCount ? DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult.PASS : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult.FAIL;
                // The commentary shows the larger of the two counts.
                string commentary = string.Format("{0} Equals 3 + 2 * number of pairs ({1})", actualItemCount>parsedCount ? actualItemCount : parsedCount, numberOfPairs);

                // This result goes on the subfield, not on the field.
                sf.Results.Add(new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result(IS.FieldLevel,"10.045-InfoItemCount", pOrF, commentary));
            }
        }

        #endregion Methods
    }
}
