/*
 * Field_18_017 defines the mitochondrial DNA data field by description, mnemonic and an unknown
 * condition code alone. With no Test override, it is checked only by the inherited TaggedField
 * tests.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields
{
    /// <summary>
    /// 18.017 Mitochondrial DNA Data
    /// </summary>
    public class Field_18_017 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// No-arg constructor
        /// </summary>
        public Field_18_017()
            : base()
        {

        }

        /// <summary>
        /// Conversion Constructor from Tagged Field base class.
        /// </summary>
        /// <param name="baseField"></param>
        public Field_18_017(TaggedField baseField)
            : base(baseField)
        {
            // Only the conversion constructor sets these properties. The no-arg constructor leaves
            // them as the base class leaves them.
            ContentDescription = "Mitochondrial DNA Data";
            Mnemonic = "DMD";
            // No presence rule is assigned here, so the condition code stays unknown.
            CondCode = eCondition.Unknown;
        }

        #endregion

    }
}
