/*
 * Records from the default input device into a WAV file in the data folder, using Settings for
 * format and channel count. In μ-law mode (8 kHz) each 16-bit sample is encoded to one byte in
 * code; otherwise 16 kHz 16-bit PCM is written as captured. The constructor runs checkSetDevice,
 * which records the default capture endpoint and starts a dummy capture while idle. StartRecording
 * releases the dummy and creates the writer and the capture. OnDataAvailable appends each buffer
 * until a byte limit derived from the maximum time is reached. StopRecording closes the file and
 * reads its duration back. Level meters are updated when dispLevelMeter is called, from the
 * endpoint's peak values.
 */
using System;
using System.Linq;

using NAudio.Wave;
using NAudio.Codecs;
using NAudio.CoreAudioApi;
using System.IO;
using System.Media;
using System.Windows.Forms;
using static TelneZo.Setting;

namespace TelneZo
{
    class Recording : IDisposable
    {
        private IWaveIn waveIn;

        /// <summary>
        /// A capture running while not recording; StartRecording and Dispose release it.
        /// </summary>
        private IWaveIn waveInDummy;

        private WaveFileWriter writer;
        private MMDevice device;

        private string outputFilename;

        /// <summary>
        /// True once a default capture device was found while idle. Set back to false when the
        /// lookup fails or the recording device disappears.
        /// </summary>
        private bool isSetDevice;

        private bool isRecording;
        private bool isWritten;

        /// <summary>
        /// Byte limit for the data chunk, set in StartRecording from the format and maxRecordTime.
        /// </summary>
        private long maxSize;
        private TimeSpan maxRecordTime;
        private bool isMaxTime = false;

        private LevelMeter leftLevelMeter;
        private LevelMeter rightLevelMeter;

        // サンプルレート
        private const int sampleRateMlaw = 8000;
        private const int sampleRateLinear = 16000;

        // ビットレート
        private const int bitRateMlaw = 8;
        /// <summary>
        /// Used only by getRecordableSeconds, as a divisor together with the channel count.
        /// </summary>
        private const int bitRateLinear = 32;

        // 残しておくディスク空容量
        public const long keepFreeSpace = 100 * 1024 * 1024;

        public LevelMeter LevelMeterLeft
        {
            set
            {
                leftLevelMeter = value;
            }
        }

        public LevelMeter LevelMeterRight
        {
            set
            {
                rightLevelMeter = value;
            }
        }

        /// <summary>
        /// The writer's length counts the data written so far, and drops to 0 after the file is
        /// finalized.
        /// </summary>
        public long WriteSize
        {
            get
            {
                if (writer != null)
                {
                    return writer.Length;
                }
                else
                {
                    return 0;
                }
            }
        }

        public bool IsMaxTime
        {
            get
            {
                return isMaxTime;
            }
        }

        public bool IsSetDevice
        {
            get { return isSetDevice; }
        }

        public event EventHandler<EventArgs> FirstWrite;
        protected virtual void firstWrite(EventArgs e)
        {
            if (FirstWrite != null)
            {
                FirstWrite(this, e);
            }
        }

        public static string GetFileName(DateTime startDate)
        {
            // The file name is the start time down to five fractional-second digits, so a caller
            // holding the returned start time can rebuild it.
            return string.Format("{0:yyyyMMddHHmmssfffff}.wav", startDate);
        }

        /// <summary>
        /// Reset from Settings at every StartRecording, before the capture device is created.
        /// </summary>
        private bool isMlaw = true;

        public Recording(LevelMeter left, LevelMeter right, TimeSpan max)
        {
            // The meters are stored before checkSetDevice, because a failed device lookup writes
            // zeros to them.
            leftLevelMeter = left;
            rightLevelMeter = right;
            maxRecordTime = max;

            // デバイスの確認
            checkSetDevice();
        }

        public void dispLevelMeter()
        {
            if (device == null)
            {
                return;
            }
            // モノラルの場合、左CHと右CH同じ値をセットする
            if (Settings.RecordingMode == RecordingMode.Monaural || device.AudioMeterInformation.PeakValues.Count == 1)
            {
                // Mono mode, or an endpoint reporting one channel, copies channel 0 to both
                // meters; a peak of 0.37 shows as 37 on each.
                int val = (int)(device.AudioMeterInformation.PeakValues[0] * 100);
                leftLevelMeter.Value = val;
                rightLevelMeter.Value = val;
            }
            else if (device.AudioMeterInformation.PeakValues.Count > 1)
            {
                // In stereo, channels 0 and 1 go to the left and right meters. An endpoint
                // reporting no peaks zeroes both.
                leftLevelMeter.Value = (int)(device.AudioMeterInformation.PeakValues[0] * 100);
                rightLevelMeter.Value = (int)(device.AudioMeterInformation.PeakValues[1] * 100);
            }
            else
            {
                leftLevelMeter.Value = 0;
                rightLevelMeter.Value = 0;
            }
        }

