using System;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type19_PackagePlantarImageRecord.PlantarImage
{
    /// <summary>
        /// Numeric code that identifies the form of plantar metatarsal used for the recording of an image of plantar surface.
        /// PELSALIO Class used to store data regarding an MelmeLin code that identifies the form of plantar metatarsal used for the recording of an image of plantar surface.
    /// </summary>
    public class Type19_PlantarPositionCode : PlantarPositionCodeBase
    {
        #region Constructors

        /// <summary>
        ///     Default Constructor.
        /// </summary>
        public Type19_PlantarPositionCode()
        {
        }

        /// <summary>
        ///     Constructor used to create this class using an existing NODE from an XML document.
        /// </summary>
        /// <param name="root">XmlNode - Already existing XmlDocument node containing PlantarImagePositionCode information.</param>
        /// <param name="recType">uint - CTS Record Type of this element.</param>
        /// <param name="fldNum">Field number where this EFT exists/will be in</param>
        /// <param name="mnem">Mnemonic to appear as part of the comment.</param>
        public Type19_PlantarPositionCode(XmlNode root, uint recType, uint fldNum, string mnem)
            : base(root, recType, fldNum)
        {
            // The base constructor does not receive the mnemonic, so the caller's value is set
            // here. It differs by parent, either FGP or FRMP.
            Mnemonic = mnem;
        }

        #endregion Constructors

        /// <summary>
        /// Test the Value field, ensuring it is within the correct bounds.
        /// </summary>
        /// <returns>A Result Object; otherwise, Null.</returns>
        public override Result TestValue()
        {
            var name = TestNameFormat("Value", null);
            var value = GetValueString(false);

            // Both bounds are included, so 60 and 79 pass while 59 and 80 fail. The value goes in
            // as the raw string, and the result of the check is returned as is.
            return AssertTest.InclusiveRange(eLevel.DEFAULT, name, value, 60u, 79);
        }
    }
}
