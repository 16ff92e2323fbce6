/*
 * Seven notification icon choices, from Bell at zero to GLife at six.
 */
namespace Assets.SimpleAndroidNotifications
{
	public enum NotificationIcon
	{
		Bell,
		Clock,
		Event,
		Heart,
		Message,
		Star,
		GLife
	}
}
