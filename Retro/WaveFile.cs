/*
 * Reads and writes RIFF WAVE audio, converting between integer or float samples on disk and an
 * in-memory float array. An instance is built either from a path or from a float buffer ready to
 * be written. With a path, ReadHeader must succeed before ReadData; ReadAll runs the two in that
 * order. ReadHeader walks the chunk list and stores the format fields, the data chunk's byte
 * offset and size, cue points and sampler loops. ReadData then reopens the file, seeks to that
 * stored offset and decodes the whole chunk or a block of frames, averaging each frame's channels
 * into one float. Write emits a fmt chunk (plain PCM, or extensible when a channel mask is set),
 * the data chunk and a LIST/INFO chunk, and every operation records its outcome for
 * GetLastResultText.
 */
using System;
using System.IO;

namespace Retro
{
  public sealed class WaveFile : ICloneable
  {
    /// <summary>
    /// Each reading or writing method returns one of these and also stores it in m_lastResult;
    /// Success is the only value that is not an error.
    /// </summary>
    public enum Result
    {
      FileDoesNotExist,
      CanNotOpenFile,
      CanNotCreateFile,
      WrongFileType,
      WrongRIFFSize,
      UnsupportedReadingFormat,
      UnsupportedWritingFormat,
      HeaderNotRead,
      CanNotReadData,
      NoData,
      Success
    }


    /// <summary>
    /// Values of the format tag in the fmt chunk. For an extensible file, ReadHeader replaces the
    /// tag with the first two bytes of the sub-format GUID, so after a read m_format holds the
    /// underlying code rather than 65534.
    /// </summary>
    public enum WaveFormat
    {
      WAVE_FORMAT_PCM = 1,
      WAVE_FORMAT_IEEE_FLOAT = 3,
      WAVE_FORMAT_EXTENSIBLE = 65534
    }


    /// <summary>
    /// Records how ReadData was last called. Write depends on it: NoRead, the default that the
    /// buffer constructor keeps, writes m_channels channels, while either read kind writes a single
    /// channel because ReadData mixes frames down.
    /// </summary>
    public enum LastRead
    {
      NoRead,
      ReadAll,
      ReadBlock
    }


    /// <summary>
    /// ReadHeader copies raw loop types 0, 1 and 2 directly, maps 3 to 31 to Reserved and anything
    /// higher to SamplerSpecific, so the exact raw number is not kept for those two.
    /// </summary>
    public enum LoopType
    {
      Forward,
      Alternate,
      Backward,
      Reserved,
      SamplerSpecific = 32
    };


    /// <summary>
    /// One 24-byte loop record from the smpl chunk: six 32-bit fields read in this order.
    /// </summary>
    public struct Loop
    {
      public uint    CuePointID;
      public LoopType Type;
      public uint    Start;
      public uint    End;
      public uint    Fraction;
      public uint    PlayCount;
    };


    /// <summary>
    /// One 24-byte entry of the cue chunk: six 32-bit fields read in this order.
    /// </summary>
    public struct CuePoint
    {
      public uint CuePointID;
      public uint Position;
      public uint DataChunkID;
      public uint ChunkStart;
      public uint BlockStart;
      public uint SampleOffset;
    };


    // Speakers are specified in ascending order their bit location within dwChannelMask
    public enum Speakers
    {
      FRONT_LEFT             = 0x1,
      FRONT_RIGHT            = 0x2,
      FRONT_CENTER           = 0x4,
      LOW_FREQUENCY          = 0x8,
      BACK_LEFT              = 0x10,
      BACK_RIGHT             = 0x20,
      FRONT_LEFT_OF_CENTER   = 0x40,
      FRONT_RIGHT_OF_CENTER  = 0x80,
      BACK_CENTER            = 0x100,
      SIDE_LEFT              = 0x200,
      SIDE_RIGHT             = 0x400,
      TOP_CENTER             = 0x800,
      TOP_FRONT_LEFT         = 0x1000,
      TOP_FRONT_CENTER       = 0x2000,
      TOP_FRONT_RIGHT        = 0x4000,
      TOP_BACK_LEFT          = 0x8000,
      TOP_BACK_CENTER        = 0x10000,
      TOP_BACK_RIGHT         = 0x20000
    };


    // Convenience values 
    public enum SpeakerConfigs
    {
      /// <summary>
      /// Each value ORs Speakers bits into a mask suitable for the channelMask constructor
      /// argument; for example STEREO is 0x1 | 0x2 = 0x3 and FIVEPOINT1 is 0x3F.
      /// </summary>
      MONO                   = (int)(Speakers.FRONT_CENTER),
      STEREO                 = (int)(Speakers.FRONT_LEFT | Speakers.FRONT_RIGHT),
      QUAD                   = (int)(Speakers.FRONT_LEFT | Speakers.FRONT_RIGHT | Speakers.BACK_LEFT | Speakers.BACK_RIGHT),
      SURROUND               = (int)(Speakers.FRONT_LEFT | Speakers.FRONT_RIGHT | Speakers.FRONT_CENTER | Speakers.BACK_CENTER),
      FIVEPOINT1             = (int)(Speakers.FRONT_LEFT | Speakers.FRONT_RIGHT | Speakers.FRONT_CENTER | Speakers.LOW_FREQUENCY | Speakers.BACK_LEFT | Speakers.BACK_RIGHT),
      FIVEPOINT1_SURROUND    = (int)(Speakers.FRONT_LEFT | Speakers.FRONT_RIGHT | Speakers.FRONT_CENTER | Speakers.LOW_FREQUENCY | Speakers.SIDE_LEFT | Speakers.SIDE_RIGHT),
      SEVENPOINT1            = (int)(Speakers.FRONT_LEFT | Speakers.FRONT_RIGHT | Speakers.FRONT_CENTER | Speakers.LOW_FREQUENCY | Speakers.BACK_LEFT | Speakers.BACK_RIGHT | Speakers.FRONT_LEFT_OF_CENTER | Speakers.FRONT_RIGHT_OF_CENTER),
      SEVENPOINT1_SURROUND   = (int)(Speakers.FRONT_LEFT | Speakers.FRONT_RIGHT | Speakers.FRONT_CENTER | Speakers.LOW_FREQUENCY | Speakers.SIDE_LEFT | Speakers.SIDE_RIGHT | Speakers.BACK_LEFT | Speakers.BACK_RIGHT)
    };


