// Stands in for Xam.Plugins.Messaging, which is not served here: the device calls and emails.
using Xamarin.Forms;

namespace Plugin.Messaging
{
    public static class CrossMessaging
    {
        public static Messaging Current { get; } = new Messaging();
    }

    public class Messaging
    {
        public PhoneDialer PhoneDialer { get; } = new PhoneDialer();

        public EmailMessenger EmailMessenger { get; } = new EmailMessenger();
    }

    public class PhoneDialer
    {
        public bool CanMakePhoneCall => true;

        /// <summary>
        /// Only records the number in Device.Handed; the plugin hands it to the phone to call.
        /// </summary>
        public void MakePhoneCall(string number)
        {
            Device.Handed.Add("call: " + number);
        }
    }

    public class EmailMessenger
    {
        public bool CanSendEmail => true;

        public void SendEmail(string to)
        {
            Device.Handed.Add("email: " + to);
        }
    }
}
