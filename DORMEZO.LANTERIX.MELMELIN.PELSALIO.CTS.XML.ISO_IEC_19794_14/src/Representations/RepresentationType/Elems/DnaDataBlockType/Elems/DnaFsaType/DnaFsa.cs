/*
 * Parses one DnaFsa element into typed children. After storing the node and prefix, the
 * constructor walks each direct child. By prefixed name it wraps the child as Id, DnaFsaCategory,
 * StorageFormat or BinaryObject, or else as UndefinedElement. Category, storage format and binary
 * object are listed as mandatory, while Id is recognised but not required. No Test override is
 * declared, so testing comes from ContainerElement.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
// ReSharper disable UseObjectOrCollectionInitializer
// ReSharper disable UnusedMember.Local

// ReSharper disable once CheckNamespace
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.DnaFsaType
{
    public sealed class DnaFsa : ContainerElement
    {
        private readonly string _typeSpecificPrefix;

        public DnaFsa()
        {
            Results = new List<Result>();

            // DnaFsaType.Elems.StorageFormat is the one with the ab1/fsa/hid check, not the
            // EpgType class of the same name.
            MandatoryElements = new List<Xml_Information>()
            {
                DnaFsaType.Elems.DnaFsaCategory.Info,
                DnaFsaType.Elems.StorageFormat.Info,
                Common.BinaryObject.Info
            };
        }

        public DnaFsa(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;

            // Parse must follow the field assignments, since Refine combines _typeSpecificPrefix
            // with each name and iterates RootNode.
            Parse();
        }

        protected override void Parse()
        {
            foreach (XElement child in RootNode.Elements())
            {
                Refine(child);
            }
        }

        public void Refine(XElement child)
        {
            // The first matching branch wins. Inside this namespace, Elems resolves to
            // DnaFsaType.Elems, so these are the DnaFsa versions of Id and StorageFormat.
            if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, Elems.Id.Info.Name))
            {
                Elements.Add(new Elems.Id(child, _typeSpecificPrefix));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, Elems.DnaFsaCategory.Info.Name))
            {
                Elements.Add(new Elems.DnaFsaCategory(child, _typeSpecificPrefix));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, Elems.StorageFormat.Info.Name))
            {
                Elements.Add(new Elems.StorageFormat(child, _typeSpecificPrefix));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, BinaryObject.Info.Name))
            {
                Elements.Add(new BinaryObject(child, _typeSpecificPrefix));
            }
            else
            {
                // Children with unexpected names stay in Elements as UndefinedElement instead of
                // being lost.
                Elements.Add(new UndefinedElement(child));
            }
        }

        #region Class Info Vars

        public static Xml_Information Info = new Xml_Information("DnaFsa", Xml_Namespace.DNADataRecord);
        #endregion
    }
}
