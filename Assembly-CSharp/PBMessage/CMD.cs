/*
 * Declares the protobuf-net contract for the envelope of every client command and for the nested
 * messages that carry each command's parameters. A CMD is filled by setting cmd, timestamp,
 * optionally uniqueid, and the slot whose nested type holds that command's fields. Serialising it
 * writes the members in tag order, writes each nested message as a length-prefixed sub-message,
 * and skips unset optional members. The types do not tie the cmd value to a filled slot, so the
 * sender sets both. Every class holds an extension object, so fields with tags it does not know
 * are kept when a message is read and then written again.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
namespace PBMessage
{
    /// <summary>
    /// Envelope for every command the client sends. cmd is always written, and each command's
    /// parameters go in their own optional param_NNNNN member (tags 4 to 10).
    /// </summary>
    [Serializable, ProtoContract(Name=@"CMD")]
    public class CMD : IExtensible
    {
        /// <summary>
        /// Every param field starts null, so a fresh CMD writes only cmd, timestamp and a non-zero
        /// uniqueid until a slot is set.
        /// </summary>
        private int _cmd;
        private string _timestamp;
        private int _uniqueid;
        private CMD.cmd_10301 _param_10301;
        private CMD.cmd_10206 _param_10206;
        private CMD.cmd_10208 _param_10208;
        private CMD.cmd_10211 _param_10211;
        private CMD.cmd_10213 _param_10213;
        private CMD.cmd_10402 _param_10402;
        private CMD.cmd_10307 _param_10307;

        /// <summary>
        /// Written as a varint, like every TwosComplement int in this file: small values are short
        /// (300 takes two bytes), and negative values always take ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"cmd", DataFormat = DataFormat.TwosComplement)]
        public int cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        /// <summary>
        /// Kept as a string, so its format is whatever the sender puts in; this contract neither
        /// parses nor checks it.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"timestamp", DataFormat = DataFormat.Default)]
        public string timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        /// <summary>
        /// With DefaultValue(0), protobuf-net skips this member when it is 0. A reader that finds
        /// it missing leaves 0, so 0 and absent cannot be told apart.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(3, IsRequired = false, Name=@"uniqueid", DataFormat = DataFormat.TwosComplement)]
        public int uniqueid
        {
            get { return _uniqueid; }
            set { _uniqueid = value; }
        }

        /// <summary>
        /// The tag number, not the order of declaration, places a slot on the wire: this one is tag
        /// 4, though its nested type is declared after four others. When it is null it is not
        /// written.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(4, IsRequired = false, Name=@"param_10301", DataFormat = DataFormat.Default)]
        public CMD.cmd_10301 param_10301
        {
            get { return _param_10301; }
            set { _param_10301 = value; }
        }

        [DefaultValue(null)]
        [ProtoMember(5, IsRequired = false, Name=@"param_10206", DataFormat = DataFormat.Default)]
        public CMD.cmd_10206 param_10206
        {
            get { return _param_10206; }
            set { _param_10206 = value; }
        }

        [DefaultValue(null)]
        [ProtoMember(6, IsRequired = false, Name=@"param_10208", DataFormat = DataFormat.Default)]
        public CMD.cmd_10208 param_10208
        {
            get { return _param_10208; }
            set { _param_10208 = value; }
        }

        [DefaultValue(null)]
        [ProtoMember(7, IsRequired = false, Name=@"param_10211", DataFormat = DataFormat.Default)]
        public CMD.cmd_10211 param_10211
        {
            get { return _param_10211; }
            set { _param_10211 = value; }
        }

        [DefaultValue(null)]
        [ProtoMember(8, IsRequired = false, Name=@"param_10213", DataFormat = DataFormat.Default)]
        public CMD.cmd_10213 param_10213
        {
            get { return _param_10213; }
            set { _param_10213 = value; }
        }

        [DefaultValue(null)]
        [ProtoMember(9, IsRequired = false, Name=@"param_10402", DataFormat = DataFormat.Default)]
        public CMD.cmd_10402 param_10402
        {
            get { return _param_10402; }
            set { _param_10402 = value; }
        }

        [DefaultValue(null)]
        [ProtoMember(10, IsRequired = false, Name=@"param_10307", DataFormat = DataFormat.Default)]
        public CMD.cmd_10307 param_10307
        {
            get { return _param_10307; }
            set { _param_10307 = value; }
        }
        /// <summary>
        /// Created on demand by Extensible.GetExtensionObject when it is called with
        /// createIfMissing; it stays null until then.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// The parameters for slot param_10206 (tag 5). Only count is always written; ar and type
        /// go out only when non-zero, so count 3 with ar 0 and type 2 writes tags 1 and 3.
        /// </summary>
        [Serializable, ProtoContract(Name=@"cmd_10206")]
        public class cmd_10206 : IExtensible
        {
            private int _count;
            private int _ar;
            private int _type;

            /// <summary>
            /// Required, so it is written even when 0, unlike the optional count of cmd_10213.
            /// </summary>
            [ProtoMember(1, IsRequired = true, Name=@"count", DataFormat = DataFormat.TwosComplement)]
            public int count
            {
                get { return _count; }
                set { _count = value; }
            }

            [DefaultValue(0)]
            [ProtoMember(2, IsRequired = false, Name=@"ar", DataFormat = DataFormat.TwosComplement)]
            public int ar
            {
                get { return _ar; }
                set { _ar = value; }
            }

            [DefaultValue(0)]
            [ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
            public int type
            {
                get { return _type; }
                set { _type = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Same shape as cmd_10211, a single required roomid, so the two are told apart only by
        /// their slot: tag 6 here and tag 7 for cmd_10211.
        /// </summary>
        [Serializable, ProtoContract(Name=@"cmd_10208")]
        public class cmd_10208 : IExtensible
        {
            private int _roomid;

            [ProtoMember(1, IsRequired = true, Name=@"roomid", DataFormat = DataFormat.TwosComplement)]
            public int roomid
            {
                get { return _roomid; }
                set { _roomid = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [Serializable, ProtoContract(Name=@"cmd_10211")]
        public class cmd_10211 : IExtensible
        {
            private int _roomid;

            [ProtoMember(1, IsRequired = true, Name=@"roomid", DataFormat = DataFormat.TwosComplement)]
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
        /// Both members are optional with default 0. A cmd_10213 with count and ar both at 0 is
        /// written as an empty sub-message: its slot (tag 8) is still present, with length 0, as
        /// long as param_10213 is not null.
        /// </summary>
        [Serializable, ProtoContract(Name=@"cmd_10213")]
        public class cmd_10213 : IExtensible
        {
            private int _count;
            private int _ar;

            [DefaultValue(0)]
            [ProtoMember(1, IsRequired = false, Name=@"count", DataFormat = DataFormat.TwosComplement)]
            public int count
            {
                get { return _count; }
                set { _count = value; }
            }

            [DefaultValue(0)]
            [ProtoMember(2, IsRequired = false, Name=@"ar", DataFormat = DataFormat.TwosComplement)]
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
        /// All three ids are required and always written, even when 0; this message travels in tag
        /// 4 of CMD.
        /// </summary>
        [Serializable, ProtoContract(Name=@"cmd_10301")]
        public class cmd_10301 : IExtensible
        {
            private int _bulletId;
            private int _fishId;
            private int _roomid;

            [ProtoMember(1, IsRequired = true, Name=@"bulletId", DataFormat = DataFormat.TwosComplement)]
            public int bulletId
            {
                get { return _bulletId; }
                set { _bulletId = value; }
            }

            [ProtoMember(2, IsRequired = true, Name=@"fishId", DataFormat = DataFormat.TwosComplement)]
            public int fishId
            {
                get { return _fishId; }
                set { _fishId = value; }
            }

            [ProtoMember(3, IsRequired = true, Name=@"roomid", DataFormat = DataFormat.TwosComplement)]
            public int roomid
            {
                get { return _roomid; }
                set { _roomid = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [Serializable, ProtoContract(Name=@"cmd_10307")]
        public class cmd_10307 : IExtensible
        {
            private int _rotation;

            /// <summary>
            /// rotation is a plain int, so only whole numbers fit and a caller holding a float
            /// angle converts it first. A negative value, such as -90, is sent as a ten-byte
            /// varint.
            /// </summary>
            [ProtoMember(1, IsRequired = true, Name=@"rotation", DataFormat = DataFormat.TwosComplement)]
            public int rotation
            {
                get { return _rotation; }
                set { _rotation = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [Serializable, ProtoContract(Name=@"cmd_10402")]
        public class cmd_10402 : IExtensible
        {
            private int _no;
            private int _num;

            /// <summary>
            /// Both no and num are required, so each is written even when 0; the pair travels in
            /// tag 9.
            /// </summary>
            [ProtoMember(1, IsRequired = true, Name=@"no", DataFormat = DataFormat.TwosComplement)]
            public int no
            {
                get { return _no; }
                set { _no = value; }
            }

            [ProtoMember(2, IsRequired = true, Name=@"num", DataFormat = DataFormat.TwosComplement)]
            public int num
            {
                get { return _num; }
                set { _num = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
