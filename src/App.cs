/*
 * Starts the app with the tabbed main page as its root page.
 */
using Xamarin.Forms;

namespace TabbedWordSearch2
{
    public class App : Application
    {
        public App()
        {
            MainPage = new Views.MainPage();
        }
    }
}
