/*
 * Defines the protobuf-net contract for one event envelope, EVT, and every payload message it can
 * carry, all as nested classes. A reader deserialises EVT from protocol buffer bytes: the library
 * matches each field by its ProtoMember tag, calls the property setters for scalars and
 * sub-messages, and adds elements to the get-only lists. The envelope always carries evt, code and
 * servicetime. It may also carry any of 22 optional payload references, which stay null when their
 * tag is absent. The nested fish, user and result classes serve as sub-messages inside those
 * payloads. Each class keeps the tags it does not declare in its own extension object, so
 * re-serialising writes them back out.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
namespace PBMessage
{
    /// <summary>
    /// EVT is the outer message. Its binary wire identity comes only from the tag numbers below;
    /// the Name given here affects schema text, not the encoded bytes. Tags 1 through 27 are all in
    /// use on this class, so any new member needs a number not already taken to avoid two
    /// properties decoding from the same field.
    /// </summary>
    [Serializable, ProtoContract(Name=@"EVT")]
    public class EVT : IExtensible
    {
        /// <summary>
        /// _evt, _code and _uniqueid start at 0. _servicetime has no initializer, so it stays null
        /// until a setter or the reader assigns it.
        /// </summary>
        private int _evt;
        private int _code;
        private string _servicetime;
        /// <summary>
        /// _clienttime starts as the empty string to match its DefaultValue(""), so a message
        /// without tag 4 reads back as "" rather than null. If only one of the initializer and the
        /// attribute changes, an empty value written by one side comes back as null on the other.
        /// </summary>
        private string _clienttime = "";
        private int _uniqueid;
        /// <summary>
        /// Each payload reference starts null and is filled only when its tag is present. Nothing
        /// in this class ties the evt value to which of these is set, so several may be non-null at
        /// once, and code reading them must null-check each one.
        /// </summary>
        private EVT.evt_20102 _param_20102;
        private EVT.evt_20201 _param_20201;
        private EVT.evt_20202 _param_20202;
        private EVT.evt_20204 _param_20204;
        private EVT.evt_20205 _param_20205;
        private EVT.evt_20301 _param_20301;
        private EVT.evt_20302 _param_20302;
        private EVT.evt_20303 _param_20303;
        private EVT.evt_20304 _param_20304;
        private EVT.evt_20305 _param_20305;
        private EVT.evt_20206 _param_20206;
        private EVT.evt_20207 _param_20207;
        private EVT.evt_20208 _param_20208;
        private EVT.evt_20209 _param_20209;
        private EVT.evt_20210 _param_20210;
        private EVT.evt_20211 _param_20211;
        private EVT.evt_20212 _param_20212;
        private EVT.evt_20213 _param_20213;
        private EVT.evt_20401 _param_20401;
        private EVT.evt_20402 _param_20402;
        private EVT.evt_20306 _param_20306;
        private EVT.evt_20307 _param_20307;

        /// <summary>
        /// Tag 1 as a varint gives key byte 0x08. IsRequired = true makes protobuf-net write evt
        /// even when it is 0, so the field appears in every message this class writes. Negative
        /// values still encode, but as TwosComplement varints they cost ten bytes each; -1, for
        /// example, takes ten bytes after the key.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"evt", DataFormat = DataFormat.TwosComplement)]
        public int evt
        {
            get { return _evt; }
            set { _evt = value; }
        }

        /// <summary>
        /// code follows the same required varint rule at tag 2, key 0x10. A value of 300 is written
        /// as 0x10 0xAC 0x02: the low seven bits 0x2C with the continuation bit set, then 300
        /// &gt;&gt; 7 = 2.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"code", DataFormat = DataFormat.TwosComplement)]
        public int code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// servicetime is written as a length-prefixed UTF-8 string under tag 3, key 0x1A, so "abc"
        /// becomes 0x1A 0x03 followed by its three bytes. Its backing field starts null, unlike
        /// _clienttime, so a freshly built EVT has no value here until one is assigned.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name=@"servicetime", DataFormat = DataFormat.Default)]
        public string servicetime
        {
            get { return _servicetime; }
            set { _servicetime = value; }
        }

        /// <summary>
        /// Because the DefaultValue equals the initial "", protobuf-net omits clienttime when it is
        /// empty. An empty string and an absent field therefore produce the same bytes, and the
        /// receiver cannot tell them apart.
        /// </summary>
        [DefaultValueAttribute("")]
        [ProtoMember(4, IsRequired = false, Name=@"clienttime", DataFormat = DataFormat.Default)]
        public string clienttime
        {
            get { return _clienttime; }
            set { _clienttime = value; }
        }

        /// <summary>
        /// uniqueid is optional with default 0, so a zero is not written at all. The receiver sees
        /// 0 whether the sender set 0 or never touched it.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(5, IsRequired = false, Name=@"uniqueid", DataFormat = DataFormat.TwosComplement)]
        public int uniqueid
        {
            get { return _uniqueid; }
            set { _uniqueid = value; }
        }

        /// <summary>
        /// param_20102 is a sub-message, written with wire type 2 under tag 6. Its key is (6
        /// &lt;&lt; 3) | 2 = 0x32, followed by the byte length of the nested evt_20102 and then its
        /// bytes; a null reference writes nothing.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(6, IsRequired = false, Name=@"param_20102", DataFormat = DataFormat.Default)]
        public EVT.evt_20102 param_20102
        {
            get { return _param_20102; }
            set { _param_20102 = value; }
        }

        /// <summary>
        /// param_20201 at tag 7 gets key byte 0x3A. If tag 7 appears twice in one message, protocol
        /// buffer merge rules combine both occurrences into one evt_20201 field by field rather
        /// than keeping only the last.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(7, IsRequired = false, Name=@"param_20201", DataFormat = DataFormat.Default)]
        public EVT.evt_20201 param_20201
        {
            get { return _param_20201; }
            set { _param_20201 = value; }
        }

        /// <summary>
        /// param_20202 uses tag 8 and carries only a required userid. A present instance with
        /// userid 0 still writes 0x42 0x02 0x08 0x00: key, length 2, inner key, zero value.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(8, IsRequired = false, Name=@"param_20202", DataFormat = DataFormat.Default)]
        public EVT.evt_20202 param_20202
        {
            get { return _param_20202; }
            set { _param_20202 = value; }
        }

        /// <summary>
        /// Tag 9 goes to param_20204 because tags follow the order of the properties, not the
        /// numbers in the type names.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(9, IsRequired = false, Name=@"param_20204", DataFormat = DataFormat.Default)]
        public EVT.evt_20204 param_20204
        {
            get { return _param_20204; }
            set { _param_20204 = value; }
        }

        /// <summary>
        /// param_20205 at tag 10, key 0x52, has the same shape as param_20202, a single required
        /// userid, but the two cannot be swapped: a reader decodes whatever arrives under tag 10
        /// into this property only.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(10, IsRequired = false, Name=@"param_20205", DataFormat = DataFormat.Default)]
        public EVT.evt_20205 param_20205
        {
            get { return _param_20205; }
            set { _param_20205 = value; }
        }

        /// <summary>
        /// param_20301 at tag 11, key 0x5A, carries the widest scalar payload in the envelope. Its
        /// optional ints are omitted when zero, so a reader gets 0 for any that were not sent.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(11, IsRequired = false, Name=@"param_20301", DataFormat = DataFormat.Default)]
        public EVT.evt_20301 param_20301
        {
            get { return _param_20301; }
            set { _param_20301 = value; }
        }

        /// <summary>
        /// param_20302 at tag 12 holds four required ints, all written inside the sub-message
        /// whenever this reference is non-null.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(12, IsRequired = false, Name=@"param_20302", DataFormat = DataFormat.Default)]
        public EVT.evt_20302 param_20302
        {
            get { return _param_20302; }
            set { _param_20302 = value; }
        }

        /// <summary>
        /// param_20303 at tag 13 holds only repeated fields. An instance with all four lists empty
        /// still serialises as the zero-length sub-message 0x6A 0x00, so a reader gets a non-null
        /// but empty payload rather than null.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(13, IsRequired = false, Name=@"param_20303", DataFormat = DataFormat.Default)]
        public EVT.evt_20303 param_20303
        {
            get { return _param_20303; }
            set { _param_20303 = value; }
        }

        /// <summary>
        /// param_20304 at tag 14 has key 0x72. Both of its ints are required, so they are written
        /// even as zero.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(14, IsRequired = false, Name=@"param_20304", DataFormat = DataFormat.Default)]
        public EVT.evt_20304 param_20304
        {
            get { return _param_20304; }
            set { _param_20304 = value; }
        }

        /// <summary>
        /// param_20305 at tag 15 is the last payload whose key fits in one byte, 0x7A. From tag 16
        /// onward, each key needs two varint bytes.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(15, IsRequired = false, Name=@"param_20305", DataFormat = DataFormat.Default)]
        public EVT.evt_20305 param_20305
        {
            get { return _param_20305; }
            set { _param_20305 = value; }
        }

        /// <summary>
        /// param_20206 sits at tag 16, so its key (16 &lt;&lt; 3) | 2 = 130 is encoded as the two
        /// bytes 0x82 0x01. Tags 16 to 27 below all cost this extra byte per occurrence. Here the
        /// tag comes after param_20305 even though the type name sorts earlier.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(16, IsRequired = false, Name=@"param_20206", DataFormat = DataFormat.Default)]
        public EVT.evt_20206 param_20206
        {
            get { return _param_20206; }
            set { _param_20206 = value; }
        }

        /// <summary>
        /// param_20207 at tag 17 wraps one optional roomid. A non-null instance whose roomid is 0
        /// serialises as key 0x8A 0x01 plus length 0x00, which a reader can tell apart from a null
        /// reference, since a null writes nothing.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(17, IsRequired = false, Name=@"param_20207", DataFormat = DataFormat.Default)]
        public EVT.evt_20207 param_20207
        {
            get { return _param_20207; }
            set { _param_20207 = value; }
        }

        /// <summary>
        /// param_20208 at tag 18 carries the deepest nesting in the envelope. evt_20208 holds an
        /// evt_20208_User, which holds up to four evt_20208_UInfo, each with an optional
        /// evt_20208_Result, alongside a repeated evt_20208_Fish list.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(18, IsRequired = false, Name=@"param_20208", DataFormat = DataFormat.Default)]
        public EVT.evt_20208 param_20208
        {
            get { return _param_20208; }
            set { _param_20208 = value; }
        }

        /// <summary>
        /// param_20209 and param_20210, at tags 19 and 20, each hold one required status int. Their
        /// shapes are identical, so only the tag tells them apart on the wire.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(19, IsRequired = false, Name=@"param_20209", DataFormat = DataFormat.Default)]
        public EVT.evt_20209 param_20209
        {
            get { return _param_20209; }
            set { _param_20209 = value; }
        }

        [DefaultValue(null)]
        [ProtoMember(20, IsRequired = false, Name=@"param_20210", DataFormat = DataFormat.Default)]
        public EVT.evt_20210 param_20210
        {
            get { return _param_20210; }
            set { _param_20210 = value; }
        }

        /// <summary>
        /// param_20211 at tag 21 pairs a required status with an optional user tree and three
        /// optional ints that fall back to 0 when absent.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(21, IsRequired = false, Name=@"param_20211", DataFormat = DataFormat.Default)]
        public EVT.evt_20211 param_20211
        {
            get { return _param_20211; }
            set { _param_20211 = value; }
        }

        /// <summary>
        /// param_20212 at tag 22 again carries only a required status. A status of 0 inside it is
        /// still written, as 0x08 0x00.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(22, IsRequired = false, Name=@"param_20212", DataFormat = DataFormat.Default)]
        public EVT.evt_20212 param_20212
        {
            get { return _param_20212; }
            set { _param_20212 = value; }
        }

        /// <summary>
        /// param_20213 at tag 23 has a required status plus count and ar, which are written only
        /// when non-zero.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(23, IsRequired = false, Name=@"param_20213", DataFormat = DataFormat.Default)]
        public EVT.evt_20213 param_20213
        {
            get { return _param_20213; }
            set { _param_20213 = value; }
        }

        /// <summary>
        /// param_20401 at tag 24 holds a stats int and a repeated goods list. An empty list adds no
        /// bytes to the sub-message.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(24, IsRequired = false, Name=@"param_20401", DataFormat = DataFormat.Default)]
        public EVT.evt_20401 param_20401
        {
            get { return _param_20401; }
            set { _param_20401 = value; }
        }

        /// <summary>
        /// param_20402 at tag 25 is another payload with a single required int. Its two-byte key is
        /// 0xCA 0x01.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(25, IsRequired = false, Name=@"param_20402", DataFormat = DataFormat.Default)]
        public EVT.evt_20402 param_20402
        {
            get { return _param_20402; }
            set { _param_20402 = value; }
        }

        /// <summary>
        /// param_20306 at tag 26 carries a required bool. Because that field is required, a false
        /// value is still written inside the sub-message.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(26, IsRequired = false, Name=@"param_20306", DataFormat = DataFormat.Default)]
        public EVT.evt_20306 param_20306
        {
            get { return _param_20306; }
            set { _param_20306 = value; }
        }

        /// <summary>
        /// param_20307 at tag 27 is the highest tag on EVT. Its key (27 &lt;&lt; 3) | 2 = 218 is
        /// written as 0xDA 0x01.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(27, IsRequired = false, Name=@"param_20307", DataFormat = DataFormat.Default)]
        public EVT.evt_20307 param_20307
        {
            get { return _param_20307; }
            set { _param_20307 = value; }
        }

        /// <summary>
        /// extensionObject collects any tags this class does not declare, such as fields the peer
        /// sends that have no property here. Re-serialising an EVT then writes them back unchanged
        /// instead of dropping them.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// protobuf-net calls this explicitly implemented member while reading and writing. With
        /// createIfMissing false it returns the existing store, which may be null; with true it
        /// creates the store on first use, so messages without unknown fields never allocate one.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// evt_20102 holds a single required stats int. An instance with stats 0 still serialises
        /// to the two bytes 0x08 0x00.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20102")]
        public class evt_20102 : IExtensible
        {
            private int _stats;

            [ProtoMember(1, IsRequired = true, Name=@"stats", DataFormat = DataFormat.TwosComplement)]
            public int stats
            {
                get { return _stats; }
                set { _stats = value; }
            }
            /// <summary>
            /// Every nested class keeps its own extension store, so unknown tags inside a
            /// sub-message stay with that sub-message rather than moving up to EVT.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20201 declares its properties in tag order 1 to 5, while its fields follow a
        /// different order. Only the ProtoMember tags affect the wire, so reordering fields or
        /// properties does not change the bytes as long as the tags stay put.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20201")]
        public class evt_20201 : IExtensible
        {
            private int _userid;
            /// <summary>
            /// _nickname and _headimg start as "" to match their DefaultValue(""), so missing tags
            /// 4 and 5 read back as empty strings, not null.
            /// </summary>
            private string _nickname = "";
            private string _headimg = "";
            private int _place;
            private int _master;

            /// <summary>
            /// userid and place are required and always written. master, nickname and headimg are
            /// optional and dropped when they equal 0 or "".
            /// </summary>
            [ProtoMember(1, IsRequired = true, Name=@"userid", DataFormat = DataFormat.TwosComplement)]
            public int userid
            {
                get { return _userid; }
                set { _userid = value; }
            }

            [ProtoMember(2, IsRequired = true, Name=@"place", DataFormat = DataFormat.TwosComplement)]
            public int place
            {
                get { return _place; }
                set { _place = value; }
            }

            /// <summary>
            /// master uses DefaultValue(0), so a sender that sets 0 and one that never sets it
            /// produce the same bytes.
            /// </summary>
            [DefaultValue(0)]
            [ProtoMember(3, IsRequired = false, Name=@"master", DataFormat = DataFormat.TwosComplement)]
            public int master
            {
                get { return _master; }
                set { _master = value; }
            }

            /// <summary>
            /// nickname and headimg are length-prefixed UTF-8 strings at tags 4 and 5, keys 0x22
            /// and 0x2A. A character that takes two bytes in UTF-8 counts as two toward the length
            /// prefix.
            /// </summary>
            [DefaultValue("")]
            [ProtoMember(4, IsRequired = false, Name=@"nickname", DataFormat = DataFormat.Default)]
            public string nickname
            {
                get { return _nickname; }
                set { _nickname = value; }
            }

            [DefaultValue("")]
            [ProtoMember(5, IsRequired = false, Name=@"headimg", DataFormat = DataFormat.Default)]
            public string headimg
            {
                get { return _headimg; }
                set { _headimg = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20202 wraps one required userid at tag 1, so a userid of 7 serialises as 0x08 0x07.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20202")]
        public class evt_20202 : IExtensible
        {
            private int _userid;

            [ProtoMember(1, IsRequired = true, Name=@"userid", DataFormat = DataFormat.TwosComplement)]
            public int userid
            {
                get { return _userid; }
                set { _userid = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20204 wraps one required int at tag 1. As with every TwosComplement int here, values
        /// from 0 to 127 fit in one byte after the key, and larger ones take more.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20204")]
        public class evt_20204 : IExtensible
        {
            private int _cd;

            [ProtoMember(1, IsRequired = true, Name=@"cd", DataFormat = DataFormat.TwosComplement)]
            public int cd
            {
                get { return _cd; }
                set { _cd = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20205 has exactly the same layout as evt_20202. The two remain separate types
        /// because EVT reaches them through different tags, 10 and 8.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20205")]
        public class evt_20205 : IExtensible
        {
            private int _userid;

            [ProtoMember(1, IsRequired = true, Name=@"userid", DataFormat = DataFormat.TwosComplement)]
            public int userid
            {
                get { return _userid; }
                set { _userid = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20301 has one required stats int and seven optional members that are omitted at
        /// their defaults of 0 or false. A reader therefore sees 0 for any value that was not sent
        /// and cannot tell it from an explicit zero.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20301")]
        public class evt_20301 : IExtensible
        {
            /// <summary>
            /// _capture and the seven ints start at false and 0, matching their DefaultValue
            /// attributes, so absent tags leave them at the same values a sender would have
            /// skipped.
            /// </summary>
            private int _stats;
            private int _fishId;
            private bool _capture;
            private int _wealth;
            private int _bullet;
            private int _fishLife;
            private int _t_bullet;
            private int _t_wealth;

            [ProtoMember(1, IsRequired = true, Name=@"stats", DataFormat = DataFormat.TwosComplement)]
            public int stats
            {
                get { return _stats; }
                set { _stats = value; }
            }

            [DefaultValue(0)]
            [ProtoMember(2, IsRequired = false, Name=@"fishId", DataFormat = DataFormat.TwosComplement)]
            public int fishId
            {
                get { return _fishId; }
                set { _fishId = value; }
            }

            /// <summary>
            /// capture is a bool encoded as a varint 0 or 1 under tag 3. With DefaultValue(false),
            /// only true is written, as 0x18 0x01.
            /// </summary>
            [DefaultValue(false)]
            [ProtoMember(3, IsRequired = false, Name=@"capture", DataFormat = DataFormat.Default)]
            public bool capture
            {
                get { return _capture; }
                set { _capture = value; }
            }

            [DefaultValue(0)]
            [ProtoMember(4, IsRequired = false, Name=@"wealth", DataFormat = DataFormat.TwosComplement)]
            public int wealth
            {
                get { return _wealth; }
                set { _wealth = value; }
            }

            [DefaultValue(0)]
            [ProtoMember(5, IsRequired = false, Name=@"bullet", DataFormat = DataFormat.TwosComplement)]
            public int bullet
            {
                get { return _bullet; }
                set { _bullet = value; }
            }

            [DefaultValue(0)]
            [ProtoMember(6, IsRequired = false, Name=@"fishLife", DataFormat = DataFormat.TwosComplement)]
            public int fishLife
            {
                get { return _fishLife; }
                set { _fishLife = value; }
            }

            /// <summary>
            /// t_bullet at tag 7 and t_wealth at tag 8 are separate members from bullet and wealth
            /// at tags 5 and 4. Swapping tags between them would exchange the values a peer reads,
            /// with no error raised.
            /// </summary>
            [DefaultValue(0)]
            [ProtoMember(7, IsRequired = false, Name=@"t_bullet", DataFormat = DataFormat.TwosComplement)]
            public int t_bullet
            {
                get { return _t_bullet; }
                set { _t_bullet = value; }
            }

            [DefaultValue(0)]
            [ProtoMember(8, IsRequired = false, Name=@"t_wealth", DataFormat = DataFormat.TwosComplement)]
            public int t_wealth
            {
                get { return _t_wealth; }
                set { _t_wealth = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20302 has four required ints, so even an all-zero instance writes eight bytes: keys
        /// 0x08, 0x10, 0x18 and 0x20, each followed by 0x00.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20302")]
        public class evt_20302 : IExtensible
        {
            /// <summary>
            /// All four backing fields start at 0, and since each property is required, 0 is what
            /// goes on the wire for any that are never assigned.
            /// </summary>
            private int _userid;
            private int _wealth;
            private int _bullet;
            private int _state;

            [ProtoMember(1, IsRequired = true, Name=@"userid", DataFormat = DataFormat.TwosComplement)]
            public int userid
            {
                get { return _userid; }
                set { _userid = value; }
            }

            [ProtoMember(2, IsRequired = true, Name=@"wealth", DataFormat = DataFormat.TwosComplement)]
            public int wealth
            {
                get { return _wealth; }
                set { _wealth = value; }
            }

            [ProtoMember(3, IsRequired = true, Name=@"bullet", DataFormat = DataFormat.TwosComplement)]
            public int bullet
            {
                get { return _bullet; }
                set { _bullet = value; }
            }

            [ProtoMember(4, IsRequired = true, Name=@"state", DataFormat = DataFormat.TwosComplement)]
            public int state
            {
                get { return _state; }
                set { _state = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_XYZ is the three-int sub-message used for postion, rotation and scale in the fish
        /// types; EVT does not reference it directly. All three members are required, so (0, 0, 0)
        /// still serialises as 0x08 0x00 0x10 0x00 0x18 0x00.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_XYZ")]
        public class evt_XYZ : IExtensible
        {
            private int _x;
            private int _y;
            private int _z;

            /// <summary>
            /// x, y and z are plain TwosComplement ints. A negative value such as -5 therefore
            /// takes ten bytes after its key, while values from 0 to 127 take one.
            /// </summary>
            [ProtoMember(1, IsRequired = true, Name=@"x", DataFormat = DataFormat.TwosComplement)]
            public int x
            {
                get { return _x; }
                set { _x = value; }
            }

            [ProtoMember(2, IsRequired = true, Name=@"y", DataFormat = DataFormat.TwosComplement)]
            public int y
            {
                get { return _y; }
                set { _y = value; }
            }

            [ProtoMember(3, IsRequired = true, Name=@"z", DataFormat = DataFormat.TwosComplement)]
            public int z
            {
                get { return _z; }
                set { _z = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20303_Fish has the same nine tags and member types as evt_20206_Fish and
        /// evt_20208_Fish. Here, however, postion, rotation and scale are required instead of
        /// optional with a null default, making this the only one of the three that marks those
        /// sub-messages as always present.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20303_Fish")]
        public class evt_20303_Fish : IExtensible
        {
            private int _fishConfId;
            private int _routeConfId;
            /// <summary>
            /// _postion, _rotation and _scale have no initializer and start null. Nothing in this
            /// class creates them, so an instance built for sending has null sub-messages until
            /// they are assigned.
            /// </summary>
            private EVT.evt_XYZ _postion;
            private EVT.evt_XYZ _rotation;
            private EVT.evt_XYZ _scale;
            private int _rotationY;
            private int _fishId;
            private int _lifeValue;
            private int _birthTime;

            [ProtoMember(1, IsRequired = true, Name=@"fishConfId", DataFormat = DataFormat.TwosComplement)]
            public int fishConfId
            {
                get { return _fishConfId; }
                set { _fishConfId = value; }
            }

            [ProtoMember(2, IsRequired = true, Name=@"routeConfId", DataFormat = DataFormat.TwosComplement)]
            public int routeConfId
            {
                get { return _routeConfId; }
                set { _routeConfId = value; }
            }

            /// <summary>
            /// postion keeps that spelling. The binary wire uses only tag 3, so renaming the
            /// property does not change the bytes, but the Name string here is what schema text
            /// built from the contract would show.
            /// </summary>
            [ProtoMember(3, IsRequired = true, Name=@"postion", DataFormat = DataFormat.Default)]
            public EVT.evt_XYZ postion
            {
                get { return _postion; }
                set { _postion = value; }
            }

            [ProtoMember(4, IsRequired = true, Name=@"rotation", DataFormat = DataFormat.Default)]
            public EVT.evt_XYZ rotation
            {
                get { return _rotation; }
                set { _rotation = value; }
            }

            [ProtoMember(5, IsRequired = true, Name=@"scale", DataFormat = DataFormat.Default)]
            public EVT.evt_XYZ scale
            {
                get { return _scale; }
                set { _scale = value; }
            }

            /// <summary>
            /// rotationY is an int at tag 6, separate from the rotation sub-message at tag 4. The
            /// two carry independent values, and a reader receives both.
            /// </summary>
            [ProtoMember(6, IsRequired = true, Name=@"rotationY", DataFormat = DataFormat.TwosComplement)]
            public int rotationY
            {
                get { return _rotationY; }
                set { _rotationY = value; }
            }

            [ProtoMember(7, IsRequired = true, Name=@"fishId", DataFormat = DataFormat.TwosComplement)]
            public int fishId
            {
                get { return _fishId; }
                set { _fishId = value; }
            }

            [ProtoMember(8, IsRequired = true, Name=@"lifeValue", DataFormat = DataFormat.TwosComplement)]
            public int lifeValue
            {
                get { return _lifeValue; }
                set { _lifeValue = value; }
            }

            /// <summary>
            /// birthTime is a required int, so its range ends at 2,147,483,647. This class fixes no
            /// unit for it.
            /// </summary>
            [ProtoMember(9, IsRequired = true, Name=@"birthTime", DataFormat = DataFormat.TwosComplement)]
            public int birthTime
            {
                get { return _birthTime; }
                set { _birthTime = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20303_FishLife pairs a fishId with a lifeValue, both required, and is the element
        /// type of the updateFish list in evt_20303.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20303_FishLife")]
        public class evt_20303_FishLife : IExtensible
        {
            private int _fishId;
            private int _lifeValue;

            [ProtoMember(1, IsRequired = true, Name=@"fishId", DataFormat = DataFormat.TwosComplement)]
            public int fishId
            {
                get { return _fishId; }
                set { _fishId = value; }
            }

            [ProtoMember(2, IsRequired = true, Name=@"lifeValue", DataFormat = DataFormat.TwosComplement)]
            public int lifeValue
            {
                get { return _lifeValue; }
                set { _lifeValue = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20303 consists only of repeated members. protobuf-net adds one element for each
        /// occurrence of a tag, so a message with tag 1 three times yields three entries in
        /// addFish.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20303")]
        public class evt_20303 : IExtensible
        {
            /// <summary>
            /// The lists are readonly and created at construction, so the reader never replaces
            /// them and calls Add on the existing instances instead. Deserialising into an already
            /// filled object appends to what was there.
            /// </summary>
            private readonly List<int> _deathFishId = new List<int>();
            private readonly List<int> _disaFishId = new List<int>();

            [ProtoMember(1, Name=@"addFish", DataFormat = DataFormat.Default)]
            public List<EVT.evt_20303_Fish> addFish { get; } = new List<EVT.evt_20303_Fish>();

            /// <summary>
            /// deathFishId is a repeated int that is not packed, so each id carries its own key:
            /// ids 5 and 300 serialise as 0x10 0x05 0x10 0xAC 0x02.
            /// </summary>
            [ProtoMember(2, Name=@"deathFishId", DataFormat = DataFormat.TwosComplement)]
            public List<int> deathFishId
            {
                get { return _deathFishId; }
            }

            /// <summary>
            /// disaFishId uses tag 3 with the same unpacked layout, key 0x18 per element. Duplicate
            /// ids are kept as separate entries, since List&lt;int&gt; does no deduplication.
            /// </summary>
            [ProtoMember(3, Name=@"disaFishId", DataFormat = DataFormat.TwosComplement)]
            public List<int> disaFishId
            {
                get { return _disaFishId; }
            }

            /// <summary>
            /// updateFish at tag 4 holds evt_20303_FishLife sub-messages, each written as key 0x22,
            /// a length and the nested bytes. An empty list contributes nothing.
            /// </summary>
            [ProtoMember(4, Name=@"updateFish", DataFormat = DataFormat.Default)]
            public List<EVT.evt_20303_FishLife> updateFish { get; } = new List<EVT.evt_20303_FishLife>();
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20304 carries two required ints, surplus and consuming. Both appear in every
        /// serialised instance, so 0 is sent explicitly.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20304")]
        public class evt_20304 : IExtensible
        {
            private int _surplus;
            private int _consuming;

            [ProtoMember(1, IsRequired = true, Name=@"surplus", DataFormat = DataFormat.TwosComplement)]
            public int surplus
            {
                get { return _surplus; }
                set { _surplus = value; }
            }

            [ProtoMember(2, IsRequired = true, Name=@"consuming", DataFormat = DataFormat.TwosComplement)]
            public int consuming
            {
                get { return _consuming; }
                set { _consuming = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20305_UInfo has six required ints at tags 1 to 6 and two optional strings at 7 and
        /// 8. The strings start as "" to match their defaults, so absent ones read back empty
        /// rather than null.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20305_UInfo")]
        public class evt_20305_UInfo : IExtensible
        {
            private int _userid;
            private int _state;
            private int _wealth;
            private int _bullet;
            private int _score;
            private int _scoreTotal;
            private string _nickname = "";
            private string _headimg = "";

            [ProtoMember(1, IsRequired = true, Name=@"userid", DataFormat = DataFormat.TwosComplement)]
            public int userid
            {
                get { return _userid; }
                set { _userid = value; }
            }

            [ProtoMember(2, IsRequired = true, Name=@"state", DataFormat = DataFormat.TwosComplement)]
            public int state
            {
                get { return _state; }
                set { _state = value; }
            }

            [ProtoMember(3, IsRequired = true, Name=@"wealth", DataFormat = DataFormat.TwosComplement)]
            public int wealth
            {
                get { return _wealth; }
                set { _wealth = value; }
            }

            [ProtoMember(4, IsRequired = true, Name=@"bullet", DataFormat = DataFormat.TwosComplement)]
            public int bullet
            {
                get { return _bullet; }
                set { _bullet = value; }
            }

            [ProtoMember(5, IsRequired = true, Name=@"score", DataFormat = DataFormat.TwosComplement)]
            public int score
            {
                get { return _score; }
                set { _score = value; }
            }

            [ProtoMember(6, IsRequired = true, Name=@"scoreTotal", DataFormat = DataFormat.TwosComplement)]
            public int scoreTotal
            {
                get { return _scoreTotal; }
                set { _scoreTotal = value; }
            }

            [DefaultValue("")]
            [ProtoMember(7, IsRequired = false, Name=@"nickname", DataFormat = DataFormat.Default)]
            public string nickname
            {
                get { return _nickname; }
                set { _nickname = value; }
            }

            [DefaultValue("")]
            [ProtoMember(8, IsRequired = false, Name=@"headimg", DataFormat = DataFormat.Default)]
            public string headimg
            {
                get { return _headimg; }
                set { _headimg = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20305 has one required consuming value, up to four optional evt_20305_UInfo
        /// references at tags 2 to 5, and an optional nextRoomid. The references stay null when
        /// absent, and nextRoomid reads as 0 when absent.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20305")]
        public class evt_20305 : IExtensible
        {
            private int _consuming;
            private EVT.evt_20305_UInfo _u1;
            private EVT.evt_20305_UInfo _u2;
            private EVT.evt_20305_UInfo _u3;
            private EVT.evt_20305_UInfo _u4;
            /// <summary>
            /// _nextRoomid stays 0 unless tag 6 arrives with a value, and a sender using this class
            /// never writes it when it is 0.
            /// </summary>
            private int _nextRoomid;

            [ProtoMember(1, IsRequired = true, Name=@"consuming", DataFormat = DataFormat.TwosComplement)]
            public int consuming
            {
                get { return _consuming; }
                set { _consuming = value; }
            }

            /// <summary>
            /// u1 to u4 are independent references, so any subset may be present. u1 can be null
            /// while u3 is set, and a reader must check each one.
            /// </summary>
            [DefaultValue(null)]
            [ProtoMember(2, IsRequired = false, Name=@"u1", DataFormat = DataFormat.Default)]
            public EVT.evt_20305_UInfo u1
            {
                get { return _u1; }
                set { _u1 = value; }
            }

            [DefaultValue(null)]
            [ProtoMember(3, IsRequired = false, Name=@"u2", DataFormat = DataFormat.Default)]
            public EVT.evt_20305_UInfo u2
            {
                get { return _u2; }
                set { _u2 = value; }
            }

            [DefaultValue(null)]
            [ProtoMember(4, IsRequired = false, Name=@"u3", DataFormat = DataFormat.Default)]
            public EVT.evt_20305_UInfo u3
            {
                get { return _u3; }
                set { _u3 = value; }
            }

            [DefaultValue(null)]
            [ProtoMember(5, IsRequired = false, Name=@"u4", DataFormat = DataFormat.Default)]
            public EVT.evt_20305_UInfo u4
            {
                get { return _u4; }
                set { _u4 = value; }
            }

            [DefaultValue(0)]
            [ProtoMember(6, IsRequired = false, Name=@"nextRoomid", DataFormat = DataFormat.TwosComplement)]
            public int nextRoomid
            {
                get { return _nextRoomid; }
                set { _nextRoomid = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20206 is read from tag 16 of EVT. Its fish list is created up front and filled by
        /// Add; status is required, while roomid and initBullet are written only when non-zero.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20206")]
        public class evt_20206 : IExtensible
        {
            /// <summary>
            /// _fish is readonly and initialised here, so the fish property needs no setter. A
            /// message with no tag 4 leaves the list empty, never null.
            /// </summary>
            private readonly List<EVT.evt_20206_Fish> _fish = new List<EVT.evt_20206_Fish>();
            private int _status;
            private int _roomid;
            private EVT.evt_20206_User _user;
            private int _initBullet;

            [ProtoMember(1, IsRequired = true, Name=@"status", DataFormat = DataFormat.TwosComplement)]
            public int status
            {
                get { return _status; }
                set { _status = value; }
            }

            /// <summary>
            /// roomid is optional with default 0, so an instance with roomid 0 writes only status
            /// and whatever other members are set.
            /// </summary>
            [DefaultValue(0)]
            [ProtoMember(2, IsRequired = false, Name=@"roomid", DataFormat = DataFormat.TwosComplement)]
            public int roomid
            {
                get { return _roomid; }
                set { _roomid = value; }
            }

            /// <summary>
            /// user is an optional evt_20206_User and stays null when tag 3 is absent, even if fish
            /// entries are present.
            /// </summary>
            [DefaultValue(null)]
            [ProtoMember(3, IsRequired = false, Name=@"user", DataFormat = DataFormat.Default)]
            public EVT.evt_20206_User user
            {
                get { return _user; }
                set { _user = value; }
            }

            [ProtoMember(4, Name=@"fish", DataFormat = DataFormat.Default)]
            public List<EVT.evt_20206_Fish> fish
            {
                get { return _fish; }
            }

            [DefaultValue(0)]
            [ProtoMember(5, IsRequired = false, Name=@"initBullet", DataFormat = DataFormat.TwosComplement)]
            public int initBullet
            {
                get { return _initBullet; }
                set { _initBullet = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20206_User has no scalar members at all. An instance with u1 to u4 all null
        /// serialises to zero bytes, and inside evt_20206 it still appears as key 0x1A with length
        /// 0x00.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20206_User")]
        public class evt_20206_User : IExtensible
        {
            private EVT.evt_20206_UInfo _u1;
            private EVT.evt_20206_UInfo _u2;
            private EVT.evt_20206_UInfo _u3;
            private EVT.evt_20206_UInfo _u4;

            [DefaultValue(null)]
            [ProtoMember(1, IsRequired = false, Name=@"u1", DataFormat = DataFormat.Default)]
            public EVT.evt_20206_UInfo u1
            {
                get { return _u1; }
                set { _u1 = value; }
            }

            [DefaultValue(null)]
            [ProtoMember(2, IsRequired = false, Name=@"u2", DataFormat = DataFormat.Default)]
            public EVT.evt_20206_UInfo u2
            {
                get { return _u2; }
                set { _u2 = value; }
            }

            [DefaultValue(null)]
            [ProtoMember(3, IsRequired = false, Name=@"u3", DataFormat = DataFormat.Default)]
            public EVT.evt_20206_UInfo u3
            {
                get { return _u3; }
                set { _u3 = value; }
            }

            [DefaultValue(null)]
            [ProtoMember(4, IsRequired = false, Name=@"u4", DataFormat = DataFormat.Default)]
            public EVT.evt_20206_UInfo u4
            {
                get { return _u4; }
                set { _u4 = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20206_UInfo uses the same tags and types as evt_20201, with state at tag 2 where
        /// evt_20201 has place. Since only tags travel, either class decodes the other's bytes,
        /// with the tag 2 value landing under a different property name.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20206_UInfo")]
        public class evt_20206_UInfo : IExtensible
        {
            private int _userid;
            private int _state;
            private string _nickname = "";
            private string _headimg = "";
            private int _master;

            [ProtoMember(1, IsRequired = true, Name=@"userid", DataFormat = DataFormat.TwosComplement)]
            public int userid
            {
                get { return _userid; }
                set { _userid = value; }
            }

            [ProtoMember(2, IsRequired = true, Name=@"state", DataFormat = DataFormat.TwosComplement)]
            public int state
            {
                get { return _state; }
                set { _state = value; }
            }

            [DefaultValue(0)]
            [ProtoMember(3, IsRequired = false, Name=@"master", DataFormat = DataFormat.TwosComplement)]
            public int master
            {
                get { return _master; }
                set { _master = value; }
            }

            [DefaultValue("")]
            [ProtoMember(4, IsRequired = false, Name=@"nickname", DataFormat = DataFormat.Default)]
            public string nickname
            {
                get { return _nickname; }
                set { _nickname = value; }
            }

            [DefaultValue("")]
            [ProtoMember(5, IsRequired = false, Name=@"headimg", DataFormat = DataFormat.Default)]
            public string headimg
            {
                get { return _headimg; }
                set { _headimg = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20206_Fish uses the same nine tags as evt_20303_Fish, but tags 3 to 5 are optional
        /// with DefaultValue(null). Null sub-messages are simply left out, and a reader gets null
        /// for any missing one.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20206_Fish")]
        public class evt_20206_Fish : IExtensible
        {
            private int _fishConfId;
            private int _routeConfId;
            private EVT.evt_XYZ _postion;
            private EVT.evt_XYZ _rotation;
            private EVT.evt_XYZ _scale;
            private int _rotationY;
            private int _fishId;
            private int _lifeValue;
            private int _birthTime;

            [ProtoMember(1, IsRequired = true, Name=@"fishConfId", DataFormat = DataFormat.TwosComplement)]
            public int fishConfId
            {
                get { return _fishConfId; }
                set { _fishConfId = value; }
            }

            [ProtoMember(2, IsRequired = true, Name=@"routeConfId", DataFormat = DataFormat.TwosComplement)]
            public int routeConfId
            {
                get { return _routeConfId; }
                set { _routeConfId = value; }
            }

            /// <summary>
            /// postion has no initializer and a null default, so code reading an evt_20206_Fish
            /// must null-check it before using its x, y or z.
            /// </summary>
            [DefaultValue(null)]
            [ProtoMember(3, IsRequired = false, Name=@"postion", DataFormat = DataFormat.Default)]
            public EVT.evt_XYZ postion
            {
                get { return _postion; }
                set { _postion = value; }
            }

            [DefaultValue(null)]
            [ProtoMember(4, IsRequired = false, Name=@"rotation", DataFormat = DataFormat.Default)]
            public EVT.evt_XYZ rotation
            {
                get { return _rotation; }
                set { _rotation = value; }
            }

            [DefaultValue(null)]
            [ProtoMember(5, IsRequired = false, Name=@"scale", DataFormat = DataFormat.Default)]
            public EVT.evt_XYZ scale
            {
                get { return _scale; }
                set { _scale = value; }
            }

            [ProtoMember(6, IsRequired = true, Name=@"rotationY", DataFormat = DataFormat.TwosComplement)]
            public int rotationY
            {
                get { return _rotationY; }
                set { _rotationY = value; }
            }

            [ProtoMember(7, IsRequired = true, Name=@"fishId", DataFormat = DataFormat.TwosComplement)]
            public int fishId
            {
                get { return _fishId; }
                set { _fishId = value; }
            }

            [ProtoMember(8, IsRequired = true, Name=@"lifeValue", DataFormat = DataFormat.TwosComplement)]
            public int lifeValue
            {
                get { return _lifeValue; }
                set { _lifeValue = value; }
            }

            [ProtoMember(9, IsRequired = true, Name=@"birthTime", DataFormat = DataFormat.TwosComplement)]
            public int birthTime
            {
                get { return _birthTime; }
                set { _birthTime = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20207 has a single optional roomid. With roomid 0 the instance serialises to zero
        /// bytes, and a reader gets 0 whether the sender wrote nothing or set 0.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20207")]
        public class evt_20207 : IExtensible
        {
            private int _roomid;

            [DefaultValue(0)]
            [ProtoMember(1, IsRequired = false, Name=@"roomid", DataFormat = DataFormat.TwosComplement)]
            public int roomid
            {
                get { return _roomid; }
                set { _roomid = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20208 has one required status and eight optional members. The fish list at tag 3 is
        /// filled by Add, and the six optional ints after it are left out when zero.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20208")]
        public class evt_20208 : IExtensible
        {
            /// <summary>
            /// _list is created here and exposed without a setter, so a message lacking tag 3
            /// yields an empty list. Repeated tag 3 entries are appended in wire order.
            /// </summary>
            private readonly List<EVT.evt_20208_Fish> _list = new List<EVT.evt_20208_Fish>();
            private int _status;
            private EVT.evt_20208_User _user;
            private int _initBullet;
            private int _count;
            private int _ar;
            private int _cd;
            private int _consuming;
            private int _lastRoomId;

            [ProtoMember(1, IsRequired = true, Name=@"status", DataFormat = DataFormat.TwosComplement)]
            public int status
            {
                get { return _status; }
                set { _status = value; }
            }

            [DefaultValue(null)]
            [ProtoMember(2, IsRequired = false, Name=@"user", DataFormat = DataFormat.Default)]
            public EVT.evt_20208_User user
            {
                get { return _user; }
                set { _user = value; }
            }

            [ProtoMember(3, Name=@"list", DataFormat = DataFormat.Default)]
            public List<EVT.evt_20208_Fish> list
            {
                get { return _list; }
            }

            [DefaultValue(0)]
            [ProtoMember(4, IsRequired = false, Name=@"initBullet", DataFormat = DataFormat.TwosComplement)]
            public int initBullet
            {
                get { return _initBullet; }
                set { _initBullet = value; }
            }

            /// <summary>
            /// count, ar, cd, consuming and lastRoomId at tags 5 to 9 each fall back to 0 when
            /// absent and are not written when 0.
            /// </summary>
            [DefaultValue(0)]
            [ProtoMember(5, IsRequired = false, Name=@"count", DataFormat = DataFormat.TwosComplement)]
            public int count
            {
                get { return _count; }
                set { _count = value; }
            }

            [DefaultValue(0)]
            [ProtoMember(6, IsRequired = false, Name=@"ar", DataFormat = DataFormat.TwosComplement)]
            public int ar
            {
                get { return _ar; }
                set { _ar = value; }
            }

            [DefaultValue(0)]
            [ProtoMember(7, IsRequired = false, Name=@"cd", DataFormat = DataFormat.TwosComplement)]
            public int cd
            {
                get { return _cd; }
                set { _cd = value; }
            }

            [DefaultValue(0)]
            [ProtoMember(8, IsRequired = false, Name=@"consuming", DataFormat = DataFormat.TwosComplement)]
            public int consuming
            {
                get { return _consuming; }
                set { _consuming = value; }
            }

            [DefaultValue(0)]
            [ProtoMember(9, IsRequired = false, Name=@"lastRoomId", DataFormat = DataFormat.TwosComplement)]
            public int lastRoomId
            {
                get { return _lastRoomId; }
                set { _lastRoomId = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20208_User matches evt_20206_User in shape but points at evt_20208_UInfo, so the two
        /// user types are not interchangeable in code even though their tags 1 to 4 match.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20208_User")]
        public class evt_20208_User : IExtensible
        {
            private EVT.evt_20208_UInfo _u1;
            private EVT.evt_20208_UInfo _u2;
            private EVT.evt_20208_UInfo _u3;
            private EVT.evt_20208_UInfo _u4;

            [DefaultValue(null)]
            [ProtoMember(1, IsRequired = false, Name=@"u1", DataFormat = DataFormat.Default)]
            public EVT.evt_20208_UInfo u1
            {
                get { return _u1; }
                set { _u1 = value; }
            }

            [DefaultValue(null)]
            [ProtoMember(2, IsRequired = false, Name=@"u2", DataFormat = DataFormat.Default)]
            public EVT.evt_20208_UInfo u2
            {
                get { return _u2; }
                set { _u2 = value; }
            }

            [DefaultValue(null)]
            [ProtoMember(3, IsRequired = false, Name=@"u3", DataFormat = DataFormat.Default)]
            public EVT.evt_20208_UInfo u3
            {
                get { return _u3; }
                set { _u3 = value; }
            }

            [DefaultValue(null)]
            [ProtoMember(4, IsRequired = false, Name=@"u4", DataFormat = DataFormat.Default)]
            public EVT.evt_20208_UInfo u4
            {
                get { return _u4; }
                set { _u4 = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20208_UInfo has four required ints at tags 1 to 4, followed by the optional master,
        /// nickname, headimg, ready and result. ready is an int, not a bool, so any non-zero value
        /// is carried exactly as sent.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20208_UInfo")]
        public class evt_20208_UInfo : IExtensible
        {
            private int _userid;
            private int _wealth;
            private int _bullet;
            private int _state;
            private string _nickname = "";
            private string _headimg = "";
            private int _master;
            private int _ready;
            /// <summary>
            /// _result starts null and is set only when tag 9 is present. It is the only nested
            /// message in this class.
            /// </summary>
            private EVT.evt_20208_Result _result;

            [ProtoMember(1, IsRequired = true, Name=@"userid", DataFormat = DataFormat.TwosComplement)]
            public int userid
            {
                get { return _userid; }
                set { _userid = value; }
            }

            /// <summary>
            /// wealth, like userid, bullet and state, is required and always written, even when the
            /// instance was only partly filled before sending.
            /// </summary>
            [ProtoMember(2, IsRequired = true, Name=@"wealth", DataFormat = DataFormat.TwosComplement)]
            public int wealth
            {
                get { return _wealth; }
                set { _wealth = value; }
            }

            [ProtoMember(3, IsRequired = true, Name=@"bullet", DataFormat = DataFormat.TwosComplement)]
            public int bullet
            {
                get { return _bullet; }
                set { _bullet = value; }
            }

            [ProtoMember(4, IsRequired = true, Name=@"state", DataFormat = DataFormat.TwosComplement)]
            public int state
            {
                get { return _state; }
                set { _state = value; }
            }

            [DefaultValue(0)]
            [ProtoMember(5, IsRequired = false, Name=@"master", DataFormat = DataFormat.TwosComplement)]
            public int master
            {
                get { return _master; }
                set { _master = value; }
            }

            [DefaultValue("")]
            [ProtoMember(6, IsRequired = false, Name=@"nickname", DataFormat = DataFormat.Default)]
            public string nickname
            {
                get { return _nickname; }
                set { _nickname = value; }
            }

            [DefaultValue("")]
            [ProtoMember(7, IsRequired = false, Name=@"headimg", DataFormat = DataFormat.Default)]
            public string headimg
            {
                get { return _headimg; }
                set { _headimg = value; }
            }

            [DefaultValue(0)]
            [ProtoMember(8, IsRequired = false, Name=@"ready", DataFormat = DataFormat.TwosComplement)]
            public int ready
            {
                get { return _ready; }
                set { _ready = value; }
            }

            /// <summary>
            /// result, when present, is a full evt_20208_Result of four required ints. It therefore
            /// adds at least eight bytes, plus its key 0x4A and a length byte.
            /// </summary>
            [DefaultValue(null)]
            [ProtoMember(9, IsRequired = false, Name=@"result", DataFormat = DataFormat.Default)]
            public EVT.evt_20208_Result result
            {
                get { return _result; }
                set { _result = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20208_Result holds four required ints that are written even when zero. It shares the
        /// names wealth, bullet, score and scoreTotal with evt_20211_UInfo, but uses tags 1 to 4
        /// instead of 2 to 5.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20208_Result")]
        public class evt_20208_Result : IExtensible
        {
            private int _wealth;
            private int _bullet;
            private int _score;
            private int _scoreTotal;

            [ProtoMember(1, IsRequired = true, Name=@"wealth", DataFormat = DataFormat.TwosComplement)]
            public int wealth
            {
                get { return _wealth; }
                set { _wealth = value; }
            }

            [ProtoMember(2, IsRequired = true, Name=@"bullet", DataFormat = DataFormat.TwosComplement)]
            public int bullet
            {
                get { return _bullet; }
                set { _bullet = value; }
            }

            [ProtoMember(3, IsRequired = true, Name=@"score", DataFormat = DataFormat.TwosComplement)]
            public int score
            {
                get { return _score; }
                set { _score = value; }
            }

            [ProtoMember(4, IsRequired = true, Name=@"scoreTotal", DataFormat = DataFormat.TwosComplement)]
            public int scoreTotal
            {
                get { return _scoreTotal; }
                set { _scoreTotal = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20208_Fish repeats the layout of evt_20206_Fish exactly, tags 1 to 9 with optional
        /// sub-messages at 3 to 5. The types are kept separate, so converting between them means
        /// copying each property.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20208_Fish")]
        public class evt_20208_Fish : IExtensible
        {
            private int _fishConfId;
            private int _routeConfId;
            private EVT.evt_XYZ _postion;
            private EVT.evt_XYZ _rotation;
            private EVT.evt_XYZ _scale;
            private int _rotationY;
            private int _fishId;
            private int _lifeValue;
            private int _birthTime;

            [ProtoMember(1, IsRequired = true, Name=@"fishConfId", DataFormat = DataFormat.TwosComplement)]
            public int fishConfId
            {
                get { return _fishConfId; }
                set { _fishConfId = value; }
            }

            [ProtoMember(2, IsRequired = true, Name=@"routeConfId", DataFormat = DataFormat.TwosComplement)]
            public int routeConfId
            {
                get { return _routeConfId; }
                set { _routeConfId = value; }
            }

            [DefaultValue(null)]
            [ProtoMember(3, IsRequired = false, Name=@"postion", DataFormat = DataFormat.Default)]
            public EVT.evt_XYZ postion
            {
                get { return _postion; }
                set { _postion = value; }
            }

            [DefaultValue(null)]
            [ProtoMember(4, IsRequired = false, Name=@"rotation", DataFormat = DataFormat.Default)]
            public EVT.evt_XYZ rotation
            {
                get { return _rotation; }
                set { _rotation = value; }
            }

            [DefaultValue(null)]
            [ProtoMember(5, IsRequired = false, Name=@"scale", DataFormat = DataFormat.Default)]
            public EVT.evt_XYZ scale
            {
                get { return _scale; }
                set { _scale = value; }
            }

            [ProtoMember(6, IsRequired = true, Name=@"rotationY", DataFormat = DataFormat.TwosComplement)]
            public int rotationY
            {
                get { return _rotationY; }
                set { _rotationY = value; }
            }

            [ProtoMember(7, IsRequired = true, Name=@"fishId", DataFormat = DataFormat.TwosComplement)]
            public int fishId
            {
                get { return _fishId; }
                set { _fishId = value; }
            }

            [ProtoMember(8, IsRequired = true, Name=@"lifeValue", DataFormat = DataFormat.TwosComplement)]
            public int lifeValue
            {
                get { return _lifeValue; }
                set { _lifeValue = value; }
            }

            [ProtoMember(9, IsRequired = true, Name=@"birthTime", DataFormat = DataFormat.TwosComplement)]
            public int birthTime
            {
                get { return _birthTime; }
                set { _birthTime = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20209 is a single required status int. An instance always serialises to at least two
        /// bytes, starting with key 0x08.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20209")]
        public class evt_20209 : IExtensible
        {
            private int _status;

            [ProtoMember(1, IsRequired = true, Name=@"status", DataFormat = DataFormat.TwosComplement)]
            public int status
            {
                get { return _status; }
                set { _status = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20210 has the same single-field layout as evt_20209 and evt_20212. EVT keeps them
        /// apart only by tags 20, 19 and 22.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20210")]
        public class evt_20210 : IExtensible
        {
            private int _status;

            [ProtoMember(1, IsRequired = true, Name=@"status", DataFormat = DataFormat.TwosComplement)]
            public int status
            {
                get { return _status; }
                set { _status = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20211 has a required status, an optional user tree at tag 2, and optional date,
        /// consuming and nextRoomid that read as 0 when absent. date is a plain int, so its range
        /// ends at 2,147,483,647.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20211")]
        public class evt_20211 : IExtensible
        {
            private int _status;
            private EVT.evt_20211_User _user;
            private int _date;
            private int _consuming;
            private int _nextRoomid;

            [ProtoMember(1, IsRequired = true, Name=@"status", DataFormat = DataFormat.TwosComplement)]
            public int status
            {
                get { return _status; }
                set { _status = value; }
            }

            [DefaultValue(null)]
            [ProtoMember(2, IsRequired = false, Name=@"user", DataFormat = DataFormat.Default)]
            public EVT.evt_20211_User user
            {
                get { return _user; }
                set { _user = value; }
            }

            [DefaultValue(0)]
            [ProtoMember(3, IsRequired = false, Name=@"date", DataFormat = DataFormat.TwosComplement)]
            public int date
            {
                get { return _date; }
                set { _date = value; }
            }

            [DefaultValue(0)]
            [ProtoMember(4, IsRequired = false, Name=@"consuming", DataFormat = DataFormat.TwosComplement)]
            public int consuming
            {
                get { return _consuming; }
                set { _consuming = value; }
            }

            [DefaultValue(0)]
            [ProtoMember(5, IsRequired = false, Name=@"nextRoomid", DataFormat = DataFormat.TwosComplement)]
            public int nextRoomid
            {
                get { return _nextRoomid; }
                set { _nextRoomid = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20211_User holds up to four optional evt_20211_UInfo references, each null when its
        /// tag is missing.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20211_User")]
        public class evt_20211_User : IExtensible
        {
            private EVT.evt_20211_UInfo _u1;
            private EVT.evt_20211_UInfo _u2;
            private EVT.evt_20211_UInfo _u3;
            private EVT.evt_20211_UInfo _u4;

            [DefaultValue(null)]
            [ProtoMember(1, IsRequired = false, Name=@"u1", DataFormat = DataFormat.Default)]
            public EVT.evt_20211_UInfo u1
            {
                get { return _u1; }
                set { _u1 = value; }
            }

            [DefaultValue(null)]
            [ProtoMember(2, IsRequired = false, Name=@"u2", DataFormat = DataFormat.Default)]
            public EVT.evt_20211_UInfo u2
            {
                get { return _u2; }
                set { _u2 = value; }
            }

            [DefaultValue(null)]
            [ProtoMember(3, IsRequired = false, Name=@"u3", DataFormat = DataFormat.Default)]
            public EVT.evt_20211_UInfo u3
            {
                get { return _u3; }
                set { _u3 = value; }
            }

            [DefaultValue(null)]
            [ProtoMember(4, IsRequired = false, Name=@"u4", DataFormat = DataFormat.Default)]
            public EVT.evt_20211_UInfo u4
            {
                get { return _u4; }
                set { _u4 = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20211_UInfo puts six required ints first, at tags 1 to 6, so even a default instance
        /// writes twelve bytes before any optional field. master, nickname and headimg follow and
        /// are omitted at 0 or "".
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20211_UInfo")]
        public class evt_20211_UInfo : IExtensible
        {
            private int _userid;
            private int _wealth;
            private int _bullet;
            private int _score;
            private int _scoreTotal;
            private int _state;
            private string _nickname = "";
            private string _headimg = "";
            private int _master;

            [ProtoMember(1, IsRequired = true, Name=@"userid", DataFormat = DataFormat.TwosComplement)]
            public int userid
            {
                get { return _userid; }
                set { _userid = value; }
            }

            [ProtoMember(2, IsRequired = true, Name=@"wealth", DataFormat = DataFormat.TwosComplement)]
            public int wealth
            {
                get { return _wealth; }
                set { _wealth = value; }
            }

            [ProtoMember(3, IsRequired = true, Name=@"bullet", DataFormat = DataFormat.TwosComplement)]
            public int bullet
            {
                get { return _bullet; }
                set { _bullet = value; }
            }

            [ProtoMember(4, IsRequired = true, Name=@"score", DataFormat = DataFormat.TwosComplement)]
            public int score
            {
                get { return _score; }
                set { _score = value; }
            }

            [ProtoMember(5, IsRequired = true, Name=@"scoreTotal", DataFormat = DataFormat.TwosComplement)]
            public int scoreTotal
            {
                get { return _scoreTotal; }
                set { _scoreTotal = value; }
            }

            [ProtoMember(6, IsRequired = true, Name=@"state", DataFormat = DataFormat.TwosComplement)]
            public int state
            {
                get { return _state; }
                set { _state = value; }
            }

            [DefaultValue(0)]
            [ProtoMember(7, IsRequired = false, Name=@"master", DataFormat = DataFormat.TwosComplement)]
            public int master
            {
                get { return _master; }
                set { _master = value; }
            }

            [DefaultValue("")]
            [ProtoMember(8, IsRequired = false, Name=@"nickname", DataFormat = DataFormat.Default)]
            public string nickname
            {
                get { return _nickname; }
                set { _nickname = value; }
            }

            [DefaultValue("")]
            [ProtoMember(9, IsRequired = false, Name=@"headimg", DataFormat = DataFormat.Default)]
            public string headimg
            {
                get { return _headimg; }
                set { _headimg = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20212 writes its status as a required varint, so status 1 serialises as 0x08 0x01.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20212")]
        public class evt_20212 : IExtensible
        {
            private int _status;

            [ProtoMember(1, IsRequired = true, Name=@"status", DataFormat = DataFormat.TwosComplement)]
            public int status
            {
                get { return _status; }
                set { _status = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20213 has a required status followed by count and ar, optional ints dropped when
        /// zero. With status 2, count 0 and ar 5, the bytes are 0x08 0x02 0x18 0x05.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20213")]
        public class evt_20213 : IExtensible
        {
            private int _status;
            private int _count;
            private int _ar;

            [ProtoMember(1, IsRequired = true, Name=@"status", DataFormat = DataFormat.TwosComplement)]
            public int status
            {
                get { return _status; }
                set { _status = value; }
            }

            [DefaultValue(0)]
            [ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = DataFormat.TwosComplement)]
            public int count
            {
                get { return _count; }
                set { _count = value; }
            }

            [DefaultValue(0)]
            [ProtoMember(3, IsRequired = false, Name=@"ar", DataFormat = DataFormat.TwosComplement)]
            public int ar
            {
                get { return _ar; }
                set { _ar = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20401 pairs a required stats int with a repeated goods list at tag 2. Each element
        /// is written as key 0x12, a length and an evt_20401_Goods body.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20401")]
        public class evt_20401 : IExtensible
        {
            /// <summary>
            /// _goods is readonly and created up front, so goods is never null. Deserialising more
            /// data into the same instance appends elements instead of clearing them.
            /// </summary>
            private readonly List<EVT.evt_20401_Goods> _goods = new List<EVT.evt_20401_Goods>();
            private int _stats;

            [ProtoMember(1, IsRequired = true, Name=@"stats", DataFormat = DataFormat.TwosComplement)]
            public int stats
            {
                get { return _stats; }
                set { _stats = value; }
            }

            [ProtoMember(2, Name=@"goods", DataFormat = DataFormat.Default)]
            public List<EVT.evt_20401_Goods> goods
            {
                get { return _goods; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20401_Goods has no required members: all four ints are optional with default 0. A
        /// goods entry whose values are all zero serialises as an empty body and reads back as four
        /// zeros.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20401_Goods")]
        public class evt_20401_Goods : IExtensible
        {
            private int _no;
            private int _num;
            private int _total;
            private int _limit;

            /// <summary>
            /// no, num, total and limit each use their own tag, 1 to 4, and only non-zero ones are
            /// written. A sender with no 3 and limit 10 produces 0x08 0x03 0x20 0x0A.
            /// </summary>
            [DefaultValue(0)]
            [ProtoMember(1, IsRequired = false, Name=@"no", DataFormat = DataFormat.TwosComplement)]
            public int no
            {
                get { return _no; }
                set { _no = value; }
            }

            [DefaultValue(0)]
            [ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
            public int num
            {
                get { return _num; }
                set { _num = value; }
            }

            [DefaultValue(0)]
            [ProtoMember(3, IsRequired = false, Name=@"total", DataFormat = DataFormat.TwosComplement)]
            public int total
            {
                get { return _total; }
                set { _total = value; }
            }

            [DefaultValue(0)]
            [ProtoMember(4, IsRequired = false, Name=@"limit", DataFormat = DataFormat.TwosComplement)]
            public int limit
            {
                get { return _limit; }
                set { _limit = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20402 holds one required stats int, the same shape as evt_20102, reached from EVT
        /// through tag 25 instead of tag 6.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20402")]
        public class evt_20402 : IExtensible
        {
            private int _stats;

            [ProtoMember(1, IsRequired = true, Name=@"stats", DataFormat = DataFormat.TwosComplement)]
            public int stats
            {
                get { return _stats; }
                set { _stats = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20306 has three required members, including capture as a required bool. false is
        /// therefore written explicitly, as 0x18 0x00, rather than left out as it is in evt_20301.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20306")]
        public class evt_20306 : IExtensible
        {
            private int _userid;
            private int _fishId;
            private bool _capture;

            [ProtoMember(1, IsRequired = true, Name=@"userid", DataFormat = DataFormat.TwosComplement)]
            public int userid
            {
                get { return _userid; }
                set { _userid = value; }
            }

            [ProtoMember(2, IsRequired = true, Name=@"fishId", DataFormat = DataFormat.TwosComplement)]
            public int fishId
            {
                get { return _fishId; }
                set { _fishId = value; }
            }

            [ProtoMember(3, IsRequired = true, Name=@"capture", DataFormat = DataFormat.Default)]
            public bool capture
            {
                get { return _capture; }
                set { _capture = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// evt_20307 carries a userid and a rotation, both required ints. This rotation is a single
        /// int, unlike the evt_XYZ rotation sub-message in the fish types, so a value cannot move
        /// between the two without conversion.
        /// </summary>
        [Serializable, ProtoContract(Name=@"evt_20307")]
        public class evt_20307 : IExtensible
        {
            private int _userid;
            private int _rotation;

            [ProtoMember(1, IsRequired = true, Name=@"userid", DataFormat = DataFormat.TwosComplement)]
            public int userid
            {
                get { return _userid; }
                set { _userid = value; }
            }

            /// <summary>
            /// rotation is written as a TwosComplement varint, so a negative value such as -2 takes
            /// ten bytes after the key 0x10.
            /// </summary>
            [ProtoMember(2, IsRequired = true, Name=@"rotation", DataFormat = DataFormat.TwosComplement)]
            public int rotation
            {
                get { return _rotation; }
                set { _rotation = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
