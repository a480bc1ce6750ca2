/*
 * Lazily creates a single Notification on the first request and hands that same instance to every
 * later caller.
 */
using JalmeTro.MobileLibrary.Notification;

namespace JalmeTro.MobileForms.Managers
{
    public static class NotificationManager
    {
        private static Notification notification;

        public static Notification GetNotification()
        {
            if (notification == null)
            {
                notification = new Notification();
            }
            return notification;
        }
    }
}
