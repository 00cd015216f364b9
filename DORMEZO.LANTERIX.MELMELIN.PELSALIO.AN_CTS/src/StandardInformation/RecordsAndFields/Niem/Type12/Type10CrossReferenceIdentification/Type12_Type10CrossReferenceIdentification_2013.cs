using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.Type10CrossReferenceIdentification
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using System.Xml.Linq;


    /// <summary>
    /// Tag 990: Type-10 Cross ref ID
    /// Indicates a link to the ANSI/PELSALIO-MELMELIN 1-2000 Type-10 record number that contains a series 
    //  of face images taken of a subject's visible skin surfaces (e.g., head, hands, arms, chest), 
    //  including body scars, marks or tattoos, contained in the ANS or 2011 record of corresponding 
    //  subjects. This shall be a numeric value used to associate Type-10 images across multiple ANS records.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(UndefinedElement))]
    [System.Xml.Serialization.XmlInclude(typeof(IdentificationID))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_12_990_T10C_2013))]
    public class Type12_Type10CrossReferenceIdentification_2013 : ValueElement
    {
        public new static readonly Xml_Information Info = new
            Xml_Information ( "Type10CrossReferenceIdentification", Xml_Namespace.Biom);
        public Type12_Type10CrossReferenceIdentification_2013 ()
            :base()
        {
        }
        public Type12_Type10CrossReferenceIdentification_2013 ( XElement root ) 
            : base ( root, 12 )
        {
            // IdentificationID is the only accepted sub-element. The list is filled before Refine,
            // which reads it.
            ValidSubElements = new List<Xml_Information> {  IdentificationID.Info
                                                             };
            Refine();     // Refine creates elements based upon this base node
        }
        public override ValueDescriptions ValueDescriptions =>
            new Info_12_990_T10C_2013 ( );
        public sealed override void Refine ()
        {
            foreach ( XElement element in RootNode.Elements ( ) )
            {
                // Any child whose name appears in ValidSubElements is built as an
                // IdentificationID. If another entry were added to the list, it would also become
                // an IdentificationID unless this branch changed.
                if ( ValidSubElements.ToList ( )
                    .Any ( vn => vn.FullyQualifiedElementName
                        == element.FullyQualifiedName ( ) ) )
                {
                    Elements.Add ( new IdentificationID ( element,
                        RecordType ) );
                    continue;
                }
                // Comment nodes are skipped and never flagged as undefined.
                if ( element.FullyQualifiedName ( ) == SharedConstants.CommentId )
                    continue;
                // Every other child becomes an UndefinedElement tagged with this element's Info.
                // An empty node leaves Elements with nothing added.
                Elements.Add ( new UndefinedElement ( element,
                    Info,
                    RecordType ) );
            }
            return;
        }
    }
}
