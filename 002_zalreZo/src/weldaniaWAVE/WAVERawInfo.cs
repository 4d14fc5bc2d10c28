/*
 * Decodes a WAVE fmt subchunk from its raw bytes into read-only properties. The constructor reads
 * eight fields at fixed offsets, copying each out and converting it with BitConverter.
 * BitConverter uses the host's byte order, so it matches WAVE's little-endian layout only on
 * little-endian machines. The overall chunk size is passed in rather than read from the data.
 */
using System;

namespace weldaniaWAVE
{
	///<summary>
	///Contains WAVE raw information.
	///</summary>
	public class WAVERawInfo
    {
        private UInt32 _ChunkSize;
        private string _SubChunk1ID;
        private UInt32 _SubChunk1Size;
        private UInt16 _AudioFormat;
        private UInt16 _NumChannels;
        private UInt32 _SampleRate;
        private UInt32 _ByteRate;
        private UInt16 _BlockAlign;
        private UInt16 _BitsPerSample;

        ///<summary>
        ///Total file size.
        ///</summary>
        public UInt32 ChunkSize { get { return _ChunkSize; } }
        ///<summary>
        ///Contains the letters «fmt». 4 bytes.
        ///</summary>
        public string SubChunk1ID { get { return _SubChunk1ID; } }
        ///<summary>
        ///16 for PCM. Size of the rest of Subchunk which follows this number.
        ///</summary>
        public UInt32 SubChunk1Size { get { return _SubChunk1Size; } }
        ///<summary>
        ///1 =Uncompressed PMC format, 
        ///!= 1 Indicates compression.
        ///</summary>
        public UInt16 AudioFormat { get { return _AudioFormat; } }
        ///<summary>
        ///1 = mono, 2 = sterio.
        ///</summary>
        public UInt16 NumChannels { get { return _NumChannels; } }
        ///<summary>
        ///E.g. 44.100 Hz (44 100).
        ///</summary>
        public UInt32 SampleRate { get { return _SampleRate; } }
        ///<summary>
        ///SampleRate * NumChannels * BitsPerSample/8
        ///</summary>
        public UInt32 ByteRate { get { return _ByteRate; } }
        ///<summary>
        ///NumChannels * BitsPerSample/8
        ///</summary>
        public UInt16 BlockAlign { get { return _BlockAlign; } }
        ///<summary>
        ///8 bits = 8, 16 bits = 16
        ///</summary>
        public UInt16 BitsPerSample { get { return _BitsPerSample; } }

 		public WAVERawInfo(byte[] prmRawData, UInt32 prmChunkSize)
		{
			// This is set before the length check, so ChunkSize is kept even when the data is too
			// short.
			_ChunkSize = prmChunkSize;
            // 24 bytes cover the fields through BitsPerSample. Shorter data leaves SubChunk1ID
            // null and all numeric fields zero. Bytes past 24, such as a format extension, are
            // ignored.
            if (prmRawData.Length >= 24)
            {
                byte[] subChunk1IDBytes = new byte[4];
                Array.Copy(prmRawData, 0, subChunk1IDBytes, 0, 4);
                // The four ID bytes are kept as they are, including any trailing space.
                _SubChunk1ID = System.Text.Encoding.ASCII.GetString(subChunk1IDBytes);

                byte[] subChunk1SizeBytes = new byte[4];
                Array.Copy(prmRawData, 4, subChunk1SizeBytes, 0, 4);
                _SubChunk1Size = BitConverter.ToUInt32(subChunk1SizeBytes, 0);

                byte[] audioFormatBytes = new byte[2];
                Array.Copy(prmRawData, 8, audioFormatBytes, 0, 2);
                _AudioFormat = BitConverter.ToUInt16(audioFormatBytes, 0);

                byte[] numChannelsBytes = new byte[2];
                Array.Copy(prmRawData, 10, numChannelsBytes, 0, 2);
                _NumChannels = BitConverter.ToUInt16(numChannelsBytes, 0);

                byte[] sampleRateBytes = new byte[4];
                Array.Copy(prmRawData, 12, sampleRateBytes, 0, 4);
                _SampleRate = BitConverter.ToUInt32(sampleRateBytes, 0);

                byte[] byteRateBytes = new byte[4];
                Array.Copy(prmRawData, 16, byteRateBytes, 0, 4);
                // The value is taken as stored, not recomputed. For 16-bit stereo at 44100 Hz the
                // expected value is 44100 * 4 = 176400.
                _ByteRate = BitConverter.ToUInt32(byteRateBytes, 0);

                byte[] blockAlignBytes = new byte[2];
                Array.Copy(prmRawData, 20, blockAlignBytes, 0, 2);
                // This is also taken as stored. In the same example it would be 2 * 16 / 8 = 4
                // bytes per sample frame.
                _BlockAlign = BitConverter.ToUInt16(blockAlignBytes, 0);

                byte[] bitsPerSampleBytes = new byte[2];
                Array.Copy(prmRawData, 22, bitsPerSampleBytes, 0, 2);
                _BitsPerSample = BitConverter.ToUInt16(bitsPerSampleBytes, 0);
            }
        }
	}
}
