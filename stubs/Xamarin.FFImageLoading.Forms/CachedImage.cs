// Stands in for Xamarin.FFImageLoading.Forms, which is not served here: an image with its source.
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    /// <summary>
    /// Only holds the source; FFImageLoading would load and cache the image.
    /// </summary>
    public class CachedImage : View
    {
        ImageSource source;

        public ImageSource Source { get => source; set => Set(ref source, value); }
    }
}
