// Stand-in for the maker's audio exporter library (tsugiAudioExporter), which is not in the
// repository and can't be had: the audio file and its writer, with which the program saves its
// renders. The encoding is handed to libsndfile (Debian package libsndfile1) through P/Invoke.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace tsugiAudioExporter
{
    /// <summary>
    /// Reports how far a file is written. Returning false stops the writing, leaving the file
    /// with the frames written so far.
    /// </summary>
    public delegate bool AudioFileProgress(uint percent, string taskDescriptor);

    /// <summary>
    /// Interleaved samples in -1..1 and how they are stored.
    /// </summary>
    public class AudioFile
    {
        public enum BitDepthType { Signed16 }

        public uint Frames;
        /// <summary>Frames x Channels samples, interleaved.</summary>
        public float[] Data;
        public BitDepthType BitDepth;
        public int Channels;
        public uint SampleRate;
    }

    public static class AudioUtils
    {
        #region libsndfile

        [StructLayout(LayoutKind.Sequential)]
        private struct SF_INFO
        {
            public long frames;
            public int samplerate;
            public int channels;
            public int format;
            public int sections;
            public int seekable;
        }

        private const string LibSndFile = "libsndfile.so.1";

        private const int SFM_WRITE = 0x20;
        private const int SFC_SET_CLIPPING = 0x10C0;

        private const int SF_FORMAT_WAV = 0x010000;
        private const int SF_FORMAT_AIFF = 0x020000;
        private const int SF_FORMAT_RAW = 0x040000;
        private const int SF_FORMAT_FLAC = 0x170000;
        private const int SF_FORMAT_OGG = 0x200000;
        private const int SF_FORMAT_MPEG = 0x230000;
        private const int SF_FORMAT_PCM_16 = 0x0002;
        private const int SF_FORMAT_VORBIS = 0x0060;
        private const int SF_FORMAT_MPEG_LAYER_III = 0x0082;

        [DllImport(LibSndFile)]
        private static extern IntPtr sf_open(string path, int mode, ref SF_INFO sfinfo);
        [DllImport(LibSndFile)]
        private static extern long sf_writef_float(IntPtr sndfile, IntPtr ptr, long frames);
        [DllImport(LibSndFile)]
        private static extern int sf_command(IntPtr sndfile, int command, IntPtr data, int datasize);
        [DllImport(LibSndFile)]
        private static extern IntPtr sf_strerror(IntPtr sndfile);
        [DllImport(LibSndFile)]
        private static extern int sf_close(IntPtr sndfile);

        #endregion

        /// <summary>
        /// Writes the Frames x Channels samples of file to path in the format its extension names:
        /// .aif/.aiff, .flac, .wav and .raw as PCM at BitDepth, .mp3 as MPEG layer III and .ogg as
        /// Vorbis. Samples beyond +-1 are clipped, and isClipOverflow tells whether there were any.
        /// Throws ArgumentException for another extension or too few samples, and IOException when
        /// libsndfile can't write the file.
        /// </summary>
        public static void PutAudioData(string path, AudioFile file, AudioFileProgress progress, out bool isClipOverflow)
        {
            // Signed16 is the only BitDepthType.
            int pcm = SF_FORMAT_PCM_16;
            int format;
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".aif":
                case ".aiff": format = SF_FORMAT_AIFF | pcm; break;
                case ".flac": format = SF_FORMAT_FLAC | pcm; break;
                case ".mp3": format = SF_FORMAT_MPEG | SF_FORMAT_MPEG_LAYER_III; break;
                case ".ogg": format = SF_FORMAT_OGG | SF_FORMAT_VORBIS; break;
                case ".wav": format = SF_FORMAT_WAV | pcm; break;
                case ".raw": format = SF_FORMAT_RAW | pcm; break;
                default: throw new ArgumentException("No audio format has the extension of " + path);
            }

            long samples = (long)file.Frames * file.Channels;
            if (file.Data == null || file.Data.Length < samples)
                throw new ArgumentException("The audio data holds fewer than Frames x Channels samples.");

            isClipOverflow = false;
            for (long i = 0; i < samples && !isClipOverflow; i++)
                isClipOverflow = Math.Abs(file.Data[i]) > 1f;

            SF_INFO info = new SF_INFO { samplerate = (int)file.SampleRate, channels = file.Channels, format = format };
            IntPtr sndfile = sf_open(path, SFM_WRITE, ref info);
            if (sndfile == IntPtr.Zero)
                throw new IOException("Can't write " + path + ": " + Marshal.PtrToStringAnsi(sf_strerror(IntPtr.Zero)));
            // Without this, samples beyond +-1 wrap around in the integer formats.
            sf_command(sndfile, SFC_SET_CLIPPING, IntPtr.Zero, 1);

            GCHandle pinned = GCHandle.Alloc(file.Data, GCHandleType.Pinned);
            try
            {
                const uint chunk = 16384;
                for (uint done = 0; done < file.Frames; )
                {
                    uint count = Math.Min(chunk, file.Frames - done);
                    IntPtr from = new IntPtr(pinned.AddrOfPinnedObject().ToInt64() + (long)done * file.Channels * sizeof(float));
                    if (sf_writef_float(sndfile, from, count) != count)
                        throw new IOException("Can't write " + path + ": " + Marshal.PtrToStringAnsi(sf_strerror(sndfile)));
                    done += count;
                    if (progress != null && !progress((uint)(100L * done / file.Frames), "Writing " + Path.GetFileName(path)))
                        break;
                }
            }
            finally
            {
                pinned.Free();
                sf_close(sndfile);
            }
        }
    }
}
