/*
 * Uses Field_XX_904 unchanged for this record type's external format identification field. Both
 * constructors only pass through to the base, so all properties and checks come from Field_XX_904.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type15.Fields
{
    /// <summary>
    /// (T) 15.904 - EXTERNAL FORMAT IDENTIFICATION
    /// 185.	13.904	EXTERNAL FORMAT IDENTIFICATION
    /// </summary>
    public class Field_15_904 : Field_XX_904
    {
        public Field_15_904()
            : base()
        { }

        public Field_15_904(TaggedField baseField)
            : base(baseField)
        { }
    }
}
