using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Datatypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.PalmprintImage
{
    /// <summary>
    /// Defines the hands, and digits contained in tenprint rolled and plain images.
    /// </summary>
    public class Type13_PalmPositionCode : PalmPositionCodeBase
    {
        /// <summary>
        /// Blank constructor. To only be used for prototype instantiation.
        /// </summary>
        public Type13_PalmPositionCode() { }
        /// <summary>
        /// Creates the position code with the given mnemonic.
        /// </summary>
        /// <param name="root"></param>
        /// <param name="recType"></param>
        /// <param name="mnem"></param>
        public Type13_PalmPositionCode(XmlNode root, uint recType, string mnem)
            : base(root, recType, 13)
        {
            // This runs after the base constructor, so it replaces the base "FGP". The palmprint
            // image passes "FGP" and the quality block passes "FRMP", so the same element reports
            // under its parent's mnemonic.
            Mnemonic = mnem;
            CardinalityMin = 1;
            // One parent may hold one to six position codes.
            CardinalityMax = 6;
        }

        public override Result TestValue()
        {

            string path = TestNameFormat ("Value");
            // The value is looked up in the finger position code table, which also serves palm
            // positions here. The reported path ends in this element's "Value".
            Result outPut =
				ValueElementTests.TestValueInTable<uint> (
                this, path, 
                AnsiPelsalioTables2011.TableFingerPositionCodes);
			return outPut;

        }
    }        
}
