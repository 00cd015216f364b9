/*
 * Models the ImageSegmentIdentification element inside AssociatedContext, field 995 with mnemonic
 * ASP, as a ValueElement whose value is one or two numeric characters. The constructor passes that
 * character constraint to the base, sets the metadata and the list of allowed sub-elements, and
 * then calls Refine. Refine sorts the direct children: any name in ValidSubElements becomes an
 * IdentificationID, a child named SharedConstants.CommentId is dropped, and anything else becomes
 * an UndefinedElement. Test delegates to the base, and TestValue adds a numeric range check on the
 * value string. The character rule and the range check work together: the characters limit the
 * form, and the range excludes zero.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using CharacterTypes = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.AssociatedContext.ImageSegmentIdentification
    {
    [XmlInclude( typeof( UndefinedElement ) )]
    [XmlInclude( typeof( IdentificationID ) )]
    public class AssociatedImageSegmentIdentificationBase : ValueElement
        {
        #region Static Variables
        /// <summary>
        /// The element name "ImageSegmentIdentification" in the Biom namespace;
        /// AssociatedContextBase matches children against it, and it labels UndefinedElement
        /// children here.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ImageSegmentIdentification", Xml_Namespace.Biom);
        #endregion
        #region Constructors
        /// <summary>
        /// Leaves the metadata and ValidSubElements unset and does not run Refine.
        /// </summary>
        public AssociatedImageSegmentIdentificationBase()
            {
            }

        public AssociatedImageSegmentIdentificationBase( XElement root,
                                                         uint     recType
                                                       ): base( root,
                                                                recType,
                                                                new CharacterConstraints( 1,
                                                                                          2,
                                                                                          new CharacterTypes.Numeric()
                                                                                        )
                                                              )
            {
            FieldNumber     = 995;
            Mnemonic        = "ASP";
            // Holds only IdentificationID.Info, and Refine matches children against this list.
            ValidSubElements = new List<Xml_Information> { IdentificationID.Info };

            Refine();
            }
        #endregion
        #region Virtual Methods
        public sealed override void Refine()
            {
            foreach( XElement node in RootNode.Elements() )
                {
                // Any entry in ValidSubElements that matches is wrapped as an IdentificationID,
                // whichever entry it was, so adding another name here would also produce
                // IdentificationID objects.
                if( ValidSubElements.ToList()
                                    .Any( vn => vn.FullyQualifiedElementName == node.FullyQualifiedName() )
                  )
                    {
                    Elements.Add( new IdentificationID( node,
                                                        RecordType
                                                      )
                                );
                    // Skips the comment check, so a matched child is stored only once.
                    continue;
                    }

                // Children named SharedConstants.CommentId are dropped, and every other child is
                // kept as an UndefinedElement labelled with this element's Info.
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

        /// <summary>
        /// Does nothing beyond base.Test, so it behaves the same as the ValueElement tests.
        /// </summary>
        public override void Test()
            {
            #region Implementation
            base.Test();
            #endregion
            }

        public override Result TestValue()
            {
            #region Error Checking and Preparation
            // Builds the name under which the result is reported, from the label "Value" with null
            // as the second argument.
            string test = TestNameFormat( "Value", null );
            #endregion
            // Checks the value string at level L2 with 1 and 99 as the bounds; for example, "42"
            // lies inside and "0" falls below the lower bound, even though it meets the character
            // rule.
            return AssertTest.InclusiveRange( eLevel.L2,
                                              test,
                                              GetValueString( false ),
                                              1u,
                                              99
                                            );
            }
        #endregion
        }
    }
