/*
 * Parses and checks the dental subject information field, with field number 6 and mnemonic DSI.
 * The XML constructor sets the field's bounds, lists the subject status code as its one mandatory
 * child and then calls Refine, which turns each child node into one of twelve typed elements, or
 * into an UndefinedElement if the name is not recognised. Test works on those parsed children:
 * after the base checks it adds five pairwise dependency checks between date and estimate
 * elements, then one conditional check that links the estimated death date to the status code
 * value "D". An instance made by the parameterless constructor has not been through Refine.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.DentalSubjectInformation
{
    /// <summary>
    /// Lists every type Refine can create, UndefinedElement included, so XmlSerializer can write
    /// them; keep this list in step with the branches in Refine.
    /// </summary>
    [ XmlInclude ( typeof ( Type12_PersonEthnicityText_2013 ) ) ]
    [ XmlInclude ( typeof ( Type12_SubjectEstimatedDeathDate_2013 ) ) ]
    [ XmlInclude ( typeof ( Type12_SubjectDeathDateRange_2013 ) ) ]
    [ XmlInclude ( typeof ( Type12_SubjectBirthDateEstimateRange_2013 ) ) ]
    [ XmlInclude ( typeof ( UndefinedElement ) ) ]
    [ XmlInclude ( typeof ( Type12_SubjectDeathAgeEstimateText_2013 ) ) ]
    [ XmlInclude ( typeof ( Type12_SubjectStatusCode_2013 ) ) ]
    [ XmlInclude ( typeof ( Type12_SubjectLastContactDate_2013 ) ) ]
    [ XmlInclude ( typeof ( Type12_SubjectLastContactDateEstimateRange_2013 ) ) ]
    [ XmlInclude ( typeof ( Type12_PersonBirthDate_2013 ) ) ]
    [ XmlInclude ( typeof ( Type12_SubjectDNARecordsAvailableCode_2013 ) ) ]
    [ XmlInclude ( typeof ( Type12_SubjectDeathTimeEstimateRationaleText_2013 ) ) ]
    [ XmlInclude ( typeof ( Type12_SubjectCollectionLocationDescriptionText_2013 ) ) ]
    public class Type12_DentalSubjectInformation_2013 : FieldTypeElement
    {
        #region Declarations

        public static readonly Xml_Information Info             = new Xml_Information ( "DentalSubjectInformation" , Xml_Namespace.Biom );

        #endregion

        #region Add

        public Type12_DentalSubjectInformation_2013 ( XmlNode root , uint recType ) : base ( root , recType )
        {
            // The number 6 is also what PersonBirthDate and LastContactDate pass to
            // CaptureDateBase, so a change here has to be made there too.
            FieldNumber                                         = 6;
            Mnemonic                                            = "DSI";
            CardinalityMin                                      = 1;
            CardinalityMax                                      = 1;

            // Only the status code is listed as required; AddTestConditionalDedd later reads the
            // first such child.
            MandatoryElements = new List<Xml_Information>
                                {
                                  Type12_SubjectStatusCode_2013.Info
                                };

            // Refine comes after the bounds and the mandatory list are set, and it fills Elements,
            // which Test and AddTestConditionalDedd search later.
            Refine ( );
        }

        /// <summary>
        /// Serializer constructor: no field number, mnemonic, bounds or children are set.
        /// </summary>
        public Type12_DentalSubjectInformation_2013 ( ) { }

        #endregion

        #region Overrides

        public override void Test ( )
        {
            // The base checks run before the field-specific ones added below.
            base.Test ( );
            // Each call passes two sibling element Infos followed by their mnemonics in the same
            // order, so the strings must stay in step with the element classes; DLCD and DPBD are
            // the values given in the LastContactDate and PersonBirthDate constructors.
            ElementConditionalTests.DependentInfoItems ( this , Type12_SubjectLastContactDateEstimateRange_2013.Info , 
                                                         Type12_SubjectLastContactDate_2013.Info , 
                                                         "DRLC" , "DLCD" );
            ElementConditionalTests.DependentInfoItems ( this , Type12_SubjectBirthDateEstimateRange_2013.Info , 
                                                         Type12_PersonBirthDate_2013.Info , 
                                                         "DRBD" , "DPBD" );
            // The death date range (DRDE) is the first item here and the second item in the next
            // two calls, so it is linked to the estimated death date, the rationale text and the
            // age estimate text.
            ElementConditionalTests.DependentInfoItems ( this , Type12_SubjectDeathDateRange_2013.Info , 
                                                         Type12_SubjectEstimatedDeathDate_2013.Info ,
                                                         "DRDE" , "DEDD" );
            ElementConditionalTests.DependentInfoItems ( this , Type12_SubjectDeathTimeEstimateRationaleText_2013.Info ,
                                                         Type12_SubjectDeathDateRange_2013.Info ,
                                                         "DTER" , "DRDE" );
            ElementConditionalTests.DependentInfoItems ( this , Type12_SubjectDeathAgeEstimateText_2013.Info ,
                                                         Type12_SubjectDeathDateRange_2013.Info ,
                                                         "DEAT" , "DRDE" );
            // Runs last; it reads the children already parsed by Refine, not the XML.
            AddTestConditionalDedd ( );
        }

        #endregion

        #region Refine

        public sealed override void Refine ( )
        {
            // Only the direct children in RootNode.ChildNodes are walked here.
            foreach ( XmlNode node in RootNode.ChildNodes )
            {
                // A child whose qualified name matches none of the twelve names falls through to
                // the last two branches.
                if ( node.Name == Type12_SubjectStatusCode_2013.Info.FullyQualifiedElementName )
                {
                    // Each matching node produces its own element, so two status code nodes give
                    // two entries; this is why the conditional test has to pick the first one.
                    Elements.Add ( new Type12_SubjectStatusCode_2013 ( node , RecordType ) );
                } else if ( node.Name == Type12_SubjectLastContactDate_2013.Info.FullyQualifiedElementName )
                {
                    Elements.Add ( new Type12_SubjectLastContactDate_2013 ( node , RecordType ));
                } else if ( node.Name == Type12_SubjectLastContactDateEstimateRange_2013.Info.FullyQualifiedElementName )
                {
                    Elements.Add ( new Type12_SubjectLastContactDateEstimateRange_2013 ( node , RecordType ));
                } else if ( node.Name == Type12_PersonBirthDate_2013.Info.FullyQualifiedElementName )
                {
                    Elements.Add ( new Type12_PersonBirthDate_2013 ( node , RecordType ));
                } else if ( node.Name == Type12_SubjectBirthDateEstimateRange_2013.Info.FullyQualifiedElementName )
                {
                    Elements.Add ( new Type12_SubjectBirthDateEstimateRange_2013 ( node , RecordType ));
                } else if ( node.Name == Type12_PersonEthnicityText_2013.Info.FullyQualifiedElementName )
                {
                    Elements.Add ( new Type12_PersonEthnicityText_2013 ( node , RecordType ));
                } else if ( node.Name == Type12_SubjectDNARecordsAvailableCode_2013.Info.FullyQualifiedElementName )
                {
                    Elements.Add ( new Type12_SubjectDNARecordsAvailableCode_2013 ( node , RecordType ));
                } else if ( node.Name == Type12_SubjectCollectionLocationDescriptionText_2013.Info.FullyQualifiedElementName )
                {
                    Elements.Add ( new Type12_SubjectCollectionLocationDescriptionText_2013 ( node , RecordType ));
                } else if ( node.Name == Type12_SubjectEstimatedDeathDate_2013.Info.FullyQualifiedElementName )
                {
                    Elements.Add ( new Type12_SubjectEstimatedDeathDate_2013 ( node , RecordType ));
                } else if ( node.Name == Type12_SubjectDeathDateRange_2013.Info.FullyQualifiedElementName )
                {
                    Elements.Add ( new Type12_SubjectDeathDateRange_2013 ( node , RecordType ));
                } else if ( node.Name == Type12_SubjectDeathTimeEstimateRationaleText_2013.Info.FullyQualifiedElementName )
                {
                    Elements.Add ( new Type12_SubjectDeathTimeEstimateRationaleText_2013 ( node , RecordType ));
                } else if ( node.Name == Type12_SubjectDeathAgeEstimateText_2013.Info.FullyQualifiedElementName )
                {
                    Elements.Add ( new Type12_SubjectDeathAgeEstimateText_2013 ( node , RecordType ));
                }
                else if ( node.Name != SharedConstants.CommentId )
                {
                    Elements.Add ( new UndefinedElement ( node , Info , RecordType ) );
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Adds one result that combines the first subject status code, compared with "D", and the
        /// presence of estimated death date elements.
        /// </summary>
        protected void AddTestConditionalDedd ( )
        {
            var testName                                        = TestNameFormat ( "Conditional-DEDD-DSC" );
            var dscInfo                                         = Type12_SubjectStatusCode_2013.Info;
            var deddInfo                                        = Type12_SubjectEstimatedDeathDate_2013.Info;

            // FirstOrDefault keeps only the first status code and yields null if there is none,
            // and that null is passed to the string condition as is. For example, with two status
            // codes valued "X" and "D", only "X" goes into the comparison with "D".
            var dscs                                            = GetElementsByNameAndType<ValueElement> ( dscInfo ).FirstOrDefault ( );
            // The full set is kept, so the presence condition sees every estimated death date and
            // not just the first.
            var deddElements                                    = GetElementsByNameAndType<ValueElement> ( deddInfo );

            var dscCond                                         = new CondElementValueStringEquals ( dscInfo , dscs , "D" );
            var deddCond                                        = new CondElementPresent ( deddInfo , deddElements );

            // The presence condition is passed before the status condition, the reverse of the
            // order they are built in; swapping the two arguments would change which role each one
            // plays in TestIfThen.
            var ifDscEqualsDDeddMusExist                        = ConditionalTests.TestIfThen ( testName , deddCond , dscCond );

            // The single outcome is appended to Results after whatever base.Test and the five
            // dependency checks have added.
            Results.Add ( ifDscEqualsDDeddMusExist );


        }


        #endregion
    }
}
