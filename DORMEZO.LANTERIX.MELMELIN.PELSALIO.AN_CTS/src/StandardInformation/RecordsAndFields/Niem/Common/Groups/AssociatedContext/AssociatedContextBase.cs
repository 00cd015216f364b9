/*
 * Models the AssociatedContext XML group, field 995 with mnemonic ASC, and turns its direct child
 * elements into typed child objects. The XML constructor sets the field metadata and then calls
 * Refine. Refine adds each child to Elements: a ContextIdentification element becomes
 * ContextIdentificationBase, an ImageSegmentIdentification element becomes
 * AssociatedImageSegmentIdentificationBase, a child named SharedConstants.CommentId is dropped,
 * and any other child becomes an UndefinedElement. The XmlInclude attributes name these three
 * child types for XmlSerializer.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.AssociatedContext.ImageSegmentIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.AssociatedContext
    {
    [XmlInclude( typeof( ContextIdentificationBase ) )]
    [XmlInclude( typeof( AssociatedImageSegmentIdentificationBase ) )]
    [XmlInclude( typeof( UndefinedElement ) )]
    public class AssociatedContextBase : FieldTypeElement
        {
        #region Static Variables
        /// <summary>
        /// The element name "AssociatedContext" in the Biom namespace; it is also passed to every
        /// UndefinedElement created below as the parent's description.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("AssociatedContext", Xml_Namespace.Biom);
        #endregion
        #region Constructors
        /// <summary>
        /// Sets no field metadata and does not call Refine, so an instance built this way has no
        /// children until something else fills it.
        /// </summary>
        public AssociatedContextBase()
            {
            }

        public AssociatedContextBase( XElement root,
                                      uint     recType
                                    ): base( root,
                                             recType
                                           )
            {
            FieldNumber           = 995;
            Mnemonic              = "ASC";
            CardinalityMin        = 0;
            // A group may occur from 0 to 255 times, while MandatoryElements requires a
            // ContextIdentification inside each one that is present.
            CardinalityMax        = 255;
            MandatoryElements     = new List<Xml_Information> { ContextIdentificationBase.Info };

            // Called last, after the field number, mnemonic and cardinality are set.
            Refine();
            }
        #endregion
        #region Virtual Methods
        /// <summary>
        /// Sealed, so subclasses cannot change how children are classified. Each call adds to
        /// Elements, so a second call would add every child again.
        /// </summary>
        public sealed override void Refine()
            {
            foreach( XElement node in RootNode.Elements() )
                {
                // Names are compared in fully qualified form, so a child with the right local name
                // but a different namespace falls through to the later checks.
                if( node.FullyQualifiedName() == ContextIdentificationBase.Info.FullyQualifiedElementName )
                    {
                    // The field number 995 is passed explicitly to the child, unlike the
                    // image-segment child, which sets it itself.
                    Elements.Add( new ContextIdentificationBase( node,
                                                                 RecordType,
                                                                 995
                                                               )
                                );
                    }
                else
                    {
                    if( node.FullyQualifiedName() == AssociatedImageSegmentIdentificationBase.Info.FullyQualifiedElementName )
                        {
                        Elements.Add( new AssociatedImageSegmentIdentificationBase( node,
                                                                                    RecordType
                                                                                  )
                                    );
                        // Skips the comment check below; an image-segment child has already been
                        // stored and must not also be added as undefined.
                        continue;
                        }

                    // Children named SharedConstants.CommentId are dropped without a record, and
                    // every other unknown child is kept as an UndefinedElement so it can be
                    // reported.
                    if( node.FullyQualifiedName() != SharedConstants.CommentId )
                        {
                        Elements.Add( new UndefinedElement( node,
                                                            Info,
                                                            RecordType
                                                          )
                                    );
                        }
                    }
                }
            }
        #endregion
        }
    }
