/*
 * Declares the Type-14 form of common field 009. The copying constructor lets Field_XX_009 build
 * the field from the parsed one first and then replaces only its condition code with Dependent;
 * the parameterless constructor keeps the base defaults.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14.Fields
{
    public class Field_14_009 : Field_XX_009
    {
        #region Constructors
        public Field_14_009() : base() { }

        public Field_14_009(TaggedField baseField) : base(baseField)
        {
            // Overriden values
            CondCode = eCondition.Dependent;
        }
        #endregion
    }
}
