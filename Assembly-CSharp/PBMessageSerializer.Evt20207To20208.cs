/*
 * Converts the event messages evt_20207 and evt_20208, and the types nested inside evt_20208, to
 * and from the protobuf wire format through protobuf-net's ProtoReader and ProtoWriter. Each Write
 * method first checks the exact runtime type, then emits the known fields in ascending field
 * number, and ends by re-emitting any unknown fields kept as extension data. Each Read method
 * loops over field headers and creates its target only when the first field arrives; it returns an
 * instance even when the input has no fields. Nested messages go through the overload for their
 * own type, bracketed by StartSubItem and EndSubItem, so the writer emits them as length-delimited
 * fields and the reader stops at the end of the child. An evt_20208 holds a User, whose slots u1
 * to u4 are UInfo records that can each carry a Result, plus a repeated list of Fish records.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel {
	/// <summary>
	/// Reads evt_20207 fields into message, or into a new instance when message is null, and
	/// returns it. Only field 1 is known, and each further field 1 overwrites roomid, so the last
	/// value wins.
	/// </summary>
	private static PBMessage.EVT.evt_20207 Read(PBMessage.EVT.evt_20207 message, ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item, which
		// ends the loop. Each case must consume its whole value, or the next header would be read
		// from the middle of it.
		while((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber) {
			case 1:
				// The instance is created only when a field arrives, and NoteObject registers it
				// with the reader right after creation, before any of its fields are read.
				if(message == null) {
					message = new PBMessage.EVT.evt_20207();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				int roomid = reader.ReadInt32();
				message.roomid = roomid;
				continue;
			// Unknown field numbers are not dropped but stored on the message as extension data,
			// so a Write that calls AppendExtensionData can emit them again.
			default:
				if(message == null) {
					message = new PBMessage.EVT.evt_20207();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				reader.AppendExtensionData(message );
				continue;
		}

		// Reached when the input held no fields at all, for example a zero-length sub-item; the
		// method never returns null.
		if(message == null) {
			message = new PBMessage.EVT.evt_20207();
			ProtoBuf.ProtoReader.NoteObject(message, reader );
		}
		return message;
	}

	/// <summary>
	/// Writes evt_20208 in field order 1 to 9. status is always written, even when it is zero,
	/// while fields 4 to 9 are left out when zero, so a reader sees them as absent and keeps
	/// whatever value its instance already had.
	/// </summary>
	private static void Write(PBMessage.EVT.evt_20208 message, ProtoBuf.ProtoWriter writer) {
		// Only the exact type is accepted; an instance of a derived type makes
		// ThrowUnexpectedSubtype throw before anything is written.
		if(message.GetType() != typeof(PBMessage.EVT.evt_20208)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.EVT.evt_20208), message.GetType());
		int status = message.status;
		// The header packs the field number and wire type into one varint as (field << 3) | type:
		// field 1 with Variant (0) gives 8, and field 2 with String (2) gives 18.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(status, writer);
		PBMessage.EVT.evt_20208_User user = message.user;
		// A null user is skipped entirely. StartSubItem and EndSubItem bracket the child so that
		// it goes out as one length-delimited field; each token must be ended, in nesting order.
		if(user != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(user, writer);
			Write(user, writer);
			ProtoBuf.ProtoWriter.EndSubItem( token, writer);
		}
		List<PBMessage.EVT.evt_20208_Fish> list = message.list;
		if(list != null) {
			// Each fish is written as its own field 3 entry rather than as one packed block, so
			// two fish produce two headers, each followed by a length-prefixed body. A null or
			// empty list writes nothing.
			foreach(PBMessage.EVT.evt_20208_Fish fish in list) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(fish, writer);
				Write(fish, writer);
				ProtoBuf.ProtoWriter.EndSubItem( token2, writer);
			}
		}
		int initBullet = message.initBullet;
		// WriteInt32 uses the plain varint form, so a negative value such as -1 takes ten bytes,
		// while 1 takes one.
		if(initBullet != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(initBullet, writer);
		}
		int count = message.count;
		if(count != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(count, writer);
		}
		int ar = message.ar;
		if(ar != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(ar, writer);
		}
		int cd = message.cd;
		if(cd != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(cd, writer);
		}
		int consuming = message.consuming;
		if(consuming != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(consuming, writer);
		}
		int lastRoomId = message.lastRoomId;
		if(lastRoomId != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(lastRoomId, writer);
		}
		// Unknown fields captured by Read are appended after the known ones, so they survive a
		// read-then-write round trip.
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Reads evt_20208 into message, or into a new instance when it is null. Scalars overwrite on
	/// each occurrence, the user goes through its own Read with the current value, and fish entries
	/// are read one sub-item at a time.
	/// </summary>
	private static PBMessage.EVT.evt_20208 Read(PBMessage.EVT.evt_20208 message, ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber) {
			case 1:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				int status = reader.ReadInt32();
				message.status = status;
				continue;
			case 2:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				// The current user is handed to the nested Read together with the reader, which is
				// limited to the child's bytes between StartSubItem and EndSubItem. The returned
				// value is stored only when it is non-null.
				PBMessage.EVT.evt_20208_User currentUser = message.user;
				ProtoBuf.SubItemToken userToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				PBMessage.EVT.evt_20208_User readUser = Read(currentUser, reader);
				ProtoBuf.ProtoReader.EndSubItem( userToken, reader);
				PBMessage.EVT.evt_20208_User user = readUser;
				if(user != null) {
					message.user = user;
				}
				continue;
			case 3:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				List<PBMessage.EVT.evt_20208_Fish> fishList = message.list;
				if(fishList == null) fishList = new List<PBMessage.EVT.evt_20208_Fish>();
				// FieldNumber is the number of the header just read, here 3. TryReadFieldHeader
				// below consumes the next header only if it carries that same number, so a run of
				// consecutive fish is read within this one loop.
				int listField = reader.FieldNumber;
				do {
					List<PBMessage.EVT.evt_20208_Fish> target = fishList;
					ProtoBuf.SubItemToken fishToken = ProtoBuf.ProtoReader.StartSubItem(reader);
					// default(...) is null, so each element is read into a fresh instance and is
					// never merged into an earlier fish.
					PBMessage.EVT.evt_20208_Fish fish = Read(default(PBMessage.EVT.evt_20208_Fish), reader);
					ProtoBuf.ProtoReader.EndSubItem( fishToken, reader);
					target.Add(fish);
				} while(reader.TryReadFieldHeader(listField));
				continue;
			case 4:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				int initBullet = reader.ReadInt32();
				message.initBullet = initBullet;
				continue;
			case 5:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				int count = reader.ReadInt32();
				message.count = count;
				continue;
			case 6:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				int ar = reader.ReadInt32();
				message.ar = ar;
				continue;
			case 7:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				int cd = reader.ReadInt32();
				message.cd = cd;
				continue;
			case 8:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				int consuming = reader.ReadInt32();
				message.consuming = consuming;
				continue;
			case 9:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				int lastRoomId = reader.ReadInt32();
				message.lastRoomId = lastRoomId;
				continue;
			// As in evt_20207, unknown fields are kept as extension data rather than skipped.
			default:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				reader.AppendExtensionData(message );
				continue;
		}

		if(message == null) {
			message = new PBMessage.EVT.evt_20208();
			ProtoBuf.ProtoReader.NoteObject(message, reader );
		}
		return message;
	}

	/// <summary>
	/// Writes a fish. Fields 1, 2 and 6 to 9 are written even when zero, so a reader always gets
	/// explicit values for them; the three evt_XYZ values in fields 3 to 5 are written only when
	/// non-null, each as a length-delimited child.
	/// </summary>
	private static void Write(PBMessage.EVT.evt_20208_Fish message, ProtoBuf.ProtoWriter writer) {
		if(message.GetType() != typeof(PBMessage.EVT.evt_20208_Fish)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.EVT.evt_20208_Fish), message.GetType());
		int fishConfId = message.fishConfId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(fishConfId, writer);
		int routeConfId = message.routeConfId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(routeConfId, writer);
		PBMessage.EVT.evt_XYZ postion = message.postion;
		if(postion != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(postion, writer);
			Write(postion, writer);
			ProtoBuf.ProtoWriter.EndSubItem( token, writer);
		}
		PBMessage.EVT.evt_XYZ rotation = message.rotation;
		if(rotation != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(rotation, writer);
			Write(rotation, writer);
			ProtoBuf.ProtoWriter.EndSubItem( token2, writer);
		}
		PBMessage.EVT.evt_XYZ scale = message.scale;
		if(scale != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoWriter.StartSubItem(scale, writer);
			Write(scale, writer);
			ProtoBuf.ProtoWriter.EndSubItem( token3, writer);
		}
		// rotationY is an int field separate from the rotation value in field 4, and it is written
		// even when it is 0.
		int rotationY = message.rotationY;
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(rotationY, writer);
		int fishId = message.fishId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(fishId, writer);
		int lifeValue = message.lifeValue;
		ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(lifeValue, writer);
		int birthTime = message.birthTime;
		ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(birthTime, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Reads a fish. The three evt_XYZ fields pass their current value to the evt_XYZ Read and are
	/// replaced only by a non-null result, so a null from the nested Read keeps the old value.
	/// </summary>
	private static PBMessage.EVT.evt_20208_Fish Read(PBMessage.EVT.evt_20208_Fish message, ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber) {
			case 1:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208_Fish();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				int fishConfId = reader.ReadInt32();
				message.fishConfId = fishConfId;
				continue;
			case 2:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208_Fish();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				int routeConfId = reader.ReadInt32();
				message.routeConfId = routeConfId;
				continue;
			case 3:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208_Fish();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				PBMessage.EVT.evt_XYZ currentPostion = message.postion;
				ProtoBuf.SubItemToken postionToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				PBMessage.EVT.evt_XYZ readPostion = Read(currentPostion, reader);
				ProtoBuf.ProtoReader.EndSubItem( postionToken, reader);
				PBMessage.EVT.evt_XYZ postion = readPostion;
				if(postion != null) {
					message.postion = postion;
				}
				continue;
			case 4:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208_Fish();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				PBMessage.EVT.evt_XYZ currentRotation = message.rotation;
				ProtoBuf.SubItemToken rotationToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				PBMessage.EVT.evt_XYZ readRotation = Read(currentRotation, reader);
				ProtoBuf.ProtoReader.EndSubItem( rotationToken, reader);
				PBMessage.EVT.evt_XYZ rotation = readRotation;
				if(rotation != null) {
					message.rotation = rotation;
				}
				continue;
			case 5:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208_Fish();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				PBMessage.EVT.evt_XYZ currentScale = message.scale;
				ProtoBuf.SubItemToken scaleToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				PBMessage.EVT.evt_XYZ readScale = Read(currentScale, reader);
				ProtoBuf.ProtoReader.EndSubItem( scaleToken, reader);
				PBMessage.EVT.evt_XYZ scale = readScale;
				if(scale != null) {
					message.scale = scale;
				}
				continue;
			case 6:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208_Fish();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				int rotationY = reader.ReadInt32();
				message.rotationY = rotationY;
				continue;
			case 7:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208_Fish();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				int fishId = reader.ReadInt32();
				message.fishId = fishId;
				continue;
			case 8:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208_Fish();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				int lifeValue = reader.ReadInt32();
				message.lifeValue = lifeValue;
				continue;
			case 9:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208_Fish();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				int birthTime = reader.ReadInt32();
				message.birthTime = birthTime;
				continue;
			default:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208_Fish();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				reader.AppendExtensionData(message );
				continue;
		}

		if(message == null) {
			message = new PBMessage.EVT.evt_20208_Fish();
			ProtoBuf.ProtoReader.NoteObject(message, reader );
		}
		return message;
	}

	/// <summary>
	/// Writes all four Result fields unconditionally, so a zero score still costs two bytes: header
	/// 24 (field 3, Variant) and the value 0.
	/// </summary>
	private static void Write(PBMessage.EVT.evt_20208_Result message, ProtoBuf.ProtoWriter writer) {
		if(message.GetType() != typeof(PBMessage.EVT.evt_20208_Result)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.EVT.evt_20208_Result), message.GetType());
		int wealth = message.wealth;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(wealth, writer);
		int bullet = message.bullet;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(bullet, writer);
		int score = message.score;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(score, writer);
		int scoreTotal = message.scoreTotal;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(scoreTotal, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Fills message in place when one is given, which lets a repeated UInfo field 9 build on the
	/// existing object; fields absent from this entry keep their earlier values.
	/// </summary>
	private static PBMessage.EVT.evt_20208_Result Read(PBMessage.EVT.evt_20208_Result message, ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber) {
			case 1:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208_Result();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				int wealth = reader.ReadInt32();
				message.wealth = wealth;
				continue;
			case 2:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208_Result();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				int bullet = reader.ReadInt32();
				message.bullet = bullet;
				continue;
			case 3:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208_Result();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				int score = reader.ReadInt32();
				message.score = score;
				continue;
			case 4:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208_Result();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				int scoreTotal = reader.ReadInt32();
				message.scoreTotal = scoreTotal;
				continue;
			default:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208_Result();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				reader.AppendExtensionData(message );
				continue;
		}

		if(message == null) {
			message = new PBMessage.EVT.evt_20208_Result();
			ProtoBuf.ProtoReader.NoteObject(message, reader );
		}
		return message;
	}

	/// <summary>
	/// Writes a UInfo: fields 1 to 4 always, fields 5 and 8 only when non-zero, the two strings
	/// only when neither null nor empty, and result only when non-null.
	/// </summary>
	private static void Write(PBMessage.EVT.evt_20208_UInfo message, ProtoBuf.ProtoWriter writer) {
		if(message.GetType() != typeof(PBMessage.EVT.evt_20208_UInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.EVT.evt_20208_UInfo), message.GetType());
		int userid = message.userid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(userid, writer);
		int wealth = message.wealth;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(wealth, writer);
		int bullet = message.bullet;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(bullet, writer);
		int state = message.state;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(state, writer);
		int master = message.master;
		if(master != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(master, writer);
		}
		string nickname = message.nickname;
		// An empty string is treated like null and left out, so a reader that starts from a new
		// instance gets that instance's own nickname value rather than an explicit empty string.
		if(nickname != null && !(nickname == "")) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(nickname, writer);
		}
		string headimg = message.headimg;
		if(headimg != null && !(headimg == "")) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(headimg, writer);
		}
		int ready = message.ready;
		if(ready != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(ready, writer);
		}
		// The nested result is written through the Result overload, inside its own sub-item,
		// before the extension data of this UInfo.
		PBMessage.EVT.evt_20208_Result result = message.result;
		if(result != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(result, writer);
			Write(result, writer);
			ProtoBuf.ProtoWriter.EndSubItem( token, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Reads a UInfo into message, or into a new instance when it is null. Integer fields
	/// overwrite, the strings overwrite only when ReadString returns non-null, and result is read
	/// into the existing object.
	/// </summary>
	private static PBMessage.EVT.evt_20208_UInfo Read(PBMessage.EVT.evt_20208_UInfo message, ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber) {
			case 1:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208_UInfo();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				int userid = reader.ReadInt32();
				message.userid = userid;
				continue;
			case 2:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208_UInfo();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				int wealth = reader.ReadInt32();
				message.wealth = wealth;
				continue;
			case 3:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208_UInfo();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				int bullet = reader.ReadInt32();
				message.bullet = bullet;
				continue;
			case 4:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208_UInfo();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				int state = reader.ReadInt32();
				message.state = state;
				continue;
			case 5:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208_UInfo();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				int master = reader.ReadInt32();
				message.master = master;
				continue;
			case 6:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208_UInfo();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				string nickname = reader.ReadString();
				if(nickname != null) {
					message.nickname = nickname;
				}
				continue;
			case 7:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208_UInfo();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				string headimg = reader.ReadString();
				if(headimg != null) {
					message.headimg = headimg;
				}
				continue;
			case 8:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208_UInfo();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				int ready = reader.ReadInt32();
				message.ready = ready;
				continue;
			case 9:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208_UInfo();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				// The existing result is passed to Read(evt_20208_Result), which fills that same
				// object when it is non-null, so two field 9 entries merge: a second entry that
				// carries only score updates score and keeps wealth from the first.
				PBMessage.EVT.evt_20208_Result currentResult = message.result;
				ProtoBuf.SubItemToken resultToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				PBMessage.EVT.evt_20208_Result readResult = Read(currentResult, reader);
				ProtoBuf.ProtoReader.EndSubItem( resultToken, reader);
				PBMessage.EVT.evt_20208_Result result = readResult;
				if(result != null) {
					message.result = result;
				}
				continue;
			default:
				if(message == null) {
					message = new PBMessage.EVT.evt_20208_UInfo();
					ProtoBuf.ProtoReader.NoteObject(message, reader );
				}
				reader.AppendExtensionData(message );
				continue;
		}

		if(message == null) {
			message = new PBMessage.EVT.evt_20208_UInfo();
			ProtoBuf.ProtoReader.NoteObject(message, reader );
		}
		return message;
	}

	/// <summary>
	/// Writes the four UInfo slots u1 to u4 as fields 1 to 4, each as a length-delimited child and
	/// each skipped when null. An empty slot leaves a gap in the field numbers rather than shifting
	/// the later slots, so u3 stays field 3 even when u2 is null.
	/// </summary>
	private static void Write(PBMessage.EVT.evt_20208_User message, ProtoBuf.ProtoWriter writer) {
		if(message.GetType() != typeof(PBMessage.EVT.evt_20208_User)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.EVT.evt_20208_User), message.GetType());
		PBMessage.EVT.evt_20208_UInfo user1 = message.u1;
		if(user1 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(user1, writer);
			Write(user1, writer);
			ProtoBuf.ProtoWriter.EndSubItem( token, writer);
		}
		PBMessage.EVT.evt_20208_UInfo user2 = message.u2;
		if(user2 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(user2, writer);
			Write(user2, writer);
			ProtoBuf.ProtoWriter.EndSubItem( token2, writer);
		}
		PBMessage.EVT.evt_20208_UInfo user3 = message.u3;
		if(user3 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoWriter.StartSubItem(user3, writer);
			Write(user3, writer);
			ProtoBuf.ProtoWriter.EndSubItem( token3, writer);
		}
		PBMessage.EVT.evt_20208_UInfo user4 = message.u4;
		if(user4 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoWriter.StartSubItem(user4, writer);
			Write(user4, writer);
			ProtoBuf.ProtoWriter.EndSubItem( token4, writer);
		}
		// Extension data goes last here as well, after whichever of the four slots were written.
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
}
