#region Imports

// Used for Xml deserialization.
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type14;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;

#endregion Imports

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type14.Fields
{
    /// <summary>
    /// Represents the Annex A.x 2013 version of the type-14
    /// 'FGP' field.
    /// </summary>
    [XmlInclude(typeof(Info_14_013_FGP_2013))]
    public class Field_14_013_An2013 : Field_14_013_An2011
    {
        #region Constructors

        /// <summary>
        /// Constructs a Field_14_013_An2013 field.
        /// </summary>
        public Field_14_013_An2013()
        {
        }

        /// <summary>
        /// Constructs a Field_14_013_An2013 field using the specified TaggedField.
        /// </summary>
        public Field_14_013_An2013(TaggedField baseField)
            : base(baseField)
        {
        }

        #endregion Constructors

        #region Functions

        /// <summary>
        /// Refines the specified Field_14_013_An2013's SubField into an Annex A.x 2013-specific SubField.
        /// </summary>
        public override void RefineSubFields()
        {
            // Further refine the 'sub-fields'
            for (int sfIdx = 0; sfIdx < SubFields.Count; sfIdx++)
            {
                // The subfield numbering is the same zero-based index as the 2011 version. Only
                // the info class differs, and it sets which position values are accepted.
                int sfNbr = sfIdx;
                // This override runs from the 2011 base constructor, so it replaces the 2011
                // refinement completely rather than adding to it.
                SubFields[sfIdx] =
                    new ValueSubField(
                        SubFields[sfIdx],
                        (uint)sfNbr,
                        new Info_14_013_FGP_2013());
            }
        }

        #endregion Functions
    }
}
