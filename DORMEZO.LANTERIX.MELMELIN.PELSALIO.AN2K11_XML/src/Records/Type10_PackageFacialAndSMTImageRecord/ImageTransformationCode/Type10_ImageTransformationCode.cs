/*
 * Holds an image transformation code, field 44 with mnemonic ITX, allowed from zero to eighteen
 * occurrences. It is read under character constraints of 3 and 11 with alphabetic characters, and
 * TestValue looks the text up in Tables.Table69 and returns that result.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.ImageTransformationCode
{
/// <summary>
/// Reference: Tables 65 and 158.
/// Source: NGI-DOC-02242-2.0
/// </summary>
public class Type10_ImageTransformationCode : ValueElement
{
    /// <summary>
    /// Parameterless constructor for XmlSerializer; cardinality, field number and mnemonic stay
    /// unset.
    /// </summary>
    public Type10_ImageTransformationCode()
    {
    }

    public Type10_ImageTransformationCode(XmlNode root, uint recType)
        : base(root, recType,new CharacterConstraints(3, 11, new Alphabetic()))
    {
        FieldNumber = 44;
        Mnemonic = "ITX";
        // A minimum of zero makes the field optional, and up to 18 occurrences are allowed.
        CardinalityMin = 0;
        CardinalityMax = 18;
    }

    public override void Test()
    {
        base.Test();
    }

    protected override Result TestValue()
    {
        var testName = TestNameFormat(ValueTitle);

        return ValueElementTests.TestValueInTable(this, testName, Tables.Table69);
    }

    #region Information

    public static readonly Xml_Information Info = new Xml_Information("ImageTransformationCode",  Xml_Namespace.Biom);

    #endregion
}
}
