/*
 * Defines the shared base for the fingerprint impression capture category code element. Its
 * protected constructor passes a one-to-two-character numeric constraint to ValueElement and fixes
 * field number 3 and mnemonic IMP. Subclasses such as the Type 13 and Type 15 versions supply
 * their own allowed-value checks in TestValue.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
    #region Class FingerprintImageImpressionCaptureCategoryCodeBase
    //27    11    3    Fingerprint Impression Type        IMP                3, 15    0..1        N[1..2]
    //28    13    3    Fingerprint Impression Type        IMP                3, 15    0..1        N[1..2]
    public abstract class FingerprintImageImpressionCaptureCategoryCodeBase : ValueElement
    {

        /// <summary>
        /// Every subclass inherits this static field, so all of them share one element name and
        /// namespace.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("FingerprintImageImpressionCaptureCategoryCode", Xml_Namespace.Biom);

        #region Constructors

        public FingerprintImageImpressionCaptureCategoryCodeBase()
        {
        }

        /// <summary>
        /// Protected, so only a subclass can build an instance from XML, passing the record type it
        /// belongs to.
        /// </summary>
        protected FingerprintImageImpressionCaptureCategoryCodeBase(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 2, new Numeric()))
        {
            FieldNumber = 3;
            Mnemonic = "IMP";
        }
        #endregion

        #region Overrides
        public override void Test()
        {
            base.Test();
        }
        #endregion

    }
    #endregion
}
