using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.GeoLocation.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.GeoLocation;

/// <summary>
/// The location where the sample is collected and the image is captured can be indicated as a coordinate in
/// Latitude/Longitude (additional values can be indicated, and do not have to be in the same order here).
/// </summary>
public sealed class GeoLocationType : ContainerElement
{
    /// <summary>
    /// Constructor
    /// </summary>
    public GeoLocationType()
    {
        // Each instance starts with its own empty result list.
        Results = [];
        // Both Latitude and Longitude must be present for the location to be complete.
        MandatoryElements = [
            Latitude.Info,
            Longitude.Info
            ];
    }
    /// <summary>
    /// Constructor
    /// </summary>
    ///<param name="root">The XElement of SampleCollectionGeoLocation.</param>
    ///<param name="typeSpecificPrefix">Type Specific Namespace Prefix.</param>
    public GeoLocationType(XElement root, string typeSpecificPrefix) : this()
    {
        // RootNode and Namespace must be set before Parse, which reads both.
        RootNode = root;
        Namespace = typeSpecificPrefix;

        // Parse builds the Latitude and Longitude children through ElementRefiners.
        Parse();
    }

    ///<inheritdoc/>
    public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners =>
        new()
        {
            [Latitude.Info.Name] = (XElement child, string prefix) => new Latitude(child, prefix),
            [Longitude.Info.Name] = (XElement child, string prefix) => new Longitude(child, prefix),
        };

    /// <summary>
    /// Xml Information
    /// </summary>
    public static Xml_Information Info = new Xml_Information(
        "SampleCollectionGeoLocation",
        Xml_Namespace.DNADataRecord_ed3);
}
