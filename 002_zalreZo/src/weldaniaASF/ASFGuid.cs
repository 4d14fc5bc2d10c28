/*
 * Holds ASF object GUIDs as constants, grouped by where the object sits: the top level, the
 * children of the Header Object, and the children of the Header Extension. Each nested class
 * offers every GUID twice. It is a named static Guid field for direct comparison, and it is an
 * entry in that class's List that pairs the same name, as text, with the same GUID. Code holding a
 * GUID read from a file can search a List to find its name. The lists hold 6, 16 and 13 entries,
 * and no GUID appears in more than one of them, so a search across all three finds at most one
 * name. A new GUID has to be added in both places with the same text.
 */
using System;
using System.Collections.Generic;

namespace weldaniaASF
{
    /// <summary>
    /// ASFGuid has no members of its own; it only scopes the nested classes, so a GUID is reached
    /// as, for example, ASFGuid.HeaderObject.ASF_Marker_Object.
    /// </summary>
    public class ASFGuid
    {
        /// <summary>
        /// Pairs a name with a GUID so that a List can map a GUID back to its name; both values are
        /// fixed by the constructor and exposed read-only.
        /// </summary>
        public class ASFGuidObject
        {
            /// <summary>
            /// In every entry shown, this text is exactly the name of the matching static field,
            /// underscores included.
            /// </summary>
            private string _Identifier;
            /// <summary>
            /// Kept as System.Guid rather than text, so Equals and == compare the 128-bit value,
            /// whatever the letter case of the string it was parsed from.
            /// </summary>
            private Guid _Guid;

