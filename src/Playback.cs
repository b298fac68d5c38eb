/*
 * Plays a recorded audio file from the data folder through an NAudio WaveOut device and drives two
 * level meters from the peak samples. The reader is opened in the constructor. Play builds the
 * output device on its first call and chains reader → SampleChannel → MeteringSampleProvider.
 * Pause, Stop, SetCurrentTime and GetCurrentTime all work on the same reader and device. When the
 * file ends before the expected record time, an "after complete" mode starts. In that mode
 * GetCurrentTime advances the reported time by wall-clock time, capped at the record time. Errors
 * caused by a missing speaker dispose the device and raise Stoped.
 */
using System;
using System.IO;
using NAudio.Wave;
using NAudio.Wave.SampleProviders;
using System.Windows.Forms;

namespace TelneZo
{
    class Playback : IDisposable
    {
        private IWavePlayer waveOut;
        private string waveFile;
        /// <summary>
        /// Expected length in seconds, given by the caller; GetCurrentTime never reports more than
        /// this.
        /// </summary>
        private double recordTime;

        private AudioFileReader reader;

        /// <summary>
        /// Replaced each time createInputStream builds a new chain, so it always targets the
        /// current SampleChannel.
        /// </summary>
        private Action<float> setVolumeDelegate;

        private LevelMeter leftLevelMeter;
        private LevelMeter rightLevelMeter;

        // 最終カウントした時刻
        private DateTime lastTimeDate;

        // 録音時間を過ぎて再生をし続けているフラグ
        private bool isAfterComplete = false;

        // 再生が停止された
        public event EventHandler Stoped;
        protected virtual void PlaybackStoped(EventArgs e)
        {
            if (Stoped != null)
            {
                Stoped(this, e);
            }
        }

        // 再生が完了した
        protected virtual void PlaybackCompleted(EventArgs e)
        {
            // Starts the wall-clock count from zero at this moment, so GetCurrentTime reports time
            // beyond the end of the file.
            afterCompleteTime = TimeSpan.Zero;
            lastTimeDate = DateTime.Now;
            isAfterComplete = true;
        }

