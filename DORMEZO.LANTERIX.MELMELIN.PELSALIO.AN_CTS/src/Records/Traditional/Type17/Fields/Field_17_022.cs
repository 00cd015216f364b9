/*
 * Checks a single optional numeric item described as scanned horizontal pixel scale, running the
 * content checks only when the field has one subfield holding one item.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    public class Field_17_022 : TaggedField
    {
        #region Objects / IDisposable / Cloneable

        public Field_17_022()
        {
        }

        public Field_17_022(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Scanned Horizontal Pixel Scale";
            Mnemonic = "SHPS";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }

        #endregion

        #region Public

        public override bool ProperShape
        {
            get { return FieldLevelTests.ProperShape_Is1x1(this); }
        }

        #endregion

        #region Test

        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            if (ProperShape)
            {
                // The three checks overlap: the text must be numeric and one to five characters
                // long, and the range check uses bounds 1 and 99999, so a six-digit value fails on
                // length as well as on range.
                Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
                Results.Add(FieldLevelTests.CharCountRange(this, 1, 5));
                Results.Add(FieldLevelTests.ValueInclusiveRange(this, 1, 99999));
            }
        }

        #endregion
    }
}
