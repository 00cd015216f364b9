/*
 * Represents one palmprint missing-area entry: field 18, mnemonic AMP, with a cardinality of 0 to
 * 9. The XElement constructor sets these values and marks the palm position code and the reason
 * code as mandatory, then calls Refine. Refine wraps each direct child: a position code becomes
 * Type15_PalmPositionCode, carrying this field number and the mnemonic "FRAP"; a reason code
 * becomes Type15_PalmMissingAreaReasonCode. The comment element is skipped, and any other child
 * becomes an UndefinedElement.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

//Start of user code for additional using statements
//End of user code

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type15.PalmprintImage.PalmprintImageMissingArea
{

    /// <summary>
    /// These declarations let XmlSerializer handle the three types that Refine can put into
    /// Elements.
    /// </summary>
    [XmlInclude(typeof(Type15_PalmPositionCode))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type15_PalmMissingAreaReasonCode))]
    public class Type15_PalmprintImageMissingArea : FieldTypeElement
    {
        #region Class fields

        public static readonly Xml_Information Info = new Xml_Information("PalmprintImageMissingArea", Xml_Namespace.Biom);

        #endregion

        #region Constructors

        public Type15_PalmprintImageMissingArea()
            : base()
        {
            //Start of user code for default constructor
            //End of user code
        }

        public Type15_PalmprintImageMissingArea(XElement root, UInt32 recType)
            : base(root, recType)
        {
            // FieldNumber must be assigned before Refine runs, because Refine passes it to each
            // position code it creates.
            FieldNumber = 18U;
            Mnemonic = "AMP";
            CardinalityMin = 0U;
            CardinalityMax = 9U;
            // The position code is listed through the base Info, which is also the name Refine
            // matches, so both use the same element name.
            MandatoryElements = new List<Xml_Information> {
                PalmPositionCodeBase.Info,
                Type15_PalmMissingAreaReasonCode.Info
            };

            Refine();
            //Start of user code for additional constructor items   
            //End of user code
        }
        #endregion

        #region Functionality

        /// <summary>
        /// Sealed because the constructor calls it; the same reason applies as in the other
        /// containers.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XElement element in RootNode.Elements())
            {
                if (element.FullyQualifiedName() == PalmPositionCodeBase.Info.FullyQualifiedElementName)
                {
                    // The child takes this field's number (18) and the mnemonic "FRAP" rather than
                    // a value set in its own class.
                    Elements.Add(new Type15_PalmPositionCode(element, RecordType, FieldNumber, "FRAP"));
                }
                else if (element.FullyQualifiedName() == Type15_PalmMissingAreaReasonCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type15_PalmMissingAreaReasonCode(element, RecordType));
                }
                else if (element.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(element, Info, RecordType));
                }
            }
        }
        #endregion
    }
}
