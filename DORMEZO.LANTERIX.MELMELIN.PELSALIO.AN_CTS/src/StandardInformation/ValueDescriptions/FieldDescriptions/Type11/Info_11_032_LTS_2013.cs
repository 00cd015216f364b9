/*
 * Describes the latitude-second subfield of record type 11, field 32, keeping the base's 1–8
 * digit-and-period format and decimal 0.0–60.0 limits.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
    public class Info_11_032_LTS_2013
        : Info_XX_998_LTS_2011
    {
        public override uint FieldNumber
        {
            get { return 032; }
        }
        /// <summary>
        /// Returns 11 whatever record type the base field holds.
        /// </summary>
        public override uint RecordType
        {
            get { return 11; }
        }

        public Info_11_032_LTS_2013(): base() { }
    }
   
}
