/*
 * Declares the Type-17 form of common field 998 with no changes of its own; both constructors
 * forward to Field_XX_998, which defines any description, condition and tests the field has.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    public class Field_17_998 : Field_XX_998
    {
        #region Constructors
        public Field_17_998() : base() { }

        public Field_17_998(TaggedField baseField) : base(baseField)
        {
        }
        #endregion
    }
}
