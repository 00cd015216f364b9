/*
 * Field_17_034 validates the iris sclera boundary. It is a single subfield whose first item is a
 * byte count and whose second is a number of points, followed by alternating horizontal and
 * vertical point positions. RefineInfoItems swaps the generic items for these typed classes when
 * the shape allows; it runs at conversion and again at the start of Test. InfoItemCount then
 * checks that the item total matches the declared number of points. The XmlInclude attributes let
 * XmlSerializer handle the typed items.
 */
using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    #region Deserialization Helpers

    /// <summary>
    /// Needed in order to deserialize derived InfoItems
    /// </summary>
    [XmlInclude(typeof(VPO))]
    [XmlInclude(typeof(BYC))]
    [XmlInclude(typeof(NOP))]
    [XmlInclude(typeof(HPO))]
    public class Field_17_034 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// 
        /// </summary>
        public Field_17_034()
            : base()
        {
        }

        /// <summary>
        /// Conversion Constructor from Tagged Field base class.
        /// </summary>
        /// <param name="baseField"></param>
        public Field_17_034(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Iris Sclera Boundary";
            Mnemonic = "ISB";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;

            // Refining here gives the field its typed items right after conversion.
            RefineInfoItems();
        }

        #endregion

        /// <summary>
        /// Information Item [1]   : 
        ///     Byte Count [mandatory]      (Class Specialization: BYC)
        ///     Number of Points [mandatory](Class Specialization: NOP)
        /// Information Items [2..n] : Pixel Locations of the Points (HPO/VPO/HPO/VPO/...)
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                return FieldLevelTests.ProperShapeInfoItemsCountVaries(this, 6, true);
            }
        }

        /// <summary>
        /// Does nothing on a bad shape, because indexing items 0 and 1 assumes enough items exist.
        /// </summary>
        private void RefineInfoItems()
        {
            // Cannot refine - invalid shape
            if (!ProperShape) return;

            // BYC must be first Information Item
            SubField sf = SubFields[0];
            // Positions 0 and 1 are fixed: the byte count comes first, then the number of points.
            sf.InformationItems[0] = new BYC(sf.InformationItems[0]);
            sf.InformationItems[1] = new NOP(sf.InformationItems[1]);
            for (int i = 2; i < sf.InformationItems.Count; i++)
            {
                // Even indexes become HPO and odd indexes VPO. Index 2 is HPO, 3 is VPO, 4 is HPO
                // and so on, so each pair starting at 2 is a horizontal then a vertical position.
                sf.InformationItems[i] = i % 2 != 0 ? (InformationItem)new VPO(sf.InformationItems[i])
                                                    : new HPO(sf.InformationItems[i]);
            }
        }

        public override void Test()
        {
            // Refining before the base tests means the typed items are in place even for an object
            // built by the no-arg constructor, which never refines.
            RefineInfoItems();

            base.Test();
            // The count check runs before the shape guard, so it reports even on a malformed
            // field.
            InfoItemCount();

            // Invalid Record Structure
            if (!ProperShape) return;
            TestInfoItems();
        }

        public void InfoItemCount()
        {
            // Item index 1 holds the number of points.
            SubField subfield = SubFieldUtilities.GetSingleSubField(this);
            InformationItem countOfPtsII = SubFieldUtilities.GetInformationItemAt(subfield, 1);
            // An absent or empty count gives no result here at all, neither pass nor fail.
            if (countOfPtsII == null 
            || ByteUtilities.IsNullOrEmpty(countOfPtsII.Data)) return;

            uint numPts = 0;
            // Non-numeric text records a FAIL and stops, since no expected total can be derived.
            if (!Ascii.ToNumber(countOfPtsII.Data, out numPts))
            {
                string message = string.Format("NOP Value Present ({0}) Is Not A Positive Integer", Ascii.ToString(countOfPtsII.Data));
                Results.Add(new Result(eLevel.Field, "17.034-InfoItemCount", eResult.FAIL, message));
                return;
            }

            // expectedII is the length of the item list and actualII is the number of items
            // present. Both must agree and equal 2 + 2 × points. For example, a count of "3" needs
            // 8 items, all present.
            int expectedII = subfield.InformationItems.Count;
            int actualII = SubFieldUtilities.CountInfoItemsPresent(subfield);
            eResult r = expectedII == actualII && actualII == (2 + (2*numPts)) 
                      ? eResult.PASS : eResult.FAIL;
            // The message reports the larger of the two counts, so a gap from missing items shows
            // the full list length.
            string s = String.Format("{0} Equals 2 + 2 * number of pairs ({1})", 
                (expectedII > actualII ? expectedII : actualII), numPts);
            Results.Add(new Result(eLevel.Field, "17.034-InfoItemCount", r, s));
        }
    }
    #endregion
}
