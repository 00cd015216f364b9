/*
 * Wraps the member list of a pedigree. Construction stores the node and prefix, then parses
 * children, and the refiner map turns each PedigreeMember name into a new PedigreeMember. Testing
 * runs the inherited checks first and then the two-member rule, which records one result on every
 * run.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Pedigrees.PedigreeType.Elems.PedigreeMembers.Elems.PedigreeMember;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;
using
  DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Pedigrees.PedigreeType.Elems.PedigreeMembers;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Pedigrees.PedigreeType.Elems.PedigreeMembers
{
  public sealed class PedigreeMembers : ContainerElement
  {
    public PedigreeMembers()
    {
      Results = new List<Result>();
      // At least one PedigreeMember child is required here; the count rule below asks for more.
      MandatoryElements = new List<Xml_Information>(1)
      {
        PedigreeMember.Info
      };
    }
    public PedigreeMembers(XElement root, string typeSpecificPrefix) : this()
    {
      RootNode = root;
      Namespace = typeSpecificPrefix;
      // Parse runs only after RootNode and Namespace have been set in the two lines above.
      Parse();
    }
    public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners
    {
      get
      {
        // A new dictionary is built on every read of this property, keyed by element name; each
        // factory receives the child node and the prefix.
        return new Dictionary<string, Func<XElement, string, Element>>
        {
          { PedigreeMember.Info.Name, (child, prefix) => new PedigreeMember(child, prefix) }
        };
      }
    }
    #region Tests

    public override void Test()
    {
      base.Test();
      R85_PedigreeMembers_Has_Atleast_2_Members();
    }

    // A pedigree shall have at least two members
    private void R85_PedigreeMembers_Has_Atleast_2_Members()
    {
      // Reads the count of parsed Elements: zero or one gives an Error result, and two or more
      // give a Message result, so the rule leaves a record either way. For example, a pedigree
      // listing three members produces the Message.
      if (Elements.Count < 2)
      {
        Results.Add(new Result(eLevel.L2, "Quality Check Plan R-085 - A pedigree shall have at least two members.", eResult.Error, ""));
      }
      else
      {
        Results.Add(new Result(eLevel.L2, "Quality Check Plan R-085 - A pedigree shall have at least two members.", eResult.Message, ""));
      }
    }
    #endregion
    public static Xml_Information Info = new Xml_Information("PedigreeMembers", Xml_Namespace.DNADataRecord_ed3);
  }
}
