// Stand-in for NAudio's WaveIn (NAudio.WinMM), which needs a Windows sound device.
// A stand-in microphone: it records a 440 Hz sine at half scale as 16-bit PCM in the WaveFormat
// asked for, in 100 ms buffers at real-time pace. Like NAudio's window-callback WaveIn, it raises
// its events through the SynchronizationContext that was current when it was made (the UI
// thread); without one, on its own thread.
using System;
using System.Diagnostics;
using System.Threading;

namespace NAudio.Wave
{
    public class WaveIn : IWaveIn
    {
        public const int Frequency = 440;
        public const short Amplitude = short.MaxValue / 2;
        private const int bufferMilliseconds = 100;

        private readonly SynchronizationContext context = SynchronizationContext.Current;
        private Thread thread;
        private volatile bool recording;
        private long sampleIndex;

        public WaveFormat WaveFormat { get; set; } = new WaveFormat(8000, 16, 1);

        public event EventHandler<WaveInEventArgs> DataAvailable;
        public event EventHandler<StoppedEventArgs> RecordingStopped;

        public void StartRecording()
        {
            recording = true;
            thread = new Thread(capture) { IsBackground = true };
            thread.Start();
        }

        public void StopRecording()
        {
            if (!recording)
            {
                return;
            }
            recording = false;
            // Without a context the events run on the capture thread, so it is waited for; with
            // one, they run on the caller's thread and a wait could never end.
            if (context == null)
            {
                thread.Join();
            }
            raise(() => RecordingStopped?.Invoke(this, new StoppedEventArgs()));
        }

        public void Dispose()
        {
            StopRecording();
        }

        private void capture()
        {
            var clock = Stopwatch.StartNew();
            for (long buffers = 1; recording; buffers++)
            {
                long wait = buffers * bufferMilliseconds - clock.ElapsedMilliseconds;
                if (wait > 0)
                {
                    Thread.Sleep((int)wait);
                }
                if (!recording)
                {
                    break;
                }
                byte[] buffer = nextBuffer();
                raise(() => DataAvailable?.Invoke(this, new WaveInEventArgs(buffer, buffer.Length)));
            }
        }

        private byte[] nextBuffer()
        {
            int channels = WaveFormat.Channels;
            int frames = WaveFormat.SampleRate * bufferMilliseconds / 1000;
            var buffer = new byte[frames * channels * 2];
            for (int frame = 0; frame < frames; frame++, sampleIndex++)
            {
                short sample = (short)(Amplitude * Math.Sin(2 * Math.PI * Frequency * sampleIndex / WaveFormat.SampleRate));
                for (int channel = 0; channel < channels; channel++)
                {
                    BitConverter.GetBytes(sample).CopyTo(buffer, (frame * channels + channel) * 2);
                }
            }
            return buffer;
        }

        private void raise(Action action)
        {
            if (context == null)
            {
                action();
            }
            else
            {
                context.Post(_ => action(), null);
            }
        }
    }
}
