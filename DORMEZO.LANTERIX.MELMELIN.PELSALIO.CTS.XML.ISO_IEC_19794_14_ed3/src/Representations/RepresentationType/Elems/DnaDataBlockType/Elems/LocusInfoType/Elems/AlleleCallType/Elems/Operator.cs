using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems.AlleleCallType.Elems;

/// <summary>
/// The type that provides a numerical relationship between the value of the allele(s), represented in the file, and
/// the actual allele call.
/// </summary>
public class Operator : ValueElement
{
    /// <summary>
    /// Constructor
    /// </summary>
    public Operator()
    {
        // Each instance starts with its own empty result list.
        Results = [];
    }
    /// <summary>
    /// Constructor
    /// </summary>
    ///<param name="root">The XElement of Operator.</param>
    ///<param name="typeSpecificPrefix">Type Specific Namespace Prefix.</param>
    public Operator(XElement root, string typeSpecificPrefix) : this()
    {
        // No Parse call here, because Operator is a leaf value element.
        RootNode = root;
        Namespace = typeSpecificPrefix;
    }

    /// <inheritdoc/>
    public override void Test()
    {
        // The base checks run first, and the allowed-value result is appended after them.
        base.Test();
        Results.Add(ValueTest());
    }
    private Result ValueTest()
    {
        // These are the only operator values the check accepts. AlleleCall's R-108 separately
        // allows "*" only with "Equal".
        string[] options = [
            "Equal"
            , "BelowLowerLimit"
            , "AboveUpperLimit"
            ];

        // RootNode.Value is the element's full text content, including text in any descendants.
        return AssertTest.MemberOf(eLevel.L1, $"Test Number - Is Value Present EQ Allowed Value?",
            RootNode.Value, options);
    }

    /// <summary>
    /// Xml Information
    /// </summary>
    public static Xml_Information Info = new Xml_Information(
        "Operator"
        , Xml_Namespace.DNADataRecord_ed3);
}
