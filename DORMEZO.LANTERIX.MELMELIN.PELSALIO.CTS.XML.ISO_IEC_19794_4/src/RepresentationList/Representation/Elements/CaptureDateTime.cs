/*
 * Holds a CaptureDateTime value element of the FingerImageRecord namespace. Construction from a
 * node first gets an empty Results list by chaining, then keeps the node as RootNode without
 * parsing, and Info supplies the name Representation matches against.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_4.Elements.RepresentationList.Representation.Elements
{
    public class CaptureDateTime : ValueElement
    {
        #region Constructors

        public CaptureDateTime()
        {
            Results = new System.Collections.Generic.List<Library.Classes.Result>();
        }

        public CaptureDateTime(XElement root): this()
        {
            RootNode = root;
        }

        #endregion

        #region Fields

        public static new Xml_Information Info = new Xml_Information("CaptureDateTime", Xml_Namespace.FingerImageRecord);

        #endregion
    }
}
