/*
 * Models one pedigree. Construction stores the node and prefix, then parses children, turning each
 * recognized name into its typed element through ElementRefiners. Status and members are required,
 * while identifiers, disappearance date and location, comment, request and response are mapped but
 * optional. Testing runs the inherited checks and then rule R-24, which looks into the parsed
 * Response and its ResponseCategory. It writes its result onto that Response rather than onto the
 * pedigree.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.ResponseType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Pedigrees.PedigreeType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Pedigrees.PedigreeType.Elems.PedigreeMembers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Pedigrees.PedigreeType.Elems.PedigreeIds;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Pedigrees.PedigreeType
{
  public sealed class Pedigree : ContainerElement
  {
    
    public Pedigree()
    {
      Results = new List<Result>();
      // Only these two of the eight mapped children are mandatory.
      MandatoryElements = new List<Xml_Information>(2)
      {
        PedigreeStatus.Info,
        Elems.PedigreeMembers.PedigreeMembers.Info
      };
    }
    public Pedigree(XElement root, string typeSpecificPrefix) : this()
    {
      RootNode = root;
      Namespace = typeSpecificPrefix;
      Parse();
    }
    public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners
    {
      get
      {
        // PedigreeIds and PedigreeMembers are written with their full path because each name is
        // both an imported namespace and a class inside it.
        return new Dictionary<string, Func<XElement, string, Element>>
        {
          { Elems.PedigreeIds.PedigreeIds.Info.Name, (child, prefix) => new Elems.PedigreeIds.PedigreeIds(child, prefix) },
          { PedigreeStatus.Info.Name, (child, prefix) => new PedigreeStatus(child, prefix) },
          { DateMissingPersonDisappeared.Info.Name, (child, prefix) => new DateMissingPersonDisappeared(child, prefix) },
          { LocationMissingPersonDisappeared.Info.Name, (child, prefix) => new LocationMissingPersonDisappeared(child, prefix) },
          { PedigreeComment.Info.Name, (child, prefix) => new PedigreeComment(child, prefix) },
          { Elems.PedigreeMembers.PedigreeMembers.Info.Name, (child, prefix) => new Elems.PedigreeMembers.PedigreeMembers(child, prefix) },
          { Request.Info.Name, (child, prefix) => new Request(child, prefix) },
          { Response.Info.Name, (child, prefix) => new Response(child, prefix) }
        };
      }
    }
    #region Tests

    public override void Test()
    {
      // The inherited checks run before rule R-24.
      base.Test();
      R24_Response_Has_Pedigree_Does_Response_Have_RespondingToPedigreeId_Field();
    }

    // Quality Check Plan R-24, If DnaData.Pedigrees.Pedigree.Response.ResponseCategory is "MatchCandidate", the Response field shall contain a RespondingToPedigreeId field
    private void R24_Response_Has_Pedigree_Does_Response_Have_RespondingToPedigreeId_Field()
    {
      // Each of the three early returns below skips the rule silently. A missing Response, a
      // missing ResponseCategory, or a category other than MatchCandidate adds no result anywhere.
      Response? response = GetElementByType<Response>();
      if (response == null)
      {
        return;
      }

      ResponseCategory? responseCategory = response.GetElementByType<ResponseCategory>();
      if (responseCategory == null)
      {
        return;
      }

      if (!responseCategory.Value.Equals("MatchCandidate"))
      {
        return;
      }

      // For example, a Response with category MatchCandidate and no RespondingToPedigreeId gets an
      // Error, and with that child present it gets a Message. Both go into response.Results, so
      // they are reported with the Response, not the Pedigree.
      if (response.GetElementByType<RespondingToPedigreeId>() == null)
      {
        response.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-024 - If DnaData.Pedigrees.Pedigree.Response.ResponseCategory is \"MatchCandidate\", the Response field shall contain a RespondingToPedigreeId field.", eResult.Error, "ResponseCategory was MatchCandidate and there was no RespondingToPedigreeId field present."));
      }
      else
      {
        response.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-024 - If DnaData.Pedigrees.Pedigree.Response.ResponseCategory is \"MatchCandidate\", the Response field shall contain a RespondingToPedigreeId field.", eResult.Message, "ResponseCategory was MatchCandidate and there was a RespondingToPedigreeId field present."));
      }
    }
    #endregion
    public static Xml_Information Info = new Xml_Information("Pedigree", Xml_Namespace.DNADataRecord_ed3);
  }
}
