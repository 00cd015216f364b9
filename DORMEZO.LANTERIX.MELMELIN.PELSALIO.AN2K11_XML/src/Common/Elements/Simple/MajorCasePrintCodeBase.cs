namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
    using Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;

    using System.Xml;
    using System.Xml.Serialization;

    using AN2K11_XML.Classes;
    using AN2K11_XML.Classes.Elements;
    using AN2K11_XML.Common.Tests;

    using Library;
    using Library.Classes;
    using Library.Enumerations;
    using Library.StandardInformation.An2K11Helpers;

    /// <summary>
    /// MajorCasePrintCodeBase (Type-1:14 Field)
    /// </summary>
    public class MajorCasePrintCodeBase : ValueElement
    {
        /// <summary>
        /// Special Default Constructor for XmlSerialization.
        /// </summary>
        public MajorCasePrintCodeBase()
        {
        }

        /// <summary>
        /// When Overridden, this method will Populated Sub-Elements
        /// </summary>
        /// <param name="root">
        /// The root <see cref="XmlNode"/>.
        /// </param>
        /// <param name="recType">
        /// The record Type.
        /// </param>
        public MajorCasePrintCodeBase(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(3, 3, new Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes.Alphanumeric()))
        {
            // The code may appear up to nine times; each value is exactly three alphanumeric
            // characters.
            this.FieldNumber = 14;
            this.Mnemonic = "FIC";
            this.CardinalityMin = 0;
            this.CardinalityMax = 9;
        }

        /// <summary>
        /// Information about the Element.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("MajorCasePrintCode", Xml_Namespace.Biom);

        /// <summary>
        /// When Overridden, this method adds Simple/Primitive Element Tests
        /// </summary>
        public override void Test()
        {
            base.Test();

            // No Additional Tests (Base Class Includes Tests)
        }

        /// <summary>
        /// The Simple/Primitive Tests of the Value Element.
        /// </summary>
        /// <returns>
        /// The <see cref="Result"/>.
        /// </returns>
        protected override Result TestValue()
        {
            // Test 1 - Value should be present and from Table-09/9.3.3 - the general literature seems to say NA is NOT allowed.
            // Mimicking MajorCaseCodeBase

            const string ExcludeValue = "NA";
            // The same name is used for the table result, the exclusion result and the combined
            // result.
            string name = this.TestNameFormat(ValueTitle);
            var vals = this.GetValueString(this.AllowWhiteSpace);

            Result result01 = ValueElementTests.TestValueInTable(this, name, Tables.Table9);
            // This test passes when the value is "NA". Below it is inverted so that "NA" causes a
            // failure.
            Result result02 =  AssertTest.Equal(eLevel.L1, name, vals, ExcludeValue);

            // The value passes only when it is in Table 9 and is not "NA"; for example, "NA" fails
            // even if Table 9 lists it.
            bool finalRes = result01.Results == eResult.Ok && result02.Results != eResult.Ok;

            // A single combined result is returned, and the details of the two test results above
            // are not passed on.
            return new Result(eLevel.L1, name, finalRes ? eResult.Ok : eResult.Error, $"Value present ({vals}) Is A Member Of Table 9, Excluding Value 'NA'.");
        }
    }
}
