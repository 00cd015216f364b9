/*
 * Pins the SRC description from the Common namespace to record type 12 and replaces its
 * description text. Every other rule comes from the base class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12
{/// <summary>
    ///  Field Number 12.004 - CIC Source Agency Identification ID
    /// </summary>
    /// <summary>
    /// This class contains all of the information for the SRC field.
    /// 1.1.4874 2014/05/27
    /// </summary>
    public class Info_12_004_SRC_2013 : Info_XX_004_SRC_2011
    {
        /// <summary>
        /// Replaces the base description text for this record type only.
        /// </summary>
        public override string ContentDescription
        {
            get { return "Source Agency Identification ID"; }
        }
        /// <summary>
        /// The class declares no constructor, so only the implicit parameterless one exists. This
        /// fixed 12 is what callers see, whatever record type the base class stores.
        /// </summary>
        public override uint RecordType
        {
            get { return 12; }
        }
    }

}
