using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LabCertification.Elems.ScopeOfAccreditations.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LabCertification.Elems.ScopeOfAccreditations;

/// <summary>
/// A type that is a container for containing laboratory scope of accreditations information.
/// </summary>
public sealed class ScopeOfAccreditations : ContainerElement
{
    /// <summary>
    /// Constructor
    /// </summary>
    public ScopeOfAccreditations()
    {
        // Each instance starts with its own empty result list.
        Results = [];
        // At least one ScopeOfAccreditation child must be present. Only this child name is mapped
        // in ElementRefiners.
        MandatoryElements = [
            Elems.ScopeOfAccreditation.Info
            ];
    }
    /// <summary>
    /// Constructor
    /// </summary>
    ///<param name="root">The XElement of ScopeOfAccreditations.</param>
    ///<param name="typeSpecificPrefix">Type Specific Namespace Prefix.</param>
    public ScopeOfAccreditations(XElement root, string typeSpecificPrefix) : this()
    {
        // RootNode and Namespace must be set before Parse, which reads both.
        RootNode = root;
        Namespace = typeSpecificPrefix;

        // Each ScopeOfAccreditation child found is built through ElementRefiners.
        Parse();
    }

    ///<inheritdoc/>
    public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners =>
        new()
        {
            [Elems.ScopeOfAccreditation.Info.Name] = (XElement child, string prefix) => new Elems.ScopeOfAccreditation(child, prefix),
        };

    /// <summary>
    /// Xml Information
    /// </summary>
    public static Xml_Information Info = new Xml_Information(
        "ScopeOfAccreditations",
        Xml_Namespace.DNADataRecord_ed3);
}