    /// <summary>
    /// Only stores the path; no file access happens until ReadHeader or ReadAll, and m_rootKey
    /// keeps its field initializer value of 60.
    /// </summary>
    public WaveFile(string fileName)
    {
      m_fileName      = fileName;
      m_bHeaderRead   = false;
      m_lastResult    = Result.Success;
    }


    /// <summary>
    /// Frame count uses integer division, so trailing samples that do not fill a frame are not
    /// counted; 1001 samples with 2 channels give 500 frames and 1000 samples. The header is
    /// flagged as read so GetFormatDescription works, but m_bitDepth stays 0 until Write sets it. A
    /// channels value of 0 makes the division throw.
    /// </summary>
    public WaveFile(float[] data, uint sampleRate, ushort channels, uint channelMask = 0)
    {
      m_fileName      = "";
      m_sampleRate    = sampleRate;
      m_channels      = channels;
      m_channelMask   = channelMask;
      m_rootKey       = 60;
      m_bytes         = 0;
      m_offset        = 0;
      m_numFrames     = (uint)data.Length / channels;
      m_numSamples    = m_numFrames * m_channels;
      m_numLoops      = 0;
      m_numCuePoints  = 0;
      m_bHeaderRead   = true;
      m_bHasMetadata  = false;
      // The caller's array reference is kept as is, so later changes to that array show up in Data
      // and in what Write emits.
      m_data          = data;
      m_lastResult    = Result.Success;
    }


    ~WaveFile()
    {
    }


    /// <summary>
    /// After ReadData this holds one mixed value per frame rather than interleaved samples; after
    /// the buffer constructor it is the array that was passed in.
    /// </summary>
    public float[] Data { get { return m_data; } }
    /// <summary>
    /// ReadHeader sets this to data bytes divided by bytes per sample, but ReadData then overwrites
    /// it with the frame count.
    /// </summary>
    public uint Samples { get { return m_numSamples; } }
    public uint Frames { get { return m_numFrames; } }
    /// <summary>
    /// Declared size of the data chunk, excluding any pad byte.
    /// </summary>
    public uint Bytes { get { return m_bytes; } }
    public ushort Channels { get { return m_channels; } }
    public uint SampleRate { get { return m_sampleRate; } }
    public ushort BitDepth { get { return m_bitDepth; } }
    public byte RootKey { get { return m_rootKey; } }
    public uint NumLoops { get { return m_numLoops; } }
    public Loop[] Loops { get { return m_loops; } }
    public uint NumCuePoints { get { return m_numCuePoints; } }
    public CuePoint[] CuePoints { get { return m_cuePoints; } }
    public LastRead LastReadType { get { return m_lastRead; } }
    /// <summary>
    /// Equals FramesInBlock once ReadData has finished, since the decoded block is mixed to one
    /// value per frame.
    /// </summary>
    public uint SamplesInBlock { get { return m_numSamplesInBlock; } }
    public uint FramesInBlock { get { return m_numFramesInBlock; } }
    public bool HasMetadata { get { return m_bHasMetadata; } }
    public uint MetadadataOffset { get { return m_metadataOffset; } }
    public uint MetadataSize { get { return m_metadataSize; } }
    public string FileName { get { return m_fileName; } }


    public object Clone()
    {
      // MemberwiseClone is shallow, so the clone shares m_data and the loop and cue arrays with
      // the original; writing into one object's Data changes the other's.
      return this.MemberwiseClone();
    }


    /// <summary>
    /// Returns an empty string until a header has been read or the buffer constructor has run. For
    /// example, 16-bit stereo at 44100 Hz with 88200 frames gives "name.wav: 16-bit, stereo, 44100
    /// Hz, 2.000 seconds"; the "N3" format follows the current culture's separators.
    /// </summary>
    public string GetFormatDescription()
    {
      string description = "";

      if (m_bHeaderRead == false) { return description; }

      description = System.IO.Path.GetFileName(m_fileName);

      description += ": " + m_bitDepth.ToString() + "-bit,";
      if (m_channels == 1) { description += " mono,"; }
      else if (m_channels == 2) { description += " stereo,"; }
      else { description += " " + m_channels.ToString() + " channels,"; }
      description += " " + m_sampleRate.ToString() + " Hz,";
      // Float division does not throw, so a zero sample rate yields infinity or NaN seconds
      // instead of an exception.
      float seconds = (float)m_numFrames / (float)m_sampleRate;
      description += " " + seconds.ToString("N3") + " seconds";

      return description;
    }


