// Stand-in for the Android head, which can't run here: it gives Xamarin.Forms a platform, starts the
// real App, and drives the current tab's own controls from commands on standard input (see README).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace TabbedWordSearch2.Host
{
    public static class Program
    {
        public static App Start()
        {
            Device.PlatformServices = new PlatformServices();
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            App app = new App();
            foreach (NavigationPage tab in ((TabbedPage)app.MainPage).Children) {
                tab.RootPage.IsPlatformEnabled = true;
            }
            return app;
        }

        public static T Find<T>(Page page) => page.Descendants().OfType<T>().First();

        public static void Click(Page page)
        {
            Button button = Find<Button>(page);
            button.SendClicked();
            while (!button.IsEnabled) {
                Thread.Sleep(10);
            }
        }

        public static void Tap(Page page)
        {
            Image image = Find<Image>(page);
            image.GestureRecognizers.OfType<TapGestureRecognizer>().First().SendTapped(image);
        }

        /// <summary>
        /// The list's rows as its cells show them.
        /// </summary>
        public static List<string> Rows(Page page)
        {
            ListView list = Find<ListView>(page);
            return (list.ItemsSource ?? new object[0]).Cast<object>().Select(item => {
                ViewCell cell = (ViewCell)list.ItemTemplate.CreateContent();
                cell.BindingContext = item;
                return ((Label)cell.View).Text;
            }).ToList();
        }

        public static void Main()
        {
            TabbedPage tabs = (TabbedPage)Start().MainPage;
            MessagingCenter.Subscribe<Page, AlertArguments>(tabs, Page.AlertSignalName, (sender, alert) => {
                Console.WriteLine($"alert: {alert.Title}: {alert.Message}");
                alert.SetResult(true);
            });
            foreach (NavigationPage tab in tabs.Children) {
                Stream image = ((StreamImageSource)Find<Image>(tab.RootPage).Source).Stream(CancellationToken.None).Result;
                Console.WriteLine($"tab: {tab.Title}, info image opens: {image != null}");
            }
            string line;
            while ((line = Console.ReadLine()) != null) {
                string[] command = line.Split(' ', 2);
                Page page = ((NavigationPage)tabs.CurrentPage).RootPage;
                switch (command[0]) {
                    case "tab": tabs.CurrentPage = tabs.Children[int.Parse(command[1]) - 1]; break;
                    case "type": Find<Entry>(page).Text = command.Length > 1 ? command[1] : ""; break;
                    case "click": Click(page); break;
                    case "tap": Tap(page); break;
                    case "exit": ((IMenuItemController)page.ToolbarItems.First(item => item.Text == "Exit")).Activate(); break;
                }
                page = ((NavigationPage)tabs.CurrentPage).RootPage;
                Console.WriteLine($"[{tabs.CurrentPage.Title}] warning: {page.FindByName<Label>("warningLabel").Text}");
                Console.WriteLine($"words: {string.Join(" ", Rows(page))}");
            }
        }
    }

    class SystemResources : ISystemResourcesProvider
    {
        /// <summary>
        /// Returns an empty dictionary, where Android's provider fills in the Device.Styles system
        /// styles such as the title and body styles.
        /// </summary>
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    class PlatformServices : IPlatformServices
    {
        /// <summary>
        /// Reports that no call ever needs marshalling, and BeginInvokeOnMainThread below runs the
        /// action at once on the calling thread; Android's platform services post it to the UI
        /// thread's looper instead.
        /// </summary>
        public bool IsInvokeRequired => false;
        public string RuntimePlatform => Device.Android;
        public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
        public void BeginInvokeOnMainThread(Action action) => action();
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        public Ticker CreateTicker() => throw new NotSupportedException();
        public string GetHash(string input) => throw new NotSupportedException();
        public string GetMD5Hash(string input) => throw new NotSupportedException();
        /// <summary>
        /// Gives 14 for every named size, where Android's platform services return a different size
        /// for each NamedSize, such as Micro or Large.
        /// </summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
        public Color GetNamedColor(string name) => throw new NotSupportedException();
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
        public void OpenUriAction(Uri uri) => throw new NotSupportedException();
        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
        public void QuitApplication() => throw new NotSupportedException();
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
    }
}