            public string Identifier
            {
                get { return (this._Identifier); }
            }
            public Guid Guid
            {
                get { return (this._Guid); }
            }
            /// <summary>
            /// Every entry passes the 36-character dashed hex form, which Guid(string) accepts.
            /// </summary>
            public ASFGuidObject(string prmIdentifier, string prmGuid)
            {
                this._Identifier = prmIdentifier;
                // Guid(string) throws FormatException on malformed text. Since every entry is
                // built in a static initializer, one bad string makes its whole enclosing class
                // fail with TypeInitializationException, fields included.
                this._Guid = new Guid(prmGuid);
            }
        }
        /// <summary>
        /// ASFファイル全体の最上位のオブジェクトのGUID定義
        /// </summary>
        public class TopLevelObject
        {
            /// <summary>
            /// Parsed from text, these hold the first three groups as numbers. Sixteen raw bytes
            /// from a file match only if turned into a Guid with Guid(byte[]), which reads those
            /// groups little-endian, the same order ToByteArray writes. Comparing raw bytes against
            /// the hex in string order would not match.
            /// </summary>
            public static Guid ASF_Header_Object = new Guid("75B22630-668E-11CF-A6D9-00AA0062CE6C");
            public static Guid ASF_Data_Object = new Guid("75B22636-668E-11CF-A6D9-00AA0062CE6C");
            public static Guid ASF_Simple_Index_Object = new Guid("33000890-E5B1-11CF-89F4-00A0C90349CB");
            public static Guid ASF_Index_Object = new Guid("D6E229D3-35DA-11D1-9034-00A0C90349BE");
            public static Guid ASF_Media_Object_Index_Object = new Guid("FEB103F8-12AD-4C64-840F-2A1D2F7AD48C");
            public static Guid ASF_Timecode_Index_Object = new Guid("3CB73FD0-0C4A-4803-953D-EDF7B6228F0C");
            /// <summary>
            /// The list builds its own Guid values from the same strings instead of referring to
            /// the fields above. List.Find with a Guid comparison returns null for a GUID that is
            /// not listed.
            /// </summary>
            public static List<ASFGuidObject> List = new List<ASFGuidObject>
            {
                new ASFGuidObject ("ASF_Header_Object","75B22630-668E-11CF-A6D9-00AA0062CE6C")
                ,new ASFGuidObject ("ASF_Data_Object","75B22636-668E-11CF-A6D9-00AA0062CE6C")
                ,new ASFGuidObject ("ASF_Simple_Index_Object","33000890-E5B1-11CF-89F4-00A0C90349CB")
                ,new ASFGuidObject ("ASF_Index_Object","D6E229D3-35DA-11D1-9034-00A0C90349BE")
                ,new ASFGuidObject ("ASF_Media_Object_Index_Object","FEB103F8-12AD-4C64-840F-2A1D2F7AD48C")
                ,new ASFGuidObject ("ASF_Timecode_Index_Object","3CB73FD0-0C4A-4803-953D-EDF7B6228F0C")
            };
        }
        /// <summary>
        /// Header Objectにある小レベルのオブジェクトのGUID
        /// </summary>
        public class HeaderObject
        {
            /// <summary>
            /// The sixteen Header Object children named here; any other GUID met inside the header
            /// has no entry.
            /// </summary>
            public static Guid ASF_File_Properties_Object = new Guid("8CABDCA1-A947-11CF-8EE4-00C00C205365");
            public static Guid ASF_Stream_Properties_Object = new Guid("B7DC0791-A9B7-11CF-8EE6-00C00C205365");
            public static Guid ASF_Header_Extension_Object = new Guid("5FBF03B5-A92E-11CF-8EE3-00C00C205365");
            public static Guid ASF_Codec_List_Object = new Guid("86D15240-311D-11D0-A3A4-00A0C90348F6");
            public static Guid ASF_Script_Command_Object = new Guid("1EFB1A30-0B62-11D0-A39B-00A0C90348F6");
            public static Guid ASF_Marker_Object = new Guid("F487CD01-A951-11CF-8EE6-00C00C205365");
            /// <summary>
            /// Differs from ASF_Index_Object and ASF_Index_Parameters_Object only in the last digit
            /// of the first group, so a lookup must compare whole values.
            /// </summary>
            public static Guid ASF_Bitrate_Mutual_Exclusion_Object = new Guid("D6E229DC-35DA-11D1-9034-00A0C90349BE");
            public static Guid ASF_Error_Correction_Object = new Guid("75B22635-668E-11CF-A6D9-00AA0062CE6C");
            public static Guid ASF_Content_Description_Object = new Guid("75B22633-668E-11CF-A6D9-00AA0062CE6C");
            public static Guid ASF_Extended_Content_Description_Object = new Guid("D2D0A440-E307-11D2-97F0-00A0C95EA850");
            /// <summary>
            /// This GUID, ASF_Content_Encryption_Object and ASF_Digital_Signature_Object differ
            /// only in the last digit of the first group.
            /// </summary>
            public static Guid ASF_Content_Branding_Object = new Guid("2211B3FA-BD23-11D2-B4B7-00A0C955FC6E");
            public static Guid ASF_Stream_Bitrate_Properties_Object = new Guid("7BF875CE-468D-11D1-8D82-006097C9A2B2");
            public static Guid ASF_Content_Encryption_Object = new Guid("2211B3FB-BD23-11D2-B4B7-00A0C955FC6E");
            public static Guid ASF_Extended_Content_Encryption_Object = new Guid("298AE614-2622-4C17-B935-DAE07EE9289C");
            public static Guid ASF_Digital_Signature_Object = new Guid("2211B3FC-BD23-11D2-B4B7-00A0C955FC6E");
            public static Guid ASF_Padding_Object = new Guid("1806D474-CADF-4509-A4BA-9AABCB96AAE8");
            /// <summary>
            /// Same order as the fields above; since no GUID repeats, the order does not change the
            /// result of a search.
            /// </summary>
            public static List<ASFGuidObject> List = new List<ASFGuidObject>
            {
                new ASFGuidObject ("ASF_File_Properties_Object","8CABDCA1-A947-11CF-8EE4-00C00C205365")
                ,new ASFGuidObject ("ASF_Stream_Properties_Object","B7DC0791-A9B7-11CF-8EE6-00C00C205365")
                ,new ASFGuidObject ("ASF_Header_Extension_Object","5FBF03B5-A92E-11CF-8EE3-00C00C205365")
                ,new ASFGuidObject ("ASF_Codec_List_Object","86D15240-311D-11D0-A3A4-00A0C90348F6")
                ,new ASFGuidObject ("ASF_Script_Command_Object","1EFB1A30-0B62-11D0-A39B-00A0C90348F6")
                ,new ASFGuidObject ("ASF_Marker_Object","F487CD01-A951-11CF-8EE6-00C00C205365")
                ,new ASFGuidObject ("ASF_Bitrate_Mutual_Exclusion_Object","D6E229DC-35DA-11D1-9034-00A0C90349BE")
                ,new ASFGuidObject ("ASF_Error_Correction_Object","75B22635-668E-11CF-A6D9-00AA0062CE6C")
                ,new ASFGuidObject ("ASF_Content_Description_Object","75B22633-668E-11CF-A6D9-00AA0062CE6C")
                ,new ASFGuidObject ("ASF_Extended_Content_Description_Object","D2D0A440-E307-11D2-97F0-00A0C95EA850")
                ,new ASFGuidObject ("ASF_Content_Branding_Object","2211B3FA-BD23-11D2-B4B7-00A0C955FC6E")
                ,new ASFGuidObject ("ASF_Stream_Bitrate_Properties_Object","7BF875CE-468D-11D1-8D82-006097C9A2B2")
                ,new ASFGuidObject ("ASF_Content_Encryption_Object","2211B3FB-BD23-11D2-B4B7-00A0C955FC6E")
                ,new ASFGuidObject ("ASF_Extended_Content_Encryption_Object","298AE614-2622-4C17-B935-DAE07EE9289C")
                ,new ASFGuidObject ("ASF_Digital_Signature_Object","2211B3FC-BD23-11D2-B4B7-00A0C955FC6E")
                ,new ASFGuidObject ("ASF_Padding_Object","1806D474-CADF-4509-A4BA-9AABCB96AAE8")
            };
        }
        /// <summary>
        /// Header ExtensionにあるGUID定義
        /// </summary>
        public class HeaderExtensionObject
        {
            /// <summary>
            /// A list separate from HeaderObject, so a GUID found inside the Header Extension is
            /// only found by searching this list.
            /// </summary>
            public static Guid ASF_Extended_Stream_Properties_Object = new Guid("14E6A5CB-C672-4332-8399-A96952065B5A");
            public static Guid ASF_Advanced_Mutual_Exclusion_Object = new Guid("A08649CF-4775-4670-8A16-6E35357566CD");
            public static Guid ASF_Group_Mutual_Exclusion_Object = new Guid("D1465A40-5A79-4338-B71B-E36B8FD6C249");
            public static Guid ASF_Stream_Prioritization_Object = new Guid("D4FED15B-88D3-454F-81F0-ED5C45999E24");
            public static Guid ASF_Bandwidth_Sharing_Object = new Guid("A69609E6-517B-11D2-B6AF-00C04FD908E9");
            public static Guid ASF_Language_List_Object = new Guid("7C4346A9-EFE0-4BFC-B229-393EDE415C85");
            public static Guid ASF_Metadata_Object = new Guid("C5F8CBEA-5BAF-4877-8467-AA8C44FA4CCA");
            public static Guid ASF_Metadata_Library_Object = new Guid("44231C94-9498-49D1-A141-1D134E457054");
            public static Guid ASF_Index_Parameters_Object = new Guid("D6E229DF-35DA-11D1-9034-00A0C90349BE");
            public static Guid ASF_Media_Object_Index_Parameters_Object = new Guid("6B203BAD-3F11-48E4-ACA8-D7613DE2CFA7");
            public static Guid ASF_Timecode_Index_Parameters_Object = new Guid("F55E496D-9797-4B5D-8C8B-604DFE9BFB24");
            public static Guid ASF_Compatibility_Object = new Guid("26F18B5D-4584-47EC-9F5F-0E651F0452C9");
            public static Guid ASF_Advanced_Content_Encryption_Object = new Guid("43058533-6981-49E6-9B74-AD12CB86D58C");
            /// <summary>
            /// Thirteen entries, one per field above, in the same order.
            /// </summary>
            public static List<ASFGuidObject> List = new List<ASFGuidObject>
            {
                new ASFGuidObject ("ASF_Extended_Stream_Properties_Object","14E6A5CB-C672-4332-8399-A96952065B5A")
                ,new ASFGuidObject ("ASF_Advanced_Mutual_Exclusion_Object","A08649CF-4775-4670-8A16-6E35357566CD")
                ,new ASFGuidObject ("ASF_Group_Mutual_Exclusion_Object","D1465A40-5A79-4338-B71B-E36B8FD6C249")
                ,new ASFGuidObject ("ASF_Stream_Prioritization_Object","D4FED15B-88D3-454F-81F0-ED5C45999E24")
                ,new ASFGuidObject ("ASF_Bandwidth_Sharing_Object","A69609E6-517B-11D2-B6AF-00C04FD908E9")
                ,new ASFGuidObject ("ASF_Language_List_Object","7C4346A9-EFE0-4BFC-B229-393EDE415C85")
                ,new ASFGuidObject ("ASF_Metadata_Object","C5F8CBEA-5BAF-4877-8467-AA8C44FA4CCA")
                ,new ASFGuidObject ("ASF_Metadata_Library_Object","44231C94-9498-49D1-A141-1D134E457054")
                ,new ASFGuidObject ("ASF_Index_Parameters_Object","D6E229DF-35DA-11D1-9034-00A0C90349BE")
                ,new ASFGuidObject ("ASF_Media_Object_Index_Parameters_Object","6B203BAD-3F11-48E4-ACA8-D7613DE2CFA7")
                ,new ASFGuidObject ("ASF_Timecode_Index_Parameters_Object","F55E496D-9797-4B5D-8C8B-604DFE9BFB24")
                ,new ASFGuidObject ("ASF_Compatibility_Object","26F18B5D-4584-47EC-9F5F-0E651F0452C9")
                ,new ASFGuidObject ("ASF_Advanced_Content_Encryption_Object","43058533-6981-49E6-9B74-AD12CB86D58C")
            };
        }
    }
}
