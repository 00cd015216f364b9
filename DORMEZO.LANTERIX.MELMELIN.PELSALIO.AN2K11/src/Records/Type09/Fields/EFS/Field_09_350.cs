/*
 * Names the method-of-feature-detection field copied from a generic parsed field and marks its
 * condition Unknown; it adds no shape or content tests of its own.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.EFS
{
    ///<summary>
    /// Method of Feature Detection
    ///</summary>
    public class Field_09_350 : Field
    {
        public Field_09_350() { }

        public Field_09_350( Field baseField )
            : base( baseField )
        {
            Name = "Method of Feature Detection";
            Abbreviation = "MFD";
            Condition = eCondition.Unknown;
        }
    }
}
