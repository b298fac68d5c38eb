// Stand-in for NAudio's Windows Core Audio device classes (NAudio.Wasapi), which need Windows.
// There is one capture device, the stand-in microphone of WaveIn; its meter reads that signal's
// peak on each of its two channels.
using System.Collections.Generic;
using NAudio.Wave;

namespace NAudio.CoreAudioApi
{
    public enum DataFlow { Capture = 1 }

    public enum Role { Multimedia = 1 }

    public enum DeviceState { Active = 1 }

    public class MMDeviceEnumerator
    {
        private static readonly MMDevice microphone = new MMDevice();

        public MMDevice GetDefaultAudioEndpoint(DataFlow dataFlow, Role role)
        {
            return microphone;
        }

        public IEnumerable<MMDevice> EnumerateAudioEndPoints(DataFlow dataFlow, DeviceState stateMask)
        {
            return new[] { microphone };
        }
    }

    public class MMDevice
    {
        public string ID => "stand-in microphone";

        public AudioMeterInformation AudioMeterInformation { get; } = new AudioMeterInformation();
    }

    public class AudioMeterInformation
    {
        public IReadOnlyList<float> PeakValues { get; } = new[] { (float)WaveIn.Amplitude / short.MaxValue, (float)WaveIn.Amplitude / short.MaxValue };
    }
}
