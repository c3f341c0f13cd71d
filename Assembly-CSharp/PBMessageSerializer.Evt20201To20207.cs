/*
 * Converts several event message types to and from the protobuf wire format, with one static Write
 * or Read overload per type inside the PBMessageSerializer type model. Write overloads reject
 * subclasses, emit each field as a tag followed by its value, wrap nested messages in
 * length-prefixed sub-items and finish with any stored extension data. Read overloads loop over
 * field headers until the current message or sub-item ends, create the target lazily on the first
 * header and keep unrecognized fields as extension data. Nested types are handled by calling the
 * overload for the child type, so evt_20206 drives evt_20206_User, evt_20206_UInfo, evt_20206_Fish
 * and evt_XYZ in turn.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
public sealed partial class PBMessageSerializer : TypeModel
{
	/// <summary>
	/// Reads an evt_20201 from the reader, merging into obj when one is passed in; fields absent
	/// from the stream keep whatever value obj already held.
	/// </summary>
	private static PBMessage.EVT.evt_20201 Read(PBMessage.EVT.evt_20201 obj, ProtoReader reader)
		{
			int field;
			// ReadFieldHeader returns 0 at the end of the current message or sub-item, which is
			// what stops the loop for nested reads as well as top-level ones.
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				string text;
				switch (field)
				{
					case 1:
					{
						// The instance is created only when the first header arrives and a caller
						// passed null; NoteObject registers it with the reader before any field is
						// set on it.
						if (obj == null)
						{
							PBMessage.EVT.evt_20201 instance = new PBMessage.EVT.evt_20201();
							ProtoReader.NoteObject(instance, reader);
							obj = instance;
						}
						// Field 1 is decoded as a plain int32 varint; if the same field number
						// appears twice, the later value overwrites the earlier one.
						int value = reader.ReadInt32();
						obj.userid = value;
						continue;
					}
					case 2:
					{
						if (obj == null)
						{
							PBMessage.EVT.evt_20201 instance = new PBMessage.EVT.evt_20201();
							ProtoReader.NoteObject(instance, reader);
							obj = instance;
						}
						int value = reader.ReadInt32();
						obj.place = value;
						continue;
					}
					case 3:
					{
						if (obj == null)
						{
							PBMessage.EVT.evt_20201 instance = new PBMessage.EVT.evt_20201();
							ProtoReader.NoteObject(instance, reader);
							obj = instance;
						}
						int value = reader.ReadInt32();
						obj.master = value;
						continue;
					}
					case 4:
					{
						if (obj == null)
						{
							PBMessage.EVT.evt_20201 instance = new PBMessage.EVT.evt_20201();
							ProtoReader.NoteObject(instance, reader);
							obj = instance;
						}
						// A null from ReadString leaves the current nickname untouched instead of
						// clearing it.
						text = reader.ReadString();
						if (text != null)
						{
							obj.nickname = text;
						}
						continue;
					}
					case 5:
					{
						if (obj == null)
						{
							PBMessage.EVT.evt_20201 instance = new PBMessage.EVT.evt_20201();
							ProtoReader.NoteObject(instance, reader);
							obj = instance;
						}
						text = reader.ReadString();
						if (text != null)
						{
							obj.headimg = text;
						}
						continue;
					}
				}
				// Field numbers outside 1 to 5 fall through the switch to here, so the raw field
				// is stored on obj as extension data rather than dropped.
				if (obj == null)
				{
					PBMessage.EVT.evt_20201 instance = new PBMessage.EVT.evt_20201();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				reader.AppendExtensionData(obj);
			}
			// With an empty payload no header is ever read, yet a fresh instance is still created,
			// so this method never returns null.
			if (obj == null)
			{
				PBMessage.EVT.evt_20201 instance = new PBMessage.EVT.evt_20201();
				ProtoReader.NoteObject(instance, reader);
				obj = instance;
			}
			return obj;
		}

	/// <summary>
	/// Writes an evt_20202 as its single field followed by any extension data it carries.
	/// </summary>
	private static void Write(PBMessage.EVT.evt_20202 obj, ProtoWriter writer)
		{
			// Only the exact type is accepted; an object of a derived class makes
			// ThrowUnexpectedSubtype raise an error before anything is written.
			if (obj.GetType() != typeof(PBMessage.EVT.evt_20202))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.EVT.evt_20202), obj.GetType());
			}
			int userid = obj.userid;
			// userid is written even when it is 0: field 1 with wire type Variant gives the tag
			// byte 0x08, so a zero userid encodes as the two bytes 08 00.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(userid, writer);
			// Extension data picked up by a previous Read goes out after the known fields, so
			// unknown fields survive a read and write round trip.
			ProtoWriter.AppendExtensionData(obj, writer);
		}

	/// <summary>
	/// Reads an evt_20202, where field 1 is the only number it recognizes.
	/// </summary>
	private static PBMessage.EVT.evt_20202 Read(PBMessage.EVT.evt_20202 obj, ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				// Every header other than field 1 is kept as extension data; the lazy creation is
				// repeated in both branches because either can see the first header.
				if (field != 1)
				{
					if (obj == null)
					{
						PBMessage.EVT.evt_20202 instance = new PBMessage.EVT.evt_20202();
						ProtoReader.NoteObject(instance, reader);
						obj = instance;
					}
					reader.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						PBMessage.EVT.evt_20202 instance = new PBMessage.EVT.evt_20202();
						ProtoReader.NoteObject(instance, reader);
						obj = instance;
					}
					int value = reader.ReadInt32();
					obj.userid = value;
				}
			}
			if (obj == null)
			{
				PBMessage.EVT.evt_20202 instance = new PBMessage.EVT.evt_20202();
				ProtoReader.NoteObject(instance, reader);
				obj = instance;
			}
			return obj;
		}

	/// <summary>
	/// Writes an evt_20204; cd is always emitted, zero included.
	/// </summary>
	private static void Write(PBMessage.EVT.evt_20204 obj, ProtoWriter writer)
		{
			if (obj.GetType() != typeof(PBMessage.EVT.evt_20204))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.EVT.evt_20204), obj.GetType());
			}
			int cd = obj.cd;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			// Varint example: cd = 300 is written as the tag 08 then AC 02, since the low seven
			// bits 0x2C carry a continuation bit (0xAC) and 300 >> 7 leaves 2.
			ProtoWriter.WriteInt32(cd, writer);
			ProtoWriter.AppendExtensionData(obj, writer);
		}

	/// <summary>
	/// Reads an evt_20204, mapping field 1 to cd and storing any other field as extension data.
	/// </summary>
	private static PBMessage.EVT.evt_20204 Read(PBMessage.EVT.evt_20204 obj, ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if (field != 1)
				{
					if (obj == null)
					{
						PBMessage.EVT.evt_20204 instance = new PBMessage.EVT.evt_20204();
						ProtoReader.NoteObject(instance, reader);
						obj = instance;
					}
					reader.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						PBMessage.EVT.evt_20204 instance = new PBMessage.EVT.evt_20204();
						ProtoReader.NoteObject(instance, reader);
						obj = instance;
					}
					int value = reader.ReadInt32();
					obj.cd = value;
				}
			}
			if (obj == null)
			{
				PBMessage.EVT.evt_20204 instance = new PBMessage.EVT.evt_20204();
				ProtoReader.NoteObject(instance, reader);
				obj = instance;
			}
			return obj;
		}

	/// <summary>
	/// Writes an evt_20205 with the same shape as evt_20202: userid as field 1, always present,
	/// then extension data.
	/// </summary>
	private static void Write(PBMessage.EVT.evt_20205 obj, ProtoWriter writer)
		{
			if (obj.GetType() != typeof(PBMessage.EVT.evt_20205))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.EVT.evt_20205), obj.GetType());
			}
			int userid = obj.userid;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(userid, writer);
			ProtoWriter.AppendExtensionData(obj, writer);
		}

	/// <summary>
	/// Reads an evt_20205; the empty-input case still yields a new instance.
	/// </summary>
	private static PBMessage.EVT.evt_20205 Read(PBMessage.EVT.evt_20205 obj, ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if (field != 1)
				{
					if (obj == null)
					{
						PBMessage.EVT.evt_20205 instance = new PBMessage.EVT.evt_20205();
						ProtoReader.NoteObject(instance, reader);
						obj = instance;
					}
					reader.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						PBMessage.EVT.evt_20205 instance = new PBMessage.EVT.evt_20205();
						ProtoReader.NoteObject(instance, reader);
						obj = instance;
					}
					int value = reader.ReadInt32();
					obj.userid = value;
				}
			}
			if (obj == null)
			{
				PBMessage.EVT.evt_20205 instance = new PBMessage.EVT.evt_20205();
				ProtoReader.NoteObject(instance, reader);
				obj = instance;
			}
			return obj;
		}

	/// <summary>
	/// Writes an evt_20206 in ascending field order; status is always emitted, while roomid, user,
	/// fish and initBullet are skipped when zero or null.
	/// </summary>
	private static void Write(PBMessage.EVT.evt_20206 obj, ProtoWriter writer)
		{
			if (obj.GetType() != typeof(PBMessage.EVT.evt_20206))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.EVT.evt_20206), obj.GetType());
			}
			int status = obj.status;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(status, writer);
			int roomid = obj.roomid;
			// A roomid of 0 is omitted, so a reader filling a fresh object leaves roomid at its
			// default, while one merging into an existing object keeps the old roomid.
			if (roomid != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(roomid, writer);
			}
			PBMessage.EVT.evt_20206_User user = obj.user;
			if (user != null)
			{
				// Field 3 uses wire type String, giving the tag byte (3 << 3) | 2 = 0x1A;
				// StartSubItem and EndSubItem bracket the nested bytes so the writer can record
				// their length before them.
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				SubItemToken subItemToken = ProtoWriter.StartSubItem(user, writer);
				Write(user, writer);
				ProtoWriter.EndSubItem(subItemToken, writer);
			}
			List<PBMessage.EVT.evt_20206_Fish> fish = obj.fish;
			if (fish != null)
			{
				// Each list element becomes its own field 4 entry, in list order; a null list and
				// an empty list both write nothing for this field.
				using (List<PBMessage.EVT.evt_20206_Fish>.Enumerator enumerator = fish.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						PBMessage.EVT.evt_20206_Fish item = enumerator.Current;
						ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
						SubItemToken subItemToken = ProtoWriter.StartSubItem(item, writer);
						Write(item, writer);
						ProtoWriter.EndSubItem(subItemToken, writer);
					}
				}
			}
			int initBullet = obj.initBullet;
			// initBullet follows the same rule as roomid: zero is not written.
			if (initBullet != 0)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(initBullet, writer);
			}
			ProtoWriter.AppendExtensionData(obj, writer);
		}

	/// <summary>
	/// Reads an evt_20206, recursing into the User and Fish overloads for fields 3 and 4.
	/// </summary>
	private static PBMessage.EVT.evt_20206 Read(PBMessage.EVT.evt_20206 obj, ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				int fieldNumber;
				switch (field)
				{
					case 1:
					{
						if (obj == null)
						{
							PBMessage.EVT.evt_20206 instance = new PBMessage.EVT.evt_20206();
							ProtoReader.NoteObject(instance, reader);
							obj = instance;
						}
						int value = reader.ReadInt32();
						obj.status = value;
						continue;
					}
					case 2:
					{
						if (obj == null)
						{
							PBMessage.EVT.evt_20206 instance = new PBMessage.EVT.evt_20206();
							ProtoReader.NoteObject(instance, reader);
							obj = instance;
						}
						int value = reader.ReadInt32();
						obj.roomid = value;
						continue;
					}
					case 3:
					{
						if (obj == null)
						{
							PBMessage.EVT.evt_20206 instance = new PBMessage.EVT.evt_20206();
							ProtoReader.NoteObject(instance, reader);
							obj = instance;
						}
						// The current user object is handed to the nested Read so a second field 3
						// in the stream merges into it instead of replacing it.
						PBMessage.EVT.evt_20206_User existing = obj.user;
						SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
						PBMessage.EVT.evt_20206_User result = Read(existing, reader);
						ProtoReader.EndSubItem(subItemToken, reader);
						// The User overload returns a new instance even for an empty sub-item, so
						// this check only guards the assignment.
						if (result != null)
						{
							obj.user = result;
						}
						continue;
					}
					case 4:
					{
						if (obj == null)
						{
							PBMessage.EVT.evt_20206 instance = new PBMessage.EVT.evt_20206();
							ProtoReader.NoteObject(instance, reader);
							obj = instance;
						}
						List<PBMessage.EVT.evt_20206_Fish> list = obj.fish ?? new List<PBMessage.EVT.evt_20206_Fish>();
						// The field number is captured here because TryReadFieldHeader needs it to
						// recognize further elements of the same repeated field.
						fieldNumber = reader.FieldNumber;
						// The header for the first element was already consumed by the outer loop,
						// so the body runs once before any check; TryReadFieldHeader then consumes
						// the next header only if it is field 4. Example: headers 4, 4, 5 read two
						// fish here and leave field 5 for the outer switch.
						do
						{
							SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
							// Each element is read into a new Fish rather than merged, and the
							// result is added to list whatever it contains.
							PBMessage.EVT.evt_20206_Fish item = Read(default(PBMessage.EVT.evt_20206_Fish), reader);
							ProtoReader.EndSubItem(subItemToken, reader);
							list.Add(item);
						} while (reader.TryReadFieldHeader(fieldNumber));
						continue;
					}
					case 5:
					{
						if (obj == null)
						{
							PBMessage.EVT.evt_20206 instance = new PBMessage.EVT.evt_20206();
							ProtoReader.NoteObject(instance, reader);
							obj = instance;
						}
						int value = reader.ReadInt32();
						obj.initBullet = value;
						continue;
					}
				}
				if (obj == null)
				{
					PBMessage.EVT.evt_20206 instance = new PBMessage.EVT.evt_20206();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				reader.AppendExtensionData(obj);
			}
			if (obj == null)
			{
				PBMessage.EVT.evt_20206 instance = new PBMessage.EVT.evt_20206();
				ProtoReader.NoteObject(instance, reader);
				obj = instance;
			}
			return obj;
		}

	/// <summary>
	/// Writes an evt_20206_Fish; fields 1, 2 and 6 to 9 are always emitted, zero included, while
	/// the three evt_XYZ fields 3 to 5 appear only when not null.
	/// </summary>
	private static void Write(PBMessage.EVT.evt_20206_Fish obj, ProtoWriter writer)
		{
			if (obj.GetType() != typeof(PBMessage.EVT.evt_20206_Fish))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.EVT.evt_20206_Fish), obj.GetType());
			}
			int fishConfId = obj.fishConfId;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(fishConfId, writer);
			int routeConfId = obj.routeConfId;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(routeConfId, writer);
			// The member is named postion on the type, and the name is used as it stands
			// throughout.
			PBMessage.EVT.evt_XYZ postion = obj.postion;
			if (postion != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				SubItemToken subItemToken = ProtoWriter.StartSubItem(postion, writer);
				// The call resolves to the evt_XYZ overload of Write, so the vector is encoded
				// inside its own length-prefixed sub-item.
				Write(postion, writer);
				ProtoWriter.EndSubItem(subItemToken, writer);
			}
			PBMessage.EVT.evt_XYZ rotation = obj.rotation;
			if (rotation != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				SubItemToken subItemToken = ProtoWriter.StartSubItem(rotation, writer);
				Write(rotation, writer);
				ProtoWriter.EndSubItem(subItemToken, writer);
			}
			PBMessage.EVT.evt_XYZ scale = obj.scale;
			if (scale != null)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				SubItemToken subItemToken = ProtoWriter.StartSubItem(scale, writer);
				Write(scale, writer);
				ProtoWriter.EndSubItem(subItemToken, writer);
			}
			int rotationY = obj.rotationY;
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(rotationY, writer);
			int fishId = obj.fishId;
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(fishId, writer);
			int lifeValue = obj.lifeValue;
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt32(lifeValue, writer);
			int birthTime = obj.birthTime;
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteInt32(birthTime, writer);
			ProtoWriter.AppendExtensionData(obj, writer);
		}

	/// <summary>
	/// Reads an evt_20206_Fish; nested vectors merge into any evt_XYZ already on obj, and scalar
	/// fields overwrite.
	/// </summary>
	private static PBMessage.EVT.evt_20206_Fish Read(PBMessage.EVT.evt_20206_Fish obj, ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
					{
						if (obj == null)
						{
							PBMessage.EVT.evt_20206_Fish instance = new PBMessage.EVT.evt_20206_Fish();
							ProtoReader.NoteObject(instance, reader);
							obj = instance;
						}
						int value = reader.ReadInt32();
						obj.fishConfId = value;
						continue;
					}
					case 2:
					{
						if (obj == null)
						{
							PBMessage.EVT.evt_20206_Fish instance = new PBMessage.EVT.evt_20206_Fish();
							ProtoReader.NoteObject(instance, reader);
							obj = instance;
						}
						int value = reader.ReadInt32();
						obj.routeConfId = value;
						continue;
					}
					case 3:
					{
						if (obj == null)
						{
							PBMessage.EVT.evt_20206_Fish instance = new PBMessage.EVT.evt_20206_Fish();
							ProtoReader.NoteObject(instance, reader);
							obj = instance;
						}
						// Passing the existing postion lets partial vector data update it, so only
						// the components present in the sub-item change.
						PBMessage.EVT.evt_XYZ existing = obj.postion;
						SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
						PBMessage.EVT.evt_XYZ result = Read(existing, reader);
						ProtoReader.EndSubItem(subItemToken, reader);
						if (result != null)
						{
							obj.postion = result;
						}
						continue;
					}
					case 4:
					{
						if (obj == null)
						{
							PBMessage.EVT.evt_20206_Fish instance = new PBMessage.EVT.evt_20206_Fish();
							ProtoReader.NoteObject(instance, reader);
							obj = instance;
						}
						PBMessage.EVT.evt_XYZ existing = obj.rotation;
						SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
						PBMessage.EVT.evt_XYZ result = Read(existing, reader);
						ProtoReader.EndSubItem(subItemToken, reader);
						if (result != null)
						{
							obj.rotation = result;
						}
						continue;
					}
					case 5:
					{
						if (obj == null)
						{
							PBMessage.EVT.evt_20206_Fish instance = new PBMessage.EVT.evt_20206_Fish();
							ProtoReader.NoteObject(instance, reader);
							obj = instance;
						}
						PBMessage.EVT.evt_XYZ existing = obj.scale;
						SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
						PBMessage.EVT.evt_XYZ result = Read(existing, reader);
						ProtoReader.EndSubItem(subItemToken, reader);
						if (result != null)
						{
							obj.scale = result;
						}
						continue;
					}
					case 6:
					{
						if (obj == null)
						{
							PBMessage.EVT.evt_20206_Fish instance = new PBMessage.EVT.evt_20206_Fish();
							ProtoReader.NoteObject(instance, reader);
							obj = instance;
						}
						// rotationY is read as an int32 like the other scalar fields.
						int value = reader.ReadInt32();
						obj.rotationY = value;
						continue;
					}
					case 7:
					{
						if (obj == null)
						{
							PBMessage.EVT.evt_20206_Fish instance = new PBMessage.EVT.evt_20206_Fish();
							ProtoReader.NoteObject(instance, reader);
							obj = instance;
						}
						int value = reader.ReadInt32();
						obj.fishId = value;
						continue;
					}
					case 8:
					{
						if (obj == null)
						{
							PBMessage.EVT.evt_20206_Fish instance = new PBMessage.EVT.evt_20206_Fish();
							ProtoReader.NoteObject(instance, reader);
							obj = instance;
						}
						int value = reader.ReadInt32();
						obj.lifeValue = value;
						continue;
					}
					case 9:
					{
						if (obj == null)
						{
							PBMessage.EVT.evt_20206_Fish instance = new PBMessage.EVT.evt_20206_Fish();
							ProtoReader.NoteObject(instance, reader);
							obj = instance;
						}
						int value = reader.ReadInt32();
						obj.birthTime = value;
						continue;
					}
				}
				// Numbers above 9, or any not handled in the switch, become extension data on the
				// fish.
				if (obj == null)
				{
					PBMessage.EVT.evt_20206_Fish instance = new PBMessage.EVT.evt_20206_Fish();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				reader.AppendExtensionData(obj);
			}
			if (obj == null)
			{
				PBMessage.EVT.evt_20206_Fish instance = new PBMessage.EVT.evt_20206_Fish();
				ProtoReader.NoteObject(instance, reader);
				obj = instance;
			}
			return obj;
		}

	/// <summary>
	/// Writes an evt_20206_UInfo; userid and state are always emitted, master only when nonzero,
	/// and nickname and headimg only when they are neither null nor empty.
	/// </summary>
	private static void Write(PBMessage.EVT.evt_20206_UInfo obj, ProtoWriter writer)
		{
			if (obj.GetType() != typeof(PBMessage.EVT.evt_20206_UInfo))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.EVT.evt_20206_UInfo), obj.GetType());
			}
			int userid = obj.userid;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(userid, writer);
			int state = obj.state;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(state, writer);
			int master = obj.master;
			if (master != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(master, writer);
			}
			string nickname = obj.nickname;
			// An empty nickname is treated like null and not written, so after a round trip a
			// fresh object holds null there rather than an empty string.
			if (nickname != null && nickname != "")
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteString(nickname, writer);
			}
			string headimg = obj.headimg;
			if (headimg != null && headimg != "")
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				ProtoWriter.WriteString(headimg, writer);
			}
			ProtoWriter.AppendExtensionData(obj, writer);
		}

	/// <summary>
	/// Reads an evt_20206_UInfo; string fields are assigned only when ReadString returns non-null.
	/// </summary>
	private static PBMessage.EVT.evt_20206_UInfo Read(PBMessage.EVT.evt_20206_UInfo obj, ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				string text;
				switch (field)
				{
					case 1:
					{
						if (obj == null)
						{
							PBMessage.EVT.evt_20206_UInfo instance = new PBMessage.EVT.evt_20206_UInfo();
							ProtoReader.NoteObject(instance, reader);
							obj = instance;
						}
						int value = reader.ReadInt32();
						obj.userid = value;
						continue;
					}
					case 2:
					{
						if (obj == null)
						{
							PBMessage.EVT.evt_20206_UInfo instance = new PBMessage.EVT.evt_20206_UInfo();
							ProtoReader.NoteObject(instance, reader);
							obj = instance;
						}
						int value = reader.ReadInt32();
						obj.state = value;
						continue;
					}
					case 3:
					{
						if (obj == null)
						{
							PBMessage.EVT.evt_20206_UInfo instance = new PBMessage.EVT.evt_20206_UInfo();
							ProtoReader.NoteObject(instance, reader);
							obj = instance;
						}
						int value = reader.ReadInt32();
						obj.master = value;
						continue;
					}
					case 4:
					{
						if (obj == null)
						{
							PBMessage.EVT.evt_20206_UInfo instance = new PBMessage.EVT.evt_20206_UInfo();
							ProtoReader.NoteObject(instance, reader);
							obj = instance;
						}
						// The text local is shared by the nickname and headimg cases and is always
						// assigned before it is checked.
						text = reader.ReadString();
						if (text != null)
						{
							obj.nickname = text;
						}
						continue;
					}
					case 5:
					{
						if (obj == null)
						{
							PBMessage.EVT.evt_20206_UInfo instance = new PBMessage.EVT.evt_20206_UInfo();
							ProtoReader.NoteObject(instance, reader);
							obj = instance;
						}
						text = reader.ReadString();
						if (text != null)
						{
							obj.headimg = text;
						}
						continue;
					}
				}
				if (obj == null)
				{
					PBMessage.EVT.evt_20206_UInfo instance = new PBMessage.EVT.evt_20206_UInfo();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				reader.AppendExtensionData(obj);
			}
			if (obj == null)
			{
				PBMessage.EVT.evt_20206_UInfo instance = new PBMessage.EVT.evt_20206_UInfo();
				ProtoReader.NoteObject(instance, reader);
				obj = instance;
			}
			return obj;
		}

	/// <summary>
	/// Writes an evt_20206_User as up to four UInfo slots, u1 to u4 mapped to fields 1 to 4, each
	/// written as a nested sub-item only when it is set.
	/// </summary>
	private static void Write(PBMessage.EVT.evt_20206_User obj, ProtoWriter writer)
		{
			if (obj.GetType() != typeof(PBMessage.EVT.evt_20206_User))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.EVT.evt_20206_User), obj.GetType());
			}
			PBMessage.EVT.evt_20206_UInfo u1 = obj.u1;
			if (u1 != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken subItemToken = ProtoWriter.StartSubItem(u1, writer);
				Write(u1, writer);
				ProtoWriter.EndSubItem(subItemToken, writer);
			}
			PBMessage.EVT.evt_20206_UInfo u2 = obj.u2;
			if (u2 != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken subItemToken = ProtoWriter.StartSubItem(u2, writer);
				Write(u2, writer);
				ProtoWriter.EndSubItem(subItemToken, writer);
			}
			PBMessage.EVT.evt_20206_UInfo u3 = obj.u3;
			if (u3 != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				SubItemToken subItemToken = ProtoWriter.StartSubItem(u3, writer);
				Write(u3, writer);
				ProtoWriter.EndSubItem(subItemToken, writer);
			}
			PBMessage.EVT.evt_20206_UInfo u4 = obj.u4;
			if (u4 != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				SubItemToken subItemToken = ProtoWriter.StartSubItem(u4, writer);
				Write(u4, writer);
				ProtoWriter.EndSubItem(subItemToken, writer);
			}
			ProtoWriter.AppendExtensionData(obj, writer);
		}

	/// <summary>
	/// Reads an evt_20206_User; each of fields 1 to 4 merges into the matching slot, so a missing
	/// slot stays as it was.
	/// </summary>
	private static PBMessage.EVT.evt_20206_User Read(PBMessage.EVT.evt_20206_User obj, ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
					{
						if (obj == null)
						{
							PBMessage.EVT.evt_20206_User instance = new PBMessage.EVT.evt_20206_User();
							ProtoReader.NoteObject(instance, reader);
							obj = instance;
						}
						// The existing u1 is passed down so repeated field 1 entries merge into
						// one UInfo rather than the last one replacing the rest.
						PBMessage.EVT.evt_20206_UInfo existing = obj.u1;
						SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
						PBMessage.EVT.evt_20206_UInfo result = Read(existing, reader);
						ProtoReader.EndSubItem(subItemToken, reader);
						if (result != null)
						{
							obj.u1 = result;
						}
						continue;
					}
					case 2:
					{
						if (obj == null)
						{
							PBMessage.EVT.evt_20206_User instance = new PBMessage.EVT.evt_20206_User();
							ProtoReader.NoteObject(instance, reader);
							obj = instance;
						}
						PBMessage.EVT.evt_20206_UInfo existing = obj.u2;
						SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
						PBMessage.EVT.evt_20206_UInfo result = Read(existing, reader);
						ProtoReader.EndSubItem(subItemToken, reader);
						if (result != null)
						{
							obj.u2 = result;
						}
						continue;
					}
					case 3:
					{
						if (obj == null)
						{
							PBMessage.EVT.evt_20206_User instance = new PBMessage.EVT.evt_20206_User();
							ProtoReader.NoteObject(instance, reader);
							obj = instance;
						}
						PBMessage.EVT.evt_20206_UInfo existing = obj.u3;
						SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
						PBMessage.EVT.evt_20206_UInfo result = Read(existing, reader);
						ProtoReader.EndSubItem(subItemToken, reader);
						if (result != null)
						{
							obj.u3 = result;
						}
						continue;
					}
					case 4:
					{
						if (obj == null)
						{
							PBMessage.EVT.evt_20206_User instance = new PBMessage.EVT.evt_20206_User();
							ProtoReader.NoteObject(instance, reader);
							obj = instance;
						}
						PBMessage.EVT.evt_20206_UInfo existing = obj.u4;
						SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
						PBMessage.EVT.evt_20206_UInfo result = Read(existing, reader);
						ProtoReader.EndSubItem(subItemToken, reader);
						if (result != null)
						{
							obj.u4 = result;
						}
						continue;
					}
				}
				// Field numbers other than 1 to 4 are stored as extension data on the User.
				if (obj == null)
				{
					PBMessage.EVT.evt_20206_User instance = new PBMessage.EVT.evt_20206_User();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				reader.AppendExtensionData(obj);
			}
			if (obj == null)
			{
				PBMessage.EVT.evt_20206_User instance = new PBMessage.EVT.evt_20206_User();
				ProtoReader.NoteObject(instance, reader);
				obj = instance;
			}
			return obj;
		}

	/// <summary>
	/// Writes an evt_20207 whose only known field is roomid.
	/// </summary>
	private static void Write(PBMessage.EVT.evt_20207 obj, ProtoWriter writer)
		{
			if (obj.GetType() != typeof(PBMessage.EVT.evt_20207))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.EVT.evt_20207), obj.GetType());
			}
			int roomid = obj.roomid;
			// With roomid 0 nothing but extension data is written, so the message body can be zero
			// bytes long, and a fresh object read back from it has roomid at its default.
			if (roomid != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(roomid, writer);
			}
			ProtoWriter.AppendExtensionData(obj, writer);
		}
}
