using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace TabbedWordSearch2.Model
{
    /// <summary>
    /// The dictionary shipped with the app (words.txt, one lowercase word a line) and the two searches.
    /// </summary>
    public class WordRepo
    {
        public List<string> WordDictionary { get; set; }

        public void LoadWords()
        {
            WordDictionary = new List<string>();
            Stream stream = typeof(WordRepo).Assembly.GetManifestResourceStream("TabbedWordSearch2.words.txt");
            using (StreamReader reader = new StreamReader(stream)) {
                string line;
                while ((line = reader.ReadLine()) != null) {
                    WordDictionary.Add(line);
                }
            }
        }

        public List<Word> FindWordsInWords(string term, List<string> dictionary)
        {
            List<Word> words = new List<Word>();
            foreach (string entry in dictionary) {
                if (entry.Contains(term)) {
                    words.Add(new Word { word = entry });
                }
            }
            return words;
        }

        /// <summary>
        /// Runs off the calling thread. Each letter spells at most one letter of a word, and each '.'
        /// (a '?' wildcard) any one letter; letters may be left unused.
        /// </summary>
        public Task<List<Word>> FindWordsContainingLetters(List<char> letters, List<string> dictionary)
        {
            return Task.Run(() => {
                List<Word> words = new List<Word>();
                foreach (string entry in dictionary) {
                    List<char> left = new List<char>(letters);
                    bool spelled = true;
                    foreach (char letter in entry) {
                        if (!left.Remove(letter) && !left.Remove('.')) {
                            spelled = false;
                            break;
                        }
                    }
                    if (spelled) {
                        words.Add(new Word { word = entry });
                    }
                }
                return words;
            });
        }
    }
}