    /// <summary>
    /// Maps the last stored result to a user-facing message; every error text ends with the path so
    /// the user can see which file failed.
    /// </summary>
    public string GetLastResultText()
    {
      string resultText = "";

      switch (m_lastResult) {
        case Result.FileDoesNotExist:           { resultText = "The wave file could not be found. It may have been renamed, moved or deleted.\n\nPath: " + m_fileName;                                     break; }
        case Result.CanNotOpenFile:             { resultText = "The wave file could not be open. Please check that the path is correct and that you have access rights.\n\nPath: " + m_fileName;  break; }
        case Result.CanNotCreateFile:           { resultText = "The wave file could not be created. Please check that the path is correct and that you have access rights.\n\nPath: " + m_fileName;  break; }
        case Result.WrongFileType:              { resultText = "This is not a wave file or it may have been corrupted.\n\nPath: " + m_fileName;                                                   break; }
        case Result.WrongRIFFSize:              { resultText = "The wave file is corrupted. Its RIFF chunck does not have the right size.\n\nPath: " + m_fileName;                             break; }
        case Result.UnsupportedReadingFormat:   { resultText = "The data in the wave file is in an unsupported format and cannot be read.\n\nPath: " + m_fileName;                               break; }
        case Result.UnsupportedWritingFormat:   { resultText = "The data to write into the wave file is in an unsupported format.\n\nPath: " + m_fileName;                                     break; }
        case Result.HeaderNotRead:              { resultText = "Unable to read the data. The header of the wave file has not been read yet.\n\nPath: " + m_fileName;                        break; }
        case Result.CanNotReadData:             { resultText = "Unable to read the data.\n\nPath: " + m_fileName;                                                                                 break; }
        case Result.NoData:                     { resultText = "There is no data to write.\n\nPath: " + m_fileName;                                                                               break; }
        case Result.Success:                    { resultText = "No error";                                                                                                                         break; }
      }

      return resultText;
    }


    /// <summary>
    /// ReadData runs only after a successful header read, so the value returned is the first
    /// failure or Success.
    /// </summary>
    public Result ReadAll()
    {
      Result result = ReadHeader();

      if (result == Result.Success) {
        result = ReadData();
      }

      return result;
    }


