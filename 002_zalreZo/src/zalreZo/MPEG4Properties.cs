/*
 * Provides static lookup tables for MPEG-4 four-character box types: one array of container types
 * and four lists of codec codes grouped as audio, video, text and metadata. IsContainer and
 * GetCodecType compare a type against these tables with exact, case-sensitive string equality and
 * no normalization, so callers must pass the type exactly as read. Every table is a public mutable
 * static, so a change made through one affects all later lookups.
 */
using System;
using System.Collections.Generic;

namespace zalreZo
{
    public class MPEG4Properties
    {
        /// <summary>
        /// Order does not matter here: IsContainer scans the whole array.
        /// </summary>
        public static string[] Containers =
            {
                "moov", // Container for all the metadata
                "trak", // Container for an individual track or stream
                "edts", // Edit list container
                "mdia", // Container for the media information in a track
                "minf", // Container for the media information in a track
                "dinf", // Container for the data information in a track
                "stbl", // Container for the sample table
                "mvex", // Movie extends box used when movie fragments are present
                "moof", // Movie fragment
                "traf", // Track fragment
                "mfra", // Movie fragment random access
                "udta" // User data
            };

        /// <summary>
        /// Returns true when any entry equals prmBoxType. The scan visits every entry, and a null
        /// or unlisted type gives false; for example "trak" gives true and "mdat" gives false.
        /// </summary>
        public static bool IsContainer(string prmBoxType)
        {
            bool returnValue = false;
            foreach (var item in Containers)
            {
                if (item == prmBoxType)
                    returnValue = true;
            }

            return returnValue;
        }

        #region Codecs

        /// <summary>
        /// Result values of GetCodecType; Unknown is returned when no list contains the box type.
        /// </summary>
        public enum CodecTypes{
            Audio,
            Video,
            Text,
            Metadata,
            Unknown
        }

        /// <summary>
        /// Codes are four characters long; "raw" is padded with a trailing space (0x20) to keep
        /// that length, and so is "xml" in MetadataCodecs.
        /// </summary>
        public static List<MPEG4CodecItem> AudioCodecs = new List<MPEG4CodecItem>
        {
            new MPEG4CodecItem("ac-3", "AC-3 audio", "ETSI"),
            new MPEG4CodecItem("alac", "Apple Lossless Audio Codec", "Apple"),
            new MPEG4CodecItem("dra1", "DRA Audio", "DRA"),
            new MPEG4CodecItem("dtsc", "DTS Coherent Acoustics audio", "DTS"),
            new MPEG4CodecItem("dtsh", "DTS-HD High Resolution Audio", "DTS"),
            new MPEG4CodecItem("dtsl", "DTS-HD Master Audio", "DTS"),
            new MPEG4CodecItem("dtse", "DTS Express low bit rate audio, also known as DTS LBR", "DTS"),
            new MPEG4CodecItem("ec-3", "Enhanced AC-3 audio", "ETSI"),
            new MPEG4CodecItem("enca", "Encrypted/Protected audio", "ISMAc, ISO"),
            new MPEG4CodecItem("g719", "ITU-T Recommendation G.719 (2008)", "ITU G.719"),
            new MPEG4CodecItem("g726", "ITU-T Recommendation G.726 (1990)", "SDV"),
            new MPEG4CodecItem("m4ae", "MPEG-4 Audio Enhancement", "MP4v1"),
            new MPEG4CodecItem("mlpa", "MLP Audio", "Dolby MLP"),
            new MPEG4CodecItem("mp4a", "MPEG-4 Audio", "MP4v1"),
            new MPEG4CodecItem("raw" + Convert.ToChar(0x20), "Uncompressed audio", "MJ2"),
            new MPEG4CodecItem("samr", "Narrowband AMR voice", "3GPP"),
            new MPEG4CodecItem("sawb", "Wideband AMR voice", "3GPP"),
            new MPEG4CodecItem("sawp", "Extended AMR-WB (AMR-WB+)", "3GPP"),
            new MPEG4CodecItem("sevc", "EVRC Voice", "3GPP2"),
            new MPEG4CodecItem("sqcp", "13K Voice", "3GPP2"),
            new MPEG4CodecItem("ssmv", "SMV Voice", "3GPP2"),
            new MPEG4CodecItem("twos", "Uncompressed 16-bit audio", "MJ2")
        };

