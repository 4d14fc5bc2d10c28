/*
 * Decodes the body of an MP4 ftyp box. It reads a 4-character ASCII major brand and a 32-bit minor
 * version through weldaniaBitConverter.BE. It then reads 4-character compatible brands until the
 * data ends.
 */
using System.Collections.Generic;
using System.Text;

namespace zalreZo
{
    public class MPEG4Ftyp
    {
        private string _MajorBrand = string.Empty;
        private uint _MinorVersion;
        private List<string> _CompatibleBrands = new List<string>();
        private byte[] _RawData;

        public string MajorBrand
        {
            get { return (this._MajorBrand); }
        }
        public uint MinorVersion
        {
            get { return (this._MinorVersion); }
        }
        public List<string > CompatibleBrands
        {
            get { return (this._CompatibleBrands); }
        }
        public byte[] RawData
        {
            get { return (this._RawData); }
        }
        public MPEG4Ftyp(byte[] prmRawData)
        {
            // The array is kept as given and returned by RawData.
            this._RawData = prmRawData;
            System.IO.MemoryStream wms = new System.IO.MemoryStream(this._RawData);
            byte []wRawBuf = new byte [4];
            wms.Read (wRawBuf , 0 , wRawBuf.Length );
            this._MajorBrand = System.Text.Encoding.ASCII.GetString (wRawBuf);
            byte[] wRawBuf2 = new byte[4];
            wms.Read(wRawBuf2, 0, wRawBuf2.Length);
            this._MinorVersion = weldaniaGlobal.weldaniaBitConverter.BE.ToUInt32 (wRawBuf2);
            // Each pass takes 4 more bytes, so a 16-byte body yields two compatible brands after
            // the 8 header bytes.
            while (wms.Position < wms.Length)
            {
                byte[] wRawBuf3 = new byte[4];
                wms.Read(wRawBuf3, 0, wRawBuf3.Length);
                this._CompatibleBrands.Add(System.Text.Encoding.ASCII.GetString(wRawBuf3));
            }
        }
    }
}
