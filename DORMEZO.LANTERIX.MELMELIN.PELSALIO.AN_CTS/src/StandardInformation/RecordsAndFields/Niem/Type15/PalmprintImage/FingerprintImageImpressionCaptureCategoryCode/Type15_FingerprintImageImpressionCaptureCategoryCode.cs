using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;

//Start of user code for additional using statements
//End of user code

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type15.PalmprintImage.FingerprintImageImpressionCaptureCategoryCode
{
    /// <summary>
    /// Type 15 variant of the impression capture category code, narrowing the accepted values to
    /// the palmprint set.
    /// </summary>
    public class Type15_FingerprintImageImpressionCaptureCategoryCode : FingerprintImageImpressionCaptureCategoryCodeBase
    {
        #region Constructors

        public Type15_FingerprintImageImpressionCaptureCategoryCode()
            : base()
        {
            //Start of user code for default constructor
            //End of user code
        }

        public Type15_FingerprintImageImpressionCaptureCategoryCode(XElement root, UInt32 recType)
            : base(root, recType)
        {
            //Start of user code for default constructor
            //End of user code
        }

        #endregion

        #region Functionality

        public override Result TestValue()
        {
            string sName = this.TestNameFormat("Value");
            string sValue = this.GetValueString();
            // Only these four codes pass for a Type 15 palmprint impression; any other value,
            // including an empty string, fails the membership test at unspecified level.
            return AssertTest.MemberOf(eLevel.L1, sName, sValue, new[] {"10", "11", "28", "29"});
        }
        #endregion
    }
}
