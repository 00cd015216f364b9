/*
 * Models the RepresentationDonor container. Its node constructor stores the node and prefix and
 * calls Parse, and ElementRefiners maps six child element names to the classes that build them.
 * Only RepresentationDonorIndicator is mandatory. Gender, vital status, name, date of birth and
 * consent-form reference are optional. DonorName is itself a container, so building one runs its
 * own Parse in turn.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using Element = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Element;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.RepresentationDonorType
{
    public sealed class RepresentationDonor : ContainerElement
    {
        public static new global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information Info = new global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information("RepresentationDonor", global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.DNADataRecord_ed3);

        public RepresentationDonor(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
            // Parse comes after this() has set Results and MandatoryElements, and after RootNode
            // and Namespace are assigned.
            Parse();
        }

        public RepresentationDonor() : base()
        {
            Results = new List<Result>();
            // specify the mandatory elements
            MandatoryElements = new List<Xml_Information>
            {
                // mandatory element
                Elems.RepresentationDonorIndicator.Info
            };
        }

        /// <summary>
        /// A fresh dictionary is built on each read. The DonorName entry builds a container whose
        /// constructor parses its own children at once.
        /// </summary>
        public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners => new Dictionary<string, Func<XElement, string, Element>>
        {
            {Elems.RepresentationDonorIndicator.Info.Name, (child, prefix) => new Elems.RepresentationDonorIndicator(child, prefix)},
            {Elems.DonorGenderType.DonorGender.Info.Name, (child, prefix) => new Elems.DonorGenderType.DonorGender(child, prefix)},
            {Elems.DonorVitalStatus.Info.Name, (child, prefix) => new Elems.DonorVitalStatus(child, prefix)},
            {Elems.DonorNameType.DonorName.Info.Name, (child, prefix) => new Elems.DonorNameType.DonorName(child, prefix)},
            {Elems.DonorDOBType.DonorDOB.Info.Name, (child, prefix) => new Elems.DonorDOBType.DonorDOB(child, prefix)},
            {Elems.ConsentFormReference.Info.Name, (child, prefix) => new Elems.ConsentFormReference(child, prefix)}
        };
    }
}
