/*
 * Parses the Version container, which must hold Major and Minor children. The parameterless
 * constructor fills the refiner map, the result list and the mandatory list. The node-taking
 * constructor then stores the node and calls Parse, so all three are in place during parsing.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.GeneralHeader.Elems.Version.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.GeneralHeader.Elems.Version
{

    public sealed class Version : ContainerElement
    {

        public static Xml_Information Info = new Xml_Information("Version", Xml_Namespace.DNADataRecord_ed3);

        public Version()
        {
            // The map is set once here and exposed through a get-only property, so, unlike
            // Transaction, every read returns the same dictionary. The prefix argument is unused.
            ElementRefiners = new Dictionary<String, Func<XElement, String, Element>>
            {
                {Major.Info.Name, (child, prefix) => new Major(child) {} },
                {Minor.Info.Name, (child, prefix) => new Minor(child) { } },
            };
            Results = [];

            MandatoryElements =
            [
                Major.Info,
                Minor.Info,
            ];
        }

        public Version(XElement root) : this()
        {
            RootNode = root;
            Parse();
        }

        public override Dictionary<String, Func<XElement, String, Element>> ElementRefiners { get; }
    }
}
