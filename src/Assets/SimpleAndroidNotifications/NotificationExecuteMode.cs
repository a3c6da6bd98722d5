/*
 * Three execute modes, numbered 0 to 2, for NotificationParams.Mode; Schedule, value 0, is the
 * default for an unset field.
 */
namespace Assets.SimpleAndroidNotifications
{
    public enum NotificationExecuteMode
    {
        Schedule = 0,

        Exact = 1,

        ExactAndAllowWhileIdle = 2
    }
}
