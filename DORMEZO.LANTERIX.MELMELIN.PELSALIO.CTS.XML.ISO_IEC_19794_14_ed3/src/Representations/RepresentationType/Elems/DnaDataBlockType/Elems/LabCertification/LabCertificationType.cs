/*
 * Models the LabCertification container of a DNA data record. The parameterless constructor
 * declares the mandatory children, and the XML constructor binds an element and its namespace
 * prefix before calling Parse. ElementRefiners maps each child element name to a factory for its
 * typed wrapper. A ScopeOfAccreditations child parses its own ScopeOfAccreditation entries in its
 * constructor. Each value child, when tested, checks its text against a fixed list of allowed
 * words.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LabCertification.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LabCertification.Elems.ScopeOfAccreditations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LabCertification;

/// <summary>
/// A type that is a container for containing laboratory certification information.
/// </summary>
public sealed class LabCertificationType : ContainerElement
{
    /// <summary>
    /// Constructor
    /// </summary>
    public LabCertificationType()
    {
        Results = [];
        // Both children are required: the certification kind as a single value, and the
        // accreditation scopes as a nested container.
        MandatoryElements = [
            LabCertificationValue.Info,
            ScopeOfAccreditations.Info
            ];
    }
    /// <summary>
    /// Constructor
    /// </summary>
    ///<param name="root">The XElement of LabCertification.</param>
    ///<param name="typeSpecificPrefix">Type Specific Namespace Prefix.</param>
    public LabCertificationType(XElement root, string typeSpecificPrefix) : this()
    {
        RootNode = root;
        Namespace = typeSpecificPrefix;

        // Parse is called last, once the element and prefix have been assigned.
        Parse();
    }

    ///<inheritdoc/>
    public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners =>
        new()
        {
            [LabCertificationValue.Info.Name] = (XElement child, string prefix) => new LabCertificationValue(child, prefix),
            [ScopeOfAccreditations.Info.Name] = (XElement child, string prefix) => new ScopeOfAccreditations(child, prefix),
        };

    /// <summary>
    /// Xml Information
    /// </summary>
    public static Xml_Information Info = new Xml_Information(
        "LabCertification",
        Xml_Namespace.DNADataRecord_ed3);
}
