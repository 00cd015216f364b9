using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
    /// <summary>
    ///  Field Number 11.033 - CIC Quality Fingerprint Acquisition Profile
    /// </summary>
    /// <summary>
    /// This class contains all of the information for the quality of a finger, palm, or plantar image.
    /// 1.1.4874 2014/05/27
    /// </summary>
    public class Info_11_033_QAP_2013 : Info_XX_YYY_QAP_2011
    {
        /// <summary>
        /// Replaces the inherited value rule with a PositiveInteger check bounded by "0" and
        /// "65535". The character format and the remaining values still come from the base QAP
        /// description.
        /// </summary>
        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints.ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("0", "65535", false, false));
            }
        }
        /// <summary>
        /// The record type and field number are fixed at 11 and 33, so this class needs no
        /// constructor arguments.
        /// </summary>
        public override uint RecordType
        {
            get { return 11; }
        }
        public override uint FieldNumber
        {
            get { return 33; }
        }

    }
}
