/*
 * Adapts the generic DATA description to record type 13. It fixes the record type, marks the field
 * mandatory and replaces the description text, while the field number and the format rules come
 * from Info_XX_999_DATA_2011.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type13
{
    /// <summary>
    ///  Field Number 13.999 - CIC Friction Ridge Image
    /// </summary>
    /// <summary>
    /// This class contains all of the information for the fingerprint image DATA field.
    /// 1.1.4874 2014/05/27
    /// </summary>
    public class Info_13_999_DATA_2011 : Info_XX_999_DATA_2011
    {
        /// <summary>
        /// Overrides whatever condition the base class gives, so the field is required in this
        /// record type.
        /// </summary>
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Latent Friction Ridge Image"; }
        }

        /// <summary>
        /// Fixed at 13. The class declares no constructor, so nothing passed in can change this
        /// value.
        /// </summary>
        public override uint RecordType
        {
            get { return 13; }
        }
    }

}