    /// <summary>
    /// Clearing the flag first means that a failed re-read also makes ReadData refuse to run until
    /// a header is read successfully.
    /// </summary>
    public Result ReadHeader()
    {
      m_bHeaderRead = false;

      // File exists?
      if (!File.Exists(m_fileName)) {
        return m_lastResult = Result.FileDoesNotExist;
      }

      // Open file
      uint fileSize = (uint)(new FileInfo(m_fileName).Length);
      // Taken from the file system before opening, so it can be compared with the size declared in
      // the RIFF header.
      FileStream fileStream = null;
      try { fileStream = new FileStream(m_fileName, FileMode.Open, FileAccess.Read); } catch { return m_lastResult = Result.CanNotOpenFile; }

      // Create binary reader
      BinaryReader binaryReader = null;
      try { binaryReader = new BinaryReader(fileStream); } catch { return m_lastResult = Result.CanNotOpenFile; }

      // Read tag: "RIFF" (0x52494646)
      string tag = new string(binaryReader.ReadChars(4));
      if (tag != "RIFF") {
        binaryReader.Close();
        fileStream.Close();
        return m_lastResult = Result.WrongFileType;
      }

      // Read chunk size
      uint riffSize = binaryReader.ReadUInt32();
      // The declared RIFF size must equal the file length minus the 8-byte RIFF header exactly; a
      // 1,000,044-byte file needs riffSize 1,000,036, and any trailing bytes give WrongRIFFSize.
      if (fileSize != riffSize + 8) {
        binaryReader.Close();
        fileStream.Close();
        return m_lastResult = Result.WrongRIFFSize;
      }

      // Read format: "WAVE" (0x57415645)
      tag = new string(binaryReader.ReadChars(4));
      if (tag.ToString() != "WAVE") {
        binaryReader.Close();
        fileStream.Close();
        return m_lastResult = Result.WrongFileType;
      }

      // Counts bytes consumed inside the RIFF payload; it starts at 4 because the WAVE tag has
      // already been read.
      UInt32 position = 4;
      UInt32 chunkSize = 0;
      bool chunkRead;

      // If its an odd sized chunk decrement the data size by 1
      // The pad byte should always be there anyway
      if ((riffSize & 1) == 1) { riffSize--; }

      // Go through the chunks, the first one has to be a "fmt " chunk; bytes too few for a chunk header end the list
      while (position + 8 <= riffSize) {

        // Read sub-chunk marker.
        tag = new string(binaryReader.ReadChars(4));
        // The declared size excludes the 8-byte chunk header and any pad byte; each branch below
        // must leave the stream at the next chunk header.
        chunkSize = binaryReader.ReadUInt32();

        chunkRead = false;

        // Is it the format part of the wave file?
        if (tag == "fmt ")
        {
          // Reads the first 16 bytes of the fmt body, skipping byte rate and block align because
          // both are recomputed from these fields.
          m_format        = binaryReader.ReadUInt16();                 // Offset 0x14 in header
          m_channels      = binaryReader.ReadUInt16();                 // Offset 0x16 in header
          m_sampleRate    = binaryReader.ReadUInt32();                 // Offset 0x18 in header
          binaryReader.BaseStream.Seek(4, SeekOrigin.Current);         // Skip 4 bytes (frame rate) (offset 0x1C in header)
          binaryReader.BaseStream.Seek(2, SeekOrigin.Current);         // Skip 2 bytes (bytes per frame) (offset 0x20 in header)
          m_bitDepth = binaryReader.ReadUInt16();                      // Offset 0x22 in header

          // Extra fields, not used but for the format of an extensible file: the first 2 bytes of its sub-format GUID
          if ((m_format == (UInt16)WaveFormat.WAVE_FORMAT_EXTENSIBLE) && (chunkSize >= 26)) {
            // Skips cbSize (2), valid bits (2) and the channel mask (4) to reach the GUID, whose
            // first two bytes hold the real format code.
            binaryReader.BaseStream.Seek(8, SeekOrigin.Current);
            m_format = binaryReader.ReadUInt16();
            // Skips the rest of the body; for a 40-byte chunk, 16 + 8 + 2 bytes are consumed and
            // this seeks the remaining 14. The chunkSize >= 26 test keeps this offset from going
            // negative.
            binaryReader.BaseStream.Seek(chunkSize - 26, SeekOrigin.Current);
          }
          else if (chunkSize > 16) {
            // Skips any extra fmt bytes beyond the 16 already read, for example the 2-byte cbSize
            // when chunkSize is 18.
            binaryReader.BaseStream.Seek(chunkSize - 16, SeekOrigin.Current);
          }

          // Setting the flag stops the generic skip below from seeking past this chunk a second
          // time. Only bit depths of 8, 16, 24 and 32 pass the check that follows.
          chunkRead = true;

          // Valid bit depth?
          if ((m_bitDepth != 16) && (m_bitDepth != 8) && (m_bitDepth != 24) && (m_bitDepth != 32)) {
            binaryReader.Close();
            fileStream.Close();
            return m_lastResult = Result.UnsupportedReadingFormat;
          }
        }

        // Is it the chunk with the raw data?
        else if (tag == "data") {
          // m_offset is the absolute stream position of the first sample byte; ReadData seeks
          // straight to it, so it must be captured before the payload is skipped.
          m_bytes = chunkSize;
          m_offset = (uint)binaryReader.BaseStream.Seek(0, SeekOrigin.Current);

          // If its an odd sized chunk leave of the pad byte
          if ((chunkSize & 1) == 1) { chunkSize++; }

          // Skips the payload plus its pad byte so that the next read lands on a chunk header.
          binaryReader.BaseStream.Seek(chunkSize, SeekOrigin.Current);
          chunkRead = true;
        }

        // Is there CUE points?
        else if (tag == "cue ") {
          // The count is checked against the chunk body, which has 4 count bytes followed by
          // 24-byte entries; chunkSize 52 allows at most (52 - 4) / 24 = 2 cue points, and
          // anything more is treated as corruption.
          m_numCuePoints = (chunkSize >= 4) ? binaryReader.ReadUInt32() : 0;
          if ((chunkSize < 4) || (m_numCuePoints > (chunkSize - 4) / 24)) {
            m_numCuePoints = 0;
            binaryReader.Close();
            fileStream.Close();
            return m_lastResult = Result.WrongFileType;
          }
          // A new array replaces any earlier one, so only the last cue chunk in the file is kept.
          m_cuePoints = new CuePoint[(int)m_numCuePoints];

          for (uint i = 0; i < m_numCuePoints; i++) {
            m_cuePoints[i].CuePointID   = binaryReader.ReadUInt32();
            m_cuePoints[i].Position     = binaryReader.ReadUInt32();
            m_cuePoints[i].DataChunkID  = binaryReader.ReadUInt32();
            m_cuePoints[i].ChunkStart   = binaryReader.ReadUInt32();
            m_cuePoints[i].BlockStart   = binaryReader.ReadUInt32();
            m_cuePoints[i].SampleOffset = binaryReader.ReadUInt32();
          }
          chunkRead = true;
        }  

        // Is there SMPL information?
        else if (tag == "smpl") {

          // If its an odd sized chunk leave of the pad byte
          if ((chunkSize & 1) == 1) { chunkSize++; }

          // The fixed part of smpl is nine 32-bit fields (36 bytes); anything shorter cannot hold
          // the loop count.
          if (chunkSize < 36) {
            binaryReader.Close();
            fileStream.Close();
            return m_lastResult = Result.WrongFileType;
          }

          // Skips manufacturer, product and sample period.
          binaryReader.BaseStream.Seek(12, SeekOrigin.Current);         // Skip 12 bytes (offset 0x4C in header)
          // MIDI unity note; only the low byte of the 32-bit field is kept.
          m_rootKey = (byte)binaryReader.ReadUInt32();                  // Offset 0x54 in header
          // Skips pitch fraction, SMPTE format and SMPTE offset.
          binaryReader.BaseStream.Seek(12, SeekOrigin.Current);         // Skip 12 bytes
          m_numLoops = binaryReader.ReadUInt32();                       // Offset 0x64 in header
          // Size of the sampler-specific data, read only to advance the stream; the final seek
          // accounts for those bytes.
          binaryReader.ReadUInt32();
          // Loops must fit after the 36-byte header; chunkSize 60 allows (60 - 36) / 24 = 1 loop.
          if (m_numLoops > (chunkSize - 36) / 24) {
            m_numLoops = 0;
            binaryReader.Close();
            fileStream.Close();
            return m_lastResult = Result.WrongFileType;
          }
          m_loops = new Loop[(int)m_numLoops];

          for (UInt16 i = 0; i < m_numLoops; i++) {
            m_loops[i].CuePointID = binaryReader.ReadUInt32();
            
            UInt32 type = binaryReader.ReadUInt32();
            if (type == 0) { m_loops[i].Type = LoopType.Forward; }
            else if (type == 1) { m_loops[i].Type = LoopType.Alternate; }
            else if (type == 2) { m_loops[i].Type = LoopType.Backward; }
            else if ((type >= 3) && (type <= 31)) { m_loops[i].Type = LoopType.Reserved; }
            else { m_loops[i].Type = LoopType.SamplerSpecific; }

            m_loops[i].Start        = binaryReader.ReadUInt32();
            m_loops[i].End          = binaryReader.ReadUInt32();
            m_loops[i].Fraction     = binaryReader.ReadUInt32();
            m_loops[i].PlayCount    = binaryReader.ReadUInt32();
          }
          // Skips the sampler data and pad left after the loops; chunkSize 68 with one loop seeks
          // 68 - 36 - 24 = 8 bytes.
          binaryReader.BaseStream.Seek(chunkSize - 36 - m_numLoops * 24, SeekOrigin.Current);
          chunkRead = true;
        }

        // Not a chunk that we want to read... just skip it
        if (!chunkRead) {
          // Unknown chunks are skipped together with their pad byte so the walk stays aligned.
          if ((chunkSize & 1) == 1) { chunkSize++; }
          binaryReader.BaseStream.Seek(chunkSize, SeekOrigin.Current);
        }

        // Advances by the body plus its 8-byte header; data, smpl and skipped chunks have already
        // been rounded up to even here.
        position += chunkSize + 8;
      }

      // Number of samples
      m_numSamples = (uint)(m_bytes / (m_bitDepth / 8));
      // Derived from the data chunk size: 176400 bytes at 16 bits is 88200 samples, which is 44100
      // frames in stereo.
      m_numFrames = m_numSamples / m_channels;

      binaryReader.Close();
      fileStream.Close();

      // Set only after the whole chunk list has been parsed, so any early return leaves ReadData
      // disabled.
      m_bHeaderRead = true;

      return m_lastResult = Result.Success;
    }


