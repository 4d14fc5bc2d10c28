/*
 * Wraps one trak box, flattens its nested leaf boxes and parses the tkhd, mdhd, hdlr, stsd and
 * stco boxes into typed objects. ToArray writes the track back from its original payload. Before
 * that, it copies the current stco raw bytes over every place where the stco tag occurs, so chunk
 * offsets changed through Stco are written out. All other bytes of the payload are emitted
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Text;
using weldaniaGlobal;

namespace zalreZo
{
    public class MPEG4Trak
    {
        private MPEG4Tkhd _Tkhd;
        private MPEG4Mdhd _Mdhd;
        private MPEG4Hdlr _Hdlr;
        private MPEG4Stsd _Stsd;
        private MPEG4Stco _Stco;
        /// <summary>
        /// This is the same array as the box's payload. ToArray writes the stco bytes into it in
        /// place, so the source box sees the change too.
        /// </summary>
        private byte[] _RawData;

        private List<MPEG4Box> _Boxes = new List<MPEG4Box>();

        public MPEG4Tkhd Tkhd
        {
            get { return _Tkhd; }
        }
        public MPEG4Mdhd Mdhd
        {
            get { return _Mdhd; }
        }
        public MPEG4Hdlr Hdlr
        {
            get { return _Hdlr; }
        }
        public MPEG4Stsd Stsd
        {
            get { return _Stsd; }
        }
        public MPEG4Stco Stco
        {
            get { return _Stco; }
        }
        public byte[] RawData
        {
            get { return _RawData; }
        }

        public MPEG4Trak(MPEG4Box prmMPEG4Box)
        {
            _RawData = prmMPEG4Box.RawData;
            // The boxes are flattened first. If a type occurs more than once, the last one
            // overwrites the earlier ones.
            GetBoxes(prmMPEG4Box);
            foreach (MPEG4Box mpegBox in _Boxes)
            {
                switch (mpegBox.Type)
                {
                    case "tkhd":
                        _Tkhd = new MPEG4Tkhd(mpegBox.RawData);
                        break;
                    case "mdhd":
                        _Mdhd = new MPEG4Mdhd(mpegBox.RawData);
                        break;
                    case "hdlr":
                        _Hdlr = new MPEG4Hdlr(mpegBox.RawData);
                        break;
                    case "stsd":
                        _Stsd = new MPEG4Stsd(mpegBox.RawData);
                        break;
                    case "stco":
                        _Stco = new MPEG4Stco(mpegBox.RawData);
                        break;
                }
            }
        }
        private void GetBoxes(MPEG4Box prmMPEG4Box)
        {
            foreach (MPEG4Box mpegBox in prmMPEG4Box.ListBoxes)
            {
                if (mpegBox.IsContainer == false)
                {
                    _Boxes.Add(mpegBox);
                }
                else
                {
                    GetBoxes(mpegBox);
                }
            }
        }
        public byte[] ToArray()
        {
            List<byte> _Trak = new List<byte>();
            _Trak.AddRange(new byte[4]);
            _Trak.AddRange(Encoding.ASCII.GetBytes("trak"));
            // Stopping at Length - 3 keeps i + 3 in range. The scan matches the four ASCII bytes
            // wherever they occur and keeps going after a match.
            for (int i = 0; i < _RawData.Length - 3; i++)
            {
                if ((_RawData[i] == (int)'s')
                    && (_RawData[i + 1] == (int)'t')
                    && (_RawData[i + 2] == (int)'c')
                    && (_RawData[i + 3] == (int)'o'))
                {
                    // The tag follows the box size field, so i + 4 is the first payload byte of
                    // the stco box. The size field is not rewritten, so Stco.RawData must keep its
                    // original length; if it is longer than the space left, Array.Copy throws.
                    int location = i + 4;
                    Array.Copy(_Stco.RawData, 0, _RawData, location, _Stco.RawData.Length);
                }
            }
            _Trak.AddRange(_RawData);
            // The track size counts the 8 header bytes. For example, a 500-byte payload gives 508.
            byte[] byteTrakLength = weldaniaBitConverter.BE.GetBytes(_Trak.Count);
            _Trak[0] = byteTrakLength[0];
            _Trak[1] = byteTrakLength[1];
            _Trak[2] = byteTrakLength[2];
            _Trak[3] = byteTrakLength[3];

            return _Trak.ToArray();
        }
    }
}
