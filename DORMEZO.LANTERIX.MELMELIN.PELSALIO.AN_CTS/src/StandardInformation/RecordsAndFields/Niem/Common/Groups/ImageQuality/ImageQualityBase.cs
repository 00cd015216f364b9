/*
 * Wraps an image quality field element, whose children name a quality algorithm and carry a
 * quality value. The constructor takes the field number and mnemonic from the caller, so the same
 * class serves whichever record field holds quality data. It then sets an occurrence range and the
 * two mandatory children, and calls Refine. Refine maps each child by its fully qualified name to
 * a typed wrapper that receives the record type and this field's number; any other child becomes
 * an UndefinedElement.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ImageQuality
{
    [XmlInclude(typeof(QualityAlgorithmProductIdentificationBase))]
    [XmlInclude(typeof(QualityAlgorithmVendorIdentificationBase))]
    [XmlInclude(typeof(QualityValueBase))]
    [XmlInclude(typeof(UndefinedElement))]
    public class ImageQualityBase : FieldTypeElement
    {
        #region Constructor

        public ImageQualityBase() { }

        public ImageQualityBase(XElement root, uint recType,
            uint fldNum, string mnem) : base(root, recType)
        {
            // Assigned before Refine, which forwards FieldNumber to every recognised child; moving
            // these lines below Refine would give the children whatever FieldNumber held before.
            FieldNumber = fldNum;
            Mnemonic = mnem;

            // Between 0 and 9 occurrences of this field are allowed.
            CardinalityMin = 0;
            CardinalityMax = 9;

            // The vendor identification child is recognised by Refine but left out of this list,
            // so it is optional.
            MandatoryElements = new List<Xml_Information>()
            {
                QualityAlgorithmProductIdentificationBase.Info,
                QualityValueBase.Info,
            };

            Refine();
        }

        #endregion

        #region Methods

        public sealed override void Refine()
        {
            foreach (XElement child in RootNode.Elements())
            {
                var fn = child.FullyQualifiedName();

                if (fn == QualityAlgorithmProductIdentificationBase.Info.FullyQualifiedElementName) { Elements.Add(new QualityAlgorithmProductIdentificationBase(child, RecordType, FieldNumber)); continue; }
                if (fn == QualityValueBase.Info.FullyQualifiedElementName) { Elements.Add(new QualityValueBase(child, RecordType, FieldNumber)); continue; }
                if (fn == QualityAlgorithmVendorIdentificationBase.Info.FullyQualifiedElementName) { Elements.Add(new QualityAlgorithmVendorIdentificationBase(child, RecordType, FieldNumber)); continue; }

                if (child.FullyQualifiedName() != "#comment")
                    Elements.Add(new UndefinedElement(child, Info, RecordType));
            }
        }

        #endregion

        #region Properties

        public static readonly Xml_Information Info = new Xml_Information("ImageQuality", Xml_Namespace.Biom);

        #endregion
    }
}
