using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type01.Fields
{
    /// <summary>
    /// Nominal Resolution (NSR)
    /// </summary>
    public class Field_01_012 : Field
    {
        /// <summary>
        /// Nominal Resolution (NSR)
        /// </summary>
        public Field_01_012()
        {
        }

        /// <summary>
        /// Nominal Resolution (NSR)
        /// </summary>
        public Field_01_012(Field baseField) : base(baseField)
        {
            Name = "Nominal Resolution";
            Abbreviation = "NTR";
            Condition = eCondition.Mandatory;
            Structure = eFieldStructure.SingleInformationItem;
        }

        /// <summary>
        /// Returns true if the field has a 1x1 shape
        /// </summary>
        public override bool ProperShape
        {
            // A 1x1 shape means one subfield holding one information item.
            get { return FieldLevelTests.ProperShape_Is1x1(this); }
        }

        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);

            // Stop on a bad shape, because the character tests below read a single item.
            if (!ProperShape) return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Ascii));
            // The checks below accept five ASCII characters shaped like "19.69", for example.
            Results.Add(FieldLevelTests.CharCountEquals(this, 5));
            Results.Add(FieldLevelTests.FormatIsXXDotXX(this));
        }
    }
}
