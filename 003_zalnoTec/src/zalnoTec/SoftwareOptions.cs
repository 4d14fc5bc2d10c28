/*
 * Supplies fixed choice lists for output format, encoder quality presets, channel modes, ID3
 * options, grid and metadata columns, and a quality level. Each nested class builds its lists in
 * field initializers when an instance is created. It exposes them through get-only properties that
 * return that same mutable List, so edits made through a property last for that instance, while a
 * new instance starts fresh. Every list but one holds OptionItem pairs whose Value format depends
 * on the list, from plain numbers to option fragments and dotted member names. The default indexes
 * in DefaultValues line up with positions in these lists, so reordering or shortening a list
 * changes which entry a default means.
 */
namespace zalnoTec {
    /// <summary>
    /// Serves only as a container for the nested classes and has no members of its own.
    /// </summary>
    public class SoftwareOptions {
        /// <summary>
        /// Encoding choices grouped by output format, with separate classes for each group of lists
        /// so that each group can be instantiated on its own.
        /// </summary>
        public class Encdec {
            public class General {
                /// <summary>
                /// The leading space in each Name is part of the label text. The Value is the bare
                /// extension ("mp3", "m4a", "mp4", "wav"), and M4A and MP4 keep separate values
                /// even though both names say AAC.
                /// </summary>
                private System.Collections.Generic.List<OptionItem> _ListOutputFileTypes
                    = new System.Collections.Generic.List<OptionItem>() {
                        new OptionItem(" MP3 (MPEG L3)", "mp3"),
                        new OptionItem(" M4A (AAC)", "m4a"),
                        new OptionItem(" MP4 (AAC)", "mp4"),
                        new OptionItem(" WAV (PCM)", "wav")
                    };
                /// <summary>
                /// Returns the stored list itself rather than a copy, so a caller that adds or
                /// removes items changes what later readers of this instance see; the other list
                /// properties in this file behave the same way.
                /// </summary>
                public System.Collections.Generic.List<OptionItem> ListOutputFileType {
                    get {
                        return this._ListOutputFileTypes;
                    }
                }
            }

            /// <summary>
            /// MP3 choices: the Portable lists offer four named steps, the Advanced lists give the
            /// full range, and Channels maps a mode to a letter.
            /// </summary>
            public class Mp3 {
                public class Portable {
                    /// <summary>
                    /// In this list a smaller number goes with a higher label: "High" is "4" and
                    /// "Low" is "8". "Good (R)" uses the fractional "5.8", so whatever reads these
                    /// values has to accept decimals as well as integers.
                    /// </summary>
                    private System.Collections.Generic.List<OptionItem> _ListPortableVBR
                        = new System.Collections.Generic.List<OptionItem>() {
                            new OptionItem("Low", "8"),
                            new OptionItem("Medium", "7"),
                            new OptionItem("Good (R)", "5.8"),
                            new OptionItem("High", "4")
                        };
                    public System.Collections.Generic.List<OptionItem> ListPortableVBR {
                        get {
                            return this._ListPortableVBR;
                        }
                    }
                    /// <summary>
                    /// Constant bitrates in kbps, rising from "80" for Low to "160" for High, with
                    /// "Good (R)" at index 2 giving "128".
                    /// </summary>
                    private System.Collections.Generic.List<OptionItem> _ListPortableCBR
                        = new System.Collections.Generic.List<OptionItem>() {
                            new OptionItem("Low", "80"),
                            new OptionItem("Medium", "96"),
                            new OptionItem("Good (R)", "128"),
                            new OptionItem("High", "160")
                        };
                    public System.Collections.Generic.List<OptionItem> ListPortableCBR {
                        get {
                            return this._ListPortableCBR;
                        }
                    }
                }

