/*
 * Adapts the color detail parsing to the 2013 tables by subclassing each 2011 type. The container
 * reuses the inherited constructor and Refine walk, and overrides only the two factory methods, so
 * primary and secondary codes are built as 2013 code types. Those types inherit constraints, field
 * number and mnemonic from their 2011 bases. The only thing they change is the table that
 * TestValue checks against.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.
PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureColorDetail_2013
{
    [XmlInclude(typeof(Type10_PhysicalFeaturePrimaryColorCode_2013))]
    [XmlInclude(typeof(Type10_PhysicalFeatureSecondaryColorCode_2013))]
    public class Type10_PhysicalFeatureColorDetail_2013 :
            PhysicalFeatureColorDetail.Type10_PhysicalFeatureColorDetail_2011
    {
        #region Members

        /// <summary>
        /// Hides the inherited Info with the same element name and namespace; the inherited Refine
        /// still refers to the 2011 Info fields, not this one.
        /// </summary>
        public static new readonly Xml_Information
        Info = new Xml_Information("PhysicalFeatureColorDetail", Xml_Namespace.Biom);

        #endregion

        #region Constructors and Destructors

        public Type10_PhysicalFeatureColorDetail_2013()
        {

        }

        /// <summary>
        /// All parsing happens in the base constructor, whose call to Refine already dispatches to
        /// the overrides below.
        /// </summary>
        public Type10_PhysicalFeatureColorDetail_2013(XElement root, uint recType)
            : base(root, recType)
        { }

        #endregion

        #region Overrides of Type10_PhysicalFeatureColorDetail_2011

        protected override ValueElement GetTc1(XElement node)
        { return new Type10_PhysicalFeaturePrimaryColorCode_2013(node, RecordType); }

        /// <summary>
        /// Repeats the base cap: numbers above 6 become 6, so mnemonics run TC2 to TC6. Changing
        /// only one copy would make 2011 and 2013 numbering differ.
        /// </summary>
        protected override ValueElement GetTcx(XElement node, uint i)
        {
            if (i > 6)
            {
                return new Type10_PhysicalFeatureSecondaryColorCode_2013(node, RecordType, 6);
            }
            else
            {
                return new Type10_PhysicalFeatureSecondaryColorCode_2013(node, RecordType, i);
            }
        }

        #endregion
    }

    public class Type10_PhysicalFeaturePrimaryColorCode_2013 :
        PhysicalFeatureColorDetail.Type10_PhysicalFeaturePrimaryColorCode
    {
        #region Members

        public static new readonly Xml_Information
        Info = new Xml_Information("PhysicalFeaturePrimaryColorCode", Xml_Namespace.Biom);

        #endregion

        #region Constructors and Destructors

        public Type10_PhysicalFeaturePrimaryColorCode_2013() { }

        /// <summary>
        /// Field number, TC1 mnemonic and character constraints all come from the 2011 base
        /// constructor.
        /// </summary>
        public Type10_PhysicalFeaturePrimaryColorCode_2013(XElement root, uint recType) : base(root, recType) { }

        #endregion

        #region Overrides of Type10_PhysicalFeaturePrimaryColorCode

        /// <summary>
        /// The only difference from the base is that the value is looked up in the 2013 tattoo
        /// color table.
        /// </summary>
        public override Result TestValue()
        {
            string testNameValue = TestNameFormat("Value", null);
            return ValueElementTests.TestValueInTable(this, testNameValue, AnsiPelsalioTables2013.TableTattooColorCodes);
        }

        #endregion
    }

    public class Type10_PhysicalFeatureSecondaryColorCode_2013 :
        PhysicalFeatureColorDetail.Type10_PhysicalFeatureSecondaryColorCode
    {
        #region Members

        public static new readonly Xml_Information
        Info = new Xml_Information("PhysicalFeatureSecondaryColorCode", Xml_Namespace.Biom);

        #endregion

        #region Constructors and Destructors

        public Type10_PhysicalFeatureSecondaryColorCode_2013()
        {

        }

        /// <summary>
        /// tcNum is passed through unchanged; the base constructor builds the TC mnemonic from it
        /// and sets cardinality 0 to 5.
        /// </summary>
        public Type10_PhysicalFeatureSecondaryColorCode_2013(XElement root, uint recType, uint tcNum)
            : base(root, recType, tcNum)
        { }

        #endregion

        #region Overrides of Type10_PhysicalFeatureSecondaryColorCode

        public override Result TestValue()
        {
            string testNameValue = TestNameFormat("Value", null);
            return ValueElementTests.TestValueInTable(this, testNameValue, AnsiPelsalioTables2013.TableTattooColorCodes);
        }

        #endregion
    }
}
