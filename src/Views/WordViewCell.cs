/*
 * A list row holding one label whose text binds by name to the item's word property.
 */
using Xamarin.Forms;

namespace TabbedWordSearch2.Views
{
    public class WordViewCell : ViewCell
    {
        public WordViewCell()
        {
            Label label = new Label();
            label.SetBinding(Label.TextProperty, "word");
            View = label;
        }
    }
}
