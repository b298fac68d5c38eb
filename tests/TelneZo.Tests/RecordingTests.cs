/*
 * Records and plays real audio through Recording and Playback, with two level meters standing in
 * for the form's. Recording takes wall-clock time, so the tests sleep and check lengths within
 * ranges rather than exactly. The record helper clears the synchronization context for the test
 * thread, and this choice also governs the player that PlaybackPlaysToTheEnd creates later on the
 * same thread.
 */
using System;
using System.IO;
using System.Threading;
using NAudio.Wave;
using Xunit;

namespace TelneZo.Tests
{
    /// <summary>Recording from the microphone and playing back, as FormRecord drives them.</summary>
    public class RecordingTests : IDisposable
    {
        /// <summary>
        /// Both meters are shared by the recorder and the player in a test, and are disposed with
        /// the test instance.
        /// </summary>
        private readonly LevelMeter left = new LevelMeter();
        private readonly LevelMeter right = new LevelMeter();

        public RecordingTests()
        {
            // xUnit makes a new instance for each test, so the settings and folder are reset
            // before each one.
            TestData.Reset();
        }

        /// <summary>
        /// xUnit calls Dispose after each test, which frees the meters.
        /// </summary>
        public void Dispose()
        {
            left.Dispose();
            right.Dispose();
        }

        /// <summary>
        /// This helper records for about the given number of milliseconds with the given maximum
        /// length. It returns the full path of the WAV file, together with the length and the
        /// max-time flag that Recording reports.
        /// </summary>
        private string record(TimeSpan max, int milliseconds, out TimeSpan length, out bool isMaxTime)
        {
            // without a UI context the sound events run, one at a time, on the sound threads
            SynchronizationContext.SetSynchronizationContext(null);
            // Disposing the recording at the end of the block also covers a test that fails
            // partway through.
            using (var recording = new Recording(left, right, max))
            {
                // The file name is derived from the start time that StartRecording returns.
                string fileName = Recording.GetFileName(recording.StartRecording());
                Thread.Sleep(milliseconds);
                length = recording.StopRecording();
                isMaxTime = recording.IsMaxTime;
                return Path.Combine(TestData.Folder, fileName);
            }
        }

        [Theory]
        [InlineData(SoundQuality.G711Mlaw, RecordingMode.Monaural, WaveFormatEncoding.MuLaw, 8000, 8)]
        [InlineData(SoundQuality.LinearPCM, RecordingMode.Stereo, WaveFormatEncoding.Pcm, 16000, 16)]
        public void RecordingWritesTheWaveTheSettingsAskFor(SoundQuality quality, RecordingMode mode, WaveFormatEncoding encoding, int rate, int bits)
        {
            Setting.Settings.SoundQuality = quality;
            Setting.Settings.RecordingMode = mode;

            // A 6-hour maximum is far above the 1.5 s recorded, so the maximum cannot cut this
            // recording short.
            string file = record(TimeSpan.FromHours(6), 1500, out TimeSpan length, out bool isMaxTime);

            using (var wave = new WaveFileReader(file))
            {
                Assert.Equal(encoding, wave.WaveFormat.Encoding);
                Assert.Equal(rate, wave.WaveFormat.SampleRate);
                Assert.Equal(bits, wave.WaveFormat.BitsPerSample);
                // The cast makes Monaural equal 1 channel and Stereo equal 2.
                Assert.Equal((int)mode, wave.WaveFormat.Channels);
                // The length Recording reports must match the time held in the file it wrote.
                Assert.Equal(wave.TotalTime, length);
            }
            // The range allows for the delay in starting and stopping around the 1.5 s sleep.
            Assert.InRange(length.TotalSeconds, 1.2, 1.8);
            Assert.False(isMaxTime);
        }

        [Fact]
        public void RecordingStopsWritingAtTheMaximumTime()
        {
            Setting.Settings.SoundQuality = SoundQuality.LinearPCM;

            // The test records for 1.7 s against a 1-second limit, so writing must stop early.
            string file = record(TimeSpan.FromSeconds(1), 1700, out TimeSpan length, out bool isMaxTime);

            Assert.True(isMaxTime);
            // The cut is exact, not rounded to a buffer boundary.
            Assert.Equal(TimeSpan.FromSeconds(1), length);
            using (var wave = new WaveFileReader(file))
            {
                // The data length equals one second of bytes at the file's own rate. For example,
                // 16 kHz 16-bit mono is 32000 bytes.
                Assert.Equal(wave.WaveFormat.AverageBytesPerSecond, wave.Length);
            }
        }

        [Fact]
        public void RecordableSecondsFollowQualityAndMode()
        {
            // A negative amount of free space gives zero seconds, not a negative number.
            Assert.Equal(0, Recording.getRecordableSeconds(-1));
            // mu-law mono takes 8 KiB a second, linear PCM stereo 64 KiB
            Assert.Equal(1, Recording.getRecordableSeconds(8192));
            Assert.Equal(0, Recording.getRecordableSeconds(8191));
            Setting.Settings.SoundQuality = SoundQuality.LinearPCM;
            Setting.Settings.RecordingMode = RecordingMode.Stereo;
            // The per-second figures are 8192 and 65536, not the byte rates 8000 and 64000 of the
            // formats' WAV headers.
            Assert.Equal(1, Recording.getRecordableSeconds(65536));
            Assert.Equal(0, Recording.getRecordableSeconds(65535));
        }

        [Fact]
        public void PlaybackPlaysToTheEndAndKeepsTimeSoughtPastIt()
        {
            string fileName = Path.GetFileName(record(TimeSpan.FromHours(6), 1000, out TimeSpan length, out _));
            // The play length is made longer than the file. For example, a 1.05 s recording gives
            // 2 + 10 = 12 s, so the time can run past the file's end.
            double recordTime = Math.Ceiling(length.TotalSeconds) + 10;

            // The context cleared in record is still unset here, so the player is not waiting on a
            // message loop that this test never runs.
            using (var playback = new Playback(fileName, recordTime, left, right))
            {
                Assert.True(playback.Play());
                Assert.Equal(PlaybackState.Playing, playback.GetPlaybackState());
                TestData.WaitFor(() => playback.GetPlaybackState() == PlaybackState.Stopped, 5);
                // completed: the time runs on past the end of the file
                Assert.InRange(playback.GetCurrentTime().TotalSeconds, playback.TotalTime, recordTime);

                playback.SetCurrentTime(TimeSpan.FromSeconds(playback.TotalTime + 5));
                // A seek past the file's end is kept rather than clamped to TotalTime.
                Assert.InRange(playback.GetCurrentTime().TotalSeconds, playback.TotalTime + 4.99, playback.TotalTime + 6);

                // a stop for a read failure, not a device error, is taken as a plain stop
                TestData.Call(playback, "onPlaybackStopped", null, new StoppedEventArgs(new IOException("read failed")));
            }
        }

        // the slider with no playback open, as for a recording whose file is missing
        // (opening that form shows a modal message first, so the form is not shown here)
        [Fact]
        public void DraggingTheSliderWithoutPlaybackDoesNothing()
        {
            // The form is made but never shown. The test passes if both handlers return without
            // throwing.
            using (var list = TestData.NewRecordList())
            using (var form = new FormRecord(list))
            {
                TestData.Call(form, "playSlider_SlideDragStart", null, EventArgs.Empty);
                TestData.Call(form, "playSlider_SlideDragEnd", null, EventArgs.Empty);
            }
        }
    }
}
