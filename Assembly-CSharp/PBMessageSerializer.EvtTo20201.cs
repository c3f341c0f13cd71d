/*
 * Encodes and decodes the PBMessage.EVT message and two of its nested payload types as protobuf
 * wire data, using protobuf-net's ProtoWriter and ProtoReader. Write emits the scalar fields 1 to
 * 5, then each non-null payload (fields 6 to 27) as a length-delimited sub-message. Each payload
 * is written by calling the matching Write overload between StartSubItem and EndSubItem. Read
 * loops over field headers and creates the EVT lazily on its first field. For each payload field
 * it hands the reader to the matching Read overload inside that field's length bounds. Unknown
 * fields are stored as extension data on read and appended at the end of Write, so a decode
 * followed by an encode keeps them.
 */
using System;

public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel
{
    #pragma warning disable CS1591
    /// <summary>
    /// Emits fields in ascending tag order, 1 through 27. That order matches the tag numbers but
    /// not the numeric suffixes of the payload names: param_20206 is field 16, after param_20305 at
    /// 15. The value must be non-null, because the first statement calls GetType on it.
    /// </summary>
    private static void Write(PBMessage.EVT value, global::ProtoBuf.ProtoWriter writer)
    {
        // Compares the exact runtime type, so an instance of a class derived from EVT is rejected
        // through ThrowUnexpectedSubtype instead of being written as an EVT and silently losing
        // its extra members.
        if(value.GetType() != typeof(PBMessage.EVT)) ThrowUnexpectedSubtype(typeof(PBMessage.EVT), value.GetType());
        // evt
        {
            global::System.Int32 val = value.evt;
            // Field 1 is written with no default check, even when evt is 0. The varint header
            // value is (1 << 3) | 0 = 8, a single byte.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // WriteInt32 with the Variant wire type sign-extends negative values to 64 bits. For
            // example, -1 costs ten payload bytes, while 300 costs two (172, 2).
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        // code
        {
            global::System.Int32 val = value.code;
            // code is written unconditionally like evt, so a code of 0 still produces header byte
            // (2 << 3) | 0 = 16 followed by a single zero byte.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        // servicetime
        if (value.servicetime != null)
        {
            // servicetime is skipped only when null. An empty string is still written as header
            // byte (3 << 3) | 2 = 26 followed by length 0, unlike clienttime below, which also
            // drops empty strings.
            global::System.String val = value.servicetime;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(val, writer);
        }
        // clienttime
        if (value.clienttime != null && value.clienttime != "")
        {
            // clienttime is omitted for both null and empty. On decode, an empty clienttime
            // therefore arrives as absent, and the field keeps whatever value the EVT constructor
            // gave it.
            global::System.String val = value.clienttime;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(val, writer);
        }
        // uniqueid
        {
            global::System.Int32 val = value.uniqueid;
            // uniqueid is emitted only when non-zero. A zero produces no bytes at all, so the
            // decoder never assigns the field and it keeps its constructed value.
            if(val != default(global::System.Int32))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                // The header value is (5 << 3) | 0 = 40, followed by the varint of uniqueid, for
                // example 40, 7 for a uniqueid of 7.
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        // param_20102
        if (value.param_20102 != null)
        {
            // Payloads use the length-delimited wire type 2, so the header for field 6 is (6 << 3)
            // | 2 = 50. Each payload is written only when its reference is set. Nothing in this
            // method compares evt against the payloads, so several payloads can be present in one
            // EVT.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
            // StartSubItem opens a length-prefixed frame and returns a token. The recursive Write
            // must run between this call and EndSubItem, which settles the byte length that
            // prefixes the nested message. Pairing a token with the wrong EndSubItem, or ending
            // frames out of order, would break the framing.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value.param_20102, writer);
            // Overload resolution picks the Write for evt_20102 from the static type of the field.
            // Every later block repeats this pattern with its own payload type.
            Write(value.param_20102, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // param_20201
        if (value.param_20201 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
            // The header value for field 7 is (7 << 3) | 2 = 58. The evt_20201 Write further down
            // emits its user fields inside this frame.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value.param_20201, writer);
            Write(value.param_20201, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // param_20202
        if (value.param_20202 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value.param_20202, writer);
            Write(value.param_20202, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // param_20204
        if (value.param_20204 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value.param_20204, writer);
            Write(value.param_20204, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // param_20205
        if (value.param_20205 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value.param_20205, writer);
            Write(value.param_20205, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // param_20301
        if (value.param_20301 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value.param_20301, writer);
            Write(value.param_20301, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // param_20302
        if (value.param_20302 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value.param_20302, writer);
            Write(value.param_20302, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // param_20303
        if (value.param_20303 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value.param_20303, writer);
            Write(value.param_20303, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // param_20304
        if (value.param_20304 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value.param_20304, writer);
            Write(value.param_20304, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // param_20305
        if (value.param_20305 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value.param_20305, writer);
            Write(value.param_20305, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // param_20206
        if (value.param_20206 != null)
        {
            // From field 16 onward the header value, here (16 << 3) | 2 = 130, exceeds 127, so the
            // tag takes two varint bytes (130, 1) instead of one.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value.param_20206, writer);
            Write(value.param_20206, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // param_20207
        if (value.param_20207 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value.param_20207, writer);
            Write(value.param_20207, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // param_20208
        if (value.param_20208 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value.param_20208, writer);
            Write(value.param_20208, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // param_20209
        if (value.param_20209 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value.param_20209, writer);
            Write(value.param_20209, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // param_20210
        if (value.param_20210 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value.param_20210, writer);
            Write(value.param_20210, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // param_20211
        if (value.param_20211 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value.param_20211, writer);
            Write(value.param_20211, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // param_20212
        if (value.param_20212 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value.param_20212, writer);
            Write(value.param_20212, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // param_20213
        if (value.param_20213 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value.param_20213, writer);
            Write(value.param_20213, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // param_20401
        if (value.param_20401 != null)
        {
            // Field 24 carries param_20401 and field 26 goes back to param_20306. The number
            // written here must match the case label in Read, not the payload suffix.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value.param_20401, writer);
            Write(value.param_20401, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // param_20402
        if (value.param_20402 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value.param_20402, writer);
            Write(value.param_20402, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // param_20306
        if (value.param_20306 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value.param_20306, writer);
            Write(value.param_20306, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // param_20307
        if (value.param_20307 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value.param_20307, writer);
            Write(value.param_20307, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Appends the unknown fields that Read stored through reader.AppendExtensionData, after
        // all known fields. This way, data from a sender that knows more fields survives a decode
        // and re-encode through this class.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Merges into value when one is passed in, and otherwise creates a new EVT, so every path
    /// returns a non-null object. For scalars the last occurrence on the wire wins. A repeated
    /// payload field is read into the existing nested instance, so its fields merge rather than
    /// replace.
    /// </summary>
    private static PBMessage.EVT Read(PBMessage.EVT value, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the input, or inside a sub-item at the end of
        // the length the parent declared, and that ends the loop. Each case must consume exactly
        // its field's value so that the next header read starts at the right byte.
        while ((field = reader.ReadFieldHeader()) > 0) switch (field)
        {
            case 1:
                {
                    // The EVT is created only once a field arrives. NoteObject registers it with
                    // the reader's object tracking before any nested read of the same field
                    // begins, and the same guard is repeated in every case because any field may
                    // come first.
                    if (value == null)
                    {
                        value = new PBMessage.EVT();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // evt
                    {
                        // A later field 1 in the same stream overwrites this value, so with
                        // duplicates the last one wins.
                        global::System.Int32 val = reader.ReadInt32();
                        value.evt = val;
                    }
                    break;
                }
            case 2:
                {
                    if (value == null)
                    {
                        value = new PBMessage.EVT();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // code
                    {
                        global::System.Int32 val = reader.ReadInt32();
                        value.code = val;
                    }
                    break;
                }
            case 3:
                {
                    if (value == null)
                    {
                        value = new PBMessage.EVT();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // servicetime
                    {
                        // The string is assigned only when ReadString yields non-null; otherwise
                        // the current servicetime stays as it was.
                        global::System.String val = reader.ReadString();
                        if(val != null) value.servicetime = val;
                    }
                    break;
                }
            case 4:
                {
                    if (value == null)
                    {
                        value = new PBMessage.EVT();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // clienttime
                    {
                        global::System.String val = reader.ReadString();
                        // Write in this class never emits an empty clienttime, but an empty one
                        // from another encoder is stored here as an empty string.
                        if(val != null) value.clienttime = val;
                    }
                    break;
                }
            case 5:
                {
                    if (value == null)
                    {
                        value = new PBMessage.EVT();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // uniqueid
                    {
                        global::System.Int32 val = reader.ReadInt32();
                        // A zero sent explicitly by another encoder is stored as 0, even though
                        // Write here would have left it out.
                        value.uniqueid = val;
                    }
                    break;
                }
            case 6:
                {
                    if (value == null)
                    {
                        value = new PBMessage.EVT();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // param_20102
                    
                    {
                        // tmp starts as the current payload. When field 6 appears twice, the
                        // second occurrence is therefore merged into the first instance instead of
                        // replacing it. On the first occurrence tmp is null and the nested Read
                        // creates the object.
                        PBMessage.EVT.evt_20102 tmp = value.param_20102;
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes. This is what makes the nested Read loop stop at the payload's end
                        // instead of consuming the parent's remaining fields.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        tmp = Read(tmp, reader);
                        // EndSubItem restores the parent's limit. It must run after the nested
                        // Read and before the next header of this loop is read.
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        // The evt_20102 Read below returns a new instance even for a zero-length
                        // payload. An empty field 6 therefore still sets param_20102 to a non-null
                        // object, and Write will then emit it again.
                        if(tmp != null) value.param_20102 = tmp;
                    }
                    break;
                }
            case 7:
                {
                    if (value == null)
                    {
                        value = new PBMessage.EVT();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // param_20201
                    
                    {
                        // Same merge-read pattern as field 6, applied to the evt_20201 payload.
                        // Cases 8 to 27 differ only in field number, payload type and target
                        // member.
                        PBMessage.EVT.evt_20201 tmp = value.param_20201;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        tmp = Read(tmp, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if(tmp != null) value.param_20201 = tmp;
                    }
                    break;
                }
            case 8:
                {
                    if (value == null)
                    {
                        value = new PBMessage.EVT();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // param_20202
                    
                    {
                        PBMessage.EVT.evt_20202 tmp = value.param_20202;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        tmp = Read(tmp, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if(tmp != null) value.param_20202 = tmp;
                    }
                    break;
                }
            case 9:
                {
                    if (value == null)
                    {
                        value = new PBMessage.EVT();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // param_20204
                    
                    {
                        PBMessage.EVT.evt_20204 tmp = value.param_20204;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        tmp = Read(tmp, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if(tmp != null) value.param_20204 = tmp;
                    }
                    break;
                }
            case 10:
                {
                    if (value == null)
                    {
                        value = new PBMessage.EVT();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // param_20205
                    
                    {
                        PBMessage.EVT.evt_20205 tmp = value.param_20205;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        tmp = Read(tmp, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if(tmp != null) value.param_20205 = tmp;
                    }
                    break;
                }
            case 11:
                {
                    if (value == null)
                    {
                        value = new PBMessage.EVT();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // param_20301
                    
                    {
                        PBMessage.EVT.evt_20301 tmp = value.param_20301;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        tmp = Read(tmp, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if(tmp != null) value.param_20301 = tmp;
                    }
                    break;
                }
            case 12:
                {
                    if (value == null)
                    {
                        value = new PBMessage.EVT();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // param_20302
                    
                    {
                        PBMessage.EVT.evt_20302 tmp = value.param_20302;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        tmp = Read(tmp, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if(tmp != null) value.param_20302 = tmp;
                    }
                    break;
                }
            case 13:
                {
                    if (value == null)
                    {
                        value = new PBMessage.EVT();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // param_20303
                    
                    {
                        PBMessage.EVT.evt_20303 tmp = value.param_20303;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        tmp = Read(tmp, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if(tmp != null) value.param_20303 = tmp;
                    }
                    break;
                }
            case 14:
                {
                    if (value == null)
                    {
                        value = new PBMessage.EVT();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // param_20304
                    
                    {
                        PBMessage.EVT.evt_20304 tmp = value.param_20304;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        tmp = Read(tmp, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if(tmp != null) value.param_20304 = tmp;
                    }
                    break;
                }
            case 15:
                {
                    if (value == null)
                    {
                        value = new PBMessage.EVT();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // param_20305
                    
                    {
                        PBMessage.EVT.evt_20305 tmp = value.param_20305;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        tmp = Read(tmp, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if(tmp != null) value.param_20305 = tmp;
                    }
                    break;
                }
            case 16:
                {
                    if (value == null)
                    {
                        value = new PBMessage.EVT();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // param_20206
                    
                    {
                        // Field 16 maps to param_20206, not to a name in numeric sequence. The
                        // Write block at field 16 and this case have to change together, or a
                        // round trip would put the payload into the wrong member.
                        PBMessage.EVT.evt_20206 tmp = value.param_20206;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        tmp = Read(tmp, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if(tmp != null) value.param_20206 = tmp;
                    }
                    break;
                }
            case 17:
                {
                    if (value == null)
                    {
                        value = new PBMessage.EVT();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // param_20207
                    
                    {
                        PBMessage.EVT.evt_20207 tmp = value.param_20207;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        tmp = Read(tmp, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if(tmp != null) value.param_20207 = tmp;
                    }
                    break;
                }
            case 18:
                {
                    if (value == null)
                    {
                        value = new PBMessage.EVT();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // param_20208
                    
                    {
                        PBMessage.EVT.evt_20208 tmp = value.param_20208;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        tmp = Read(tmp, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if(tmp != null) value.param_20208 = tmp;
                    }
                    break;
                }
            case 19:
                {
                    if (value == null)
                    {
                        value = new PBMessage.EVT();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // param_20209
                    
                    {
                        PBMessage.EVT.evt_20209 tmp = value.param_20209;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        tmp = Read(tmp, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if(tmp != null) value.param_20209 = tmp;
                    }
                    break;
                }
            case 20:
                {
                    if (value == null)
                    {
                        value = new PBMessage.EVT();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // param_20210
                    
                    {
                        PBMessage.EVT.evt_20210 tmp = value.param_20210;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        tmp = Read(tmp, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if(tmp != null) value.param_20210 = tmp;
                    }
                    break;
                }
            case 21:
                {
                    if (value == null)
                    {
                        value = new PBMessage.EVT();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // param_20211
                    
                    {
                        PBMessage.EVT.evt_20211 tmp = value.param_20211;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        tmp = Read(tmp, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if(tmp != null) value.param_20211 = tmp;
                    }
                    break;
                }
            case 22:
                {
                    if (value == null)
                    {
                        value = new PBMessage.EVT();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // param_20212
                    
                    {
                        PBMessage.EVT.evt_20212 tmp = value.param_20212;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        tmp = Read(tmp, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if(tmp != null) value.param_20212 = tmp;
                    }
                    break;
                }
            case 23:
                {
                    if (value == null)
                    {
                        value = new PBMessage.EVT();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // param_20213
                    
                    {
                        PBMessage.EVT.evt_20213 tmp = value.param_20213;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        tmp = Read(tmp, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if(tmp != null) value.param_20213 = tmp;
                    }
                    break;
                }
            case 24:
                {
                    if (value == null)
                    {
                        value = new PBMessage.EVT();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // param_20401
                    
                    {
                        // Field 24 is param_20401 and field 25 is param_20402, while fields 26 and
                        // 27 return to the 203xx payloads.
                        PBMessage.EVT.evt_20401 tmp = value.param_20401;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        tmp = Read(tmp, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if(tmp != null) value.param_20401 = tmp;
                    }
                    break;
                }
            case 25:
                {
                    if (value == null)
                    {
                        value = new PBMessage.EVT();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // param_20402
                    
                    {
                        PBMessage.EVT.evt_20402 tmp = value.param_20402;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        tmp = Read(tmp, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if(tmp != null) value.param_20402 = tmp;
                    }
                    break;
                }
            case 26:
                {
                    if (value == null)
                    {
                        value = new PBMessage.EVT();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // param_20306
                    
                    {
                        PBMessage.EVT.evt_20306 tmp = value.param_20306;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        tmp = Read(tmp, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if(tmp != null) value.param_20306 = tmp;
                    }
                    break;
                }
            case 27:
                {
                    if (value == null)
                    {
                        value = new PBMessage.EVT();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // param_20307
                    
                    {
                        PBMessage.EVT.evt_20307 tmp = value.param_20307;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        tmp = Read(tmp, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if(tmp != null) value.param_20307 = tmp;
                    }
                    break;
                }
            default:
                // Any field number not listed, including numbers above 27, still creates the EVT,
                // so a message made only of unknown fields decodes to an EVT carrying them as
                // extension data.
                if (value == null)
                {
                    value = new PBMessage.EVT();
                    global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                }
                // AppendExtensionData consumes the current field's value and keeps its bytes on
                // the object. Without that, the next ReadFieldHeader would start inside the unread
                // value and misparse the stream.
                reader.AppendExtensionData(value);
                break;
        }
        // Reached when the input holds no fields, such as a zero-length payload. The caller still
        // gets a fresh, registered EVT rather than null.
        if (value == null)
        {
            value = new PBMessage.EVT();
            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// Writes the evt_20102 payload, whose only known field is stats, under the same exact-type
    /// check as EVT.
    /// </summary>
    private static void Write(PBMessage.EVT.evt_20102 value, global::ProtoBuf.ProtoWriter writer)
    {
        if(value.GetType() != typeof(PBMessage.EVT.evt_20102)) ThrowUnexpectedSubtype(typeof(PBMessage.EVT.evt_20102), value.GetType());
        // stats
        {
            global::System.Int32 val = value.stats;
            // stats is written with no default check, so a 0 still encodes as header 8 and value
            // 0: two bytes inside the parent's length prefix, making that prefix 2.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        // Re-emits unknown fields captured when this payload was read, so they stay inside this
        // payload's frame rather than the parent's.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Follows the same lazy-create, last-wins and never-null rules as the EVT reader, with field 1
    /// as the only known field.
    /// </summary>
    private static PBMessage.EVT.evt_20102 Read(PBMessage.EVT.evt_20102 value, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        // When called for field 6 of EVT, this loop ends at the limit set by the caller's
        // StartSubItem, not at the end of the whole message.
        while ((field = reader.ReadFieldHeader()) > 0) switch (field)
        {
            case 1:
                {
                    if (value == null)
                    {
                        value = new PBMessage.EVT.evt_20102();
                        global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // stats
                    {
                        global::System.Int32 val = reader.ReadInt32();
                        // With duplicate stats fields inside one payload, or across merged
                        // occurrences of field 6, the last value read is kept.
                        value.stats = val;
                    }
                    break;
                }
            default:
                if (value == null)
                {
                    value = new PBMessage.EVT.evt_20102();
                    global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                }
                // Unknown fields found inside this payload are stored on the evt_20102 object, not
                // on the parent EVT.
                reader.AppendExtensionData(value);
                break;
        }
        // A zero-length payload skips the loop entirely and lands here. The result is a new
        // evt_20102 whose stats is whatever its constructor sets.
        if (value == null)
        {
            value = new PBMessage.EVT.evt_20102();
            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    private static void Write(PBMessage.EVT.evt_20201 value, global::ProtoBuf.ProtoWriter writer)
    {
        // Rejects subclasses of evt_20201 the same way the EVT writer rejects subclasses of EVT.
        if(value.GetType() != typeof(PBMessage.EVT.evt_20201)) ThrowUnexpectedSubtype(typeof(PBMessage.EVT.evt_20201), value.GetType());
        // userid
        {
            global::System.Int32 val = value.userid;
            // userid and place are written even when 0. Each therefore always takes at least a
            // header byte and a value byte, for example 8, 0 for a userid of 0.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        // place
        {
            global::System.Int32 val = value.place;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        // master
        {
            global::System.Int32 val = value.master;
            // A master of 0 is left out of the output entirely, so a decoder sees no field 3 for
            // it.
            if(val != default(global::System.Int32))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        // nickname
        if (value.nickname != null && value.nickname != "")
        {
            // nickname and headimg skip both null and empty strings, the same rule as clienttime
            // and stricter than servicetime.
            global::System.String val = value.nickname;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            // The value goes out as header (4 << 3) | 2 = 34, then the UTF-8 byte length, then the
            // bytes. A nickname of ab encodes as 34, 2 and two bytes.
            global::ProtoBuf.ProtoWriter.WriteString(val, writer);
        }
        // headimg
        if (value.headimg != null && value.headimg != "")
        {
            global::System.String val = value.headimg;
            // headimg uses field 5 with header (5 << 3) | 2 = 42. A value longer than 127 UTF-8
            // bytes needs a two-byte length prefix.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(val, writer);
        }
        // Appends unknown fields stored on this payload after headimg, keeping them across a
        // decode and re-encode.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    #pragma warning restore CS1591
}
