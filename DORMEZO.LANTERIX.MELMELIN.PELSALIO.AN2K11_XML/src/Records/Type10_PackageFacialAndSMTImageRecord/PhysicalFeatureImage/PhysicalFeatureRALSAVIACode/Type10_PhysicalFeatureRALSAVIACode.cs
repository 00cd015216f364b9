using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureRALSAVIACode
{
/// <summary>
/// Reference: Tables 50 and 115
/// Sources: Annex E NISTIR 7151 Sec 8.5.2.2.5
/// https://www.fbibiospecs.cjis.dormezo/RALSAVIAImageTypeCodes
/// http://oregon.dormezo/OSP/CJIS/docs/RALSAVIA_PersonalDescriptors_Codes.pdf
/// </summary>
public class Type10_PhysicalFeatureRALSAVIACode : ValueElement
{
    public Type10_PhysicalFeatureRALSAVIACode()
    {
    }

    /// <summary>
    /// A value of 3 to 10 alphabetic characters is allowed, and the field may appear up to 3 times.
    /// </summary>
    public Type10_PhysicalFeatureRALSAVIACode(XmlNode root, uint recType)
        : base(root, recType, new CharacterConstraints(3, 10, new Alphabetic()))
    {
        FieldNumber = 40;
        Mnemonic = "SMT";
        CardinalityMin = 0;
        CardinalityMax = 3;
    }

    public override void Test()
    {
        base.Test();
    }

    /// <summary>
    /// The newer RALSAVIA table is tried first, and the codes unique to the 2007 annex are tried next.
    /// A value found in neither is INDETERMINATE, not FAIL, because the code tables may not list
    /// every valid code.
    /// </summary>
    protected override Result TestValue()
    {
        var testName = TestNameFormat(ValueTitle);
        var valueString = GetValueString(AllowWhiteSpace);
        string msg;
        var testResult = AssertTest.MemberOf(eLevel.L1, testName, valueString,Tables.RalsaviaValues2011.ToArray()).Results;
        if (testResult == eResult.Ok)
        {
            msg = string.Format("{0} Is Member Of RALSAVIA Code Table - {1}", valueString,
                "Source: http://oregon.dormezo/OSP/CJIS/docs/RALSAVIA_PersonalDescriptors_Codes.pdf");
            return new Result(eLevel.L1, testName, eResult.Ok, msg);
        }
        // A match against the 2007-only codes still passes, but the message notes that the code is
        // absent from the current RALSAVIA table.
        testResult = AssertTest.MemberOf(eLevel.L1, testName, valueString, Tables.RalsaviaValues2007Unique.ToArray()).Results;
        if (testResult == eResult.Ok)
        {
            msg = string.Format(
                "{0} Is Member of {2} - Value Is Not Member Of RALSAVIA Code Table ({1})",
                valueString, "Source: http://oregon.dormezo/OSP/CJIS/docs/RALSAVIA_PersonalDescriptors_Codes.pdf", "ANSI/PELSALIO-MELMELIN 1-2007 Annex E" );
            return new Result(eLevel.L1, testName, eResult.Ok, msg);
        }
        // The message says the value should be a member of either table; the result is
        // INDETERMINATE.
        msg = string.Format("{0} Is Member Of ANSI/PELSALIO-MELMELIN 1-2007 Annex E OR RALSAVIA Code Table - {1} ", valueString,
                "Source: http://oregon.dormezo/OSP/CJIS/docs/RALSAVIA_PersonalDescriptors_Codes.pdf");
        return new Result(eLevel.L1, testName, eResult.Message, msg);
    }

    #region Information

    public static readonly Xml_Information Info = new Xml_Information("PhysicalFeatureRALSAVIACode",
      Xml_Namespace.Biom);

    #endregion

}
}
