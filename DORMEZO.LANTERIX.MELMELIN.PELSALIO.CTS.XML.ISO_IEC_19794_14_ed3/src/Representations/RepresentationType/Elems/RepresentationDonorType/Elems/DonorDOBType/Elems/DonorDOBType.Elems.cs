/*
 * Defines the day, month and year parts of a donor's birth date as leaf value elements. Each one
 * carries an Info with its name in the ed3 namespace, which the parent container uses as its
 * refiner key and in its mandatory list.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.RepresentationDonorType.Elems.DonorDOBType.Elems;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;

public class Day : ValueElement {
    public static Xml_Information Info = new Xml_Information( "Day", Xml_Namespace.DNADataRecord_ed3 );
    public Day() {
        this.Results = new List<DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result>();
    }
    /// <summary>
    /// Unlike the containers, this constructor only stores the node and prefix and calls no Parse;
    /// checking is left to Test.
    /// </summary>
    public Day(XElement root, string typeSpecificPrefix) : this() {
        this.RootNode = root;
        this.Namespace = typeSpecificPrefix;
    }

    /// <summary>
    /// Adds no checks of its own, so validation of the day value is whatever ValueElement.Test
    /// does.
    /// </summary>
    public override void Test() {
        base.Test();
    }
}

public class Month : ValueElement {
    public static Xml_Information Info = new Xml_Information( "Month", Xml_Namespace.DNADataRecord_ed3 );
    public Month() {
        this.Results = new List<DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result>();
    }
    public Month(XElement root, string typeSpecificPrefix) : this() {
        this.RootNode = root;
        this.Namespace = typeSpecificPrefix;
    }

    /// <summary>
    /// Same pattern as Day: month values get no extra range check here.
    /// </summary>
    public override void Test() {
        base.Test();
    }
}

public class Year : ValueElement {
    public static Xml_Information Info = new Xml_Information( "Year", Xml_Namespace.DNADataRecord_ed3 );
    public Year() {
        this.Results = new List<DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result>();
    }
    public Year(XElement root, string typeSpecificPrefix) : this() {
        this.RootNode = root;
        this.Namespace = typeSpecificPrefix;
    }

    public override void Test() {
        base.Test();
    }
}