        public double TotalTime
        {
            get
            {
                if (reader != null)
                {
                    return reader.TotalTime.TotalSeconds;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Wall-clock time counted since the file ran out; GetCurrentTime adds to it on each call.
        /// </summary>
        private TimeSpan afterCompleteTime = TimeSpan.Zero;

        public Playback(string fileName, double totalTime, LevelMeter LevelMeterLeft, LevelMeter LevelMeterRight)
        {
            leftLevelMeter = LevelMeterLeft;
            rightLevelMeter = LevelMeterRight;

            recordTime = totalTime;

            // The reader is opened here, so a missing or unreadable file throws from the
            // constructor, before any device exists.
            waveFile = Path.Combine(Setting.DataPath, fileName);

            reader = new AudioFileReader(waveFile);
        }

        public void Pause()
        {
            // Acts only while playing. A NoDriver error drops the device, so the next Play builds
            // a new one; any other device error is rethrown.
            if (waveOut != null && waveOut.PlaybackState == PlaybackState.Playing)
            {
                try
                {
                    waveOut.Pause();
                }
                catch (NAudio.MmException e)
                {
                    if (e.Result == NAudio.MmResult.NoDriver) // スピーカー無
                    {   
                        waveOut.Dispose();
                        waveOut = null;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
        }

        public bool Play()
        {
            // The device is built lazily and kept between calls; Pause and Stop reuse it.
            if (waveOut == null)
            {
                waveOut = new WaveOut();
                var sampleStream = createInputStream();

                // 生成する
                waveOut.PlaybackStopped += onPlaybackStopped;
                try
                {   
                    waveOut.Init(sampleStream, false);
                }
                catch (NAudio.MmException e)
                {   
                    // BadDeviceId from Init is reported as a missing speaker and raises Stoped;
                    // other errors are shown and logged. In both cases the device is discarded, so
                    // a later Play starts from scratch.
                    if (e.Result == NAudio.MmResult.BadDeviceId) // スピーカー無
                    {
                        Messages.Show(Messages.Error.WS002_NotPlaybackSpeakerDisconnected);
                        PlaybackStoped(new EventArgs());
                    }
                    else
                    {
                        Messages.Show(Messages.Error.WS000_SystemError, "S0201");
                        ApplicationLog.Put("再生開始失敗", e);
                    }
                    waveOut.Dispose();
                    waveOut = null;
                    return false;   // 再生開始を失敗
                }
            }

            if (waveOut != null)
            {
                if (waveOut.PlaybackState == PlaybackState.Playing)
                {   
                    // 再生中だったら何もしない
                    return true;

                }
                else if (reader.CurrentTime >= reader.TotalTime)
                {   
                    // 必要な録音時間が終わっている場合、再生しない
                    isAfterComplete = true;
                    // The device is not started at the end of the file. afterCompleteTime is not
                    // reset here, so a resumed count goes on from its old value: 2 s counted
                    // before a pause and 1 s after gives 3 s.
                    lastTimeDate = DateTime.Now;
                    return true;
                }
            }

            try
            {
                waveOut.Play();
            }
            catch (NAudio.MmException e)
            {
                // At this stage both BadDeviceId and NoDriver count as a missing speaker.
                if (e.Result == NAudio.MmResult.BadDeviceId || e.Result == NAudio.MmResult.NoDriver) // スピーカー無
                {
                    Messages.Show(Messages.Error.WS002_NotPlaybackSpeakerDisconnected);
                    PlaybackStoped(new EventArgs());
                }
                else
                {
                    Messages.Show(Messages.Error.WS000_SystemError, "S0201");
                    ApplicationLog.Put("再生開始失敗", e);
                }

                if (waveOut != null)
                {
                    waveOut.Dispose();
                    waveOut = null;
                }
                return false;

            }
            return true;
        }

        public void Stop()
        {
            if (waveOut != null)
            {
                waveOut.Stop();
                // Rewinds to the start and leaves the after-complete mode. Without a device
                // nothing changes, not even the position.
                reader.Position = 0;
                isAfterComplete = false;
                afterCompleteTime = TimeSpan.Zero;
            }
        }

        public void Dispose()
        {
            // The output device is stopped first, so it reads no more from the reader.
            if (waveOut != null)
            {
                waveOut.Dispose();
                waveOut = null;
            }

            if (reader != null)
            {
                reader.Dispose();
                reader = null;
            }
        }

        /// <summary>
        /// スピーカー無しで再生不能なときのdispose用
        /// </summary>
        public void WaveOutDispose()
        {
            // Releases only the output device. The reader stays open, so Play can build a new
            // device on the same file.
            if (waveOut != null)
            {
                waveOut.Dispose();
                waveOut = null;
            }
        }

        public TimeSpan GetCurrentTime()
        {
            // Returns zero when there is no device, whatever the reader's position.
            if (waveOut == null)
            {
                return TimeSpan.Zero;
            }

            if (isAfterComplete)
            {
                DateTime currentDateTime = DateTime.Now;
                // The elapsed time is measured from the last call, so the total does not depend on
                // how often this is polled.
                afterCompleteTime = afterCompleteTime.Add(currentDateTime - lastTimeDate);
                lastTimeDate = currentDateTime;

                leftLevelMeter.Value = 0;
                rightLevelMeter.Value = 0;

                // Example: TotalTime 58 s, recordTime 60 s and 1.5 s counted gives 59.5 s. Once
                // 2.5 s or more is counted, the result stays at 60 s.
                if (TotalTime + afterCompleteTime.TotalSeconds >= recordTime)
                {
                    return TimeSpan.FromSeconds(recordTime);
                }
                else
                {
                    return TimeSpan.FromSeconds(TotalTime + afterCompleteTime.TotalSeconds);
                }
            }
            else
            {
                return reader.CurrentTime;
            }

        }

        public void SetCurrentTime(TimeSpan currentTime)
        {
            if (reader != null)
            {
                // A seek past the end enters the after-complete mode with the surplus already
                // counted. With a 58 s file, seeking to 59 s starts the count at 1 s.
                reader.CurrentTime = currentTime;

                if (reader.CurrentTime >= reader.TotalTime)
                {
                    isAfterComplete = true;
                    afterCompleteTime = currentTime - reader.TotalTime;

                    lastTimeDate = DateTime.Now;
                }
                else
                {
                    isAfterComplete = false;
                    afterCompleteTime = TimeSpan.Zero;
                }
            }
        }

        public PlaybackState GetPlaybackState()
        {   
            // NAudioを初期化 or オブジェクト生成していない (前もって)
            // エラーにしない
            if (waveOut == null)
            {
                return PlaybackState.Stopped;
            }
            else
            {
                return waveOut.PlaybackState;
            }
        }

        private ISampleProvider createInputStream()
        {
            // The true argument makes the channel stereo, so the meter handler can always read
            // index 1, even for a mono file.
            var sampleChannel = new SampleChannel(reader, true);
            setVolumeDelegate = (float vol) => sampleChannel.Volume = vol;
            var meteringProvider = new MeteringSampleProvider(sampleChannel);
            meteringProvider.StreamVolume += onPostVolumeMeter;
            return meteringProvider;
        }

        void onPostVolumeMeter(object sender, StreamVolumeEventArgs e)
        {
            // Peaks are scaled by 100, so a peak of 0.42 shows as 42.
            this.leftLevelMeter.Value = (int)(e.MaxSampleValues[0] * 100);
            this.rightLevelMeter.Value = (int)(e.MaxSampleValues[1] * 100);
        }

        void onPlaybackStopped(object sender, StoppedEventArgs e)
        {
            // Nothing is done once Dispose has cleared the reader.
            if (reader != null)
            {
                // Only a device error can mean a missing speaker; other exceptions end the playback
                // like a normal stop.
                if (e.Exception is NAudio.MmException && ((NAudio.MmException)e.Exception).Result == NAudio.MmResult.NoDriver) // スピーカー無
                {
                    Messages.Show(Messages.Error.WS002_StopPlaybackSpeakerDisconnected);
                    waveOut.Dispose();
                    waveOut = null;

                    PlaybackStoped(new EventArgs());
                }

                // isAfterComplete keeps a later stop event from restarting the wall-clock count.
                if (reader.CurrentTime >= reader.TotalTime && !isAfterComplete)
                {
                    PlaybackCompleted(new EventArgs());
                }
            }
            
        }
    }
}
