/*
 * Validates a type-17 field whose subfields each hold OCY and OCT items, a NOP pair count and then
 * alternating HPO and VPO items. ProperShape requires at least one subfield, and each subfield
 * needs an odd item count of nine or more. RefineInfoItems runs in the constructor and again in
 * Test, and it types items only when that shape holds. Test then adds the count checks and
 * InfoItemCount results, and it skips the per-item tests if the shape is wrong.
 */
#region Using Directives

using System;
using System.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.InfoItems;

#endregion
#region Namespace

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    #region Class

    [System.Xml.Serialization.XmlInclude(typeof(VPO))]
    [System.Xml.Serialization.XmlInclude(typeof(OCY))]
    [System.Xml.Serialization.XmlInclude(typeof(HPO))]
    [System.Xml.Serialization.XmlInclude(typeof(OCT))]
    [System.Xml.Serialization.XmlInclude(typeof(NOP))]
    public class Field_17_037 : TaggedField
    {
        #region Constructors/Finalizers

        /// <summary>
        /// Constructor
        /// </summary>
        public Field_17_037()
            : base()
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="baseField"></param>
        public Field_17_037(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "Non-Eyelid Occlusions";
            this.Mnemonic = "NEO";
            this.CondCode = eCondition.Optional;

            this.Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            this.RefineInfoItems();
        }

        #endregion
        #region ANSI/PELSALIO-MELMELIN-2011 Parameters

        //ANSI/PELSALIO-MELMELIN 1-2011 Update 2013, Section 4.2.6.5.Z.17.37 UID: [17.037]
        public override bool ProperShape
        {
            get
            {
                if (this.SubFields.Count < 1)
                    return false;

                int words;
                foreach (SubField s in this.SubFields)
                {
                    words = s.InformationItems.Count;

                    // Nine items is the minimum: three header items plus three pairs, since 3 +
                    // 2*3 = 9. An even count cannot equal 3 plus twice a pair count, so 10 items
                    // fail.
                    if (words < 9)          //Too few
                        return false;
                    else if (words % 2 == 0)//Even #, i.e. odd number of points
                        return false;
                }

                return true;
            }
        }

        #endregion
        #region Refinement Methods

        private void RefineInfoItems()
        {
            if (!this.ProperShape)
                return;

            for (int i = 0; i < this.SubFields.Count; i++)
            {
                SubField sF = this.SubFields[i];

                //Part28: AN_CTS_Standard_cleanup_031213.pdf, Page 15
                sF.InformationItems[0] = new OCY(sF.InformationItems[0]);

                sF.InformationItems[1] = new OCT(
                    sF.InformationItems[1],
                    new string[] { "L", "S", "C", "R", "O" });

                // Three, passed to NOP here, is also the smallest pair count that the nine-item
                // shape rule permits.
                sF.InformationItems[2] = new NOP(sF.InformationItems[2], 3, 99);

                // Pairs start at index 3, with odd indexes becoming HPO and even ones VPO. With 9
                // items, that gives HPO at 3, 5 and 7 and VPO at 4, 6 and 8.
                for (int k = 3; k < sF.InformationItems.Count; k++)
                {
                    InformationItem r;

                    if (k % 2 != 0)
                        r = new HPO(sF.InformationItems[k]);
                    else
                        r = new VPO(sF.InformationItems[k]);

                    sF.InformationItems[k] = r;
                }
            }
        }

        #endregion
        #region Test Methods

        /// <summary>
        /// Performs tests that apply at the field level. These tests do not 
        /// require the reader to know anything about the "type" of field 
        /// being tested and derive from the rules in Section 5.3 of the
        /// ANSI/PELSALIO-MELMELIN 1-2011 Standard.
        /// </summary>
        public override void Test()
        {
            // Refinement runs again before testing, so the typed items match the subfields as they
            // stand when Test is called.
            this.RefineInfoItems();

            base.Test();

            FieldLevelTests.SubFieldCountGreaterThanEqual(this, 1);
            // This runs before the shape gate, so a mismatch between the declared pairs and the
            // item count is reported even for a misshaped field.
            this.InfoItemCount();

            if (!this.ProperShape)
                return;

            this.TestInfoItems();
        }

        /// <summary>
        /// Verifies that the number of pairs specified in the NOP Information Item 
        /// matches the count of pairs in the occlusion
        /// </summary>
        public void InfoItemCount()
        {
            // Each subfield of the repeating field is checked in turn.
            foreach (SubField subfield in this.SubFields)
            {
                // When this lookup yields null or an item with no data, the subfield gets no
                // result and the loop moves on.
                InformationItem numPoints = SubFieldUtilities.GetInformationItemAt(subfield, 2);

                if (numPoints == null || ByteUtilities.IsNullOrEmpty(numPoints.Data))
                    continue;

                uint n;
                // Text that does not parse as an unsigned number adds one Fail result for this
                // subfield and skips the count comparison.
                if (!Ascii.ToNumber(numPoints.Data, out n))
                {
                    this.Results.Add(new Result(
                        eLevel.Field,
                        "17.037-InfoItemCount",
                        eResult.Fail,
                        String.Format("NOP Value Present ({0}) Is Not A Positive Integer", Ascii.ToString(numPoints.Data))
                        ));
                    continue;
                }

                int items = subfield.InformationItems.Count;
                // Both counts must agree, so a subfield with some items not present fails even if
                // its length is right.
                int itemsPresent = SubFieldUtilities.CountInfoItemsPresent(subfield);

                // Success needs every item present and a total of 3 + 2n items. For n = 4 that
                // means 11 items, so 10 or 12 fail.
                eResult r = ((items == itemsPresent) && (itemsPresent == 3 + 2 * n)) ? eResult.Success : eResult.Fail; ;
                string rM = String.Format("{0} Equals 3 + 2 * number of pairs ({1})",
                                    Math.Max(items, itemsPresent),
                                    n);

                this.Results.Add(new Result(eLevel.Field, "17.037-InfoItemCount", r, rM));
            }
        }

        #endregion
    }
    #endregion
}
#endregion
