#region Created

// 2016/05/17 14:38

#endregion

using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type19.PlantarImage.ImageCaptureDetail
{
    /// <summary>
    /// Checks the impression capture category code of a plantar image against this record's own
    /// allowed range, in place of the base class's value test.
    /// </summary>
    public class Type19_FingerprintImageImpressionCaptureCategoryCode : FingerprintImageImpressionCaptureCategoryCodeBase
    {
        public Type19_FingerprintImageImpressionCaptureCategoryCode()
        {
        }

        public Type19_FingerprintImageImpressionCaptureCategoryCode(XElement root, UInt32 recType) : base(root,
            recType)
        {
        }

        /// <summary>
        /// Reads the value as a string and returns a level-1 inclusive range test from 28 through
        /// 31. For example, 28 or 31 passes and 27 or 32 fails.
        /// </summary>
        public override Result TestValue()
        {
            var testName = TestNameFormat("Value");
            var testValue = GetValueString();
            return AssertTest.InclusiveRange(eLevel.L1, testName, testValue, 28u, 31);
        }
    }
}