    /// <summary>
    /// Reads the whole data chunk; offset 0 with size -1 is the pair the overload below treats as
    /// "everything".
    /// </summary>
    public Result ReadData()
    {
      return ReadData(0, -1);
    }


    /// <summary>
    /// Offset and size are counted in frames. Any pair other than (0, -1) is a block read, and the
    /// block counts may shrink if the file ends early.
    /// </summary>
    public Result ReadData(uint offset, int size)
    {
      if (!m_bHeaderRead) {
        return m_lastResult = Result.HeaderNotRead;
      }

      // File exists?
      if (!File.Exists(m_fileName)) {
        return m_lastResult = Result.FileDoesNotExist;
      }

      // Open file
      FileStream fileStream = null;
      try { fileStream = new FileStream(m_fileName, FileMode.Open, FileAccess.Read); } catch { return m_lastResult = Result.CanNotOpenFile; }

      // Create binary reader
      BinaryReader binaryReader = null;
      try { binaryReader = new BinaryReader(fileStream); } catch { return m_lastResult = Result.CanNotOpenFile; }

      uint bytesToRead;
      if ((offset == 0) && (size == -1)) {
        bytesToRead               = m_bytes;
        m_lastRead                = LastRead.ReadAll;
        m_numFramesInBlock        = m_numFrames;
        m_numSamplesInBlock       = m_numFrames * m_channels;
      } else {
        // Converts frames to bytes; 1024 frames of 16-bit stereo are 1024 * 2 * 16 / 8 = 4096
        // bytes.
        bytesToRead               = (uint)(size * m_channels * m_bitDepth / 8);
        m_lastRead                = LastRead.ReadBlock;
        m_numFramesInBlock        = (uint)size;
        m_numSamplesInBlock       = (uint)(size * m_channels);
      }

      // Each call reopens the file, so block reads depend only on the offset stored by ReadHeader
      // and not on any earlier read position.
      binaryReader.BaseStream.Seek(m_offset, SeekOrigin.Begin);
      // Converts the frame offset to bytes past the chunk start; 100 frames of 24-bit stereo are
      // 100 * 2 * 24 / 8 = 600 bytes.
      binaryReader.BaseStream.Seek(offset * m_channels * m_bitDepth / 8, SeekOrigin.Current);

      byte[] rawData = new byte[bytesToRead];

      try {
        // ReadBytes returns fewer bytes than asked for when the stream ends, rather than throwing.
        rawData = binaryReader.ReadBytes((int)bytesToRead);
        // In case data is smaller to read than requested (e.g. end of file)
        if ((m_lastRead == LastRead.ReadBlock) && (rawData.Length != bytesToRead)) {
          // Recounts the block from the bytes actually read; 1000 bytes of 16-bit stereo give 250
          // frames and 500 samples.
          m_numFramesInBlock  = (uint)(rawData.Length / m_channels / (m_bitDepth / 8)); 
          m_numSamplesInBlock = (uint)(rawData.Length / (m_bitDepth / 8)); 
        }
      } catch {
        binaryReader.Close();
        fileStream.Close();
        return m_lastResult = Result.CanNotReadData;
      }

      binaryReader.Close();
      fileStream.Close();

      // Put data into float array
      m_data = new float[m_numSamplesInBlock / m_channels];
      // The output holds one value per frame. Each decoder sums the channel samples of a frame and
      // divides by the channel count, so a stereo frame of 0.5 and -0.5 becomes 0.
      if (m_bitDepth == 8) {
        for (int i = 0; i < (int)m_numFramesInBlock; i++) {
          float sample = 0;
          for (int j = 0; j < m_channels; j++) {
            // 8-bit samples are unsigned and centred on 128; shifting left by 8 puts them on the
            // 16-bit scale, so byte 0 becomes -32768 (-1.0) and byte 255 becomes 32512 (about
            // 0.992).
            short s = (short)((short)((short)rawData[(i * m_channels) + j] - (short)128) << 8);
            sample += s;
          }
          m_data[i] = sample / (32768 * m_channels);
        }
      }

      if (m_bitDepth == 16) {
        for (int i = 0; i < (int)m_numFramesInBlock; i++) {
          float sample = 0;
          for (int j = 0; j < m_channels; j++) {
            int k = 2 * ((i * m_channels) + j);
            // Little-endian 16-bit: the low byte is added first, then the high byte shifted by 8;
            // bytes 00 80 give -32768, which scales to -1.0.
            short s = (short)rawData[k];
            s += (short)((short)rawData[k + 1] << 8);
            sample += s;
          }
          m_data[i] = sample / (32768 * m_channels);
        }
      }

      if (m_bitDepth == 24) {
        for (int i = 0; i < (int)m_numFramesInBlock; i++) {
          float sample = 0;
          for (int j = 0; j < m_channels; j++) {
            int k = 3 * ((i * m_channels) + j);
            // The three bytes are placed in the top 24 bits of a 32-bit word so the sample's sign
            // lands on bit 31; bytes 00 00 80 become 0x80000000, which scales to about -1.0.
            UInt32 s = (UInt32)rawData[k] << 8;
            s += (UInt32)rawData[k + 1] << 16;
            s += (UInt32)rawData[k + 2] << 24;
            sample += (Int32)s / (float)Int32.MaxValue;
          }
          m_data[i] = sample / m_channels;
        }
      }

      if (m_bitDepth == 32) {
        for (int i = 0; i < (int)m_numFramesInBlock; i++) {
          float sample = 0;
          for (int j = 0; j < m_channels; j++) {
            int k = 4 * ((i * m_channels) + j);
            // IEEE float data, including extensible files whose GUID gave code 3, is taken as is;
            // other 32-bit data is treated as little-endian signed integers.
            if (m_format == (UInt16)WaveFormat.WAVE_FORMAT_IEEE_FLOAT) { sample += BitConverter.ToSingle(rawData, k); continue; }
            UInt32 s = (UInt32)rawData[k];
            s += (UInt32)rawData[k + 1] << 8;
            s += (UInt32)rawData[k + 2] << 16;
            s += (UInt32)rawData[k + 3] << 24;
            sample += (Int32)s / (float)Int32.MaxValue;
          }
          m_data[i] = sample / m_channels;
        }
      }

      // After mixing, sample counts equal frame counts; Write decides the channel count from
      // m_lastRead, not from these values.
      m_numSamples           = m_numFrames;
      m_numSamplesInBlock    = m_numFramesInBlock;

      return m_lastResult = Result.Success;
    }


