using System.Xml.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.ImageVerticalLineLengthPixelQuantity
{
    public class Type04_ImageVerticalLineLengthPixelQuantity :  Common.Simple.ImageVerticalLineLengthPixelQuantityBase
    {
        /// <summary>
        /// Parameterless constructor for use in serialization.
        /// </summary>
        public Type04_ImageVerticalLineLengthPixelQuantity()
        {
        }

        /// <summary>
        /// Parsing constructor.
        /// </summary>
        /// <param name="root">The root node being parsed.</param>
        /// <param name="recType">The record type being parsed.</param>
        public Type04_ImageVerticalLineLengthPixelQuantity(XElement root, uint recType) : base(root, recType)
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

            // The vertical length uses the same inclusive 10 to 65535 bound as the horizontal
            // length.
            return AssertTest.InclusiveRange(eLevel.L1, name, GetValueString(), 10u, 65535);

        }
    }
}
