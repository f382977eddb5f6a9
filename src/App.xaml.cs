using System.Windows;

namespace beautiful_flower
{
    public partial class App : Application
    {
    }
}
