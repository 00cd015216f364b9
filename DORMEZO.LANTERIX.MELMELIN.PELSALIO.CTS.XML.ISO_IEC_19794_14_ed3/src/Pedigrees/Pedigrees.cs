/*
 * Top container for pedigrees. It requires at least one Pedigree child and maps the Pedigree name
 * to a new Pedigree for each such child, parsing as soon as the node and prefix are stored. It
 * adds no tests of its own, so Test is the inherited one.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Pedigrees.PedigreeType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Pedigrees
{
  public sealed class Pedigrees : ContainerElement
  {
    
    public Pedigrees()
    {
      Results = new List<Result>();
      MandatoryElements = new List<Xml_Information>(1)
      {
        Pedigree.Info
      };
    }
    public Pedigrees(XElement root, string typeSpecificPrefix) : this()
    {
      RootNode = root;
      Namespace = typeSpecificPrefix;
      Parse();
    }
    /// <summary>
    /// Built fresh on each get; Pedigree is the only name it recognizes.
    /// </summary>
    public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners
    {
      get
      {
        return new Dictionary<string, Func<XElement, string, Element>>
        {
          { Pedigree.Info.Name, (child, prefix) => new Pedigree(child, prefix) }
        };
      }
    }
    public static Xml_Information Info = new Xml_Information("Pedigrees", Xml_Namespace.DNADataRecord_ed3);
  }
}
