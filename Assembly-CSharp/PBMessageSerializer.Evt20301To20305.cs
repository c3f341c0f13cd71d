/*
 * Reads and writes protobuf messages for events 20301 through 20305 and their nested fish records,
 * as static overloads on a serializer model. Each Read loops over field headers and creates the
 * target object only when it first needs one, registering it with the reader through NoteObject.
 * It then sets one member per field number and keeps unknown fields as extension data. Each Write
 * first rejects subclasses, then emits every field as a header followed by its value, wraps nested
 * messages in a length-prefixed sub-item, and ends with the stored extension data. evt_20303 calls
 * the Fish and FishLife overloads for its list elements, and Fish calls the evt_XYZ overloads for
 * its vectors.
 */
using System;
using System.Collections.Generic;
using static PBMessage.EVT;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel
{
	// ========== evt_20301 ==========

	private static evt_20301 Read(evt_20301 instance, ProtoReader reader)
	{
		// Holds the number of the field just read; ReadFieldHeader returns 0 at the end of the
		// message or current sub-item, and that ends the loop.
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					// Every branch repeats this lazy creation, so a caller may pass null.
					// NoteObject registers the new object with the reader before any member is
					// set, which lets reference tracking in the reader see the same object that is
					// returned.
					if (instance == null) { var inst = new evt_20301(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					// Each known field number maps to exactly one member, and a later occurrence
					// of the same number overwrites the earlier value. For example, field 1 read
					// twice with values 3 then 7 leaves stats at 7.
					instance.stats = reader.ReadInt32();
					break;
				case 2:
					if (instance == null) { var inst = new evt_20301(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					instance.fishId = reader.ReadInt32();
					break;
				case 3:
					if (instance == null) { var inst = new evt_20301(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					instance.capture = reader.ReadBoolean();
					break;
				case 4:
					if (instance == null) { var inst = new evt_20301(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					instance.wealth = reader.ReadInt32();
					break;
				case 5:
					if (instance == null) { var inst = new evt_20301(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					instance.bullet = reader.ReadInt32();
					break;
				case 6:
					if (instance == null) { var inst = new evt_20301(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					instance.fishLife = reader.ReadInt32();
					break;
				case 7:
					if (instance == null) { var inst = new evt_20301(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					instance.t_bullet = reader.ReadInt32();
					break;
				case 8:
					if (instance == null) { var inst = new evt_20301(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					instance.t_wealth = reader.ReadInt32();
					break;
				// Unknown field numbers are not discarded: AppendExtensionData stores the raw
				// field on the instance, so the bytes can travel with the object.
				default:
					if (instance == null) { var inst = new evt_20301(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					reader.AppendExtensionData(instance);
					break;
			}
		}
		// An empty message never enters the loop body, so without this line the method would
		// return null. With it, the caller gets a fresh evt_20301 whose members are all at their
		// default values.
		if (instance == null) { var inst = new evt_20301(); ProtoReader.NoteObject(inst, reader); instance = inst; }
		return instance;
	}

	// ========== evt_20302 ==========

	private static void Write(evt_20302 instance, ProtoWriter writer)
	{
		// The exact type must match. A subclass would otherwise be written with only these four
		// fields, so ThrowUnexpectedSubtype stops it instead.
		if (instance.GetType() != typeof(evt_20302))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(evt_20302), instance.GetType());
		}
		// All four ints are written unconditionally, so a zero userid still costs a header and a
		// one-byte varint. Field order on the wire follows field number: 1, 2, 3, 4.
		int value = instance.userid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value, writer);
		int value2 = instance.wealth;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value2, writer);
		int value3 = instance.bullet;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value3, writer);
		int value4 = instance.state;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value4, writer);
		// Extension data kept from an earlier Read goes out after the known fields, so unknown
		// fields survive a read-then-write round trip.
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Uses the same field numbers as the Write above, so the two must change together if a field
	/// is added or renumbered.
	/// </summary>
	private static evt_20302 Read(evt_20302 instance, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					if (instance == null) { var inst = new evt_20302(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					instance.userid = reader.ReadInt32();
					break;
				case 2:
					if (instance == null) { var inst = new evt_20302(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					instance.wealth = reader.ReadInt32();
					break;
				case 3:
					if (instance == null) { var inst = new evt_20302(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					instance.bullet = reader.ReadInt32();
					break;
				case 4:
					if (instance == null) { var inst = new evt_20302(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					instance.state = reader.ReadInt32();
					break;
				default:
					if (instance == null) { var inst = new evt_20302(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) { var inst = new evt_20302(); ProtoReader.NoteObject(inst, reader); instance = inst; }
		return instance;
	}

	// ========== evt_20303 ==========

	private static void Write(evt_20303 instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(evt_20303))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(evt_20303), instance.GetType());
		}
		// Each list is written only when it is non-null. Both a null list and an empty list
		// produce no bytes for that field.
		if (instance.addFish != null)
		{
			foreach (evt_20303_Fish item in instance.addFish)
			{
				// Every element gets its own field-1 header with length-delimited wire type. A
				// list of three fish therefore produces three separate field-1 entries.
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				// StartSubItem opens a length-prefixed region, and EndSubItem closes it once the
				// nested Write has produced the element's bytes.
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		if (instance.deathFishId != null)
		{
			foreach (int item2 in instance.deathFishId)
			{
				// The integer lists are written unpacked, one header per id, so ids 4 and 9 become
				// two field-2 entries. The Read below accepts this form and the packed form.
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(item2, writer);
			}
		}
		if (instance.disaFishId != null)
		{
			foreach (int item3 in instance.disaFishId)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(item3, writer);
			}
		}
		if (instance.updateFish != null)
		{
			foreach (evt_20303_FishLife item4 in instance.updateFish)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				SubItemToken token2 = ProtoWriter.StartSubItem(item4, writer);
				Write(item4, writer);
				ProtoWriter.EndSubItem(token2, writer);
			}
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// A field may appear many times, and each case appends to a list rather than replacing a
	/// single value.
	/// </summary>
	private static evt_20303 Read(evt_20303 instance, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
				{
					if (instance == null) { var inst = new evt_20303(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					// The do-while consumes a run of consecutive entries that share this field
					// number. TryReadFieldHeader moves on only when the next header matches
					// fieldNumber2; any other header is left for the outer loop to dispatch.
					List<evt_20303_Fish> addFish = instance.addFish ?? new List<evt_20303_Fish>();
					int fieldNumber2 = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Passing null makes the nested Read build a new evt_20303_Fish for every
						// element, so no two list entries share an object.
						evt_20303_Fish item = PBMessageSerializer.Read((evt_20303_Fish)null, reader);
						ProtoReader.EndSubItem(token, reader);
						addFish.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber2));
					break;
				}
				case 2:
				{
					if (instance == null) { var inst = new evt_20303(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					List<int> deathFishId = instance.deathFishId ?? new List<int>();
					// A non-String wire type means the ids arrive one varint per header. A String
					// wire type means a packed block: one header, a byte length, then varints back
					// to back. For example, ids 3 and 5 packed are a length of 2 followed by the
					// bytes 03 and 05.
					if (reader.WireType != WireType.String)
					{
						int fieldNumber3 = reader.FieldNumber;
						do
						{
							deathFishId.Add(reader.ReadInt32());
						}
						while (reader.TryReadFieldHeader(fieldNumber3));
					}
					else
					{
						SubItemToken token2 = ProtoReader.StartSubItem(reader);
						// HasSubValue stays true until the packed block's length is used up. The
						// loop then stops, and EndSubItem checks that the whole block was
						// consumed.
						while (ProtoReader.HasSubValue(WireType.Variant, reader))
						{
							deathFishId.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token2, reader);
					}
					break;
				}
				case 3:
				{
					if (instance == null) { var inst = new evt_20303(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					// Same two-form handling as field 2, with this list taking the ids of field 3.
					List<int> disaFishId = instance.disaFishId ?? new List<int>();
					if (reader.WireType != WireType.String)
					{
						int fieldNumber4 = reader.FieldNumber;
						do
						{
							disaFishId.Add(reader.ReadInt32());
						}
						while (reader.TryReadFieldHeader(fieldNumber4));
					}
					else
					{
						SubItemToken token3 = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader))
						{
							disaFishId.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token3, reader);
					}
					break;
				}
				case 4:
				{
					if (instance == null) { var inst = new evt_20303(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					// Same run-reading pattern as field 1, with each element read through the
					// evt_20303_FishLife overload.
					List<evt_20303_FishLife> updateFish = instance.updateFish ?? new List<evt_20303_FishLife>();
					int fieldNumber5 = reader.FieldNumber;
					do
					{
						SubItemToken token4 = ProtoReader.StartSubItem(reader);
						evt_20303_FishLife item = PBMessageSerializer.Read((evt_20303_FishLife)null, reader);
						ProtoReader.EndSubItem(token4, reader);
						updateFish.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber5));
					break;
				}
				default:
					if (instance == null) { var inst = new evt_20303(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) { var inst = new evt_20303(); ProtoReader.NoteObject(inst, reader); instance = inst; }
		return instance;
	}

	// ========== evt_20303_Fish ==========

	private static void Write(evt_20303_Fish instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(evt_20303_Fish))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(evt_20303_Fish), instance.GetType());
		}
		int value = instance.fishConfId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value, writer);
		int value2 = instance.routeConfId;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value2, writer);
		// The three vector members are optional: a null member writes no header at all. Non-null
		// members are nested as length-delimited sub-items under fields 3, 4 and 5.
		if (instance.postion != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(instance.postion, writer);
			Write(instance.postion, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		if (instance.rotation != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			SubItemToken token2 = ProtoWriter.StartSubItem(instance.rotation, writer);
			Write(instance.rotation, writer);
			ProtoWriter.EndSubItem(token2, writer);
		}
		if (instance.scale != null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			SubItemToken token3 = ProtoWriter.StartSubItem(instance.scale, writer);
			Write(instance.scale, writer);
			ProtoWriter.EndSubItem(token3, writer);
		}
		// The remaining ints are always written, even when zero, unlike the vector members above.
		int value3 = instance.rotationY;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value3, writer);
		int value4 = instance.fishId;
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value4, writer);
		int value5 = instance.lifeValue;
		ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value5, writer);
		int value6 = instance.birthTime;
		ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value6, writer);
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static evt_20303_Fish Read(evt_20303_Fish instance, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					if (instance == null) { var inst = new evt_20303_Fish(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					instance.fishConfId = reader.ReadInt32();
					break;
				case 2:
					if (instance == null) { var inst = new evt_20303_Fish(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					instance.routeConfId = reader.ReadInt32();
					break;
				case 3:
				{
					if (instance == null) { var inst = new evt_20303_Fish(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// The existing member is passed in, so a repeated field 3 is read into the
					// object already there rather than starting a new one. The result replaces the
					// member only when it is non-null; a null result keeps the previous value.
					evt_XYZ postion = PBMessageSerializer.Read(instance.postion, reader);
					ProtoReader.EndSubItem(token, reader);
					if (postion != null)
					{
						instance.postion = postion;
					}
					break;
				}
				case 4:
				{
					if (instance == null) { var inst = new evt_20303_Fish(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					SubItemToken token2 = ProtoReader.StartSubItem(reader);
					// Same merge-into-existing handling as the postion field, applied to rotation
					// under field 4.
					evt_XYZ rotation = PBMessageSerializer.Read(instance.rotation, reader);
					ProtoReader.EndSubItem(token2, reader);
					if (rotation != null)
					{
						instance.rotation = rotation;
					}
					break;
				}
				case 5:
				{
					if (instance == null) { var inst = new evt_20303_Fish(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					SubItemToken token3 = ProtoReader.StartSubItem(reader);
					// Same pattern again, for scale under field 5.
					evt_XYZ scale = PBMessageSerializer.Read(instance.scale, reader);
					ProtoReader.EndSubItem(token3, reader);
					if (scale != null)
					{
						instance.scale = scale;
					}
					break;
				}
				case 6:
					if (instance == null) { var inst = new evt_20303_Fish(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					instance.rotationY = reader.ReadInt32();
					break;
				case 7:
					if (instance == null) { var inst = new evt_20303_Fish(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					instance.fishId = reader.ReadInt32();
					break;
				case 8:
					if (instance == null) { var inst = new evt_20303_Fish(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					instance.lifeValue = reader.ReadInt32();
					break;
				case 9:
					if (instance == null) { var inst = new evt_20303_Fish(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					instance.birthTime = reader.ReadInt32();
					break;
				default:
					if (instance == null) { var inst = new evt_20303_Fish(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) { var inst = new evt_20303_Fish(); ProtoReader.NoteObject(inst, reader); instance = inst; }
		return instance;
	}

	// ========== evt_20303_FishLife ==========

	private static void Write(evt_20303_FishLife instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(evt_20303_FishLife))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(evt_20303_FishLife), instance.GetType());
		}
		// Both ints are always written, so even an all-zero entry takes four bytes: two headers
		// and two one-byte varints.
		int value = instance.fishId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value, writer);
		int value2 = instance.lifeValue;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value2, writer);
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Read counterpart of the Write above. It uses the same lazy creation, the same unknown-field
	/// handling, and returns a default instance for an empty message.
	/// </summary>
	private static evt_20303_FishLife Read(evt_20303_FishLife instance, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					if (instance == null) { var inst = new evt_20303_FishLife(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					instance.fishId = reader.ReadInt32();
					break;
				case 2:
					if (instance == null) { var inst = new evt_20303_FishLife(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					instance.lifeValue = reader.ReadInt32();
					break;
				default:
					if (instance == null) { var inst = new evt_20303_FishLife(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) { var inst = new evt_20303_FishLife(); ProtoReader.NoteObject(inst, reader); instance = inst; }
		return instance;
	}

	// ========== evt_20304 ==========

	private static void Write(evt_20304 instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(evt_20304))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(evt_20304), instance.GetType());
		}
		// surplus and consuming are written unconditionally as fields 1 and 2, zero included.
		int value = instance.surplus;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value, writer);
		int value2 = instance.consuming;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value2, writer);
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Field numbers 1 and 2 must stay aligned with the Write above. Any other field is kept as
	/// extension data.
	/// </summary>
	private static evt_20304 Read(evt_20304 instance, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					if (instance == null) { var inst = new evt_20304(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					instance.surplus = reader.ReadInt32();
					break;
				case 2:
					if (instance == null) { var inst = new evt_20304(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					instance.consuming = reader.ReadInt32();
					break;
				default:
					if (instance == null) { var inst = new evt_20304(); ProtoReader.NoteObject(inst, reader); instance = inst; }
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) { var inst = new evt_20304(); ProtoReader.NoteObject(inst, reader); instance = inst; }
		return instance;
	}

	// ========== evt_20305 ==========

	private static void Write(evt_20305 instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(evt_20305))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(evt_20305), instance.GetType());
		}
		int value = instance.consuming;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value, writer);
		// Each of u1 through u4 is skipped when null. When present, it is written through the
		// Write overload for its own type inside a length-prefixed sub-item.
		if (instance.u1 != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(instance.u1, writer);
			Write(instance.u1, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		if (instance.u2 != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			SubItemToken token2 = ProtoWriter.StartSubItem(instance.u2, writer);
			Write(instance.u2, writer);
			ProtoWriter.EndSubItem(token2, writer);
		}
		if (instance.u3 != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			SubItemToken token3 = ProtoWriter.StartSubItem(instance.u3, writer);
			Write(instance.u3, writer);
			ProtoWriter.EndSubItem(token3, writer);
		}
		if (instance.u4 != null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			SubItemToken token4 = ProtoWriter.StartSubItem(instance.u4, writer);
			Write(instance.u4, writer);
			ProtoWriter.EndSubItem(token4, writer);
		}
		// nextRoomid is the only int here that is skipped when zero, so a value of 0 produces no
		// bytes for field 6. A reader that finds no field 6 leaves that member unchanged.
		int nextRoomid = instance.nextRoomid;
		if (nextRoomid != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(nextRoomid, writer);
		}
		// As in the other writers, stored extension data is appended after all known fields.
		ProtoWriter.AppendExtensionData(instance, writer);
	}
}
