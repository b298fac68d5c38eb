/*
 * Enums for file deletion and forwarding policy.
 */
namespace TelneZo
{
    public enum DeleteMethod { AfterAutomatic = 0, AfterManual, Manual, NonDelete }
    /// <summary>
    /// Starts at 1, unlike DeleteMethod, which starts at 0.
    /// </summary>
    public enum ForwardMode { Manual = 1, Automatic }
}
