/*
 * Defines an abstract value element in the Biom namespace for the impression capture category
 * code, built from an XML node and a record type. Its protected constructor passes ValueElement a
 * numeric length constraint of 1 to 2, then fixes the field number and mnemonic. Test only runs
 * the inherited checks.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
    using System.Xml.Linq;

    //<xs:element name="FingerprintImageImpressionCaptureCategoryCode" type="niem-xs:unsignedIntCodeSimpleType">
    public abstract class FingerprintImageImpressionCaptureCategoryCodeBase : ValueElement
    {
        /// <summary>
        /// Static, so every subclass shares this one name and namespace pair.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("FingerprintImageImpressionCaptureCategoryCode", Xml_Namespace.Biom);

        /// <summary>
        /// Assigns no field number or mnemonic, since only the protected constructor sets them.
        /// </summary>
        public FingerprintImageImpressionCaptureCategoryCodeBase()
        { }

        /// <summary>
        /// Unlike FingerPositionCodeBase, the field number is fixed at 3 here rather than passed
        /// in. The value must be 1 or 2 numeric characters.
        /// </summary>
        protected FingerprintImageImpressionCaptureCategoryCodeBase(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 2, new Numeric()))
        {
            // Set after the base constructor runs, and no subclass can choose another number
            // through this constructor.
            FieldNumber = 3;
            Mnemonic = "IMP";
        }

        /// <summary>
        /// Only the ValueElement checks run here.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }
    }
}
