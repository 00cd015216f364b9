/*
 * Models a value element read from XML. The parameterless constructor gives it an empty Results
 * list, the XElement constructor chains to it and stores the node without parsing, and the static
 * Info hides the base descriptor with its name under the Common namespace.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_4.Elements
{
    public class NumberOfDistinctPositions : ValueElement
    {
        #region Public Constructors

        public NumberOfDistinctPositions()
        {
            Results = new System.Collections.Generic.List<Library.Classes.Result>();
        }

        public NumberOfDistinctPositions(XElement root): this()
        {
            RootNode = root;
        }

        #endregion

        #region Public Fields

        public static new Xml_Information Info = new Xml_Information("NumberOfDistinctPositions", Xml_Namespace.Common);

        #endregion
    }
}
