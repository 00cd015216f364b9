/*
 * Type-16 test data field built on Field_XX_999. The copying constructor forwards to the base and
 * then sets Name, replacing any name the base gave, while all checks stay inherited.
 */
using System.Security.Cryptography;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type16.Fields
{
    //Test Data
    public class Field_16_999 : Common.Fields.Field_XX_999
    {
        public Field_16_999() { }
        public Field_16_999(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "Test Data";
        }
    }
}
