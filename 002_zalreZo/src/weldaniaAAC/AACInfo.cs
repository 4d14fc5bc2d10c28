/*
 * Derives an AAC stream's sample frequency, duration and bitrate once, at construction, either
 * from a frame count or from a known bitrate. Both paths look up the sample frequency by index in
 * a table of strings and parse it as an int. Any failure, such as a bad index or an entry that
 * will not parse, is swallowed. The frequency then stays empty, and the duration and bitrate stay
 * zero unless they were set before the failure.
 */
using System;

namespace weldaniaAAC
{
    public class AACInfo
    {
        private TimeSpan _Duration;
        private string _SampleFrequency = string.Empty;
        private int _Bitrate;

        public string SampleFrequency { get { return _SampleFrequency; } }        
        public TimeSpan Duration { get { return _Duration; } }
        public int Bitrate { get { return _Bitrate; } }

        public AACInfo(long prmFileLength, int prmTotalFrames, int prmSampleFrequencyIndex, int prmChannels)
        {
            try
            {
                // Sample frequency:					
                int intSampleFrequency = int.Parse(AACProperties.AACSamplingFrequency[prmSampleFrequencyIndex]);
                _SampleFrequency = intSampleFrequency.ToString();

                // Framelength always 1024
                float sngFramesPerSecond = intSampleFrequency / 1024f;			

                // Example: at 44100 Hz there are about 43.07 frames per second, so 4307 frames
                // give about 100 seconds.
                _Duration = TimeSpan.FromSeconds(prmTotalFrames / sngFramesPerSecond);
                // Example: a 1,250,000 byte file over 100 seconds is 10,000,000 bits, giving 100
                // kbit/s. Zero frames give zero duration and leave the bitrate zero.
                if (prmTotalFrames > 0)
                    _Bitrate = (int)Math.Round((prmFileLength * 8) / _Duration.TotalSeconds / 1000);
            }
            catch
            { }
        }

        public AACInfo(long prmFileLength, double prmBitrate, int prmSampleFrequencyIndex)
        {
            try
            {
                int intSampleFrequency = int.Parse(AACProperties.AACSamplingFrequency[prmSampleFrequencyIndex]);
                _SampleFrequency = intSampleFrequency.ToString();
                
                _Bitrate = (int)Math.Round(prmBitrate / 1000);
				// The bitrate argument is in bits per second. For example, 1,000,000 bytes at
				// 128000 give 62.5, which rounds to even as 62 seconds, and Bitrate is 128. A zero
				// bitrate makes FromSeconds throw, and the catch absorbs it, leaving the duration
				// at zero.
				_Duration = TimeSpan.FromSeconds(Math.Round((prmFileLength * 8) / prmBitrate));
            }
            catch
            { }
        }
    }
}
