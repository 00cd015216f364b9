using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefFix;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefFix.SubElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefFix
{
    /// <summary>
    /// For FieldDefFixes documents, the Document will process "linked definitions".  That is, it will consolidates the 
    /// inheritance by taking each new document type and their linked base type and consolidate all the values into 
    /// one, new document inheriting the data from those below it.
    /// </summary>
    [Serializable()]
    public class FieldDefFixesDocumentProcessor : IMrtDocumentProcessor
    {
        /// <summary>
        /// A null document leaves every property null, so a processor built on this one as its
        /// parent is treated as a base.
        /// </summary>
        public FieldDefFixesDocumentProcessor(FieldDefFixesDocument document, FieldDefFixesDocumentProcessor parentProcessor = null)
        {
            if (document == null)
                return;
            else
            {
                this.Document = document;
                this.ParentProcessor = parentProcessor;

                // These start empty so the lists are never null when the document has no
                // FixesElement.
                this.DefinitionsLinked = new List<Definition>();
                this.VirtualDefinitionsLinked = new List<VirtualDefinition>();

                // Refining runs first, so the merge sees the document as changed here.
                RefineCurrentDocument();
                LinkToParent();
            }
        }

        #region Properties
        /// <summary>
        /// Contains all the Definitions at the current inheritance level,
        /// all values below will be found in parents, and
        /// match via EqualTo tests
        /// </summary>
        public List<Definition> DefinitionsLinked { get; protected set; }

        /// <summary>
        /// Genericized document to the feature type.
        /// </summary>
        public FieldDefFixesDocument Document { get; protected set; }

        public bool IsBase
        {
            // A parent with no Definitions and no VirtualDefinitions counts as absent.
            get
            {
                return ParentProcessor == null ||
                    ((ParentProcessor.DefinitionsLinked == null || ParentProcessor.DefinitionsLinked.Count == 0) &&
                     (ParentProcessor.VirtualDefinitionsLinked == null || ParentProcessor.VirtualDefinitionsLinked.Count == 0));
            }
        }

        /// <summary>
        /// To truly be a linked document, you need to go next door.
        /// </summary>
        public FieldDefFixesDocumentProcessor ParentProcessor { get; protected set; }

        public List<VirtualDefinition> VirtualDefinitionsLinked { get; protected set; }
        #endregion

        #region Methods
        protected void LinkToParent()
        {
            if (this.IsBase)
            {
                if (this.Document != null && this.Document.FixesElement != null)
                {
                    // The base shares the document's own lists rather than copies, so a child must
                    // copy them before it changes them.
                    this.DefinitionsLinked = this.Document.FixesElement.ListDefinition;
                    this.VirtualDefinitionsLinked = this.Document.FixesElement.ListVirtualDefinition;
                }
            }
            else
            {
                // These are copies, so the Remove and Add calls below never alter the parent's
                // lists. The entries themselves are still the parent's objects.
                this.DefinitionsLinked = new List<Definition>(ParentProcessor.DefinitionsLinked);
                this.VirtualDefinitionsLinked = new List<VirtualDefinition>(ParentProcessor.VirtualDefinitionsLinked);
                
                // FixesElement must be set on any document that has a non-base parent.
                foreach(var def in Document.FixesElement.ListDefinition)
                {
                    // Only the first match is replaced. Earlier entries from this same document
                    // are in the list too, so a later duplicate replaces them and inherits their
                    // history.
                    var found = this.DefinitionsLinked.FirstOrDefault(dl => dl.EqualTo(def,false,true));
                    if (found != null)
                    {
                        // add everything that matches
                        // since parent already exists, keep it near
                        // only update dl, the parent child cache. 
                        // we are NOT manipulating any real parent structures here
                        def.UpdateInfo.UpdateHistoryWithPreviousInfo(found.UpdateInfo);
                        // The replacement goes to the end, so merged order is not the parent's
                        // order. With a parent holding A, B and a child redefining A, the result
                        // is B, A.
                        this.DefinitionsLinked.Remove(found);
                        this.DefinitionsLinked.Add(def);
                    }
                    else
                    {
                        //add it, is new
                        this.DefinitionsLinked.Add(def);
                    }

                }

                // Virtual definitions merge by the same rules as the definitions above.
                foreach (var def in Document.FixesElement.ListVirtualDefinition)
                {
                    var foundInParent = this.VirtualDefinitionsLinked.FirstOrDefault(dl => dl.EqualTo(def, false, true));
                    if (foundInParent != null)
                    {
                        // add everything that matches
                        // since parent already exists, keep it near
                        // only update dl, the parent child cache. 
                        // we are NOT manipulating any real parent structures here
                        def.UpdateInfo.UpdateHistoryWithPreviousInfo(foundInParent.UpdateInfo);
                        this.VirtualDefinitionsLinked.Remove(foundInParent);
                        this.VirtualDefinitionsLinked.Add(def);
                    }
                    else
                    {
                        //add it, is new
                        this.VirtualDefinitionsLinked.Add(def);
                    }
                }
            }
        }

        /// <summary>
        /// Used to write meaningful data to this instance of the document.
        /// </summary>
        protected void RefineCurrentDocument()
        {
            return;
        }


        #region IMrtDocumentProcessor implementation
        public string DocumentTypeName()
        {
            return FieldDefFixesDocumentProcessor.DocumentType();
        }
        #endregion

        public string ReportContentSummary(bool reportHistory = false)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats.StringMarkup.LineBreakEmbeddedTitle("Linked FieldDef Fixes Report", '.'));

            // The "none" line appears only when both lists are null or empty.
            if ((DefinitionsLinked == null || DefinitionsLinked.Count == 0) && (VirtualDefinitionsLinked == null || VirtualDefinitionsLinked.Count == 0))
                sb.AppendLine("No Linked FieldDef Fixes Found.");
            else
            {
                int chCt;
                if (DefinitionsLinked != null && DefinitionsLinked.Count != 0)
                {
                    sb.AppendLine(String.Format("Total Definitions: {0}", DefinitionsLinked.Count()));

                    foreach (Definition def in DefinitionsLinked)
                    {
                        // Every entry must have a non-null ChildList, Att_Key and Att_Ref. For
                        // virtual entries that means Att_CreateFromRef instead of Att_Ref.
                        chCt = def.ChildList.Count();
                        sb.AppendLine(String.Format("[Key=\"{0}\", Ref=\"{1}\", Number of Children={2}]", def.Att_Key.Values.Value, def.Att_Ref.Values.Value, chCt));

                        if (reportHistory == true)
                            StringParser.AppendLineUnlessEmpty(sb, def.UpdateInfo.Report());
                    }

                    sb.AppendLine();
                }

                if (VirtualDefinitionsLinked != null && VirtualDefinitionsLinked.Count != 0)
                {
                    sb.AppendLine(String.Format("Total VirtualDefintions: {0}", VirtualDefinitionsLinked.Count()));
                    foreach (VirtualDefinition vDef in VirtualDefinitionsLinked)
                    {
                        chCt = vDef.ChildList.Count();
                        sb.AppendLine(String.Format("[Key=\"{0}\", CreateFromRef=\"{1}\", Number of Children={2}]", vDef.Att_Key.Values.Value, vDef.Att_CreateFromRef.Values.Value, chCt));

                        if (reportHistory == true)
                            StringParser.AppendLineUnlessEmpty(sb, vDef.UpdateInfo.Report());
                    }
                    sb.AppendLine();
                }
            }

            // This uses Append rather than AppendLine, so the report ends without a trailing
            // newline.
            sb.Append(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats.StringMarkup.LineBreakEmbeddedTitle("END Linked FieldDef Fixes Report", '.'));

            return sb.ToString();
        }

        /// <summary>
        /// The document type name is the element name of the Fixes root.
        /// </summary>
        public static string DocumentType()
        {
            return MrtDocuments.FieldDefFix.Fixes.ElementName;
        }

        #endregion
    }
}