    public Result Write(string fileName, UInt16 bitDepth)
    {
      // The path is replaced before any check, so a failed write still changes FileName and the
      // path shown in error texts.
      m_fileName = fileName;

      // Check bit depth
      switch (bitDepth) {
        case 8:
        case 16:
        case 24:
        case 32:
          if (m_data == null) {
            return m_lastResult = Result.NoData;
          }

          // Open file
          FileStream fileStream = null;
          // FileMode.Create truncates an existing file at that path.
          try { fileStream = new FileStream(fileName, FileMode.Create); } catch { return m_lastResult = Result.CanNotCreateFile; }

          // Create binary writer
          BinaryWriter binaryWriter = null;
          try { binaryWriter = new BinaryWriter(fileStream); } catch { fileStream.Close(); return m_lastResult = Result.CanNotCreateFile; }

          // Number of bytes in one interleaved frame; data read from a file is mixed down to one channel
          m_bitDepth = bitDepth;
          // Buffers from the constructor keep their channel count; data decoded by ReadData holds
          // one value per frame, so it is written as mono.
          UInt16 channels = (m_lastRead == LastRead.NoRead) ? m_channels : (UInt16)1;
          // Bytes per frame; 24-bit stereo gives 2 * 3 = 6.
          UInt32 bytesPerFrame = (UInt32)(channels * (m_bitDepth / 8)); 
          // Size comes from the array length, so interleaved constructor data writes every sample;
          // 1000 values at 16 bits are 2000 bytes.
          UInt32 dataSize = (UInt32)(m_data.Length * (m_bitDepth / 8));

          // Variables and arrays that we use in this function
          char[] riffTag = new char[4] { 'R', 'I', 'F', 'F' };
          char[] waveTag = new char[4] { 'W', 'A', 'V', 'E' };
          char[] fmtTag  = new char[4] { 'f', 'm', 't', ' ' };
          char[] dataTag = new char[4] { 'd', 'a', 't', 'a' };

          char[] listTag = new char[4] { 'L', 'I', 'S', 'T' };
          char[] infoTag = new char[4] { 'I', 'N', 'F', 'O' };
          char[] icmtTag = new char[4] { 'I', 'C', 'M', 'T' };
          // Holds the genre tag IGNR despite its name.
          char[] isgnTag = new char[4] { 'I', 'G', 'N', 'R' };
          char[] isftTag = new char[4] { 'I', 'S', 'F', 'T' };

          // Create strings for the information list
          string iSWCValue   = "Sound generated by DSP Retro from Cylerel (www.cylerel-studio.example)";
          string iSWFValue   = "DSP Retro";
          // Genre text is supplied by Retro.Data.PatchInfo and written as the IGNR value.
          string iGNRValue   = Retro.Data.PatchInfo.GetWaveFileGenre();

          // Sizes count one byte per character plus the terminating zero.
          uint iSWCSize   = (uint)(iSWCValue.Length + 1);
          uint iSWFSize   = (uint)(iSWFValue.Length + 1);
          uint iGNRSize   = GetStringDataSize(iGNRValue);

          // An 8-byte LIST header, 4 bytes for INFO, then three sub-chunks each with an 8-byte
          // header and a padded payload; payloads of 5, 10 and 7 bytes give 8 + 4 + 8 + 6 + 8 + 10
          // + 8 + 8 = 60.
          uint infoListSize  = (uint)(8 + 4 + 8 + GetPaddedSize(iSWCSize) +
                                         8 + GetPaddedSize(iSWFSize) + 
                                         8 + GetPaddedSize(iGNRSize));

          // Calculate chunk size
          UInt32 chunkSize = (uint)(4 + 
                                    8 + 16 + 
                                    8 + GetPaddedSize(dataSize) +
                                    infoListSize);

          // The RIFF size is the WAVE tag (4), the fmt chunk (8 + 16), the data chunk with padding
          // and the LIST chunk; 2000 data bytes with a 60-byte LIST give 2096. An extensible fmt
          // body is 40 bytes rather than 16, hence the extra 24.
          if (m_channelMask != 0) {
            chunkSize += 24;
          }

          // Write everything to file
          binaryWriter.Write(riffTag);                                                      // RIFF tag
          binaryWriter.Write(chunkSize);                                                    // File size
          binaryWriter.Write(waveTag);                                                      // WAVE tag
          binaryWriter.Write(fmtTag);                                                       // Format chunk marker
          // A 40-byte body is the 16 standard bytes, the 2-byte cbSize and 22 extension bytes.
          binaryWriter.Write((UInt32)(m_channelMask == 0 ? 16 : 40));                       // Length of format data, 16 for mono and stereo, 40 for 5.1 or more
          if (m_channelMask == 0) {
            binaryWriter.Write((UInt16)WaveFormat.WAVE_FORMAT_PCM);                         // Type of format: 1 for normal wave file, 0xFFFE for extensible wav file
          } else {
            binaryWriter.Write((UInt16)WaveFormat.WAVE_FORMAT_EXTENSIBLE);                  // Type of format: 1 for normal wave file, 0xFFFE for extensible wav file
          }
          binaryWriter.Write(channels);                                                     // Number of channels
          binaryWriter.Write(m_sampleRate);                                                 // Sample rate
          // Average byte rate; 44100 Hz stereo 16-bit gives 44100 * 4 = 176400.
          binaryWriter.Write(m_sampleRate * bytesPerFrame);                                 // For buffer estimation
          binaryWriter.Write((UInt16)(bytesPerFrame));                                      // Bytes per frame (block size)
          binaryWriter.Write(m_bitDepth);                                                   // Bit depth
          if (m_channelMask != 0) {
            // 22 extension bytes: valid bits (2), channel mask (4) and the sub-format GUID (16).
            binaryWriter.Write((UInt16)22);                                                 // Extra data size
            binaryWriter.Write(m_bitDepth);                                                 // Bits per sample: valid bits per sample 
            binaryWriter.Write(m_channelMask);                                              // Channel mask: speakers used
            // Guid.ToByteArray stores its first three groups little-endian, so the GUID starts
            // with bytes 01 00, which ReadHeader reads back as PCM.
            binaryWriter.Write(KSDATAFORMAT_SUBTYPE_PCM.ToByteArray());                     // GUID: 16 bytes
          }
          binaryWriter.Write(dataTag);                                                      // Data chunk marker
          // The size is written unpadded; the pad byte, when needed, follows the samples.
          binaryWriter.Write(dataSize);                                                     // Buffer size

          // Convert float samples back to raw data
          for (UInt32 i = 0; i < m_data.Length; i++) {

            switch (m_bitDepth) {
              case 8:
                // Maps -1..1 onto unsigned 0..255 with rounding; 0.0 becomes 0.5 + 127.5 = 128 and
                // 1.0 becomes 255.5, which truncates to 255.
                binaryWriter.Write((byte)(0.5f + ((float)Byte.MaxValue / 2) * (m_data[i] + 1)));
                break;

              case 16:
                // Scales by 32767.5 and shifts by -0.5, so 1.0 gives 32767 and -1.0 gives -32768.
                binaryWriter.Write((Int16)(-0.5f + ((float)Int16.MaxValue + 0.5f) * m_data[i]));
                break;

              case 24:
                // Same scaling on the 24-bit range; 1.0 gives 8388607, and only the low three
                // bytes are written, little-endian, which keeps the two's-complement form of
                // negative values.
                Int32 sample24 = (Int32)(-0.5f + ((float)0x007fffff + 0.5f) * m_data[i]);
                binaryWriter.Write((byte)(sample24 & 0x000000ff));
                binaryWriter.Write((byte)((sample24 & 0x0000ff00) >> 8));
                binaryWriter.Write((byte)((sample24 & 0x00ff0000) >> 16));
                break;

              case 32:
                // Computed in double because float cannot represent values near Int32.MaxValue
                // exactly; 1.0 gives 2147483647.
                binaryWriter.Write((Int32)(-0.5 + ((double)Int32.MaxValue + 0.5) * m_data[i]));
                break;
            }
          }
          if (dataSize % 2 == 1) {
            binaryWriter.Write((byte)0);                                                    // Padding byte
          }


          //
          // Chunk with information on the sound
          //

          // Write header
          binaryWriter.Write(listTag);
          // A LIST size excludes its own 8-byte header.
          binaryWriter.Write(infoListSize - 8);
          binaryWriter.Write(infoTag);

          // Write comment tag "ICMT"
          binaryWriter.Write(icmtTag);
          // Each sub-chunk size includes the terminator but not the pad byte, matching how the
          // sizes were summed for infoListSize.
          binaryWriter.Write(iSWCSize);
          // The characters go through the writer's default encoding, and the zero byte written
          // next terminates the string.
          binaryWriter.Write(iSWCValue.ToCharArray());
          binaryWriter.Write((byte)0);                              // Terminating null character
          if (iSWCSize % 2 == 1) {
            binaryWriter.Write((byte)0);                            // Padding byte
          }

          // Write software tag "ISFT"
          binaryWriter.Write(isftTag);
          binaryWriter.Write(iSWFSize);
          binaryWriter.Write(iSWFValue.ToCharArray());
          binaryWriter.Write((byte)0);                              // Terminating null character
          if (iSWFSize % 2 == 1) {
            binaryWriter.Write((byte)0);                            // Padding byte
          }

          // Write genre tag "IGNR"
          binaryWriter.Write(isgnTag);
          binaryWriter.Write(iGNRSize);
          binaryWriter.Write(iGNRValue.ToCharArray());
          binaryWriter.Write((byte)0);                              // Terminating null character
          if (iGNRSize % 2 == 1) {
            binaryWriter.Write((byte)0);                            // Padding byte
          }

          // Closing the writer flushes buffered bytes to the file.
          binaryWriter.Close();
          fileStream.Close();

          return m_lastResult = Result.Success;

        default:
          // Unsupported depths return before the file is created, so no existing file at that path
          // is touched.
          return m_lastResult = Result.UnsupportedWritingFormat;
      }
    }


