using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.RegistryIDType;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.QualityListType.QualityType
{
    /// <summary>
    /// <c>Score</c> is a class representing a $Score element.
    /// </summary>
    public class Score : ValueElement
    {
        /// <summary>
        /// Key used by QualityType.ElementRefiners to map a Score child to this class.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("Score", Xml_Namespace.Common);

        /// <summary>
        /// <c>Score()</c> creates a new `Score` object.
        /// </summary>
        public Score() 
            : base()
        {
            // A fresh result list per instance, so results recorded on one Score element stay
            // separate from others.
            Results = new List<Library.Classes.Result>();
        }

        /// <summary>
        /// <c>Score(root)</c> creates a new `Score` object from an XElement.
        /// </summary>
        /// <param name="root">An XElement representing the `$Score` object.</param>
        public Score(XElement root)
            : this()
        {
            // Only the node is stored. As a ValueElement it has no refiners and no Parse call
            // here, so the score text is not converted or range-checked in this class.
            RootNode = root;
        }
    }
}
