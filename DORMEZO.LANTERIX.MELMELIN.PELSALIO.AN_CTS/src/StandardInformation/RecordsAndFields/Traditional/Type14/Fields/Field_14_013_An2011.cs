#region Imports

// Used for Linq.
using System.Linq;

// Used for Xml deserialization.
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type14;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;

#endregion Imports

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type14.Fields
{
    /// <summary>
    /// Represents the Annex A.x 2011 version of the type-14
    /// 'FGP' field.
    /// </summary>
    [XmlInclude(typeof(Info_14_013_FGP_2011))]
    public class Field_14_013_An2011 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// Constructs a Field_14_013_An2011 field.
        /// </summary>
        public Field_14_013_An2011()
        {
        }

        /// <summary>
        /// Constructs a Field_14_013_An2011 field using the specified TaggedField.
        /// </summary>
        public Field_14_013_An2011(TaggedField baseField)
            : base(baseField)
        {
            // Every constructed field is marked optional (O) and parsed as variable length with
            // group separators. Values are set before RefineSubFields, so the virtual call sees
            // them.
            ContentDescription = "Friction Ridge Generalized Position";
            Mnemonic = "FGP";
            CondCode = Library_AN.Enumerations.eCondition.Optional;
            Structure = Library_AN.Enumerations.eFieldStructure.SubFieldsRepeatingValues;

            // Further refine the SubFields
            RefineSubFields();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// True if the Field_14_013_An2011 has proper shape.  False, otherwise.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                // The subfield count and item count per subfield are both expected to be 1, so
                // only a single value is allowed.
                return TraditionalCts.FieldLevelTester.ProperShapeSubFieldsRepeatingValues(this, 1, 1);
            }
        }

        #endregion Properties

        #region Functions

        /// <summary>
        /// Refines the specified Field_14_013_An2011's SubField into an Annex A.x 2011-specific SubField.
        /// </summary>
        public virtual void RefineSubFields()
        {
            // Further refine the 'sub-fields'
            for (int sfIdx = 0; sfIdx < SubFields.Count; sfIdx++)
            {
                // The subfield number is the zero-based list index, so the first subfield is
                // numbered 0.
                int sfNbr = sfIdx;
                // Each entry is replaced in place, so Count is unchanged and the loop visits every
                // original subfield exactly once.
                SubFields[sfIdx] =
                    new ValueSubField(
                        SubFields[sfIdx],
                        (uint)sfNbr,
                        new Info_14_013_FGP_2011());
            }
        }

        /// <summary>
        /// Tests the current Field_14_013_An2011 to ensure that it is well-formed.
        /// </summary>
        public override void Test()
        {
            // The count test is added to Results even when the shape check fails. Only the
            // per-subfield tests are skipped.
            base.Test();

            // Determine if the Field contains the proper number of SubFields
            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountEquals(this, 1));

            // If the TaggedFields does not have proper shape
            if (!ProperShape)
                return; // do not test further!

            // Test all Annex A.x 2011 'sub-fields'
            foreach (ValueSubField subField in SubFields.Where(sf => sf is ValueSubField))
                subField.Test();
        }

        #endregion Functions
    }
}
