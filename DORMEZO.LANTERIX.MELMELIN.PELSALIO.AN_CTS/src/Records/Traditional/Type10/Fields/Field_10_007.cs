/*
 * Binds field 10.007 to the shared Field_XX_007 behaviour; both constructors only forward to the
 * base, so parsing and testing are those of the common class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    #region Fields

    public class Field_10_007 : Field_XX_007
    {
        #region Constructors
		public Field_10_007() : base() { }
        public Field_10_007(TaggedField baseField) : base(baseField) { }
        #endregion
    }

    #endregion
}
