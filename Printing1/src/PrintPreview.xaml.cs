using System.Windows;
using System.Windows.Documents;


namespace Printing1
{
    public partial class PrintPreview : Window
    {
        public PrintPreview()
        {
            // Builds documentViewer from the XAML; the Document property depends on it.
            InitializeComponent();
        }

        /// <summary>
        /// Implementation property for an IDocumentPaginatorSource
        /// accessor that can be used to set the value of the 
        /// DocumentViewer.
        /// </summary>
        public IDocumentPaginatorSource Document
        {
            get { return documentViewer.Document; }
            // Assigning replaces what the viewer shows.
            set { documentViewer.Document = value; }
        }
    }
}
