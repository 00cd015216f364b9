using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14.Fields
{
    /// <summary>
    /// FIELD ID:
    /// 14.013	Friction Ridge Generalized Position
    /// This field is CONDITIONAL and SHALL contain a number that indicates the generalized position 
    /// of finger or palm, using the generalized finger and palm position values specified in ANSI/PELSALIO -MELMELIN 
    /// 1-2011 Annex A.3.  Table 9 data type: UNSIGNED INTEGER 
    /// </summary>
    public class Field_14_013 : TaggedField
    {
        #region Constructors
        /// <summary>
        /// No-arg constructor
        /// </summary>
        public Field_14_013()
            : base()
        {

        }

        /// <summary>
        /// Conversion Constructor from Tagged Field base class.
        /// </summary>
        /// <param name="baseField"></param>
        public Field_14_013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Friction Ridge Generalized Position";
            Mnemonic = "FGP";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingValues;
        }
        #endregion

        /// <summary>
        /// 
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                // Exactly one subfield holding a single value is the proper shape.
                return FieldLevelTests.ProperShapeSubFieldsRepeatingValues(this, 1, 1);
            }
        }

        public override void Test()
        {
            base.Test();

            Results.Add(FieldLevelTests.SubFieldCountEquals(this, 1));

            // Invalid Record Structure
            if (!ProperShape) return;
            
            // Accepted positions are 0 to 19, 33, 36 and 40 to 50; for example 20 or 34 fails.
            List<uint> validValues = ListUtilities.GetListFromRange(0, 19);
            validValues.Add(33);
            validValues.Add(36);
            validValues.AddRange(ListUtilities.GetListFromRange(40, 50));

            // i is the zero-based subfield index and i + 1 is the one-based number used in
            // results.
            uint i = 0;
            foreach (SubField sf in SubFields)
            {
                sf.Results.Add(SubFieldLevelTests.CharType(SubFields[(int)i], i + 1, eCharType.Numeric));
                // One or two digits covers every accepted value, the largest being 50.
                sf.Results.Add(SubFieldLevelTests.CharCountRange(SubFields[(int)i], i + 1, 1, 2, false));
                sf.Results.Add(SubFieldLevelTests.ValueMemberOf(SubFields[(int)i], i + 1, validValues.ToArray()));
                i++;
            }
        }
    }
}
