/*
 * Builds the element tree for a GeneralHeader XML node. The constructor stores the node and
 * prefix, then walks each direct child and turns it into a typed element, or into an
 * UndefinedElement when nothing matches. A child is recognised when its fully qualified name
 * equals the prefix joined to one of five child types' Info names. The node constructor chains to
 * the parameterless one, so Results and MandatoryElements exist before parsing starts.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.GeneralHeader
{
    public sealed class GeneralHeader : ContainerElement
    {
        /// <summary>
        /// Prefix joined to each child type's Info name when matching. It is set before Parse
        /// because Refine reads it.
        /// </summary>
        private readonly string _typeSpecificPrefix;

        public GeneralHeader()
        {
            Results = new();
            // Info entries of the five child types recognised in Refine, kept as the mandatory
            // set.
            MandatoryElements = new() { Elems.Version.Version.Info,
                                        Elems.Transaction.Transaction.Info,
                                        Elems.PartyType.SendingParty.Info,
                                        Elems.PartyType.ReceivingParty.Info,
                                        Elems.DateAndTimeOfDataSubmitting.Info};
        }

        public GeneralHeader(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
            // Runs last, after RootNode and the prefix are set, because Parse reads both.
            Parse();
        }

        protected override void Parse()
        {
            foreach (XElement child in RootNode.Elements())
            {
                Refine(child);
            }
        }

        /// <summary>
        /// Each child adds exactly one entry to Elements, in document order, and the first matching
        /// branch wins. A repeated child, such as two Version nodes, gives two entries.
        /// </summary>
        public void Refine(XElement child)
        {
            if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, Elems.Version.Version.Info.Name)) //Version
            {
                Elements.Add(new Elems.Version.Version(child));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, Elems.Transaction.Transaction.Info.Name)) //Transaction
            {
                Elements.Add(new Elems.Transaction.Transaction(child));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, Elems.PartyType.SendingParty.Info.Name)) //SendingParty
            {
                Elements.Add(new Elems.PartyType.SendingParty(child));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, Elems.PartyType.ReceivingParty.Info.Name)) //ReceivingParty
            {
                Elements.Add(new Elems.PartyType.ReceivingParty(child));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, Elems.DateAndTimeOfDataSubmitting.Info.Name)) //DateAndTimeOfDataSubmitting
            {
                Elements.Add(new Elems.DateAndTimeOfDataSubmitting(child));
            }
            else
            {
                // Children that match no branch are kept rather than dropped, so the count of
                // Elements equals the count of direct children.
                Elements.Add(new UndefinedElement(child));
            }
        }

        /// <summary>
        /// Name and namespace that identify this element.
        /// </summary>
        public static Xml_Information Info = new("GeneralHeader", Xml_Namespace.DNADataRecord);
    }
}
