// Stand-in for NAudio's WaveOut (NAudio.WinMM), which needs a Windows sound device.
// A stand-in speaker: it pulls its provider at real-time pace in 100 ms reads, through the
// SynchronizationContext that was current when it was made (as NAudio's window-callback WaveOut
// does), and discards the sound. At the end of the stream it stops and raises PlaybackStopped.
using System;
using System.Threading;

namespace NAudio.Wave
{
    public class WaveOut : IWavePlayer
    {
        private const int bufferMilliseconds = 100;

        private readonly SynchronizationContext context = SynchronizationContext.Current;
        private IWaveProvider provider;
        private Timer timer;
        private readonly object sync = new object();

        public float Volume { get; set; } = 1;
        public PlaybackState PlaybackState { get; private set; } = PlaybackState.Stopped;
        public WaveFormat OutputWaveFormat => provider.WaveFormat;

        public event EventHandler<StoppedEventArgs> PlaybackStopped;

        public void Init(IWaveProvider waveProvider)
        {
            provider = waveProvider;
        }

        public void Play()
        {
            lock (sync)
            {
                if (PlaybackState == PlaybackState.Playing)
                {
                    return;
                }
                PlaybackState = PlaybackState.Playing;
                timer = new Timer(_ => pull(), null, 0, bufferMilliseconds);
            }
        }

        public void Pause()
        {
            end(PlaybackState.Paused);
        }

        public void Stop()
        {
            end(PlaybackState.Stopped);
        }

        public void Dispose()
        {
            Stop();
        }

        private void end(PlaybackState state)
        {
            lock (sync)
            {
                timer?.Dispose();
                timer = null;
                PlaybackState = state;
            }
        }

        private void pull()
        {
            if (context == null)
            {
                read();
            }
            else
            {
                context.Post(_ => read(), null);
            }
        }

        private void read()
        {
            lock (sync)
            {
                if (PlaybackState != PlaybackState.Playing)
                {
                    return;
                }
                WaveFormat format = provider.WaveFormat;
                int bytes = format.AverageBytesPerSecond * bufferMilliseconds / 1000;
                bytes -= bytes % format.BlockAlign;
                if (provider.Read(new byte[bytes], 0, bytes) > 0)
                {
                    return;
                }
                Stop();
            }
            PlaybackStopped?.Invoke(this, new StoppedEventArgs());
        }
    }
}