        public DateTime StartRecording()
        {
            // キャプチャデバイス取得ダミーを止める
            if (waveInDummy != null)
            {
                waveInDummy.Dispose();
                waveInDummy = null;
            }

            if (Settings.SoundQuality == SoundQuality.G711Mlaw)
            {
                isMlaw = true;
            }
            else
            {
                isMlaw = false;
            }

            var startDate = DateTime.Now;
            // The name comes from the returned start date, so the caller and the file agree on it.
            outputFilename = GetFileName(startDate);

            // The capture of an earlier recording is released before a new one is made.
            if (waveIn != null)
            {
                // The earlier capture is only disposed here; the new one replaces the reference on
                // the next line.
                waveIn.Dispose();
            }
            // Must follow the isMlaw assignment, because the capture format depends on it.
            waveIn = CreateWaveInDevice();

            // ファイルストリームを作成
            if (isMlaw)
            {
                // Channel count is the RecordingMode value cast to int. The μ-law file is 8 kHz
                // with one byte per sample; the linear file is 16 kHz 16-bit PCM, matching the
                // capture format.
                writer = new WaveFileWriter(Path.Combine(Setting.DataPath, outputFilename), NAudio.Wave.WaveFormat.CreateMuLawFormat(sampleRateMlaw, (int)Setting.Settings.RecordingMode));
            }
            else
            {
                writer = new WaveFileWriter(Path.Combine(Setting.DataPath, outputFilename), new WaveFormat(sampleRateLinear, (int)Setting.Settings.RecordingMode));
            }

            // Whole seconds only, since the cast truncates. μ-law mono is 8,000 bytes/s, so 60 s
            // gives 480,000 bytes. Linear mono is 32,000 bytes/s, giving 1,920,000 bytes.
            maxSize = writer.WaveFormat.AverageBytesPerSecond * (long)maxRecordTime.TotalSeconds;

            // ファイルに録音開始
            waveIn.StartRecording();

            // Capture starts only after the writer exists, so the first buffer has somewhere to
            // go.
            isRecording = true;

            return startDate;
        }

        private IWaveIn CreateWaveInDevice()
        {
            var waveIn = new WaveIn();

            if (isMlaw)
            {
                // Capture is always 16-bit PCM; in μ-law mode it runs at 8 kHz, so each sample
                // encodes to one output byte.
                waveIn.WaveFormat = new WaveFormat(sampleRateMlaw, (int)Setting.Settings.RecordingMode);
            }
            else
            {
                waveIn.WaveFormat = new WaveFormat(sampleRateLinear, (int)Setting.Settings.RecordingMode);
            }

            //録音中にサウンドデータが届くたびに呼ばれる処理。届いたサウンドデータをファイルに書き込む
            waveIn.DataAvailable += OnDataAvailable;
            // RecordingStopped closes the file even when capture ends without StopRecording.
            waveIn.RecordingStopped += OnRecordingStopped;
            return waveIn;
        }

        /// <summary>
        /// 録音中に音データが届くたびに呼ばれる処理。届いた音データをファイルに書き込む
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDataAvailable(object sender, WaveInEventArgs e)
        {
            // Buffers that arrive after the writer is closed are ignored.
            if (writer != null)
            {
                if (isMlaw)
                {
                    // Each little-endian 16-bit sample becomes one μ-law byte, so a 1,600-byte
                    // buffer yields 800 bytes. Interleaved stereo samples keep their order.
                    byte[] bMlaw = new byte[e.BytesRecorded / 2];
                    int j = 0;
                    for (int i = 0; i < e.BytesRecorded; i += 2)
                    {   
                        bMlaw[j++] = MuLawEncoder.LinearToMuLawSample(BitConverter.ToInt16(e.Buffer, i));
                    }

                    if (writer.Length < maxSize)
                    {
                        long writeSize;
                        // 「これから書こうとしているデータ＋これまで書き出しているデータ」がmaxSize以上の場合
                        if (writer.Length + e.BytesRecorded / 2 >= this.maxSize)
                        {
                            // Clips the last buffer to hit the limit exactly and flags the maximum
                            // time. With a limit of 480,000, 479,500 bytes written and 800 encoded
                            // bytes, only 500 are written. Later buffers are dropped.
                            writeSize = this.maxSize - writer.Length;
                            isMaxTime = true;
                        }
                        else
                        {
                            writeSize = e.BytesRecorded / 2;
                        }
                        writer.Write(bMlaw, 0, (int)writeSize);
                        // Flushing each buffer keeps the file on disk valid up to the data written
                        // so far.
                        writer.Flush();

                    }

                }
                else
                {
                    if (writer.Length < this.maxSize)
                    {
                        long writeSize;
                        // 「これから書こうとしているデータ＋これまで書き出しているデータ」がmaxSize以上の場合
                        if (writer.Length + e.BytesRecorded >= this.maxSize)
                        {
                            // Same clipping as the μ-law branch, but on the raw captured bytes.
                            writeSize = this.maxSize - writer.Length;
                            isMaxTime = true;
                        }
                        else
                        {
                            writeSize = e.BytesRecorded;
                        }

                        writer.Write(e.Buffer, 0, (int)writeSize);
                        writer.Flush();
                    }
                }

                // FirstWrite fires once per Recording instance, because isWritten is never reset,
                // even when a buffer was dropped.
                if (!isWritten)
                {
                    // Buffers dropped at the limit still count as a write here.
                    firstWrite(new EventArgs());
                    isWritten = true;
                }
            }

        }

