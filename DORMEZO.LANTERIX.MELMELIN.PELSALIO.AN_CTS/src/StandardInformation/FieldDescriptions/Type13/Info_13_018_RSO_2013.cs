using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type13
{
    /// <summary>
    ///  Field Number 13.018 - CIC Friction Ridge Overall Scanning Window Length
    /// </summary>
    /// <summary>
    /// This class contains all of the information for the RSO field.
    /// 1.1.5321 2014/10/09
    /// </summary>
    public class Info_13_018_RSO_2013 : Info_XX_YYY_RSO_2013
    {
        /// <summary>
        /// Reports field 18, the same number the RSU description reports in record type 13. The two
        /// differ only in what their base classes define.
        /// </summary>
        public override uint FieldNumber
        {
            get { return 18; }
        }
        public override uint RecordType
        {
            get { return 13; }
        }

    }

}
