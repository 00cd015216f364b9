/*
 * Declares Type-17 field 019 as a plain subclass of Field_XX_904, a common field with a different
 * number, so its description, condition and tests all come from that base; both constructors
 * forward unchanged.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    public class Field_17_019 : Field_XX_904
    {
        #region Constructors
        public Field_17_019() : base() { }

        public Field_17_019(TaggedField baseField) : base(baseField)
        {
        }
        #endregion
    }
}