        /// <summary>
        /// Consulted only when the audio list has no match.
        /// </summary>
        public static List<MPEG4CodecItem> VideoCodecs = new List<MPEG4CodecItem>
        {
            new MPEG4CodecItem("avc1", "Advanced Video Coding", "AVC"),
            new MPEG4CodecItem("avc2", "Advanced Video Coding", "AVC"),
            new MPEG4CodecItem("avcp", "Advanced Video Coding Parameters", "AVC"),
            new MPEG4CodecItem("drac", "Dirac Video Coder", "Dirac"),
            new MPEG4CodecItem("encv", "Encrypted/protected video", "ISMAc, ISO"),
            new MPEG4CodecItem("mjp2", "Motion JPEG 2000", "MJ2"),
            new MPEG4CodecItem("mp4v", "MPEG-4 Visual", "MP4V1"),
            new MPEG4CodecItem("mvc1", "Multiview coding", "AVC"),
            new MPEG4CodecItem("mvc2", "Multiview coding", "AVC"),
            new MPEG4CodecItem("s263", "ITU H.263 video (3GPP format)", "3GPP"),
            new MPEG4CodecItem("svc1", "Scalable Video Coding", "AVC"),
            new MPEG4CodecItem("vc-1", "SMPTE VC-1", "SMPTE")
        };

        /// <summary>
        /// Consulted only after the audio and video lists fail to match.
        /// </summary>
        public static List<MPEG4CodecItem> TextCodecs = new List<MPEG4CodecItem>
        {
            new MPEG4CodecItem("enct", "Encrypted Text", "ISO"),
            new MPEG4CodecItem("tx3g", "Timed Text Stream", "3GPP")
        };

        /// <summary>
        /// Last list checked; a miss here leaves the result Unknown.
        /// </summary>
        public static List<MPEG4CodecItem> MetadataCodecs = new List<MPEG4CodecItem>
        {
            new MPEG4CodecItem("ixse", "DVB Track Level Index Track", "DVB"),
            new MPEG4CodecItem("mett", "Text timed metadata", "ISO"),
            new MPEG4CodecItem("metx", "XML timed metadata", "ISO"),
            new MPEG4CodecItem("mlix", "DVB Movie level index track", "DVB"),
            new MPEG4CodecItem("oksd", "OMA Keys", "OMA DRM XBS"),
            new MPEG4CodecItem("svcM", "SVC metadata", "AVC"),
            new MPEG4CodecItem("text", "Textual meta-data with MIME type", "MPEG4"),
            new MPEG4CodecItem("urim", "URI identified timed metadata", "ISO"),
            new MPEG4CodecItem("xml" + Convert.ToChar(0x20), "XML-formatted meta-data", "MPEG4")
        };

        /// <summary>
        /// Checks the lists in the order audio, video, text, metadata and stops at the first list
        /// with a match, because each later loop runs only while the result is still Unknown. A
        /// code placed in two lists would be reported by the earlier one. Example: "mp4a" gives
        /// Audio, "tx3g" misses audio and video and gives Text, and "moov" gives Unknown.
        /// </summary>
        public static CodecTypes GetCodecType(string prmBoxType)
        {
            CodecTypes returnValue = CodecTypes.Unknown;

            // Within a list the loop keeps going after a hit, which only reassigns the same value.
            foreach (var item in AudioCodecs)
            {
                if (item.BoxType == prmBoxType)
                    returnValue = CodecTypes.Audio;
            }

            if (returnValue == CodecTypes.Unknown)
            {
                foreach (var item in VideoCodecs)
                {
                    if (item.BoxType == prmBoxType)
                        returnValue = CodecTypes.Video;
                }
            }

            if (returnValue == CodecTypes.Unknown)
            {
                foreach (var item in TextCodecs)
                {
                    if (item.BoxType == prmBoxType)
                        returnValue = CodecTypes.Text;
                }
            }

            if (returnValue == CodecTypes.Unknown)
            {
                foreach (var item in MetadataCodecs)
                {
                    if (item.BoxType == prmBoxType)
                        returnValue = CodecTypes.Metadata;
                }
            }

            return returnValue;
        }
        
        #endregion
    }
}
