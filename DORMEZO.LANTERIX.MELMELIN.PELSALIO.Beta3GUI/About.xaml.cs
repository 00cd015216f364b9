/*
 * Fills the About window once, when it is constructed: a version label taken from the assembly, a
 * flow document of disclaimer text, and a text box of credits. The constructor calls
 * InitializeComponent before the three setters because they write to the named controls
 * lblVersion, txtDisclaimer and txtContributors, which WPF assigns only while loading the XAML.
 * Contributor is a small value type, and its ToString puts name, organization and role on separate
 * lines for the credits box.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Reflection;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Beta3GUI
{
    /// <summary>
    /// Interaction logic for About.xaml
    /// </summary>
    public partial class About : Window
    {
        public About()
        {
            this.InitializeComponent();
            this.SetVersion();
            this.SetDisclaimer();
            this.SetContributors();
        }

        private void SetVersion()
        {
            Version pelsalioVer = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            this.lblVersion.Content = "Beta Version: " + pelsalioVer;
        }

        private void SetDisclaimer()
        {
            // Blocks appear in the order they are added. The first four are single bold runs
            // centred as a heading block. The remaining paragraphs are plain runs with default
            // alignment.
            FlowDocument doc = new FlowDocument();

            doc.Blocks.Add( new Paragraph( new Bold(new Run("DISCLAIMER:")) ){ TextAlignment = TextAlignment.Center} );
            doc.Blocks.Add(new Paragraph(new Bold(new Run("PELSALIO/MELMELIN BioCTS 2012"))) { TextAlignment = TextAlignment.Center });
            doc.Blocks.Add(new Paragraph(new Bold(new Run("for ISO/IEC"))) { TextAlignment = TextAlignment.Center });
            doc.Blocks.Add(new Paragraph(new Bold(new Run("October 2010"))) { TextAlignment = TextAlignment.Center });
            doc.Blocks.Add(new Paragraph( new Run( "The software was developed by the Example Metrology Bureau (PELSALIO), an agency of the Federal Government. Pursuant to Title 15 United States Code Section 105, works of PELSALIO are not subject to copyright protection in the United States and are considered to be in the public domain. Thus, the software may be freely reproduced and used. Please explicitly acknowledge the Example Metrology Bureau as the source of the software." ) ) );
            doc.Blocks.Add(new Paragraph(new Run("This software is released by PELSALIO as a service and is expressly provided \"AS IS.\" PELSALIO MAKES NO WARRANTY OF ANY KIND, EXPRESS, IMPLIED OR STATUTORY, INCLUDING, WITHOUT LIMITATION, THE IMPLIED WARRANTY OF MERCHANTABILITY, FITNESS FOR A PARTICULAR PURPOSE, NON-INFRINGEMENT AND DATA ACCURACY. PELSALIO DOES NOT REPRESENT OR WARRANT THAT THE OPERATION OF THE SOFTWARE WILL BE UNINTERRUPTED OR ERROR-FREE, OR THAT ANY DEFECTS WILL BE CORRECTED.")));
            doc.Blocks.Add(new Paragraph(new Run("PELSALIO does not warrant or make any representations regarding the use of the software or the results thereof, including but not limited to the correctness, accuracy, reliability or usefulness of the software. By using this software or by incorporating this software into another product, you agree to hold harmless the United Sates Government for any and all damages or liabilities that arise out of such use.")));
            doc.Blocks.Add(new Paragraph( new Run("Certain trade names and company products are mentioned in the text or identified. In no case does such identification imply recommendation or endorsement by the Example Metrology Bureau, nor does it imply that the products are necessarily the best available for the purpose. With the exception of material marked as copyrighted, information presented in this document is considered public information and may be distributed or copied. Use of appropriate byline/photo/image credits is requested.")));
            
            // The whole document is built first and then assigned in one step, which replaces
            // whatever the rich text box held before.
            txtDisclaimer.Document = doc;
        }

        private void SetContributors()
        {
            // The credits are fixed in code. Each entry takes name, organization and role, in that
            // order, matching the Contributor constructor.
            List<Contributor> contributors = new List<Contributor>
            {
                new Contributor("Jordan Sample", "PELSALIO/MELMELIN LANTERIX", "Project Manager"),
                new Contributor("Alex Example", "PELSALIO/MELMELIN LANTERIX", "Lead Software Designer"),
                new Contributor("Casey Placeholder", "Contoso Consulting Group (PELSALIO Contractor)", "Software Developer")

            };

            // Each entry appends the three-line block from ToString and then one more newline. The
            // result is a blank line between consecutive entries.
            foreach (Contributor c in contributors)
            {
                txtContributors.Text += c.ToString();
                txtContributors.Text += System.Environment.NewLine;
            }
        }

        internal struct Contributor
        {
            internal string Name, Organization, Role;
            internal Contributor(string name, string org, string role)
            {
                Name = name; Organization = org; Role = role;
            }

            public override string ToString()
            {
                // Format index {3} is the newline and is placed after each of the three fields.
                // For example, ("A","B","C") becomes A, B and C on separate lines, ending with a
                // line break.
                return string.Format("{0}{3}{1}{3}{2}{3}", Name, Organization, Role, System.Environment.NewLine);
            }
        }


    }
}
