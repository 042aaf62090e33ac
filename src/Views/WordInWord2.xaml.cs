/*
 * A Xamarin.Forms page that searches a word list for words containing the entered text. The
 * constructor loads the list into a WordRepo once. Pressing the button runs FindWords, which shows
 * the sorted matches, or shows a warning when the entry is empty or blank. The toolbar item ends
 * the app's Android process, and tapping the info image shows a help alert.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;

using Xamarin.Forms;
using TabbedWordSearch2.Model;
using Xamarin.Forms.Xaml;

namespace TabbedWordSearch2.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WordInWord2 : ContentPage
    {
        public WordRepo repo;
        public WordInWord2()
        {
            InitializeComponent();

            repo = new WordRepo();
            // Words load once here, so every later search reuses repo.WordDictionary without
            // reloading.
            repo.LoadWords();
            infoImage.Source = ImageSource.FromResource("TabbedWordSearch2.infoSymbol.jpg");
        }

        void FindWords()
        {
            // Clearing the warning first lets a successful search remove the warning left by an
            // earlier blank one.
            warningLabel.Text = "";

            if (wordEntry.Text != null)
            {
                if (wordEntry.Text.Trim() != "")
                {
                    // The search term is lowercased and trimmed, so surrounding spaces are not
                    // part of the match.
                    List<Word> wordList = repo.FindWordsInWords(wordEntry.Text.Trim().ToLower(), repo.WordDictionary);

                    wordList.Sort();

                    // Each search replaces the whole list, while blank input leaves the previous
                    // results showing.
                    lView2.ItemsSource = wordList;
                }
                else
                {
                    warningLabel.Text = "Please enter a word";
                }
            }
            else
            {
                warningLabel.Text = "Please enter a word";
            }
        }

        void Button_Clicked(object sender, EventArgs e)
        {
            FindWords();

        }

        void ToolbarItem_Clicked(object sender, EventArgs e)
        {
            // This ends the app's own Android process at once rather than navigating away.
            Process.KillProcess(Process.MyPid());

        }

        void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            this.DisplayAlert("Information", "Enter a word and press 'Find Words!' to find all words in our dictionary containing that word", "OK");
        }

    }
}
