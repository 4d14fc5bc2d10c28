/*
 * Represents one MPEG-4 box and, for container types, splits its payload into child boxes. The
 * two-argument constructor sets Size to the payload length plus the 8-byte header. It asks
 * MPEG4Properties.IsContainer whether to parse children, and builds each child with the same
 * constructor, so the whole tree below a box is parsed at once. The four-argument constructor only
 * stores its arguments, so IsContainer stays false and ListBoxes stays empty.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using weldaniaGlobal;

namespace zalreZo
{
    public class MPEG4Box
    {
        private uint _Size;
        private string _Type;
        private uint _InitOffset;
        private byte[] _RawData;
        private bool _IsContainer = false;
        private List<MPEG4Box> _ListBoxes = new List<MPEG4Box>();

        public uint Size
        {
            get { return _Size; }
        }
        public string Type
        {
            get { return _Type; }
        }
        public byte[] RawData
        {
            get { return _RawData; }
        }
        public uint InitOffset
        {
            get { return _InitOffset; }
        }
        public bool IsContainer
        {
            get { return _IsContainer; }
        }
        public List<MPEG4Box> ListBoxes
        {
            get { return _ListBoxes; }
        }

        public MPEG4Box(uint prmBoxSize, string prmBoxType, uint prmInitOffset, byte[] prmBoxRawData)
        {
            _Size = prmBoxSize;
            _Type = prmBoxType;
            _RawData = prmBoxRawData;
            _InitOffset = prmInitOffset;
        }
        public MPEG4Box(string prmBoxType, byte[] prmBoxRawData)
        {
            // Size counts the 4-byte size field and the 4-byte type tag, which RawData does not
            // contain. For example, a 100-byte payload gives a Size of 108.
            _Size = (uint)prmBoxRawData.Length + 8;
            _Type = prmBoxType;
            _RawData = prmBoxRawData;
            if (MPEG4Properties.IsContainer(_Type) == true)
            {
                _IsContainer = true;
                MemoryStream ms = new MemoryStream(_RawData);
                // The children must fill the payload exactly. Any size that runs past the end
                // stops parsing with an exception.
                while (ms.Position < ms.Length)
                {
                    byte[] bBoxLength = new byte[4];
                    ms.Read(bBoxLength, 0, bBoxLength.Length);
                    uint boxSize = weldaniaBitConverter.BE.ToUInt32(bBoxLength);

                    byte[] bBoxType = new byte[4];
                    ms.Read(bBoxType, 0, bBoxType.Length);
                    string strBoxType = Encoding.ASCII.GetString(bBoxType);

                    // The || short-circuits, so boxSize - 8 is only computed once boxSize is at
                    // least 8 and the unsigned subtraction cannot wrap. Sizes 0 and 1, which would
                    // otherwise mean "to end of file" and "64-bit size follows", are rejected here
                    // as too small.
                    if (boxSize < 8 || boxSize - 8 > ms.Length - ms.Position)
                        throw new InvalidDataException(string.Format("MPEG4Box: Invalid box size = {0}", boxSize));
                    uint boxLength = boxSize - 8;

                    byte[] bBoxContent = new byte[boxLength];
                    ms.Read(bBoxContent, 0, bBoxContent.Length);

                    // Each child's constructor parses its own children, so nesting depth is
                    // handled by recursion.
                    _ListBoxes.Add(new MPEG4Box(strBoxType, bBoxContent));
                }
            }
        }
    }
}
