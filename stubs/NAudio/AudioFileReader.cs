// Stand-in for NAudio's AudioFileReader (NAudio package), which is served only in NAudio packages
// that cannot be used here. It reads a WAV file with NAudio.Core's WaveFileReader and gives IEEE
// float samples; mu-law, which the program records and NAudio would decode through Windows' ACM,
// is decoded with NAudio.Codecs.MuLawDecoder.
using System;
using NAudio.Codecs;

namespace NAudio.Wave
{
    public class AudioFileReader : WaveStream, ISampleProvider
    {
        private readonly WaveFileReader source;
        private readonly int sourceBytesPerSample;
        private readonly WaveFormat waveFormat;
        private byte[] sourceBuffer = new byte[0];

        public AudioFileReader(string fileName)
        {
            // This stub always reads the file as WAV. NAudio's AudioFileReader picks a reader by
            // file extension, so it also opens MP3 and AIFF.
            source = new WaveFileReader(fileName);
            sourceBytesPerSample = source.WaveFormat.BitsPerSample / 8;
            waveFormat = WaveFormat.CreateIeeeFloatWaveFormat(source.WaveFormat.SampleRate, source.WaveFormat.Channels);
        }

        public override WaveFormat WaveFormat => waveFormat;

        public override long Length => source.Length / sourceBytesPerSample * 4;

        public override long Position
        {
            get { return source.Position / sourceBytesPerSample * 4; }
            set { source.Position = value / 4 * sourceBytesPerSample; }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            var samples = new float[count / 4];
            int read = Read(samples, 0, samples.Length);
            Buffer.BlockCopy(samples, 0, buffer, offset, read * 4);
            return read * 4;
        }

        public int Read(float[] buffer, int offset, int count)
        {
            int bytes = count * sourceBytesPerSample;
            if (sourceBuffer.Length < bytes)
            {
                sourceBuffer = new byte[bytes];
            }
            int samples = source.Read(sourceBuffer, 0, bytes) / sourceBytesPerSample;
            for (int i = 0; i < samples; i++)
            {
                buffer[offset + i] = toFloat(i);
            }
            return samples;
        }

        private float toFloat(int index)
        {
            // Only mu-law, IEEE float and 16-bit samples decode correctly here. NAudio's version
            // also converts 8-, 24- and 32-bit PCM.
            switch (source.WaveFormat.Encoding)
            {
                case WaveFormatEncoding.MuLaw:
                    return MuLawDecoder.MuLawToLinearSample(sourceBuffer[index]) / 32768f;
                case WaveFormatEncoding.IeeeFloat:
                    return BitConverter.ToSingle(sourceBuffer, index * 4);
                default:
                    return BitConverter.ToInt16(sourceBuffer, index * 2) / 32768f;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                source.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
