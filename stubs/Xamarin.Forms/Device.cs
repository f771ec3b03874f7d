// Stands in for Xamarin.Forms, which is not served here: the device, an Android phone, and what it was handed.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Xamarin.Forms
{
    public static class Device
    {
        // Lines "alert: TITLE | MESSAGE | BUTTON", "open: URI", "call: NUMBER", "email: ADDRESS", oldest first.
        public static readonly List<string> Handed = new List<string>();

        public static FlowDirection FlowDirection =>
            CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;

        public static void OnPlatform(Action iOS = null, Action Android = null, Action WinPhone = null, Action Default = null)
        {
            (Android ?? Default)?.Invoke();
        }

        public static void OpenUri(Uri uri)
        {
            Handed.Add("open: " + uri.OriginalString);
        }
    }
}
