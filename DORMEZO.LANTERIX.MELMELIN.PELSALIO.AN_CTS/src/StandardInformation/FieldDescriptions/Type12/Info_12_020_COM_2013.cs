/*
 * Describes the COM field for record type 12 by reusing the shared Info_XX_020_COM_2011
 * description and replacing only the character rules and the record type, so everything not
 * overridden here is inherited from that base class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12
{
    /// <summary>
    /// Information holder for ANSI/PELSALIO-MELMELIN 1-2013 - COM
    /// </summary>
    public class Info_12_020_COM_2013:Info_XX_020_COM_2011
    {
        /// <summary>
        /// Get the character constraints
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // A new constraint object is built on every read. The second argument is null
                // here, where sibling fields pass a number, and characters are checked as Unicode
                // rather than a narrower set.
                return new CharacterConstraints(1, null, new Unicode());
            }
        }
        /// <summary>
        /// Pins this description to record type 12, so the inherited field is attributed to that
        /// record.
        /// </summary>
        public override uint RecordType
        {
            get { return 12; }
        }
    }
}
