/*
 * Models the DnaDataBlocks container, whose only recognised child is DnaDataBlock, and that child
 * is also mandatory. The node constructor chains to the parameterless one, which sets up Results
 * and the mandatory list. It then stores the node and prefix and calls Parse, so all of that state
 * exists before parsing starts.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using Element = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Element;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems
{
    public sealed class DnaDataBlocks : ContainerElement
    {
        public static new global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information Info = new global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information("DnaDataBlocks", global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.DNADataRecord_ed3);

        /// <summary>
        /// Parse is called last, after this() has filled MandatoryElements and RootNode and
        /// Namespace are set. Calling it earlier would run it before that state is in place.
        /// </summary>
        public DnaDataBlocks(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
            Parse();
        }

        public DnaDataBlocks() : base()
        {
            Results = new List<Result>();
            // specify the mandatory elements
            MandatoryElements = new List<Xml_Information>
            {
                // mandatory element
                DnaDataBlockType.DnaDataBlock.Info
            };
        }

        /// <summary>
        /// Expression-bodied, so each read builds a fresh dictionary. The key is the child's
        /// element name, and the value builds a DnaDataBlock from the child node and prefix.
        /// </summary>
        public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners => new Dictionary<string, Func<XElement, string, Element>>
        {
            {DnaDataBlockType.DnaDataBlock.Info.Name, (child, prefix) => new DnaDataBlockType.DnaDataBlock(child, prefix)}
        };

        public override void Test()
        {
            base.Test();
        }
    }
}
