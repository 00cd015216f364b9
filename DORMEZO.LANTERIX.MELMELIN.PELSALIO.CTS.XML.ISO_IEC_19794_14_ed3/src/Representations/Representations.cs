/*
 * Represents the Representations element of the ed3 DNA data record as a container whose only
 * mapped child kind is Representation, and the parsing constructor stores the node and prefix
 * before calling the inherited Parse.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations
{
    public sealed class Representations : ContainerElement
    {
        public static Xml_Information Info = new("Representations", Xml_Namespace.DNADataRecord_ed3);

        public Representations()
        {
            #region Info Instances
            Results = [];
            // Representation is listed as the mandatory child element.
            MandatoryElements = [Representation.Info];
            #endregion
        }

        public Representations(XElement root, string typeSpecificPrefix) : this()
        {
            // The node and prefix are set before Parse is called.
            RootNode = root;
            Namespace = typeSpecificPrefix;
            Parse();
        }

        #region Properties

        #region Element Based
        public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners
        {
            get
            {
                // A new dictionary is built on each get, mapping the Representation name to a
                // factory that passes on the child and prefix.
                return new()
                { { Representation.Info.Name, (child, prefix) => { return new Representation(child, prefix); } }
                };
            }
        }
        #endregion
        #endregion
    }
}
