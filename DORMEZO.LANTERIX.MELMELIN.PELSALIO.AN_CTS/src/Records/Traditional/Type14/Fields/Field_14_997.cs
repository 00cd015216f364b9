/*
 * Uses Field_XX_997 unchanged for this record type. Both constructors only pass through to the
 * base, so every property and test comes from Field_XX_997.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14.Fields
{
    /// <summary>
    	/// 14.997 - PRIVATE
	///    185.  13.997  -    CONTENT DESCRIPTION
    /// </summary>
    public class Field_14_997 : Field_XX_997
    {
        public Field_14_997()
            : base()
        { }

        public Field_14_997(TaggedField baseField)
            : base(baseField)
        { }
    }
}
