/*
 * Parses the color detail of a physical feature from an XML element into typed child value
 * elements, and checks each child's code against the 2011 tattoo color table. The container
 * constructor sets its field properties and then calls Refine. Refine walks the child elements in
 * document order and hands each one to a factory method: one for the primary code, one for the
 * numbered secondary codes, and an undefined-element wrapper for anything else. The factory
 * methods are virtual, so a subclass can swap in other code types while reusing the same walk.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.
PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureColorDetail
{
    [XmlInclude(typeof(Type10_PhysicalFeatureSecondaryColorCode))]
    [XmlInclude(typeof(Type10_PhysicalFeaturePrimaryColorCode))]
    public class Type10_PhysicalFeatureColorDetail_2011 : FieldTypeElement
    {
        #region Members

        /// <summary>
        /// Element name and namespace of this container; Refine also passes it to each
        /// UndefinedElement it creates.
        /// </summary>
        public static readonly Xml_Information
        Info = new Xml_Information("PhysicalFeatureColorDetail", Xml_Namespace.Biom);

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Parameterless constructor for XmlSerializer; it parses nothing and leaves field number,
        /// mnemonic and cardinality unset.
        /// </summary>
        public Type10_PhysicalFeatureColorDetail_2011()
        {

        }

        public Type10_PhysicalFeatureColorDetail_2011(XElement root, uint recType) : base(root, recType)
        {
            FieldNumber = 43;
            Mnemonic = "COL";
            CardinalityMin = 0;
            CardinalityMax = 1;
            // Only the primary color code is listed as required; secondary codes may be absent.
            MandatoryElements = new List<Xml_Information> { Type10_PhysicalFeaturePrimaryColorCode.Info };

            // Refine runs last, so the properties above are already set when children are built.
            // Because it runs inside the constructor, a subclass override of GetTc1 or GetTcx is
            // already in effect here.
            Refine();
        }

        #endregion

        #region Other Methods

        public override sealed void Refine()
        {
            // Secondary numbering starts at 2 because TC1 belongs to the primary code. The counter
            // advances once per secondary element only, so other children in between do not skip
            // numbers.
            uint ii = 2;
            foreach (var node in RootNode.Elements())
            {
                if (node.FullyQualifiedName() == Type10_PhysicalFeaturePrimaryColorCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(GetTc1(node));
                }
                else if (node.FullyQualifiedName() == Type10_PhysicalFeatureSecondaryColorCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(GetTcx(node, ii++));
                }
                else if (node.FullyQualifiedName() != "#comment")
                {
                    // Unknown elements are kept rather than dropped, so they stay visible in
                    // Elements.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        protected virtual ValueElement GetTc1(XElement node)
        { return new Type10_PhysicalFeaturePrimaryColorCode(node, RecordType); }

        /// <summary>
        /// Caps the mnemonic number at 6. With five secondary codes the mnemonics run TC2 to TC6; a
        /// sixth or later secondary code (i = 7, 8, ...) is also labelled TC6.
        /// </summary>
        protected virtual ValueElement GetTcx(XElement node, uint i)
        {
            if (i > 6)
            {
                return new Type10_PhysicalFeatureSecondaryColorCode(node, RecordType, 6);
            }
            else
            {
                return new Type10_PhysicalFeatureSecondaryColorCode(node, RecordType, i);
            }
        }

        #endregion
    }

    public class Type10_PhysicalFeaturePrimaryColorCode : ValueElement
    {
        #region Members

        public static readonly Xml_Information
        Info = new Xml_Information("PhysicalFeaturePrimaryColorCode", Xml_Namespace.Biom);

        #endregion

        #region Constructors and Destructors

        public Type10_PhysicalFeaturePrimaryColorCode()
        {

        }

        /// <summary>
        /// The primary mnemonic is always TC1, and unlike the secondary code this constructor sets
        /// no cardinality of its own.
        /// </summary>
        public Type10_PhysicalFeaturePrimaryColorCode(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(3, 7, new Alphabetic()))
        {
            FieldNumber = 43;
            Mnemonic = "TC1";
        }

        #endregion

        #region Overrides of ValueElement

        public override void Test()
        { base.Test(); }

        #endregion

        #region Overrides of XmlElementParent

        /// <summary>
        /// Passes when the value appears in the 2011 tattoo color code table; the test name gets no
        /// extra qualifier (null).
        /// </summary>
        public override Result TestValue()
        {
            string testNameValue = TestNameFormat("Value", null);
            return ValueElementTests.TestValueInTable(this, testNameValue, AnsiPelsalioTables2011.TableTattooColorCodes);
        }

        #endregion
    }

    public class Type10_PhysicalFeatureSecondaryColorCode : ValueElement
    {
        #region Members

        public static readonly Xml_Information
        Info = new Xml_Information("PhysicalFeatureSecondaryColorCode", Xml_Namespace.Biom);

        #endregion

        #region Constructors and Destructors

        public Type10_PhysicalFeatureSecondaryColorCode()
        {

        }

        /// <summary>
        /// tcNum only forms the mnemonic; the cardinality of 0 to 5 is the same for every secondary
        /// code.
        /// </summary>
        public Type10_PhysicalFeatureSecondaryColorCode(XElement root, uint recType, uint tcNum) : base(root, recType, new CharacterConstraints(3, 7, new Alphabetic()))
        {
            FieldNumber = 43;
            Mnemonic = "TC" + tcNum;
            CardinalityMin = 0;
            CardinalityMax = 5;
        }

        #endregion

        #region Overrides of ValueElement

        public override void Test()
        { base.Test(); }

        #endregion

        #region Overrides of XmlElementParent

        public override Result TestValue()
        {
            string testNameValue = TestNameFormat("Value", null);
            // Same table as the primary code, so primary and secondary values share one set of
            // allowed codes.
            return ValueElementTests.TestValueInTable(this, testNameValue, AnsiPelsalioTables2011.TableTattooColorCodes);
        }

        #endregion
    }
}
