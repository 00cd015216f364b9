/*
 * Reuses the shared field-999 data description for record type 99, overriding only the condition
 * code, the description text and the record type; every other property comes from
 * Info_XX_999_DATA_2011.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type99
    {
    public class Info_99_999_DATA_2011 : Info_XX_999_DATA_2011
        {
        #region Overrides
        public override eCondition CondCode
            {
            get
                {
                // Overrides the inherited condition so that this data field is mandatory in
                // type-99 records.
                return eCondition.Mandatory;
                }
            }

        public override string ContentDescription
            {
            get
                {
                return "Biometric Data Block";
                }
            }

        public override uint RecordType
            {
            get
                {
                return 99;
                }
            }
        #endregion
        }
    }
