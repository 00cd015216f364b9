using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type13
{
    /// <summary>
    ///  Field Number 13.051 - CIC Roll Scanning Method
    /// </summary>
    /// <summary>
    /// This class contains all of the information for the RSM field.
    /// 1.1.4874 2014/05/27
    /// </summary>
    public class Info_13_018_RSM_2013 : Info_XX_YYY_RSM_2013
    {
        /// <summary>
        /// This description reports field number 51. The 018 in the class name has no effect on it.
        /// </summary>
        public override uint FieldNumber
        {
            get { return 51; }
        }
        public override uint RecordType
        {
            get { return 13; }
        }
    }

}
