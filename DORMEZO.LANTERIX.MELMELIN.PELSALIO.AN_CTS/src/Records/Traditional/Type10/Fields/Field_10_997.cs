/*
 * Ties field 10.997 to the shared Field_XX_997 logic; neither constructor adds anything, so
 * descriptors, shape rules and tests all come from that common base.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    #region Fields

    public class Field_10_997 : Field_XX_997
    {
        #region Constructors
		public Field_10_997() : base() { }
        public Field_10_997(TaggedField baseField) : base(baseField) { }
        #endregion
    }

    #endregion
}
