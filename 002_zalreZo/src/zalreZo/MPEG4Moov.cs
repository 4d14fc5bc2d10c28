/*
 * Parses a moov payload into its tracks and a flat list of leaf boxes, reads the mvhd and meta
 * boxes found among those leaves, and can serialize the movie box again. Each trak child becomes
 * an MPEG4Trak, and every other container is flattened by GetBoxes into _Boxes. ToArray copies the
 * remaining top-level children from their original bytes, then appends each track's own
 * serialization. When Meta has an Ilst, it also appends a freshly built udta, so changes made
 * through Tracks or Meta appear in the output.
 */
using System;
using System.Collections.Generic;
using System.Text;
using weldaniaGlobal;

namespace zalreZo
{
    public class MPEG4Moov
    {
        private List<MPEG4Trak> _Tracks = new List<MPEG4Trak>();
        private MPEG4Box _Moov;
        /// <summary>
        /// Leaf boxes from all non-trak branches, with nesting removed, so mvhd and meta are found
        /// at any depth.
        /// </summary>
        private List<MPEG4Box> _Boxes = new List<MPEG4Box>();
        private MPEG4Mvhd _Mvhd;
        private MPEG4Meta _Meta;
        private byte[] _RawData;

        public MPEG4Box Moov
        {
            get { return _Moov; }
        }
        public List<MPEG4Trak> Tracks
        {
            get { return _Tracks; }
        }
        public List<MPEG4Box> Boxes
        {
            get { return _Boxes; }
        }
        public MPEG4Mvhd Mvhd
        {
            get { return _Mvhd; }
        }
        public MPEG4Meta Meta
        {
            get { return _Meta; }
            set { _Meta = value; }
        }
        public byte[] RawData
        {
            get { return _RawData; }
        }
        public MPEG4Moov(byte[] prmRawData)
        {
            _RawData = prmRawData;
            // The children come from the MPEG4Box constructor. If it does not treat "moov" as a
            // container, ListBoxes is empty and no tracks or boxes are found.
            _Moov = new MPEG4Box("moov", _RawData);
            foreach (MPEG4Box mpegBox in _Moov.ListBoxes)
            {
                if (mpegBox.Type == "trak")
                {
                    _Tracks.Add(new MPEG4Trak(mpegBox));
                }
                else
                {
                    if (mpegBox.IsContainer == true)
                    {
                        GetBoxes(mpegBox);
                    }
                    else
                    {
                        _Boxes.Add(mpegBox);
                    }
                }
            }
            // When more than one mvhd or meta leaf exists, the later one overwrites the earlier.
            foreach (MPEG4Box mpegBox in _Boxes)
            {
                switch (mpegBox.Type)
                {
                    case "mvhd":
                        _Mvhd = new MPEG4Mvhd(mpegBox.RawData);
                        break;
                    case "meta":
                        _Meta = new MPEG4Meta(mpegBox.RawData);
                        break;
                }
            }
        }
        /// <summary>
        /// trak boxes nested below the top level are not turned into MPEG4Trak objects here; their
        /// leaves are simply added to _Boxes.
        /// </summary>
        private void GetBoxes(MPEG4Box prmBox)
        {
            foreach (MPEG4Box mpegBox in prmBox.ListBoxes)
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
        /// <summary>
        /// The rebuilt order is the other top-level boxes first (mvhd among them, which players
        /// need before the tracks), then tracks, then udta when metadata exists.
        /// </summary>
        public byte[] ToArray()
        {
            // This local list hides the _Moov field, which is why the loop below reads the parsed
            // box through this._Moov.
            List<byte> _Moov = new List<byte>();
            // Four zero bytes reserve the size field, which is filled in once the total length is
            // known.
            _Moov.AddRange(new byte[4]);
            _Moov.AddRange(Encoding.ASCII.GetBytes("moov"));
            foreach (MPEG4Box mpegBox in this._Moov.ListBoxes)
            {
                // Old trak boxes, and udta when metadata with an ilst replaces it, are skipped
                // because they are written below; free boxes are dropped.
                if ((mpegBox.Type != "udta" || _Meta == null || _Meta.Ilst == null) && mpegBox.Type != "trak" && mpegBox.Type != "free")
                {
                    List<byte> _Box = new List<byte>();
                    // The size is recomputed from the payload. Containers are copied from their
                    // original payload, so changes inside them are not rebuilt.
                    _Box.AddRange(weldaniaBitConverter.BE.GetBytes(mpegBox.RawData.Length + 8));
                    _Box.AddRange(Encoding.ASCII.GetBytes(mpegBox.Type));
                    _Box.AddRange(mpegBox.RawData);
                    _Moov.AddRange(_Box);
                }
            }
            foreach (MPEG4Trak mpegTrak in _Tracks)
            {
                _Moov.AddRange(mpegTrak.ToArray());
            }
            if (_Meta != null && _Meta.Ilst != null)
            {
                _Moov.AddRange(UdtaToArray());
            }
            // The total includes the 8 header bytes. For example, a list of 1000 bytes writes 1000
            // into the first four bytes, big-endian.
            byte[] byteMoovLength = weldaniaBitConverter.BE.GetBytes(_Moov.Count);
            _Moov[0] = byteMoovLength[0];
            _Moov[1] = byteMoovLength[1];
            _Moov[2] = byteMoovLength[2];
            _Moov[3] = byteMoovLength[3];

            return _Moov.ToArray();
        }
        public byte[] UdtaToArray()
        {
            List<byte> _Udta = new List<byte>();
            _Udta.AddRange(new byte[4]);
            _Udta.AddRange(Encoding.ASCII.GetBytes("udta"));
            // Needs Meta to be set; ToArray calls this method only when both Meta and its Ilst
            // exist.
            _Udta.AddRange(_Meta.ToArray());
            byte[] byteUdtaLength = weldaniaBitConverter.BE.GetBytes(_Udta.Count);
            _Udta[0] = byteUdtaLength[0];
            _Udta[1] = byteUdtaLength[1];
            _Udta[2] = byteUdtaLength[2];
            _Udta[3] = byteUdtaLength[3];
            return _Udta.ToArray();
        }
    }
}
