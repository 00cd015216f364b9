/*
 * Links field 16.995 to the common Field_XX_995 class; both constructors only forward, so its
 * descriptors and tests are inherited unchanged.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type16.Fields
{
    #region Fields

    public class Field_16_995 : Field_XX_995
    {
        #region Constructors
		public Field_16_995() : base() { }
        public Field_16_995(TaggedField baseField) : base(baseField) { }
        #endregion
    }

    #endregion
}
