using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LabCertification.Elems;

/// <summary>
/// The type that provides the kind of certification held by the laboratory.
/// </summary>
public class LabCertificationValue : ValueElement
{
    /// <summary>
    /// Constructor
    /// </summary>
    public LabCertificationValue()
    {
        // Each instance starts with its own empty result list.
        Results = [];
    }
    /// <summary>
    /// Constructor
    /// </summary>
    ///<param name="root">The XElement of LabCertificationValue.</param>
    ///<param name="typeSpecificPrefix">Type Specific Namespace Prefix.</param>
    public LabCertificationValue(XElement root, string typeSpecificPrefix) : this()
    {
        // No Parse call here, because this is a leaf value element.
        RootNode = root;
        Namespace = typeSpecificPrefix;
    }

    /// <inheritdoc/>
    public override void Test()
    {
        // The base checks run first, and the allowed-value result follows them.
        base.Test();
        Results.Add(ValueTest());
    }
    private Result ValueTest()
    {
        // A value outside this list fails the test. "Other" and "Unknown" are listed values and
        // pass.
        string[] options = [
            "NoCertification",
            "GlpValidation",
            "AabbCertification",
            "IsoIec17025",
            "IlacGuild19Accreditation",
            "Other",
            "Unknown"
            ];

        // The check uses the element's full text content as the value to match.
        return AssertTest.MemberOf(eLevel.L1,
            $"Test Number - Is Value Present EQ Allowed Value?",
            RootNode.Value, options);
    }

    /// <summary>
    /// Xml Information
    /// </summary>
    public static Xml_Information Info = new Xml_Information(
        "LabCertificationValue"
        , Xml_Namespace.DNADataRecord_ed3);
}