        private void OnRecordingStopped(object sender, StoppedEventArgs e)
        {
            // FinalizeWaveFile does nothing once the writer is gone, so this and StopRecording can
            // both call it.
            FinalizeWaveFile();
        }

        public TimeSpan StopRecording()
        {
            TimeSpan result;

            // 録音終了
            if (waveIn != null)
            {
                // NoDriver means the device is already gone and is ignored silently. Other device
                // errors are logged and not rethrown, so the file is still closed.
                try
                {
                    waveIn.StopRecording();
                }
                catch (NAudio.MmException ex)
                {
                    if (ex.Result != NAudio.MmResult.NoDriver)
                    {
                        ApplicationLog.Put("Recording_StopRecording waveIn録音停止失敗", ex);
                    }
                }

            }

            FinalizeWaveFile();
            isRecording = false;

            // Needs an earlier StartRecording, since it reopens outputFilename; the duration comes
            // from the closed file's header.
            using (WaveFileReader outputFileReader = new WaveFileReader(Path.Combine(Setting.DataPath, outputFilename)))
            {
                result = outputFileReader.TotalTime;
            }

            return result;
        }

        public void Dispose()
        {
            // Captures are released before the writer, so no buffer arrives after the file is
            // closed.
            if (waveInDummy != null)
            {
                waveInDummy.Dispose();
                waveInDummy = null;
            }

            if (waveIn != null)
            {
                waveIn.Dispose();
                waveIn = null;
            }

            FinalizeWaveFile();
        }

        private void FinalizeWaveFile()
        {
            if (writer != null)
            {
                // Disposing the writer completes the WAV header; later calls find null and do
                // nothing.
                writer.Dispose();
                writer = null;
            }
        }

        // 指定したサイズで録音できる秒数を返す
        static public int getRecordableSeconds(long size)
        {
            // The divisor is bit rate × channels × 1024. μ-law mono gives 8 × 1 × 1024 = 8,192, so
            // a size of 81,920 returns 10. Linear stereo divides by 65,536. The result is
            // truncated.
            if (size <= 0)
            {
                return 0;
            }

            if (Settings.SoundQuality == SoundQuality.G711Mlaw)
                return (int)(size / (bitRateMlaw * (int)Settings.RecordingMode * Math.Pow(2, 10)));
            else
                return (int)(size / (bitRateLinear * (int)Settings.RecordingMode * Math.Pow(2, 10)));
        }

        public bool checkSetDevice()
        {
            var enumerator = new MMDeviceEnumerator();
            MMDevice defaultDevice;
            try
            {
                // Any failure to get a default capture endpoint zeroes the meters, clears
                // isSetDevice and returns false.
                defaultDevice = enumerator.GetDefaultAudioEndpoint(DataFlow.Capture, Role.Multimedia);
                if (isRecording == false)
                {
                    // While recording, the device being recorded is kept, so a change of default
                    // does not redirect the meters.
                    device = defaultDevice;
                }
            }
            catch
            {
                leftLevelMeter.Value = 0;
                rightLevelMeter.Value = 0;
                isSetDevice = false;
                return false;
            }

            if (isRecording)
            {
                // When the default changes during recording, it is still true if the recording
                // device is among the active endpoints. If that device is gone, the capture
                // reference is dropped and false is returned.
                if (defaultDevice.ID != device.ID)
                {
                    foreach (MMDevice mDevice in enumerator.EnumerateAudioEndPoints(DataFlow.Capture, DeviceState.Active).ToList())
                    {
                        if (mDevice.ID == device.ID)
                        {
                            return true;
                        }
                    }
                    this.waveIn = null;
                    isSetDevice = false;
                    return false;
                }
                else
                {
                    return true;
                }

            }
            else
            {
                if (!isSetDevice)
                {
                    // The dummy capture is only restarted on the change from unset to set, so
                    // repeated idle checks leave a running one alone. Any earlier one is stopped
                    // and disposed first.
                    if (this.waveInDummy != null)
                    {
                        this.waveInDummy.StopRecording();
                        this.waveInDummy.Dispose();
                    }

                    this.waveInDummy = new WaveIn();

                    // The dummy always uses the linear 16 kHz format, whatever the sound-quality
                    // setting.
                    this.waveInDummy.WaveFormat = new WaveFormat(sampleRateLinear, (int)Setting.Settings.RecordingMode);
                    this.waveInDummy.StartRecording();
                }
                this.isSetDevice = true;
                return true;
            }
        }
    }
}
