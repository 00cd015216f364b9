/*
 * Parses a palmprint missing-area field, which may occur 0 to 9 times and requires a palm position
 * code and a reason code. The constructor sets the field number, mnemonic, cardinality and
 * mandatory list, and then calls Parse. Parse maps each child by name to a palm position code, a
 * reason code or an undefined element, skipping comments.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type15_PackagePalmprintImageRecord.PalmprintImage.PalmprintImageMissingArea
{
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Serialization;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

    
    /// <summary>
    /// These attributes tell XmlSerializer which concrete child types may appear in this element's
    /// contents.
    /// </summary>
    [XmlInclude(typeof(Type15_PalmMissingAreaReasonCode))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type15_PalmPositionCode))]
    public class Type15_PalmprintImageMissingArea : FieldTypeElement
    {
        #region XML Information
        /// <summary>XML Element Static Information</summary>
        new public static readonly Xml_Information Info = new Xml_Information("PalmprintImageMissingArea", Xml_Namespace.Biom);
        #endregion XML Information

        
        #region Constructors
        /// <summary>Default constructor of PalmprintImageMissingArea</summary>
        public Type15_PalmprintImageMissingArea()
            : base()
        { }
        
        /// <summary>Constructor of PalmprintImageMissingArea with initialization parameters</summary>
        public Type15_PalmprintImageMissingArea(XmlNode root, uint recType)
            : base(root, recType)
        {
            // This must come before Parse, because the palm position code child receives
            // FieldNumber at construction.
            FieldNumber = 18;
            Mnemonic = "AMP";

            CardinalityMin = 0;
            CardinalityMax = 9;

            // The palm position entry is identified by the base code's Info, matching the same
            // name Parse uses, even though Parse builds the Type15 subtype.
            MandatoryElements = new List<Xml_Information>()
            {
                PalmPositionCodeBase.Info,
                Type15_PalmMissingAreaReasonCode.Info
            };

            this.Parse();
        }
        #endregion Constructors

        
        #region Test and Parse

        public sealed override void Parse()
        {
            foreach (XmlNode e in this.RootNode.ChildNodes)
            {
                if (e.Name == PalmPositionCodeBase.Info.FullyQualifiedElementName)
                {
                    // Passes this field's number and the string "FRAP" to the palm position code
                    // as it stands.
                    this.Elements.Add(new Type15_PalmPositionCode(e, this.RecordType, this.FieldNumber, "FRAP"));
                }
                else if (e.Name == Type15_PalmMissingAreaReasonCode.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new Type15_PalmMissingAreaReasonCode(e, this.RecordType));
                }
                else if (e.Name != An2K11_Xml.CommentId)
                {
                    // Children that are neither known codes nor comments are kept, tagged with
                    // this field's Info.
                    this.Elements.Add(new UndefinedElement(e, Info, this.RecordType));
                }
            }
        }
        #endregion Test and Parse
    }
}
