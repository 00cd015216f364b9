/*
 * Models the general header as a container whose children are Version, Transaction, SendingParty,
 * ReceivingParty, DateAndTimeOfDataSubmitting and TransactionComment. The parameterless
 * constructor fills Results and the mandatory list. The XElement constructor chains to it, then
 * sets RootNode and Namespace, and only then calls Parse. ElementRefiners maps each child's
 * element name to a factory that wraps the child XElement in its typed element class. Five
 * children are mandatory. TransactionComment has a factory but is not listed as mandatory.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.GeneralHeader.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.GeneralHeader.Elems.PartyType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.GeneralHeader.Elems.Transaction;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.GeneralHeader.Elems.Version;
using System;
using System.Collections.Generic;
using System.Xml.Linq;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.GeneralHeader
{
    public sealed class GeneralHeader : ContainerElement
    {
        public GeneralHeader()
        {
            Results = new List<Result>();
            // TransactionComment is left out here, so it is the only optional child among the six
            // that have factories.
            MandatoryElements = new List<Xml_Information> { Elems.Version.Version.Info, Elems.Transaction.Transaction.Info, SendingParty.Info, ReceivingParty.Info, DateAndTimeOfDataSubmitting.Info };
        }

        public GeneralHeader(XElement root, string typeSpecificPrefix)
        : this() //constructor chaining
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
            // Parse must run last, because it needs RootNode, Namespace and the lists set just
            // above.
            Parse();
        }

        /// <summary>
        /// The getter builds a new dictionary on every access, so adding a child type means editing
        /// this list and, if the child is required, MandatoryElements too.
        /// </summary>
        public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners
        {
            get
            {
                // These factories ignore the prefix argument, so the child elements are built with
                // only their XElement and get no Namespace from here.
                return new Dictionary<string, Func<XElement, string, Element>>
                {                   
                    {Elems.Version.Version.Info.Name, (child, prefix) => { return new Elems.Version.Version(child); }},
                    {Elems.Transaction.Transaction.Info.Name, (child, prefix) => { return new Elems.Transaction.Transaction(child); }},
                    {SendingParty.Info.Name, (child, prefix) => { return new SendingParty(child); }},
                    {ReceivingParty.Info.Name, (child, prefix) => { return new ReceivingParty(child); }},
                    {DateAndTimeOfDataSubmitting.Info.Name, (child, prefix) => { return new DateAndTimeOfDataSubmitting(child); }},
                    {TransactionComment.Info.Name, (child, prefix) => { return new TransactionComment(child); }}
                };
            }
        }

        public static Xml_Information Info = new Xml_Information("GeneralHeader", Xml_Namespace.DNADataRecord_ed3);
    }
}