                public class Advanced {
                    /// <summary>
                    /// Ordered from V9 to V0, so as the index rises the V number falls and the
                    /// estimated bitrate in the label climbs from about 65 to about 245 kbps. Index
                    /// 0 is therefore the lowest-bitrate setting.
                    /// </summary>
                    private System.Collections.Generic.List<OptionItem> _ListAdvancedVBR
                        = new System.Collections.Generic.List<OptionItem>() {
                            new OptionItem("V9 ≈ 65 kbps", "9"),
                            new OptionItem("V8 ≈ 85 kbps", "8"),
                            new OptionItem("V7 ≈ 100 kbps", "7"),
                            new OptionItem("V6 ≈ 115 kbps", "6"),
                            new OptionItem("V5 ≈ 130 kbps", "5"),
                            new OptionItem("V4 ≈ 165 kbps", "4"),
                            new OptionItem("V3 ≈ 175 kbps", "3"),
                            new OptionItem("V2 ≈ 190 kbps", "2"),
                            new OptionItem("V1 ≈ 225 kbps", "1"),
                            new OptionItem("V0 ≈ 245 kbps", "0")
                        };
                    public System.Collections.Generic.List<OptionItem> ListAdvancedVBR {
                        get {
                            return this._ListAdvancedVBR;
                        }
                    }
                    /// <summary>
                    /// Fourteen constant bitrates from 32 to 320 kbps. Each Value is the label's
                    /// number without the unit, so "128 kbps" gives "128".
                    /// </summary>
                    private System.Collections.Generic.List<OptionItem> _ListAdvancedCBR
                        = new System.Collections.Generic.List<OptionItem>() {
                            new OptionItem("32 kbps", "32"),
                            new OptionItem("40 kbps", "40"),
                            new OptionItem("48 kbps", "48"),
                            new OptionItem("56 kbps", "56"),
                            new OptionItem("64 kbps", "64"),
                            new OptionItem("80 kbps", "80"),
                            new OptionItem("96 kbps", "96"),
                            new OptionItem("112 kbps", "112"),
                            new OptionItem("128 kbps", "128"),
                            new OptionItem("160 kbps", "160"),
                            new OptionItem("192 kbps", "192"),
                            new OptionItem("224 kbps", "224"),
                            new OptionItem("256 kbps", "256"),
                            new OptionItem("320 kbps", "320")
                        };
                    public System.Collections.Generic.List<OptionItem> ListAdvancedCBR {
                        get {
                            return this._ListAdvancedCBR;
                        }
                    }
                }

                /// <summary>
                /// Values are single letters ("m", "s", "j"). "Auto (R)" has string.Empty as its
                /// value, so it carries no mode letter at all.
                /// </summary>
                public class Channels {
                    private System.Collections.Generic.List<OptionItem> _ListChannels
                        = new System.Collections.Generic.List<OptionItem>() {
                            new OptionItem("Mono", "m"),
                            new OptionItem("Stereo", "s"),
                            new OptionItem("Joint Stereo", "j"),
                            new OptionItem("Auto (R)", string.Empty)
                        };
                    public System.Collections.Generic.List<OptionItem> ListChannels {
                        get {
                            return this._ListChannels;
                        }
                    }
                }

