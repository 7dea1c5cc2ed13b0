namespace Vallerel.Misc.VBS
{
    public partial class App : System.Windows.Application
    {
    }
}
