using System.Xml.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.ImageHorizontalLineLengthPixelQuantity
{
    public class Type04_ImageHorizontalLineLengthPixelQuantity : Common.Simple.ImageHorizontalLineLengthPixelQuantityBase
    {
        /// <summary>
        /// Parameterless constructor for use in serialization.
        /// </summary>
        public Type04_ImageHorizontalLineLengthPixelQuantity()
        {
        }

        /// <summary>
        /// Parsing constructor.
        /// </summary>
        /// <param name="root">The root node being parsed.</param>
        /// <param name="recType">The record type being parsed.</param>
        public Type04_ImageHorizontalLineLengthPixelQuantity(XElement root, uint recType) : base(root, recType)
        {
         }

        /// <summary>
        /// Test the fields within the classes and the Value.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            string name = TestNameFormat("Value");

            // The value must lie between 10 and 65535 inclusive, so 9 fails and 65535 passes.
            return AssertTest.InclusiveRange(eLevel.L1, name, GetValueString(), 10u, 65535);

        }
    }
}
