/*
 * Builds the capture-detail container of a forensic dental record from an XML node. The XML
 * constructor sets its occurrence bounds and then calls Refine, which walks the node's direct
 * children and turns each one into a typed child element. Children named as a capture location, a
 * UTC capture date-time or a capture organization get their own element classes. Nodes named
 * SharedConstants.CommentId are skipped, and every other child is kept as an UndefinedElement
 * tagged with this container's Info. The parameterless constructor does no parsing at all.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureOrganization_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.DentalCaptureDetail
{
    /// <summary>
    /// XmlInclude lets XmlSerializer handle these derived types among the child objects Refine
    /// creates; a child type added to Refine needs its own entry here.
    /// </summary>
    [XmlInclude ( typeof ( CaptureOrganizationBase_2013 ) ) ]
    [XmlInclude ( typeof ( CaptureLocationBase ) ) ]
    [XmlInclude ( typeof ( CaptureUTCDateTimeBase ) ) ]
    public class Type12_DentalCaptureDetail : ContainerElement
    {
        #region Declarations

        public static readonly Xml_Information Info                                         = new Xml_Information ( "DentalCaptureDetail" , Xml_Namespace.Biom );

        #endregion

        #region Add

        public Type12_DentalCaptureDetail ( XmlNode root , uint recType ) : base ( root , recType )
        {
            CardinalityMin                                                                  = 1;
            CardinalityMax                                                                  = 1;

            MandatoryElements                                                               = new List<Xml_Information> ( );

            // Refine runs last, so the bounds and the empty mandatory list are already set when it
            // starts; it only appends, one element per child node that is not a comment.
            Refine ( );
        }


        /// <summary>
        /// XmlSerializer needs a public parameterless constructor; this one sets no bounds and does
        /// not call Refine, so Elements gets nothing from it.
        /// </summary>
        public Type12_DentalCaptureDetail ( ) { }

        public sealed override void Refine ( )
        {
            foreach ( XmlNode node in RootNode.ChildNodes )
            {
                // node.Name is the qualified name as written in the XML, so a match depends on the
                // prefix as well as the local name.
                if ( node.Name == CaptureLocationBase.Info.FullyQualifiedElementName )
                {
                    Elements.Add ( new CaptureLocationBase ( node , RecordType ) );
                } else if ( node.Name == CaptureUTCDateTimeBase.Info.FullyQualifiedElementName )
                {
                    Elements.Add ( new CaptureUTCDateTimeBase ( node , RecordType ) );
                } else if ( node.Name == CaptureOrganizationBase_2013.Info.FullyQualifiedElementName )
                {
                    Elements.Add ( new CaptureOrganizationBase_2013 ( node , RecordType ) );
                }
                else if ( node.Name != SharedConstants.CommentId )
                {
                    // An unrecognised child is kept with this container's Info rather than
                    // dropped, so it still shows up among the parsed elements.
                    Elements.Add ( new UndefinedElement ( node , Info , RecordType ) );
                }
            }
        }

        #endregion
    }
}
