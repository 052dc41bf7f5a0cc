namespace Printing1
{
	/// <summary>
	/// The application's main entry point. 
	/// </summary>
	public partial class App : System.Windows.Application
	{
	}
}
