/*
 * Takes everything from the 2011 YCC description and replaces only the value rule for the 2013
 * edition. Changes to the base class's format or condition carry through to this class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    /// <summary>
    /// The Y-coordinate of the third feature point of the delta set
    /// </summary>
    public class Info_09_139_YCC_2013 : Info_09_139_YCC_2011
    {
        /// <summary>
        /// Uses NonNegativeInteger with a lower bound of 0 in place of Decimal from 1. The extra
        /// false and true arguments are handed to InclusiveRange unchanged.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(Library_AN.Values.eValueType.NonNegativeInteger, new InclusiveRange("0", "99999", false, true)); }
        }
    }
}