    /// <summary>
    /// Same rule as the INFO sizes in Write: character count plus one for the terminator.
    /// </summary>
    private UInt32 GetStringDataSize(string text)
    {
      return (uint)(text.Length + 1); // +1 for terminating zero
    }


    /// <summary>
    /// Rounds up to even; 7 becomes 8 and 8 stays 8.
    /// </summary>
    private UInt32 GetPaddedSize(UInt32 size)
    {
      // RIFF alignment requirements are that chunks must start on a word boundary, where words are defined to be 2 bytes. Therefore, if a data chunk is an odd number of bytes, a padding byte will be inserted at the end of the chunk
      if (size % 2 == 1) { size++; }
      return size;
    }


    /// <summary>
    /// Returns a new array with the same length and values as Data, so the caller can modify it
    /// without changing this object.
    /// </summary>
    public float[] GetChannelData(int channel) {
      int length = m_data.Length;
      float[] data = new float[length];
      for (int i = 0; i < length; i++) {
        data[i] = m_data[i];
      }
      return data;
    }


    /// <summary>
    /// Uses each cue's Position unless it is zero, then falls back to SampleOffset. The result is
    /// sorted, so its order no longer matches CuePoints; Position 0 with offset 500 plus Position
    /// 200 gives {200, 500}. With no cue chunk read, the count is 0 and an empty array is returned.
    /// </summary>
    public UInt32[] GetCuePointsOffsets() {
      UInt32[] availableMarks = new UInt32[m_numCuePoints];
      for (UInt32 i = 0; i < m_numCuePoints; i++) {
        WaveFile.CuePoint mark = m_cuePoints[i];
        if (mark.Position != 0) {
          availableMarks[i] = mark.Position; 
        } else {
          availableMarks[i] = mark.SampleOffset;
        }
      }
      System.Array.Sort(availableMarks);
      return availableMarks;
    }


