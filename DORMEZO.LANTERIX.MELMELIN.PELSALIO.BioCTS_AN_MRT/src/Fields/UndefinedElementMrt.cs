/*
 * Wraps an XML element with no field definition and no parent record, so it gets only base tests
 * and all its children become generic UndefinedElement objects.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Fields
{
    /// <summary>
    /// Class UndefinedElementMrt.
    /// Implements the <see cref="ElementMrt" />
    /// </summary>
    /// <seealso cref="ElementMrt" />
    public class UndefinedElementMrt : ElementMrt
    {
        #region Constructors

        public UndefinedElementMrt()
        {
        }

        public UndefinedElementMrt(XElement root, string parseXmlInfoFromRoot, uint recType)
            : base(root, recType, null, null) { }
        #endregion
    }
}
