// Stands in for Plugin.Multilingual, which is not served here: the device's language is the process's UI culture.
using System.Globalization;

namespace Plugin.Multilingual
{
    public static class CrossMultilingual
    {
        public static Multilingual Current { get; } = new Multilingual();
    }

    public class Multilingual
    {
        public CultureInfo DeviceCultureInfo => CultureInfo.CurrentUICulture;
    }
}
