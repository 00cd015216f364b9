/*
 * Declares the Type-17 form of common field 008. The copying constructor lets Field_XX_008 build
 * the field and then sets the condition code to Dependent, which replaces any value the base
 * assigned because it runs after the base constructor.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    public class Field_17_008 : Field_XX_008
    {
        #region Constructors
        public Field_17_008() : base() { }

        public Field_17_008(TaggedField baseField) : base(baseField)
        {
            CondCode = eCondition.Dependent;
        }
        #endregion
    }
}
