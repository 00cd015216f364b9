/*
 * Models one AlleleCall, which pairs an Operator with an AlleleValue. ElementRefiners also builds
 * the AlleleRequired element defined under the mitochondrial fragment types. Test first runs the
 * base container checks and then applies quality rule R-108. R-108 looks up the Operator and
 * AlleleValue children by type and reports only when the allele is the wildcard "*".
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems.AlleleCallType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems.AlleleCallType;

/// <summary>
/// A type that provides the set of allele values that determine the genotype of an LTS.
/// </summary>
public sealed class AlleleCall : ContainerElement
{
    /// <summary>
    /// Constructor
    /// </summary>
    public AlleleCall()
    {
        Results = [];
        // Operator and AlleleValue are the mandatory children; AlleleRequired has a factory in
        // ElementRefiners but is not listed here.
        MandatoryElements = [
            Operator.Info,
            AlleleValue.Info
            ];
    }
    /// <summary>
    /// Constructor
    /// </summary>
    ///<param name="root">The XElement of AlleleCall.</param>
    ///<param name="typeSpecificPrefix">Type Specific Namespace Prefix.</param>
    public AlleleCall(XElement root, string typeSpecificPrefix) : this()
    {
        RootNode = root;
        Namespace = typeSpecificPrefix;

        Parse();
    }

    ///<inheritdoc/>
    public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners =>
        new()
        {
            [Operator.Info.Name] = (XElement child, string prefix) => new Operator(child, prefix),
            [AlleleValue.Info.Name] = (XElement child, string prefix) => new AlleleValue(child, prefix),
            [global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType.Elems.MitoFragmentExcludedType.Elems.AlleleRequired.Info.Name] = (XElement child, string prefix) => new global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType.Elems.MitoFragmentExcludedType.Elems.AlleleRequired(child, prefix),
        };

    ///<inheritdoc/>
    public override void Test()
    {
        base.Test();
        // R-108 runs after base.Test, so its result is appended after the base results.
        R108_WildCard_Only_For_Operator_Equal();
    }

    // QCP R-108: Wildcard allele values only in combination with Operator value = Equal; not with BelowLowerLimit or AboveUpperLimit.
    private void R108_WildCard_Only_For_Operator_Equal()
    {
        Operator? operatorElement = GetElementByType<Operator>();

        // If either child is absent, no R-108 result is recorded at all, neither Ok nor Critical.
        if (operatorElement is null)
            return;

        AlleleValue? allele = GetElementByType<AlleleValue>();

        if (allele is null)
            return;

        // Only the exact one-character value "*" counts as a wildcard. For example, "12" with
        // BelowLowerLimit returns here without a result.
        if (allele.Value != "*")
            return;

        // The comparison is ordinal and case-sensitive, so "equal" counts as a non-Equal operator.
        // For example, "*" with AboveUpperLimit yields Critical.
        if (operatorElement.Value != "Equal")
        {
            Results.Add(new(eLevel.L2
                , "Quality Check Plan R-108 - Wildcard \"*\" allele value is only valid for Operator value \"Equal\"; it is not valid for Operator values \"BelowLowerLimit\" and \"AboveUpperLimit\"."
                , eResult.Critical
                )
            );

            // Returning here keeps a failing call from also receiving the Ok result below.
            return;
        }

        // Reached only for "*" combined with Operator "Equal", which passes R-108.
        Results.Add(new(eLevel.L2
            , "Quality Check Plan R-108 - Wildcard \"*\" allele value is only valid for Operator value \"Equal\"; it is not valid for Operator values \"BelowLowerLimit\" and \"AboveUpperLimit\"."
            , eResult.Ok
            )
        );
    }

    /// <summary>
    /// Xml Information
    /// </summary>
    public static Xml_Information Info = new Xml_Information(
        "AlleleCall",
        Xml_Namespace.DNADataRecord_ed3);
}
