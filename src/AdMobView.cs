using Xamarin.Forms;

namespace TabbedWordSearch2
{
    /// <summary>
    /// The ad banner: on the phone the ad service's renderer draws the ad for AdUnitId; here it shows nothing.
    /// </summary>
    public class AdMobView : View
    {
        public string AdUnitId { get; set; }
    }
}
