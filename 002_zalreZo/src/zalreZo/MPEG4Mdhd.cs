/*
 * Parses an mdhd box body: a version byte and 24-bit flags, then the creation and modification
 * times, the time scale and the duration. Times and duration are 32-bit for version 0 and 64-bit
 * for version 1, while the time scale is 32-bit in both. Times are seconds added to
 * Global.FirstLeapYear, and the duration is turned into seconds through the time scale. Any other
 * version throws.
 */
using System;
using System.IO;
using weldaniaGlobal;

namespace zalreZo
{
    public class MPEG4Mdhd
    {
        private byte _Version;
        public byte Version
        {
            get { return _Version; }
        }
        private int _Flags;
        public int Flags
        {
            get { return _Flags; }
        }
        private DateTime _CreationTime;
        public DateTime CreationTime
        {
            get { return _CreationTime; }
        }
        private DateTime _ModificationTime;
        public DateTime ModificationTime
        {
            get { return _ModificationTime; }
        }
        private uint _TimeScale;
        public uint TimeScale
        {
            get { return _TimeScale; }
        }
        private TimeSpan _Duration;
        public TimeSpan Duration
        {
            get { return _Duration; }
        }

        public MPEG4Mdhd(byte[] prmRawData)
        {
            MemoryStream s = new MemoryStream(prmRawData);
            _Version = (byte)s.ReadByte();
            byte[] flags = new byte[3];
            s.Read(flags, 0, flags.Length);
            _Flags = (flags[0] << 16) | (flags[1] << 8) | flags[2];
            switch (_Version)
            {
                case 0x00:
                    {
                        byte[] creationTime = new byte[4];
                        s.Read(creationTime, 0, creationTime.Length);
                        // The stored count is seconds after Global.FirstLeapYear; AddSeconds
                        // throws if the result falls outside DateTime's range.
                        _CreationTime = weldaniaGlobal.Global.FirstLeapYear.AddSeconds((double)weldaniaBitConverter.BE.ToUInt32(creationTime));
                        byte[] modificationTime = new byte[4];
                        s.Read(modificationTime, 0, modificationTime.Length);
                        _ModificationTime = weldaniaGlobal.Global.FirstLeapYear.AddSeconds((double)weldaniaBitConverter.BE.ToUInt32(modificationTime));
                        byte[] timeScale = new byte[4];
                        s.Read(timeScale, 0, timeScale.Length);
                        _TimeScale = weldaniaBitConverter.BE.ToUInt32(timeScale);
                        byte[] duration = new byte[4];
                        s.Read(duration, 0, duration.Length);
                        // The duration is counted in time scale units, so 441000 at 44100 per
                        // second is 10 seconds. The division is done in float, and a zero time
                        // scale gives a non-finite value that TimeSpan.FromSeconds rejects with an
                        // exception.
                        _Duration = TimeSpan.FromSeconds((double)((float)weldaniaBitConverter.BE.ToUInt32(duration) / (float)_TimeScale));
                    }
                    break;
                case 0x01:
                    {
                        byte[] creationTime = new byte[8];
                        s.Read(creationTime, 0, creationTime.Length);
                        // Version 1 widens the times and duration to eight bytes but keeps the
                        // time scale at four.
                        _CreationTime = weldaniaGlobal.Global.FirstLeapYear.AddSeconds((double)weldaniaBitConverter.BE.ToUInt64(creationTime));
                        byte[] modificationTime = new byte[8];
                        s.Read(modificationTime, 0, modificationTime.Length);
                        _ModificationTime = weldaniaGlobal.Global.FirstLeapYear.AddSeconds((double)weldaniaBitConverter.BE.ToUInt64(modificationTime));
                        byte[] timeScale = new byte[4];
                        s.Read(timeScale, 0, timeScale.Length);
                        _TimeScale = weldaniaBitConverter.BE.ToUInt32(timeScale);
                        byte[] duration = new byte[8];
                        s.Read(duration, 0, duration.Length);
                        _Duration = TimeSpan.FromSeconds((double)((float)weldaniaBitConverter.BE.ToUInt64(duration) / (float)_TimeScale));
                    }
                    break;
                default:
                    // The exception ends parsing of the box here.
                    throw new Exception(string.Format("MPEG4Mdhd Invalid _Version: {0}", _Version));
            }
            // The language and quality bytes follow the duration in both versions and are read
            // past.
            byte[] language = new byte[2];
            s.Read(language, 0, language.Length);
            byte[] quality = new byte[2];
            s.Read(quality, 0, quality.Length);
        }
    }
}
