using System.Windows;

namespace Ixlavio.Software.Dorn
{
    /// <summary>
    /// Start: übergibt das erste Kommandozeilen-Argument (Projektdatei) an MainWindow.Para
    /// </summary>
    public partial class App : Application
    {
        private void App_Startup(object sender, StartupEventArgs e)
        {
            Dorn.MainWindow.Para = e.Args.Length > 0 ? e.Args[0] : "";
        }
    }
}
