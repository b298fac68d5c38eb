/*
 * Enums for audio encoding and channel-count settings.
 */
namespace TelneZo
{
    /// <summary>
    /// Values start at 1, so default zero matches no member.
    /// </summary>
    public enum SoundQuality { G711Mlaw = 1, LinearPCM }

    public enum RecordingMode { Monaural = 1, Stereo }
}
