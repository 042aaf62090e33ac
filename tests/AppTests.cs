/*
 * Drives both tabs of a freshly started app through the host's helpers, checking the result rows,
 * the warnings and the info alert, then calls the repository searches and the word comparison
 * directly. The UI tests type into the entry, click the search button, and read the warning label
 * and the rows as the cells show them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TabbedWordSearch2.Host;
using TabbedWordSearch2.Model;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace TabbedWordSearch2.Tests
{
    public class AppTests
    {
        /// <summary>
        /// Each call starts a new app, so pages share no state between calls. This is why
        /// Search(Tab(1), null) below gets an untouched page.
        /// </summary>
        static Page Tab(int index) => ((NavigationPage)((TabbedPage)Program.Start().MainPage).Children[index]).RootPage;

        static string Search(Page page, string text)
        {
            Program.Find<Entry>(page).Text = text;
            Program.Click(page);
            return page.FindByName<Label>("warningLabel").Text;
        }

        /// <summary>
        /// Passes when word lengths never rise down the list, in any order among equal lengths, and
        /// when every row is one of the expected words; the rows need not include all of them.
        /// </summary>
        static void AssertLongestFirst(List<string> words, params string[] expected)
        {
            Assert.Equal(words.OrderByDescending(word => word.Length), words);
            Assert.Superset(expected.ToHashSet(), words.ToHashSet());
        }

        [Fact]
        public void LettersTabUnscramblesLongestFirstAndWarnsOnBadInput()
        {
            Page page = Tab(0);
            // The wildcard supplies the second s of 'seats' from the letters t, e, a and s.
            Assert.Equal("", Search(page, "t e a ? s"));
            AssertLongestFirst(Program.Rows(page), "seats", "state", "stare", "east", "tea", "at");

            Assert.Equal("Please enter a word below", Search(page, ""));
            Assert.Empty(Program.Rows(page));
            Assert.Contains("too few characters", Search(page, "tea?"));
            Assert.Contains("too many characters", Search(page, "abcdefghijklm"));
            Assert.Contains("too many wildcard characters", Search(page, "ab????"));
        }

        [Fact]
        public void WordTabListsWordsContainingTheTrimmedWordAndWarnsWhenEmpty()
        {
            Page page = Tab(1);
            // The trailing space must not block matches; 'mustard' is expected because it contains
            // 'star' in mid-word.
            Assert.Equal("", Search(page, "Star "));
            AssertLongestFirst(Program.Rows(page), "mustard", "started", "starts", "stare", "start", "star");
            Assert.Equal(6, Program.Rows(page).Count);

            Assert.Equal("Please enter a word", Search(Tab(1), null));
            Assert.Equal("Please enter a word", Search(page, "   "));
        }

        [Fact]
        public void InfoImageShowsInformationAlertOnBothTabs()
        {
            List<string> alerts = new List<string>();
            // MessagingCenter is shared across the process, so the handler is removed before
            // asserting.
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (sender, alert) => alerts.Add(alert.Title));
            Program.Tap(Tab(0));
            Program.Tap(Tab(1));
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            Assert.Equal(new[] { "Information", "Information" }, alerts);
        }

        [Fact]
        public async Task RepoSearchesSpellFromEachLetterOnceAndMatchContainedWords()
        {
            List<string> dictionary = new List<string> { "tea", "teat", "teats", "tease" };
            WordRepo repo = new WordRepo();
            // With exactly t, e and a, no longer word spells. One '.' lets 'teat' take its second
            // t, but 'teats' still lacks an s and 'tease' lacks its second e.
            Assert.Equal(new[] { "tea" }, (await repo.FindWordsContainingLetters("tea".ToList(), dictionary)).Select(word => word.word));
            Assert.Equal(new[] { "tea", "teat" }, (await repo.FindWordsContainingLetters("tea.".ToList(), dictionary)).Select(word => word.word));
            // A plain substring test: 'eat' has the right letters but not the run 'ate', so it is
            // left out.
            Assert.Equal(new[] { "ate", "late" }, repo.FindWordsInWords("ate", new List<string> { "ate", "eat", "late" }).Select(word => word.word));
        }

        [Fact]
        public void WordsCompareLongestFirst()
        {
            Word longer = new Word { word = "stream" }, shorter = new Word { word = "tea" };
            // Both comparisons put the longer word first (-1) and treat equal lengths as equal
            // (0), so 'tea' and 'eat' tie.
            Assert.Equal(new[] { -1, 1, 0 }, new[] { longer.CompareTo(shorter), shorter.CompareTo(longer), shorter.CompareTo(new Word { word = "eat" }) });
            Assert.Equal(new[] { -1, 1, 0 }, new[] { longer.Compare(longer, shorter), longer.Compare(shorter, longer), longer.Compare(shorter, shorter) });
        }
    }
}
