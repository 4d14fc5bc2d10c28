/*
 * Pulls the audio bitrate, the sample rate and the duration out of the onMetaData items by name.
 * Names are matched case-insensitively through ToLower, and any other item is ignored.
 */
using System;
using System.Collections.Generic;
using weldaniaGlobal;

namespace weldaniaFLV
{
    public class FLVInfo
    {
        private int _Bitrate;
        private int _SampleRate;
        private TimeSpan _Duration;

        public int Bitrate
        {
            get { return _Bitrate; }
        }
        public int SampleRate
        {
            get { return _SampleRate; }
        }
        public TimeSpan Duration
        {
            get { return _Duration; }
        }

        public FLVInfo(List<FLVECMAItem> prmListFLVEMACItems)
        {
            foreach (FLVECMAItem flvECMAItem in prmListFLVEMACItems)
            {
                switch (flvECMAItem.Name.ToLower())
                {
                    case "audiodatarate":
                        // A missing key leaves its value at 0 or TimeSpan.Zero; a repeated key
                        // keeps the last one read.
                        _Bitrate = (int)weldaniaBitConverter.FromByteArray(flvECMAItem.RawData);
                        break;

                    case "audiosamplerate":
                        _SampleRate = (int)weldaniaBitConverter.FromByteArray(flvECMAItem.RawData);
                        break;

                    case "duration":
                        _Duration = TimeSpan.FromSeconds(weldaniaBitConverter.FromByteArray(flvECMAItem.RawData));
                        break;
                }
            }
        }
    }
}
