// Stand-in for Acr.UserDialogs, not served here: the loading indicator is its title on standard output.
using System;

namespace Acr.UserDialogs
{
    public enum MaskType { None }

    public class UserDialogs
    {
        public static UserDialogs Instance { get; } = new UserDialogs();

        public void ShowLoading(string title, MaskType maskType) => Console.WriteLine(title);

        public void HideLoading() { }
    }
}
