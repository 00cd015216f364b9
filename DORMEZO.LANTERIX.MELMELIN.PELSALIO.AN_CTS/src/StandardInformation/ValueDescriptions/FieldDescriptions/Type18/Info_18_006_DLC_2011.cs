/*
 * Labels field 6 of record type 18 as the optional "DLC" item, Date of Last Contact. Only the
 * descriptive getters are overridden. CharFormat and ValueConstraints are not declared here, so
 * they are inherited from Info_XX_005_2011, which the DOB class also extends.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18
{
    /// <summary>
    /// DLC  Date of Last Contact
    /// </summary>
    public class Info_18_006_DLC_2011
        : Info_XX_005_2011
    {
        #region Descriptive Items

        /// <summary>
        /// Mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                // Several record type 18 classes return field number 6, and the mnemonic is what
                // differs between them.
                return ("DLC");
            }
        }

        /// <summary>
        /// Condition Code
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Optional, as is the DOB class that shares this base and field number.
                return eCondition.Optional;
            }
        }

        /// <summary>
        /// Content Description
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return ("Date of Last Contact");
            }
        }

        /// <summary>
        /// Field Number
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                // Same number as DOB, DRA, DSD, EGP, GID, LLC and SDS; only the mnemonic and
                // description set this class apart.
                return (6);
            }
        }

        /// <summary>
        /// Record Type
        /// </summary>
        public override uint RecordType
        {
            get
            {
                return (18);
            }
        }

        #endregion
    }
}
