/*
 * Parses the payload of an MP4 'hdlr' full box (without the size and type) into its version,
 * flags, four-character handler type and name.
 */
using System;
using System.IO;
using System.Text;

namespace zalreZo
{
  [Serializable]
  public class MPEG4Hdlr
  {

    #region FullBox(‘hdlr’, version = 0, 0)

    private byte _Version = 0x00;
    private int _Flags = 0x000000;

    public byte Version { get { return _Version; } }
    public int Flags { get { return _Flags; } }

    #endregion

    #region Contents

    private string _HandlerType = string.Empty;
    private string _Name = string.Empty;

    public string HandlerType { get { return _HandlerType; } }
    public string Name { get { return _Name; } }

    #endregion

    public MPEG4Hdlr(byte[] prmRawData)
    {
      MemoryStream _MemoData = new MemoryStream(prmRawData);

      #region _Version

      _Version = (byte)_MemoData.ReadByte();

      #endregion

      #region _Flags

      byte[] _FlagsRaw = new byte[3];
      _MemoData.Read(_FlagsRaw, 0, _FlagsRaw.Length);
      // The 24-bit flags are read most significant byte first.
      _Flags = ((_FlagsRaw[0] << 16) | (_FlagsRaw[1] << 8) | (_FlagsRaw[2] << 0));

      #endregion

      #region _predefined

      // The pre_defined field is read only to move past it.
      byte[] _PreDefined = new byte[4];
      _MemoData.Read(_PreDefined, 0, _PreDefined.Length);

      #endregion

      #region _handler_type

      byte[] _HandlerTypeRaw = new byte[4];
      _MemoData.Read(_HandlerTypeRaw, 0, _HandlerTypeRaw.Length);

      _HandlerType = Encoding.ASCII.GetString(_HandlerTypeRaw);

      #endregion

      #region _reserved

      // Skips the three reserved 32-bit fields.
      _MemoData.Position += 12;

      #endregion

      #region _name

      byte[] _Remainder = new byte[_MemoData.Length - _MemoData.Position];
      _MemoData.Read(_Remainder, 0, _Remainder.Length);
      // The name takes every remaining byte, so a terminating zero byte becomes a '\0' character
      // in the string.
      _Name = Encoding.UTF8.GetString(_Remainder);

      #endregion

    }
  }
}
