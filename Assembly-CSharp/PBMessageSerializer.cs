/*
 * Converts a command message and its seven kinds of nested payload to and from protocol buffer
 * wire format, using protobuf-net's ProtoWriter and ProtoReader. Each message type has a Write and
 * Read overload pair, and the CMD pair hands each non-null payload to the matching overload,
 * wrapped as a length-prefixed sub-item. Every Read merges into the instance passed in, creates
 * one on first need and returns a non-null object. Unknown fields are kept on the instance as
 * extension data and written back at the end of each Write, so they survive a read-then-write
 * round trip. Writes check the exact runtime type and emit known fields in ascending field-number
 * order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel
{
	private static readonly global::System.Collections.Generic.Dictionary<global::System.Type, int> knownTypes = new global::System.Collections.Generic.Dictionary<global::System.Type, int>
	{
		
	};
	/// <summary>
	/// Serializes a CMD into dest; instance must be non-null because GetType is called on it first.
	/// Worked example: cmd=5, timestamp=null, uniqueid=0, param_10208 with roomid=3 and every other
	/// payload null produces 08 05 32 02 08 03. That is field 1 as a varint, then field 6 with key
	/// (6&lt;&lt;3)|2 = 0x32, a length of 2 and the nested roomid field; timestamp and uniqueid are
	/// skipped.
	/// </summary>
	private static void Write(global::PBMessage.CMD instance, global::ProtoBuf.ProtoWriter dest)
	{
		global::System.Type type = instance.GetType();
		// Only the exact CMD type passes; a derived instance makes ThrowUnexpectedSubtype throw
		// rather than be written with the base layout.
		if (type != typeof(global::PBMessage.CMD))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.CMD), type);
		}
		// cmd is written even when it is 0, so output from this method carries field 1 in every
		// case.
		int cmd = instance.cmd;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(cmd, dest);
		// A null timestamp is omitted, but an empty string is still written, as key 0x12 followed
		// by length 0.
		string timestamp = instance.timestamp;
		if (timestamp != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(timestamp, dest);
		}
		// A uniqueid of 0 is omitted, so a reader merging into an existing CMD keeps whatever
		// uniqueid that object already had.
		int uniqueid = instance.uniqueid;
		if (uniqueid != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(uniqueid, dest);
		}
		// Each payload is written as a length-delimited field: StartSubItem opens a slot for the
		// length, the nested Write fills the body, and EndSubItem, given the same token, records
		// the final length. The tokens must be closed in the order they were opened.
		global::PBMessage.CMD.cmd_10301 param10301 = instance.param_10301;
		if (param10301 != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token10301 = global::ProtoBuf.ProtoWriter.StartSubItem(param10301, dest);
			global::PBMessageSerializer.Write(param10301, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token10301, dest);
		}
		// Field numbers follow this member order, not the numeric suffix of the payload type:
		// field 5 holds cmd_10206 while field 4 holds cmd_10301. Read's switch must use the same
		// mapping.
		global::PBMessage.CMD.cmd_10206 param10206 = instance.param_10206;
		if (param10206 != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token10206 = global::ProtoBuf.ProtoWriter.StartSubItem(param10206, dest);
			global::PBMessageSerializer.Write(param10206, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token10206, dest);
		}
		global::PBMessage.CMD.cmd_10208 param10208 = instance.param_10208;
		if (param10208 != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token10208 = global::ProtoBuf.ProtoWriter.StartSubItem(param10208, dest);
			global::PBMessageSerializer.Write(param10208, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token10208, dest);
		}
		global::PBMessage.CMD.cmd_10211 param10211 = instance.param_10211;
		if (param10211 != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token10211 = global::ProtoBuf.ProtoWriter.StartSubItem(param10211, dest);
			global::PBMessageSerializer.Write(param10211, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token10211, dest);
		}
		global::PBMessage.CMD.cmd_10213 param10213 = instance.param_10213;
		if (param10213 != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token10213 = global::ProtoBuf.ProtoWriter.StartSubItem(param10213, dest);
			global::PBMessageSerializer.Write(param10213, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token10213, dest);
		}
		global::PBMessage.CMD.cmd_10402 param10402 = instance.param_10402;
		if (param10402 != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token10402 = global::ProtoBuf.ProtoWriter.StartSubItem(param10402, dest);
			global::PBMessageSerializer.Write(param10402, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token10402, dest);
		}
		// Field 10 is the last known field; Read decodes it in case 10 with the same type.
		global::PBMessage.CMD.cmd_10307 param10307 = instance.param_10307;
		if (param10307 != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token10307 = global::ProtoBuf.ProtoWriter.StartSubItem(param10307, dest);
			global::PBMessageSerializer.Write(param10307, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token10307, dest);
		}
		// Re-emits any unknown fields that Read stored on this instance, after all known fields.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Decodes one CMD from source, merging into instance when one is passed and otherwise creating
	/// a new one. A scalar field missing from the stream leaves the existing value untouched rather
	/// than resetting it.
	/// </summary>
	private static global::PBMessage.CMD Read(global::PBMessage.CMD instance, global::ProtoBuf.ProtoReader source)
	{
		int field;
		// ReadFieldHeader returns 0 at the end of the input or at the end of the sub-item the
		// reader is currently limited to, which is what ends the loop for nested messages.
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				int value;
				// The object is created only when its first field arrives; NoteObject registers it
				// with the reader before any field is assigned.
				if (instance == null)
				{
					global::PBMessage.CMD created = new global::PBMessage.CMD();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				value = source.ReadInt32();
				instance.cmd = value;
				break;
			}
			case 2:
			{
				if (instance == null)
				{
					global::PBMessage.CMD created = new global::PBMessage.CMD();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// The text is assigned only when non-null, so a null result does not erase an
				// existing timestamp.
				string text = source.ReadString();
				if (text != null)
				{
					instance.timestamp = text;
				}
				break;
			}
			case 3:
			{
				int value;
				if (instance == null)
				{
					global::PBMessage.CMD created = new global::PBMessage.CMD();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// If field 3 appears more than once, each occurrence overwrites the last, so the
				// final value wins.
				value = source.ReadInt32();
				instance.uniqueid = value;
				break;
			}
			case 4:
			{
				if (instance == null)
				{
					global::PBMessage.CMD created = new global::PBMessage.CMD();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// The existing payload is passed down, so an incoming field 4 merges into it
				// rather than replacing it. A second field 4 in the same stream merges into the
				// object built by the first.
				global::PBMessage.CMD.cmd_10301 current = instance.param_10301;
				// StartSubItem reads the length prefix and limits the reader to that many bytes,
				// so the nested Read stops at the payload's end; EndSubItem with the same token
				// restores the outer limit.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::PBMessage.CMD.cmd_10301 parsed = global::PBMessageSerializer.Read(current, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				global::PBMessage.CMD.cmd_10301 value = parsed;
				// The nested Read returns a non-null object in every path, so the payload is
				// assigned whenever field 4 appears.
				if (value != null)
				{
					instance.param_10301 = value;
				}
				break;
			}
			case 5:
			{
				if (instance == null)
				{
					global::PBMessage.CMD created = new global::PBMessage.CMD();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				global::PBMessage.CMD.cmd_10206 current = instance.param_10206;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::PBMessage.CMD.cmd_10206 parsed = global::PBMessageSerializer.Read(current, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				global::PBMessage.CMD.cmd_10206 value = parsed;
				if (value != null)
				{
					instance.param_10206 = value;
				}
				break;
			}
			case 6:
			{
				if (instance == null)
				{
					global::PBMessage.CMD created = new global::PBMessage.CMD();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				global::PBMessage.CMD.cmd_10208 current = instance.param_10208;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::PBMessage.CMD.cmd_10208 parsed = global::PBMessageSerializer.Read(current, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				global::PBMessage.CMD.cmd_10208 value = parsed;
				if (value != null)
				{
					instance.param_10208 = value;
				}
				break;
			}
			case 7:
			{
				if (instance == null)
				{
					global::PBMessage.CMD created = new global::PBMessage.CMD();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				global::PBMessage.CMD.cmd_10211 current = instance.param_10211;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::PBMessage.CMD.cmd_10211 parsed = global::PBMessageSerializer.Read(current, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				global::PBMessage.CMD.cmd_10211 value = parsed;
				if (value != null)
				{
					instance.param_10211 = value;
				}
				break;
			}
			case 8:
			{
				if (instance == null)
				{
					global::PBMessage.CMD created = new global::PBMessage.CMD();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				global::PBMessage.CMD.cmd_10213 current = instance.param_10213;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::PBMessage.CMD.cmd_10213 parsed = global::PBMessageSerializer.Read(current, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				global::PBMessage.CMD.cmd_10213 value = parsed;
				if (value != null)
				{
					instance.param_10213 = value;
				}
				break;
			}
			case 9:
			{
				if (instance == null)
				{
					global::PBMessage.CMD created = new global::PBMessage.CMD();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				global::PBMessage.CMD.cmd_10402 current = instance.param_10402;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::PBMessage.CMD.cmd_10402 parsed = global::PBMessageSerializer.Read(current, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				global::PBMessage.CMD.cmd_10402 value = parsed;
				if (value != null)
				{
					instance.param_10402 = value;
				}
				break;
			}
			case 10:
			{
				if (instance == null)
				{
					global::PBMessage.CMD created = new global::PBMessage.CMD();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				global::PBMessage.CMD.cmd_10307 current = instance.param_10307;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::PBMessage.CMD.cmd_10307 parsed = global::PBMessageSerializer.Read(current, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				global::PBMessage.CMD.cmd_10307 value = parsed;
				if (value != null)
				{
					instance.param_10307 = value;
				}
				break;
			}
			// Any field number outside 1 to 10 lands here, including numbers this CMD layout does
			// not define.
			default:
			{
				if (instance == null)
				{
					global::PBMessage.CMD created = new global::PBMessage.CMD();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// The unknown field's bytes are stored on the instance so the Write overload for
				// CMD can append them again.
				source.AppendExtensionData(instance);
				break;
			}
			}
		}
		global::PBMessage.CMD result;
		// An empty message, or one with no fields at all, still yields a new CMD with default
		// values instead of null.
		if (instance == null)
		{
			global::PBMessage.CMD created = new global::PBMessage.CMD();
			global::ProtoBuf.ProtoReader.NoteObject(created, source);
			instance = created;
		}
		result = instance;
		return result;
	}
	/// <summary>
	/// Writes count in every case and writes ar and type only when non-zero. Example: count=0,
	/// ar=2, type=0 gives 08 00 10 02, so field 3 is absent and a merging reader keeps its old
	/// type.
	/// </summary>
	private static void Write(global::PBMessage.CMD.cmd_10206 instance, global::ProtoBuf.ProtoWriter dest)
	{
		global::System.Type type = instance.GetType();
		if (type != typeof(global::PBMessage.CMD.cmd_10206))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.CMD.cmd_10206), type);
		}
		int count = instance.count;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(count, dest);
		int ar = instance.ar;
		if (ar != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(ar, dest);
		}
		// The local is named typeValue because type already holds the runtime Type used by the
		// subtype check.
		int typeValue = instance.type;
		if (typeValue != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(typeValue, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads fields 1 to 3 into count, ar and type, following the same lazy-create and merge rules
	/// as the CMD reader.
	/// </summary>
	private static global::PBMessage.CMD.cmd_10206 Read(global::PBMessage.CMD.cmd_10206 instance, global::ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			// One scratch variable serves every case, since each case reads one int and assigns it
			// before the next header.
			int value;
			switch (field)
			{
			case 1:
			{
				if (instance == null)
				{
					global::PBMessage.CMD.cmd_10206 created = new global::PBMessage.CMD.cmd_10206();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				value = source.ReadInt32();
				instance.count = value;
				break;
			}
			case 2:
			{
				if (instance == null)
				{
					global::PBMessage.CMD.cmd_10206 created = new global::PBMessage.CMD.cmd_10206();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				value = source.ReadInt32();
				instance.ar = value;
				break;
			}
			case 3:
			{
				if (instance == null)
				{
					global::PBMessage.CMD.cmd_10206 created = new global::PBMessage.CMD.cmd_10206();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				value = source.ReadInt32();
				instance.type = value;
				break;
			}
			default:
			{
				if (instance == null)
				{
					global::PBMessage.CMD.cmd_10206 created = new global::PBMessage.CMD.cmd_10206();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// Unknown fields are kept on the instance for the Write overload to re-emit.
				source.AppendExtensionData(instance);
				break;
			}
			}
		}
		global::PBMessage.CMD.cmd_10206 result;
		if (instance == null)
		{
			global::PBMessage.CMD.cmd_10206 created = new global::PBMessage.CMD.cmd_10206();
			global::ProtoBuf.ProtoReader.NoteObject(created, source);
			instance = created;
		}
		result = instance;
		return result;
	}
	/// <summary>
	/// Writes roomid as field 1 even when it is 0, so roomid=0 becomes the two bytes 08 00.
	/// </summary>
	private static void Write(global::PBMessage.CMD.cmd_10208 instance, global::ProtoBuf.ProtoWriter dest)
	{
		global::System.Type type = instance.GetType();
		if (type != typeof(global::PBMessage.CMD.cmd_10208))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.CMD.cmd_10208), type);
		}
		int roomid = instance.roomid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(roomid, dest);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Uses an if/else in place of a switch: field 1 fills roomid and every other number is stored
	/// as extension data.
	/// </summary>
	private static global::PBMessage.CMD.cmd_10208 Read(global::PBMessage.CMD.cmd_10208 instance, global::ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (instance == null)
				{
					global::PBMessage.CMD.cmd_10208 created = new global::PBMessage.CMD.cmd_10208();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				source.AppendExtensionData(instance);
			}
			else
			{
				if (instance == null)
				{
					global::PBMessage.CMD.cmd_10208 created = new global::PBMessage.CMD.cmd_10208();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// Repeated field 1 entries overwrite each other, so the last roomid read is kept.
				int value = source.ReadInt32();
				instance.roomid = value;
			}
		}
		// An empty sub-item still produces a new object, so the CMD reader always receives a
		// non-null value.
		global::PBMessage.CMD.cmd_10208 result;
		if (instance == null)
		{
			global::PBMessage.CMD.cmd_10208 created = new global::PBMessage.CMD.cmd_10208();
			global::ProtoBuf.ProtoReader.NoteObject(created, source);
			instance = created;
		}
		result = instance;
		return result;
	}
	/// <summary>
	/// Same single-field layout as cmd_10208: roomid is field 1 and is written even when it is 0.
	/// </summary>
	private static void Write(global::PBMessage.CMD.cmd_10211 instance, global::ProtoBuf.ProtoWriter dest)
	{
		global::System.Type type = instance.GetType();
		if (type != typeof(global::PBMessage.CMD.cmd_10211))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.CMD.cmd_10211), type);
		}
		int roomid = instance.roomid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(roomid, dest);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Decodes roomid from field 1 and keeps every other field as extension data.
	/// </summary>
	private static global::PBMessage.CMD.cmd_10211 Read(global::PBMessage.CMD.cmd_10211 instance, global::ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (instance == null)
				{
					global::PBMessage.CMD.cmd_10211 created = new global::PBMessage.CMD.cmd_10211();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// The bytes of any field other than 1 are stored rather than dropped.
				source.AppendExtensionData(instance);
			}
			else
			{
				if (instance == null)
				{
					global::PBMessage.CMD.cmd_10211 created = new global::PBMessage.CMD.cmd_10211();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				int value = source.ReadInt32();
				instance.roomid = value;
			}
		}
		global::PBMessage.CMD.cmd_10211 result;
		if (instance == null)
		{
			global::PBMessage.CMD.cmd_10211 created = new global::PBMessage.CMD.cmd_10211();
			global::ProtoBuf.ProtoReader.NoteObject(created, source);
			instance = created;
		}
		result = instance;
		return result;
	}
	/// <summary>
	/// Both fields are conditional, so an instance with count=0, ar=0 and no extension data has an
	/// empty body. Inside CMD that is written as key 0x42 and length 00.
	/// </summary>
	private static void Write(global::PBMessage.CMD.cmd_10213 instance, global::ProtoBuf.ProtoWriter dest)
	{
		global::System.Type type = instance.GetType();
		if (type != typeof(global::PBMessage.CMD.cmd_10213))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.CMD.cmd_10213), type);
		}
		int count = instance.count;
		if (count != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(count, dest);
		}
		int ar = instance.ar;
		if (ar != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(ar, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads count and ar; when a field is absent the value already on a passed-in instance stays
	/// as it was.
	/// </summary>
	private static global::PBMessage.CMD.cmd_10213 Read(global::PBMessage.CMD.cmd_10213 instance, global::ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			int value;
			switch (field)
			{
			case 1:
			{
				if (instance == null)
				{
					global::PBMessage.CMD.cmd_10213 created = new global::PBMessage.CMD.cmd_10213();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				value = source.ReadInt32();
				instance.count = value;
				break;
			}
			case 2:
			{
				if (instance == null)
				{
					global::PBMessage.CMD.cmd_10213 created = new global::PBMessage.CMD.cmd_10213();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				value = source.ReadInt32();
				instance.ar = value;
				break;
			}
			default:
			{
				if (instance == null)
				{
					global::PBMessage.CMD.cmd_10213 created = new global::PBMessage.CMD.cmd_10213();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// Unknown fields are kept on the instance for re-emission.
				source.AppendExtensionData(instance);
				break;
			}
			}
		}
		global::PBMessage.CMD.cmd_10213 result;
		if (instance == null)
		{
			global::PBMessage.CMD.cmd_10213 created = new global::PBMessage.CMD.cmd_10213();
			global::ProtoBuf.ProtoReader.NoteObject(created, source);
			instance = created;
		}
		result = instance;
		return result;
	}
	/// <summary>
	/// All three fields are written unconditionally, in order 1, 2, 3. Example: bulletId=7,
	/// fishId=300, roomid=1 gives 08 07 10 AC 02 18 01, where 300 takes two varint bytes: 0x2C with
	/// the continuation bit set gives AC, followed by 02.
	/// </summary>
	private static void Write(global::PBMessage.CMD.cmd_10301 instance, global::ProtoBuf.ProtoWriter dest)
	{
		global::System.Type type = instance.GetType();
		if (type != typeof(global::PBMessage.CMD.cmd_10301))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.CMD.cmd_10301), type);
		}
		int bulletId = instance.bulletId;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(bulletId, dest);
		int fishId = instance.fishId;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(fishId, dest);
		int roomid = instance.roomid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(roomid, dest);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads bulletId, fishId and roomid from fields 1 to 3. Fields may arrive in any order and
	/// each one overwrites the previous value.
	/// </summary>
	private static global::PBMessage.CMD.cmd_10301 Read(global::PBMessage.CMD.cmd_10301 instance, global::ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			int value;
			switch (field)
			{
			case 1:
			{
				if (instance == null)
				{
					global::PBMessage.CMD.cmd_10301 created = new global::PBMessage.CMD.cmd_10301();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				value = source.ReadInt32();
				instance.bulletId = value;
				break;
			}
			case 2:
			{
				if (instance == null)
				{
					global::PBMessage.CMD.cmd_10301 created = new global::PBMessage.CMD.cmd_10301();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				value = source.ReadInt32();
				instance.fishId = value;
				break;
			}
			case 3:
			{
				if (instance == null)
				{
					global::PBMessage.CMD.cmd_10301 created = new global::PBMessage.CMD.cmd_10301();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				value = source.ReadInt32();
				instance.roomid = value;
				break;
			}
			default:
			{
				if (instance == null)
				{
					global::PBMessage.CMD.cmd_10301 created = new global::PBMessage.CMD.cmd_10301();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// Any field number other than 1 to 3 is stored as extension data.
				source.AppendExtensionData(instance);
				break;
			}
			}
		}
		global::PBMessage.CMD.cmd_10301 result;
		if (instance == null)
		{
			global::PBMessage.CMD.cmd_10301 created = new global::PBMessage.CMD.cmd_10301();
			global::ProtoBuf.ProtoReader.NoteObject(created, source);
			instance = created;
		}
		result = instance;
		return result;
	}
	/// <summary>
	/// rotation is written as field 1 even when it is 0. Because it uses an int32 varint, a
	/// negative value such as -1 takes ten bytes after the 08 key.
	/// </summary>
	private static void Write(global::PBMessage.CMD.cmd_10307 instance, global::ProtoBuf.ProtoWriter dest)
	{
		global::System.Type type = instance.GetType();
		if (type != typeof(global::PBMessage.CMD.cmd_10307))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.CMD.cmd_10307), type);
		}
		int rotation = instance.rotation;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(rotation, dest);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Decodes rotation from field 1; every other field number is kept as extension data.
	/// </summary>
	private static global::PBMessage.CMD.cmd_10307 Read(global::PBMessage.CMD.cmd_10307 instance, global::ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (instance == null)
				{
					global::PBMessage.CMD.cmd_10307 created = new global::PBMessage.CMD.cmd_10307();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				source.AppendExtensionData(instance);
			}
			else
			{
				if (instance == null)
				{
					global::PBMessage.CMD.cmd_10307 created = new global::PBMessage.CMD.cmd_10307();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				int value = source.ReadInt32();
				instance.rotation = value;
			}
		}
		// A sub-item with no fields still returns a new cmd_10307 with rotation at its default.
		global::PBMessage.CMD.cmd_10307 result;
		if (instance == null)
		{
			global::PBMessage.CMD.cmd_10307 created = new global::PBMessage.CMD.cmd_10307();
			global::ProtoBuf.ProtoReader.NoteObject(created, source);
			instance = created;
		}
		result = instance;
		return result;
	}
	/// <summary>
	/// Writes no and num as fields 1 and 2 in every case, including zeros, so no=0 and num=0 gives
	/// 08 00 10 00.
	/// </summary>
	private static void Write(global::PBMessage.CMD.cmd_10402 instance, global::ProtoBuf.ProtoWriter dest)
	{
		global::System.Type type = instance.GetType();
		if (type != typeof(global::PBMessage.CMD.cmd_10402))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.CMD.cmd_10402), type);
		}
		int no = instance.no;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(no, dest);
		int num = instance.num;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads no and num from fields 1 and 2, merging into a passed-in instance.
	/// </summary>
	private static global::PBMessage.CMD.cmd_10402 Read(global::PBMessage.CMD.cmd_10402 instance, global::ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			int value;
			switch (field)
			{
			case 1:
			{
				if (instance == null)
				{
					global::PBMessage.CMD.cmd_10402 created = new global::PBMessage.CMD.cmd_10402();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				value = source.ReadInt32();
				instance.no = value;
				break;
			}
			case 2:
			{
				if (instance == null)
				{
					global::PBMessage.CMD.cmd_10402 created = new global::PBMessage.CMD.cmd_10402();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				value = source.ReadInt32();
				instance.num = value;
				break;
			}
			default:
			{
				if (instance == null)
				{
					global::PBMessage.CMD.cmd_10402 created = new global::PBMessage.CMD.cmd_10402();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// Field numbers other than 1 and 2 are stored so that Write can append them again.
				source.AppendExtensionData(instance);
				break;
			}
			}
		}
		// Returns the merged or newly created object, so the CMD reader's field 9 case always
		// receives a non-null value.
		global::PBMessage.CMD.cmd_10402 result;
		if (instance == null)
		{
			global::PBMessage.CMD.cmd_10402 created = new global::PBMessage.CMD.cmd_10402();
			global::ProtoBuf.ProtoReader.NoteObject(created, source);
			instance = created;
		}
		result = instance;
		return result;
	}
}
