/*
 * Parses one embedded picture record from a byte array: a type byte, a four-byte picture length, a
 * UTF-16 MIME type and description separated by NUL, and the picture bytes at the very end. The
 * picture is decoded into an Image, and IsValid is true only when that decoding succeeds.
 */
using System.Drawing;
using System.IO;
using System.Text;
using weldaniaGlobal;

namespace weldaniaASF
{
    public class ASFArtwork
    {
        private bool _IsValid = false;
        public bool IsValid
        {
            get { return _IsValid; }
        }
        private byte _ImageType = 0x15;
        public byte ImageType
        {
            get { return _ImageType; }
        }
        private string _MIMEType;
        public string MIMEType
        {
            get { return _MIMEType; }
        }
        private string _ShortDescription;
        public string ShortDescription
        {
            get { return _ShortDescription; }
        }
        private byte[] _PictureData;
        public byte[] PictureData
        {
            get { return _PictureData; }
        }
        private byte[] _RawData;
        public byte[] RawData
        {
            get { return _RawData; }
        }
        private Image _Image;
        public Image Image
        {
            get { return _Image; }
        }

        public ASFArtwork(byte[] prmRawData)
        {
            _RawData = prmRawData;
            if (prmRawData.Length > 8)
            {
                _ImageType = prmRawData[0];
                byte[] dataLengthArray = new byte[4];
                System.Array.Copy(prmRawData, 1, dataLengthArray, 0, 4);
                // BitConverter reads the length in machine byte order. A length that is negative
                // or longer than what follows the five-byte prefix ends parsing with IsValid false
                // and no picture.
                int dataLength = System.BitConverter.ToInt32(dataLengthArray, 0);
                if (dataLength < 0 || dataLength > prmRawData.Length - 5)
                    return;
                // The text spans from byte 5 up to where the picture starts: with 105 bytes and a
                // 60-byte picture, bytes 5 to 44 are decoded, which is 20 UTF-16 characters.
                string str = Encoding.Unicode.GetString(prmRawData, 5, prmRawData.Length - dataLength - 5);
                string[] strArray = str.Split(new char[] { '\0' }, 2);
                if (strArray.Length == 2)
                {
                    // Both strings get one NUL appended after RemoveNullChar; without a NUL
                    // separator in the text neither is set.
                    _MIMEType = strArray[0].RemoveNullChar() + '\0';
                    _ShortDescription = strArray[1].RemoveNullChar() +'\0';
                }
                _PictureData = new byte[dataLength];
                System.Array.Copy(prmRawData, prmRawData.Length - _PictureData.Length, _PictureData, 0, _PictureData.Length);
                try
                {
                    // The stream stays open because Image.FromStream needs it for the lifetime of
                    // the Image; a decode failure leaves IsValid false.
                    MemoryStream ms = new MemoryStream(_PictureData);
                    _Image = Image.FromStream(ms);
                    _IsValid = true;
                }
                catch
                {
                    _IsValid = false;
                }
            }
        }

    }
}
