/*
 * Code-behind for a page that unscrambles typed letters into words. The constructor loads the
 * WordRepo's words before any search runs. The button handler cleans the entry, checks its length
 * and wildcard count, then hands the letters to FindWordsAsync. FindWordsAsync shows the repo's
 * matches longest first in the list view.
 */
namespace TabbedWordSearch2.Views {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Threading.Tasks;
    using Acr.UserDialogs;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using TabbedWordSearch2.Model;
    
    
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WordSearch2 : ContentPage {
        
        public WordRepo repo;
        
        public WordSearch2() {
            this.InitializeComponent();
            repo = new WordRepo();
            // Loads the words here so repo.WordDictionary is filled before FindWordsAsync reads
            // it.
            repo.LoadWords();
            var assembly = typeof(MainPage).GetTypeInfo().Assembly;
            infoImage.Source = ImageSource.FromResource
                ("TabbedWordSearch2.infoSymbol.jpg", assembly);
        }
        
        async Task FindWordsAsync(List<char> letters) {
            List<Word> wordList = await repo.FindWordsContainingLetters(letters, repo.WordDictionary);
            // Sort uses Word.CompareTo, so longer words come first; List.Sort is not stable, so
            // words of equal length keep no set order.
            wordList.Sort();
            lView.ItemsSource = wordList;
        }
        
        async void Button_ClickedAsync(object sender, EventArgs e) {
            // Clears earlier results before validation, so a rejected entry leaves the list empty.
            lView.ItemsSource = null;
            // Both empty checks return before the button is disabled, so it stays usable.
            if (letterEntry.Text == null)
            {
                warningLabel.Text = "Please enter a word below";
                return;
            }
            if (letterEntry.Text == "") {
                warningLabel.Text = "Please enter a word below";
                return;
            }
            wordButton.IsEnabled = false;
            int wildcardCounter = 0;
            warningLabel.Text = "";
            List<char> charChecker = letterEntry.Text.ToLower().ToCharArray().ToList();
            // Each '?' becomes '.' and counts as a wildcard. Each space is removed and i stepped
            // back, so the character that shifts into its place is checked too. For example, "ab?
            // cd" becomes a,b,.,c,d with one wildcard.
            for (int i = 0; i < charChecker.Count; i++) {
                if (charChecker[i] == '?') {
                    charChecker.RemoveAt(i);
                    charChecker.Insert(i, '.');
                    wildcardCounter++;
                }
                if (charChecker[i] == ' ') {
                    charChecker.RemoveAt(i);
                    i--;
                }
            }
            // The count is taken after spaces are removed, includes wildcards, and must be 5 to 12
            // inclusive.
            if (charChecker.Count < 13 && charChecker.Count > 4) {
                if (wildcardCounter <= 3) {
                    UserDialogs.Instance.ShowLoading("Loading",
                        MaskType.None);
                    await FindWordsAsync(charChecker);
                    UserDialogs.Instance.HideLoading();
                }
                else {
                    warningLabel.Text = "Sorry, you have entered too many wildcard characters. Please use 3 or less";
                }
            }
            else if (charChecker.Count > 12) {
                warningLabel.Text = "Sorry, you have entered too many characters. Please enter between 5-12 characters";
            }
            else {
                warningLabel.Text = "Sorry, you have entered too few characters. Please enter between 5-12 characters";
            }
            // Re-enables the button once the search finishes or a warning is shown.
            wordButton.IsEnabled = true;
        }

        private void ToolbarItem_Clicked(object sender, EventArgs e)
        {
            // Ends the app by killing its own Android process.
            Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            DisplayAlert("Information", 
                "Enter between 5-12 characters with up to 3 random characters(?) and click 'Find Words!' to unscramble characters into words", "OK");
        }
    }
}
