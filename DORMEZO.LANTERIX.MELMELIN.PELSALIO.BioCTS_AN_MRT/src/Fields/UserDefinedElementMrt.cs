/*
 * Wraps an element matched to a user-defined field definition, built without a parent record, so
 * its children become generic UndefinedElement objects.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Fields
{
    public class UserDefinedElementMrt : ElementMrt
    {
        #region Constructors

        public UserDefinedElementMrt()
        {
        }

        public UserDefinedElementMrt(XElement root, string parseXmlInfoFromRoot, uint recType, FieldDef def) : 
            base(root, recType, def, null) { }

        #endregion
    }
}