    private void DumpHeader()
    {
    }


    private UInt32            m_sampleRate;
    private UInt16            m_bitDepth;
    private UInt16            m_channels;
    /// <summary>
    /// Format code after ReadHeader's extensible substitution; ReadData checks it only to tell
    /// float data from integer data at 32 bits.
    /// </summary>
    private UInt16            m_format;
    /// <summary>
    /// Set only by the buffer constructor; a nonzero value makes Write emit the extensible fmt
    /// layout with this mask.
    /// </summary>
    private UInt32            m_channelMask;
    private UInt32            m_bytes;
    /// <summary>
    /// Absolute file position of the data chunk's first sample byte, recorded by ReadHeader and
    /// used by every ReadData call.
    /// </summary>
    private UInt32            m_offset;
    private UInt32            m_numSamples;
    private UInt32            m_numFrames;
    private UInt32            m_numLoops;
    private Loop[]            m_loops;
    private UInt32            m_numCuePoints;
    private CuePoint[]        m_cuePoints;
    private byte              m_rootKey = 60;                    // MIDI note "C4"
    private LastRead          m_lastRead;
    private UInt32            m_numSamplesInBlock;
    private UInt32            m_numFramesInBlock;
    private bool              m_bHeaderRead;
    private float[]           m_data;
    private bool              m_bHasMetadata;
    private UInt32            m_metadataOffset;
    private UInt32            m_metadataSize;
    private string            m_fileName = "";
    private Result            m_lastResult = Result.Success;
    /// <summary>
    /// Sub-format GUID written in the extensible fmt chunk; its first two bytes encode PCM.
    /// </summary>
    private Guid              KSDATAFORMAT_SUBTYPE_PCM = new Guid("00000001-0000-0010-8000-00aa00389b71");


    // For IS** chunk values, see:  Microsoft EXIF tags http://msdn.microsoft.com/en-us/library/windows/desktop/ee719905.aspx#Tags
  }
}
