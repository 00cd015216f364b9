/*
 * Models the DonorName container, which may hold GivenName, MiddleName and SurName children, none
 * of them required. The node constructor stores the node and prefix and then calls Parse. It
 * relies on the parameterless constructor to have set Results and the empty mandatory list first.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using Element = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Element;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.RepresentationDonorType.Elems.DonorNameType
{
    public sealed class DonorName : ContainerElement
    {
        public static new global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information Info = new global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information("DonorName", global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.DNADataRecord_ed3);

        public DonorName(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
            Parse();
        }

        public DonorName() : base()
        {
            Results = new List<Result>();

            // specify the mandatory elements
            MandatoryElements = new List<Xml_Information>
            {
            };
        }

        /// <summary>
        /// Maps each of the three child names to the class that builds it. A new list is built on
        /// every read.
        /// </summary>
        public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners => new Dictionary<string, Func<XElement, string, Element>>
        {
            {Elems.GivenName.Info.Name, (child, prefix) => new Elems.GivenName(child, prefix)},
            {Elems.MiddleName.Info.Name, (child, prefix) => new Elems.MiddleName(child, prefix)},
            {Elems.SurName.Info.Name, (child, prefix) => new Elems.SurName(child, prefix)}
        };
    }
}
