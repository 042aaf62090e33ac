/*
 * Orders Word objects by the length of their word text, longest first, both as a comparer and as
 * their natural order; words of equal length compare as 0.
 */
using System;
using System.Collections.Generic;

namespace TabbedWordSearch2.Model
{
    public class Word : IComparer<Word>, IComparable<Word>
    {
        public string word { get; set; }

        public int Compare(Word x, Word y)
        {
            // A longer x returns -1, so "planet" sorts ahead of "plan".
            if (x.word.Length > y.word.Length) {
                return -1;
            } 
            else if (x.word.Length < y.word.Length) {
                return 1;
            }
            return 0;
        }

        public int CompareTo(Word other)
        {
            if (word.Length > other.word.Length) {
                return -1;
            }
            else if (word.Length < other.word.Length) {
                return 1;
            }
            return 0;
        }
    }
}