                /// <summary>
                /// ID3 tag settings, with only the v2 group having lists here.
                /// </summary>
                public class ID3 {
                    public class ID3v2 {
                        /// <summary>
                        /// Each value is the minor version digit alone, so "v2.3" maps to "3".
                        /// </summary>
                        private System.Collections.Generic.List<OptionItem> _ListID3v2Versions
                            = new System.Collections.Generic.List<OptionItem>() {
                                new OptionItem("v2.2", "2"),
                                new OptionItem("v2.3", "3"),
                                new OptionItem("v2.4", "4")
                            };
                        public System.Collections.Generic.List<OptionItem> ListID3v2Versions {
                            get {
                                return this._ListID3v2Versions;
                            }
                        }
                        /// <summary>
                        /// Two encodings whose values "0" and "1" match their positions in the
                        /// list, so a value always equals its index.
                        /// </summary>
                        private System.Collections.Generic.List<OptionItem> _ListID3v2TextEncoding
                            = new System.Collections.Generic.List<OptionItem>() {
                                new OptionItem("ISO-8859-1", "0"),
                                new OptionItem("UTF-16", "1")
                            };
                        public System.Collections.Generic.List<OptionItem> ListID3v2TextEncoding {
                            get {
                                return this._ListID3v2TextEncoding;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// AAC choices under the Faac name. Unlike the Mp3 lists, many values here are a number
            /// followed by a " -c &lt;number&gt;" fragment, so the whole string, fragment included,
            /// has to be carried together and cannot be read as a single number.
            /// </summary>
            public class Mp4Faac {
                public class Portable {
                    /// <summary>
                    /// Every preset here carries a "-c" suffix: Low uses "20000" and the other
                    /// three use "22050". The leading numbers are 30, 35, 67 and 100.
                    /// </summary>
                    private System.Collections.Generic.List<OptionItem> _ListPortableVBR
                        = new System.Collections.Generic.List<OptionItem>() {
                            new OptionItem("Low", "30 -c 20000"),
                            new OptionItem("Medium", "35 -c 22050"),
                            new OptionItem("Good (R)", "67 -c 22050"),
                            new OptionItem("High", "100 -c 22050")
                        };
                    public System.Collections.Generic.List<OptionItem> ListPortableVBR {
                        get {
                            return this._ListPortableVBR;
                        }
                    }
                    /// <summary>
                    /// Low ("80") is the only portable ABR value without a suffix; Medium adds "-c
                    /// 16000" and the upper two add "-c 22050".
                    /// </summary>
                    private System.Collections.Generic.List<OptionItem> _ListPortableABR
                        = new System.Collections.Generic.List<OptionItem>() {
                            new OptionItem("Low", "80"),
                            new OptionItem("Medium", "96 -c 16000"),
                            new OptionItem("Good (R)", "135 -c 22050"),
                            new OptionItem("High", "160 -c 22050")
                        };
                    public System.Collections.Generic.List<OptionItem> ListPortableABR {
                        get {
                            return this._ListPortableABR;
                        }
                    }
                }

                public class Advanced {
                    /// <summary>
                    /// Twelve quality steps from Q10 to Q500. The first three values are bare
                    /// numbers, and from "Q100" on each value adds " -c 22050".
                    /// </summary>
                    private System.Collections.Generic.List<OptionItem> _ListAdvancedVBR
                        = new System.Collections.Generic.List<OptionItem>() {
                            new OptionItem("Q10 ≈ 28 kbps", "10"),
                            new OptionItem("Q50 ≈ 74 kbps", "50"),
                            new OptionItem("Q75 ≈ 103 kbps", "75"),
                            new OptionItem("Q100 ≈ 164 kbps", "100 -c 22050"),
                            new OptionItem("Q150 ≈  196 kbps", "150 -c 22050"),
                            new OptionItem("Q200 ≈  215 kbps", "200 -c 22050"),
                            new OptionItem("Q250 ≈  242 kbps", "250 -c 22050"),
                            new OptionItem("Q300 ≈  259 kbps", "300 -c 22050"),
                            new OptionItem("Q350 ≈  274 kbps", "350 -c 22050"),
                            new OptionItem("Q400 ≈  287 kbps", "400 -c 22050"),
                            new OptionItem("Q450 ≈  298 kbps", "450 -c 22050"),
                            new OptionItem("Q500 ≈  309 kbps", "500 -c 22050")
                        };
                    public System.Collections.Generic.List<OptionItem> ListAdvancedVBR {
                        get {
                            return this._ListAdvancedVBR;
                        }
                    }
                    /// <summary>
                    /// Thirteen bitrates from 32 to 256 kbps, one step short of the Mp3 CBR list's
                    /// 320. The suffix changes with the rate: "-c 2500" for 32 to 48, "-c 3000" for
                    /// 56, none for 64 and 80, "-c 15000" for 96, "-c 16000" for 112, and "-c
                    /// 22050" from 128 up.
                    /// </summary>
                    private System.Collections.Generic.List<OptionItem> _ListAdvancedABR
                        = new System.Collections.Generic.List<OptionItem>() {
                            new OptionItem("32 kbps", "32 -c 2500"),
                            new OptionItem("40 kbps", "40 -c 2500"),
                            new OptionItem("48 kbps", "48 -c 2500"),
                            new OptionItem("56 kbps", "56 -c 3000"),
                            new OptionItem("64 kbps", "64"),
                            new OptionItem("80 kbps", "80"),
                            new OptionItem("96 kbps", "96 -c 15000"),
                            new OptionItem("112 kbps", "112 -c 16000"),
                            new OptionItem("128 kbps", "128 -c 22050"),
                            new OptionItem("160 kbps", "160 -c 22050"),
                            new OptionItem("192 kbps", "192 -c 22050"),
                            new OptionItem("224 kbps", "224 -c 22050"),
                            new OptionItem("256 kbps", "256 -c 22050")
                        };
                    public System.Collections.Generic.List<OptionItem> ListAdvancedABR {
                        get {
                            return this._ListAdvancedABR;
                        }
                    }
                }

                /// <summary>
                /// Three entries rather than Mp3's four. "Mono" and "Stereo" carry whole option
                /// text ("-ac 1", "-ac 2") instead of a letter, and "Auto (R)" at index 2 is empty.
                /// </summary>
                public class Channels {
                    private System.Collections.Generic.List<OptionItem> _ListChannels
                        = new System.Collections.Generic.List<OptionItem>() {
                            new OptionItem("Mono", "-ac 1"),
                            new OptionItem("Stereo", "-ac 2"),
                            new OptionItem("Auto (R)", string.Empty)
                        };
                    public System.Collections.Generic.List<OptionItem> ListChannels {
                        get {
                            return this._ListChannels;
                        }
                    }
                }
            }

            /// <summary>
            /// AAC choices under the Nero name: quality values are fractions between 0 and 1, and
            /// bitrates are written in bits per second rather than kbps.
            /// </summary>
            public class Mp4Nero {
                public class Portable {
                    /// <summary>
                    /// Fractional quality values running from "0.23" for Low to "0.48" for High,
                    /// with "Good (R)" at "0.41".
                    /// </summary>
                    private System.Collections.Generic.List<OptionItem> _ListPortableVBR
                        = new System.Collections.Generic.List<OptionItem>() {
                            new OptionItem("Low", "0.23"),
                            new OptionItem("Medium", "0.32"),
                            new OptionItem("Good (R)", "0.41"),
                            new OptionItem("High", "0.48")
                        };
                    public System.Collections.Generic.List<OptionItem> ListPortableVBR {
                        get {
                            return this._ListPortableVBR;
                        }
                    }
                    /// <summary>
                    /// Bitrates in bits per second, so "Good (R)" is "128000", which is its 128
                    /// kbps times 1000.
                    /// </summary>
                    private System.Collections.Generic.List<OptionItem> _ListPortableABR
                        = new System.Collections.Generic.List<OptionItem>() {
                            new OptionItem("Low", "80000"),
                            new OptionItem("Medium", "96000"),
                            new OptionItem("Good (R)", "128000"),
                            new OptionItem("High", "160000")
                        };
                    public System.Collections.Generic.List<OptionItem> ListPortableABR {
                        get {
                            return this._ListPortableABR;
                        }
                    }
                }

                public class Advanced {
                    /// <summary>
                    /// Ten steps from "0.1" to "1.0", each Value being the label's number without
                    /// the Q; for example "Q0.4 ≈ 128 kbps" gives "0.4".
                    /// </summary>
                    private System.Collections.Generic.List<OptionItem> _ListAdvancedVBR
                        = new System.Collections.Generic.List<OptionItem>() {
                            new OptionItem("Q0.1 ≈ 25 kbps", "0.1"),
                            new OptionItem("Q0.2 ≈ 51 kbps", "0.2"),
                            new OptionItem("Q0.3 ≈ 84 kbps", "0.3"),
                            new OptionItem("Q0.4 ≈ 128 kbps", "0.4"),
                            new OptionItem("Q0.5 ≈ 179 kbps", "0.5"),
                            new OptionItem("Q0.6 ≈ 226 kbps", "0.6"),
                            new OptionItem("Q0.7 ≈ 272 kbps", "0.7"),
                            new OptionItem("Q0.8 ≈ 315 kbps", "0.8"),
                            new OptionItem("Q0.9 ≈ 366 kbps", "0.9"),
                            new OptionItem("Q1.0 ≈ 406 kbps", "1.0")
                        };
                    public System.Collections.Generic.List<OptionItem> ListAdvancedVBR {
                        get {
                            return this._ListAdvancedVBR;
                        }
                    }
                    /// <summary>
                    /// Sixteen bitrates, each Value being the label's kbps times 1000: "32 kbps" is
                    /// "32000" and the highest, "448 kbps", is "448000". This range reaches above
                    /// both the Mp3 and Faac bitrate lists.
                    /// </summary>
                    private System.Collections.Generic.List<OptionItem> _ListAdvancedABR
                        = new System.Collections.Generic.List<OptionItem>() {
                            new OptionItem("32 kbps", "32000"),
                            new OptionItem("40 kbps", "40000"),
                            new OptionItem("48 kbps", "48000"),
                            new OptionItem("56 kbps", "56000"),
                            new OptionItem("64 kbps", "64000"),
                            new OptionItem("80 kbps", "80000"),
                            new OptionItem("96 kbps", "96000"),
                            new OptionItem("112 kbps", "112000"),
                            new OptionItem("128 kbps", "128000"),
                            new OptionItem("160 kbps", "160000"),
                            new OptionItem("192 kbps", "192000"),
                            new OptionItem("224 kbps", "224000"),
                            new OptionItem("256 kbps", "256000"),
                            new OptionItem("320 kbps", "320000"),
                            new OptionItem("384 kbps", "384000"),
                            new OptionItem("448 kbps", "448000")
                        };
                    public System.Collections.Generic.List<OptionItem> ListAdvancedABR {
                        get {
                            return this._ListAdvancedABR;
                        }
                    }
                }

                /// <summary>
                /// The same three entries and values as the Faac channel list.
                /// </summary>
                public class Channels {
                    private System.Collections.Generic.List<OptionItem> _ListChannels
                        = new System.Collections.Generic.List<OptionItem>() {
                            new OptionItem("Mono", "-ac 1"),
                            new OptionItem("Stereo", "-ac 2"),
                            new OptionItem("Auto (R)", string.Empty)
                        };
                    public System.Collections.Generic.List<OptionItem> ListChannels {
                        get {
                            return this._ListChannels;
                        }
                    }
                }
            }

            /// <summary>
            /// Choices for WAV output: sample width, sample rate and channels.
            /// </summary>
            public class Wav {
                public class Advanced {
                    /// <summary>
                    /// Name is the bit depth and Value a PCM format name: 8-bit maps to "pcm_u8",
                    /// while 16, 24 and 32 map to the "pcm_s..le" names such as "pcm_s16le".
                    /// </summary>
                    private System.Collections.Generic.List<OptionItem> _ListAdvancedBit
                        = new System.Collections.Generic.List<OptionItem>() {
                            new OptionItem("8", "pcm_u8"),
                            new OptionItem("16", "pcm_s16le"),
                            new OptionItem("24", "pcm_s24le"),
                            new OptionItem("32", "pcm_s32le")
                        };
                    public System.Collections.Generic.List<OptionItem> ListAdvancedBit {
                        get {
                            return this._ListAdvancedBit;
                        }
                    }
                    /// <summary>
                    /// Plain strings rather than OptionItem, so the displayed text and the chosen
                    /// value are the same. The eleven rates are in ascending order from "6000" to
                    /// "48000", and index 9 is "44100".
                    /// </summary>
                    private System.Collections.Generic.List<string> _ListAdvancedFrequency
                        = new System.Collections.Generic.List<string>() {
                            "6000",
                            "8000",
                            "11025",
                            "12000",
                            "16000",
                            "22050",
                            "32000",
                            "32075",
                            "36000",
                            "44100",
                            "48000"
                        };
                    public System.Collections.Generic.List<string> ListAdvancedFrequency {
                        get {
                            return this._ListAdvancedFrequency;
                        }
                    }
                }

                /// <summary>
                /// The same three entries as the two AAC channel lists, so index 2 is "Auto (R)"
                /// with an empty value.
                /// </summary>
                public class Channels {
                    private System.Collections.Generic.List<OptionItem> _ListChannels
                        = new System.Collections.Generic.List<OptionItem>() {
                            new OptionItem("Mono", "-ac 1"),
                            new OptionItem("Stereo", "-ac 2"),
                            new OptionItem("Auto (R)", string.Empty)
                        };
                    public System.Collections.Generic.List<OptionItem> ListChannels {
                        get {
                            return this._ListChannels;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Inside SoftwareOptions this name refers to this nested class, so any other type called
        /// DataGridView has to be written with its namespace in code here.
        /// </summary>
        public class DataGridView {
            public class Columns {
                /// <summary>
                /// Thirty entries, one for each grid column, in the same order as the visibility
                /// defaults in DefaultValues. Name is a short label and Value is the text
                /// "&lt;column&gt;.Visible". These are plain strings the compiler does not check,
                /// so renaming a column leaves its entry holding the old name.
                /// </summary>
                private System.Collections.Generic.List<OptionItem> _ListColumns
                    = new System.Collections.Generic.List<OptionItem>() {
                        new OptionItem("Output", "ColumnSoftwareInfoOutput.Visible"),
                        new OptionItem("FilePath", "ColumnFileInfoFilePath.Visible"),
                        new OptionItem("FileName", "ColumnFileInfoFileName.Visible"),
                        new OptionItem("FileType", "ColumnFileInfoFileType.Visible"),
                        new OptionItem("FileSize", "ColumnFileInfoFileSize.Visible"),
                        new OptionItem("Bitrate", "ColumnAudioInfoBitrate.Visible"),
                        new OptionItem("Channels", "ColumnAudioInfoChannels.Visible"),
                        new OptionItem("Frequency", "ColumnAudioInfoFrequency.Visible"),
                        new OptionItem("Duration", "ColumnAudioInfoDuration.Visible"),
                        new OptionItem("Description", "ColumnAudioInfoDescription.Visible"),
                        new OptionItem("Tags", "ColumnTagInfoTags.Visible"),
                        new OptionItem("Artist", "ColumnTagInfoArtist.Visible"),
                        new OptionItem("Title", "ColumnTagInfoTitle.Visible"),
                        new OptionItem("Album", "ColumnTagInfoAlbum.Visible"),
                        new OptionItem("Genre", "ColumnTagInfoGenre.Visible"),
                        new OptionItem("Year", "ColumnTagInfoYear.Visible"),
                        new OptionItem("Rating", "ColumnTagInfoRating.Visible"),
                        new OptionItem("Track", "ColumnTagInfoTrack.Visible"),
                        new OptionItem("Disc", "ColumnTagInfoDisc.Visible"),
                        new OptionItem("Artwork", "ColumnTagInfoArtwork.Visible"),
                        new OptionItem("BPM", "ColumnTagInfoBPM.Visible"),
                        new OptionItem("AlbumArtist", "ColumnTagInfoAlbumArtist.Visible"),
                        new OptionItem("OriginalArtist", "ColumnTagInfoOriginalArtist.Visible"),
                        new OptionItem("Composer", "ColumnTagInfoComposer.Visible"),
                        new OptionItem("Publisher", "ColumnTagInfoPublisher.Visible"),
                        new OptionItem("URL", "ColumnTagInfoURL.Visible"),
                        new OptionItem("Copyright", "ColumnTagInfoCopyright.Visible"),
                        new OptionItem("Encoded", "ColumnTagInfoEncoded.Visible"),
                        new OptionItem("Comments", "ColumnTagInfoComments.Visible"),
                        new OptionItem("Input", "ColumnSoftwareInfoInput.Visible")
                    };
                public System.Collections.Generic.List<OptionItem> ListColumns {
                    get {
                        return this._ListColumns;
                    }
                }
            }
        }

        /// <summary>
        /// Metadata column choices, whose values end in ".Tag" instead of ".Visible".
        /// </summary>
        public class Metadata {
            public class Columns {
                /// <summary>
                /// Seventeen tag columns: Tags and Artwork from the grid list have no entry here,
                /// and two labels are spaced ("Album Artist", "Original Artist") where the grid
                /// list writes them joined.
                /// </summary>
                private System.Collections.Generic.List<OptionItem> _ListColumns
                    = new System.Collections.Generic.List<OptionItem>() {
                        new OptionItem("Artist", "ColumnTagInfoArtist.Tag"),
                        new OptionItem("Title", "ColumnTagInfoTitle.Tag"),
                        new OptionItem("Album", "ColumnTagInfoAlbum.Tag"),
                        new OptionItem("Genre", "ColumnTagInfoGenre.Tag"),
                        new OptionItem("Year", "ColumnTagInfoYear.Tag"),
                        new OptionItem("Rating", "ColumnTagInfoRating.Tag"),
                        new OptionItem("Track", "ColumnTagInfoTrack.Tag"),
                        new OptionItem("Disc", "ColumnTagInfoDisc.Tag"),
                        new OptionItem("BPM", "ColumnTagInfoBPM.Tag"),
                        new OptionItem("Album Artist", "ColumnTagInfoAlbumArtist.Tag"),
                        new OptionItem("Original Artist", "ColumnTagInfoOriginalArtist.Tag"),
                        new OptionItem("Composer", "ColumnTagInfoComposer.Tag"),
                        new OptionItem("Publisher", "ColumnTagInfoPublisher.Tag"),
                        new OptionItem("URL", "ColumnTagInfoURL.Tag"),
                        new OptionItem("Copyright", "ColumnTagInfoCopyright.Tag"),
                        new OptionItem("Encoded", "ColumnTagInfoEncoded.Tag"),
                        new OptionItem("Comments", "ColumnTagInfoComments.Tag")
                    };
                public System.Collections.Generic.List<OptionItem> ListColumns {
                    get {
                        return this._ListColumns;
                    }
                }
            }
        }

        /// <summary>
        /// An immutable name/value pair: both fields are set only in the constructor and are
        /// exposed through get-only properties. Name carries the label text seen in the lists
        /// above, and Value carries the string tied to it.
        /// </summary>
        public class OptionItem {
            private string _Name;
            public string Name {
                get {
                    return this._Name;
                }
            }

            private string _Value;
            public string Value {
                get {
                    return this._Value;
                }
            }

            /// <summary>
            /// Stores both arguments as given, with no check for null or empty; the Auto channel
            /// entries pass string.Empty as their Value.
            /// </summary>
            public OptionItem(string prmName, string prmValue) {
                this._Name = prmName;
                this._Value = prmValue;
            }
        }

        /// <summary>
        /// Quality choices grouped under the FLVDetector name.
        /// </summary>
        public class FLVDetector {
            public class Quality {
                /// <summary>
                /// The values "0" to "2" equal each entry's index, so "Good" at index 1 has the
                /// value "1".
                /// </summary>
                private System.Collections.Generic.List<OptionItem> _ListQuality
                    = new System.Collections.Generic.List<OptionItem>() {
                        new OptionItem("Low", "0"),
                        new OptionItem("Good", "1"),
                        new OptionItem("High", "2")
                    };
                public System.Collections.Generic.List<OptionItem> ListQuality {
                    get {
                        return this._ListQuality;
                    }
                }
            }
        }
    }
}
