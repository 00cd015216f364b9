/*
 * Wraps a Version XML element and sorts its children into Major, Minor or undefined elements. The
 * XElement constructor calls the parameterless one first, so Results and the mandatory Major and
 * Minor list exist before Parse fills Elements.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_4.Elements.Version.InnerElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_4.Elements.Version
{
    public sealed class Version : ContainerElement
    {
        public static Xml_Information Info = new Xml_Information("Version", Xml_Namespace.Common);

        public Version()
        {
            Results = new List<Result>();
            this.MandatoryElements = new List<Xml_Information>()
            {
                Major.Info,
                Minor.Info,
            }; 
        }

        public Version(XElement root)
            : this()
        {
            RootNode = root;
            Parse();
        }

        /// <summary>
        /// Children are matched by fully qualified name, so a Major or Minor in a different
        /// namespace becomes an UndefinedElement. Children are added in document order, and a
        /// duplicate Major or Minor is kept as a second entry rather than replacing the first.
        /// </summary>
        protected override void Parse()
        {
            foreach (var child in RootNode.Elements())
            {
                if (child.FullyQualifiedName() == Major.Info.FullyQualifiedElementName)
                {
                   Elements.Add(new Major(child));
                }
                else if (child.FullyQualifiedName() == Minor.Info.FullyQualifiedElementName)
                {
                   Elements.Add(new Minor(child));
                }
                else
                {
                   Elements.Add(new UndefinedElement(child));
                }
            }
        }
    }

}
