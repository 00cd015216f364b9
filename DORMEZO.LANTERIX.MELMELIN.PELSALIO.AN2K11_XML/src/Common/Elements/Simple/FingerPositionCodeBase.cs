using System.Linq;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;

using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
    /// <summary>
    /// Base class for finger position codes. Subclasses supply the field number and the set of
    /// allowed values.
    /// </summary>
    public abstract class FingerPositionCodeBase : ValueElement
    {
        #region Xml_Information

        /// <summary>
        /// Information related to the FingerPositionCodeBase simple element.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("FingerPositionCode", Xml_Namespace.Biom);

        #endregion Xml_Information

        #region Constructors

        public FingerPositionCodeBase()
        {
        }
        /// <summary>
        ///  Main constructor.
        /// </summary>
        /// <param name="root">is the root XML node from which the instance is created.</param>
        /// <param name="recType">is the record type.</param>
        /// <param name="fldNum">The AN2K11 field number for this element.</param>
        protected FingerPositionCodeBase(XmlNode root, uint recType, uint fldNum)
            : base(root, recType, new CharacterConstraints(1, 2, new Numeric()))
        {
            // The field number comes from the caller because the same element appears under
            // different field numbers in different records.
            FieldNumber = fldNum;
            // This default mnemonic can be replaced by a subclass, as Type14_FingerPositionCode
            // does.
            Mnemonic = An2K11Tags.FieldMnem.FGP;
        }

        #endregion Constructors

        #region Element

        public override void Test()
        {
            base.Test();
        }


        #endregion Element
    }
}
