/*
 * Builds the tab bar: each search page sits in its own navigation stack, titled Letters and Word
 * in Word.
 */
using Xamarin.Forms;

namespace TabbedWordSearch2.Views
{
    public class MainPage : TabbedPage
    {
        public MainPage()
        {
            Children.Add(new NavigationPage(new WordSearch2()) { Title = "Letters" });
            Children.Add(new NavigationPage(new WordInWord2()) { Title = "Word in Word" });
        }
    }
}
