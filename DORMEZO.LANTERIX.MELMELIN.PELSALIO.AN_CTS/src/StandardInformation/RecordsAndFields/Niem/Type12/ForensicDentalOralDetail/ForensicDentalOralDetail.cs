/*
 * Wraps one ForensicDentalOralDetail XML element from a Type-12 record and builds a typed child
 * object for each element directly under it. The XElement constructor fixes the cardinality and
 * required children, then calls Refine, which compares each child's fully qualified name with the
 * Info of each known child class. A match creates that class and adds it to Elements. Comment
 * nodes are dropped, and any other child is kept as an UndefinedElement. The two source-file
 * reference text classes at the end share one set of value descriptions; the analog class differs
 * from the digital one only in its element name.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.SourceAgency_2013;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.DentalCaptureDetail;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.DentalHistoryDataDetail;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.DentalStudyToothImprintDetail;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.DentalSubjectInformation;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.ForensicDentalSetting;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.MouthDataDetail;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.OriginalDentalEncodingSystemInformation;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.ToothDataDetail;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.TransmittallDentalEncodingSystemInformation;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Linq;


    /// <summary>
    /// Dental Oral Specific Information
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(DentalCaptureDetail.Type12_DentalCaptureDetail))]
    [System.Xml.Serialization.XmlInclude(typeof(Common.Groups.SourceAgency_2013.SourceAgencyBase_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(DentalSubjectInformation.Type12_DentalSubjectInformation_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(OriginalDentalEncodingSystemInformation.Type12_OriginalDentalEncodingSystemInformation_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(TransmittallDentalEncodingSystemInformation.Type12_TransmittalDentalEncodingSystemInformation_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(ForensicDentalSetting.Type12_ForensicDentalSetting_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(ToothDataDetail.Type12_ToothDataDetail_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(MouthDataDetail.Type12_MouthDataDetail_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Type12_SourceExternalAnalogFileReferenceText_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Type12_SourceExternalDigitalFileReferenceText_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(DentalHistoryDataDetail.Type12_DentalHistoryDataDetail_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(DentalStudyToothImprintDetail.Type12_DentalStudyToothImprintDetail_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Type12_ForensicDentalCommentText_2013))]
    public class Type12_ForensicDentalOralDetail : ContainerElement
    {
        /// <summary>
        /// Hides the base class's static Info, so Type12_ForensicDentalOralDetail.Info names this
        /// element in the Biom namespace; Refine also hands it to each UndefinedElement as the
        /// parent's identity.
        /// </summary>
        public new static readonly Xml_Information Info = new
            Xml_Information ( "ForensicDentalOralDetail", Xml_Namespace.Biom );
        /// <summary>
        /// XmlSerializer, which reads the XmlInclude attributes above, needs a public parameterless
        /// constructor. This one sets no cardinality or mandatory list and never calls Refine, so
        /// Elements stays empty.
        /// </summary>
        public Type12_ForensicDentalOralDetail ()
            : base ()
        {
        }
        
        /// <summary>
        /// Record type 12 is passed to the base here, and Refine later passes the resulting
        /// RecordType down to most child constructors.
        /// </summary>
        public Type12_ForensicDentalOralDetail (XElement root)
            : base ( root, 12 )
        {
            // Both limits are 1, so exactly one occurrence of this element is allowed wherever
            // these values are enforced.
            CardinalityMin = 1;
            CardinalityMax = 1;
            // This only lists the required children. Refine does not check that they are present,
            // so a missing DentalCaptureDetail just leaves no entry in Elements.
            MandatoryElements = new List<Xml_Information> { Type12_DentalCaptureDetail.Info, 
                                                            Type12_DentalSubjectInformation_2013.Info };
            // Refine runs last, after the cardinality and mandatory list are set, so the object is
            // fully configured before its children are parsed.
            Refine ( );     // Refine creates elements based upon this base node
            //
            // A new node is not created for ForensicDentalOralDetail.  Use the same one as was passed.
            //
        }


        /// <summary>
        /// Sealed so that subclasses cannot change how the constructor, which calls it, fills
        /// Elements. Only direct children of RootNode are visited; deeper nodes are left to the
        /// child classes' own constructors.
        /// </summary>
        public sealed override void Refine ()
        {
            foreach ( XElement element in RootNode.Elements ( ) )
            {
                // Example: a child named DentalCaptureDetail in the matching namespace becomes a
                // Type12_DentalCaptureDetail. The continue then skips every later test, so each
                // child produces exactly one entry in Elements.
                if ( element.FullyQualifiedName ( ) == Type12_DentalCaptureDetail.Info.FullyQualifiedElementName )
                {
                    Elements.Add ( new Type12_DentalCaptureDetail ( element, RecordType ) );
                    continue;
                }
                if ( element.FullyQualifiedName ( ) == Type12_SourceExternalAnalogFileReferenceText_2013.Info.FullyQualifiedElementName )
                {
                    // Unlike most children, this class and the digital one get no RecordType
                    // argument; their constructors supply 12 themselves.
                    Elements.Add ( new Type12_SourceExternalAnalogFileReferenceText_2013 ( element ) );
                    continue;
                }
                if ( element.FullyQualifiedName ( ) == Type12_SourceExternalDigitalFileReferenceText_2013.Info.FullyQualifiedElementName )
                {
                    Elements.Add ( new Type12_SourceExternalDigitalFileReferenceText_2013 ( element ) );
                    continue;
                }
                if ( element.FullyQualifiedName ( ) == Type12_ForensicDentalSetting_2013.Info.FullyQualifiedElementName )
                {
                    Elements.Add ( new Type12_ForensicDentalSetting_2013 ( element, RecordType ) );
                    continue;
                }
                if (element.FullyQualifiedName() == Type12_DentalSubjectInformation_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type12_DentalSubjectInformation_2013(element, RecordType));
                    continue;
                }
                if (element.FullyQualifiedName() == Type12_OriginalDentalEncodingSystemInformation_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type12_OriginalDentalEncodingSystemInformation_2013(element, RecordType));
                    continue;
                }
                if (element.FullyQualifiedName() == Type12_TransmittalDentalEncodingSystemInformation_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type12_TransmittalDentalEncodingSystemInformation_2013(element, RecordType));
                    continue;
                }
                if (element.FullyQualifiedName() == Type12_DentalHistoryDataDetail_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type12_DentalHistoryDataDetail_2013(element, RecordType));
                    continue;
                }
                if (element.FullyQualifiedName() == Type12_ToothDataDetail_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type12_ToothDataDetail_2013(element, RecordType));
                    continue;
                }
                if (element.FullyQualifiedName() == Type12_MouthDataDetail_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type12_MouthDataDetail_2013(element, RecordType));
                    continue;
                }
                if(element.FullyQualifiedName()== Type12_DentalStudyToothImprintDetail_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type12_DentalStudyToothImprintDetail_2013 (element, RecordType));
                    continue;
                }
                if(element.FullyQualifiedName()== Type12_ForensicDentalCommentText_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type12_ForensicDentalCommentText_2013(element, RecordType));
                    continue;
                }
                // Comment nodes are skipped completely, so they appear neither as typed elements
                // nor as undefined ones.
                if ( element.FullyQualifiedName ( ) == SharedConstants.CommentId )
                    continue;
                // A child that matches none of the names above is kept rather than discarded. It
                // is wrapped with this element's Info and record type, so it stays in Elements in
                // document order.
                Elements.Add ( new UndefinedElement ( element,
                    Info,
                    RecordType ) );
            }
            return;
        }
    }

    /// <summary>
    /// Registers the value-description type with XmlSerializer alongside this element class.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_12_994_EFR_2013_Niem))]
    public class Type12_SourceExternalDigitalFileReferenceText_2013 : ValueElement
    {
        /// <summary>
        /// The element name that Refine matches for the digital reference; the analog subclass
        /// hides it with its own name.
        /// </summary>
        public new static readonly Xml_Information Info = new
            Xml_Information("SourceExternalDigitalFileReferenceText", Xml_Namespace.Biom);
        public Type12_SourceExternalDigitalFileReferenceText_2013() : base()
        {
        }
        /// <summary>
        /// This constructor passes 12 to the base in place of a record type constant. The analog
        /// subclass inherits the same value through its own constructor.
        /// </summary>
        public Type12_SourceExternalDigitalFileReferenceText_2013(XElement root) : base(root, 12)
        {
        }
        /// <summary>
        /// A new description object is built on every read of this property. The analog subclass
        /// does not override it, so both reference elements are described by the same
        /// Info_12_994_EFR_2013_Niem rules.
        /// </summary>
        public override ValueDescriptions ValueDescriptions =>
            new Info_12_994_EFR_2013_Niem( );

    }
    /// <summary>
    /// Inherits all value handling from the digital class. Only the hidden static Info changes, and
    /// that is what Refine compares to tell the two apart.
    /// </summary>
    public class Type12_SourceExternalAnalogFileReferenceText_2013 : Type12_SourceExternalDigitalFileReferenceText_2013
    {
        public new static readonly Xml_Information Info = new
            Xml_Information("SourceExternalAnalogFileReferenceText", Xml_Namespace.Biom);
        public Type12_SourceExternalAnalogFileReferenceText_2013() : base()
        {
        }
        /// <summary>
        /// Chains to the digital class's XElement constructor, which is where record type 12 is set
        /// for this element.
        /// </summary>
        public Type12_SourceExternalAnalogFileReferenceText_2013(XElement root) : base(root)
        {
        }
    }
}
