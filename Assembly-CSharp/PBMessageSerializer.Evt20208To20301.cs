/*
 * Serializes and deserializes a family of event messages with protobuf-net's ProtoReader and
 * ProtoWriter, using one static Read or Write overload per message type inside a TypeModel
 * subclass. Each Read loops over field headers until the reader reports zero and dispatches on the
 * field number. It creates the target object only when it is needed and registers it with
 * NoteObject, and it keeps unknown fields as extension data. Each Write first rejects subclasses,
 * then emits its fields in ascending number order, skipping most of them at their default value,
 * and ends by writing back any stored extension data. Nested user records go through
 * StartSubItem/EndSubItem pairs that call the matching overload for the child, so evt_20211
 * reaches evt_20211_User, which reaches evt_20211_UInfo.
 */
using System;
using ProtoBuf;
public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Decodes a group of up to four nested info records carried in fields 1 to 4. A non-null
	/// message passed in is filled in place; otherwise a new instance is built. The fallback after
	/// the loop means an input with no fields still yields an empty instance, never null.
	/// </summary>
	private static global::PBMessage.EVT.evt_20208_User Read(global::PBMessage.EVT.evt_20208_User message, global::ProtoBuf.ProtoReader protoReader)
	{
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop. Fields may arrive in any order, and a repeated field number is simply processed
		// again.
		while ((fieldNumber = protoReader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				// Creation waits until a field actually arrives, so an instance supplied by the
				// caller is reused; a new one is registered with the reader by NoteObject right
				// after construction and before any child is read.
				if (message == null)
				{
					message = new global::PBMessage.EVT.evt_20208_User();
					global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
				}
				// StartSubItem limits reading to the length-prefixed child, so the nested Read
				// stops at the child's end instead of consuming the parent's remaining fields;
				// EndSubItem must get the same token to restore the outer limit.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(protoReader);
				// Passing the existing u1 makes a second occurrence of field 1 merge into the
				// earlier record instead of replacing it.
				global::PBMessage.EVT.evt_20208_UInfo u1 = Read(message.u1, protoReader);
				global::ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
				// Only a non-null result overwrites the property; otherwise the previous value is
				// kept.
				if (u1 != null)
				{
					message.u1 = u1;
				}
			}
			else
			{
				if (fieldNumber == 2)
				{
					if (message == null)
					{
						message = new global::PBMessage.EVT.evt_20208_User();
						global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
					}
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(protoReader);
					// Same merge pattern as field 1, aimed at u2; fields 3 and 4 below repeat it
					// for u3 and u4.
					global::PBMessage.EVT.evt_20208_UInfo u2 = Read(message.u2, protoReader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
					if (u2 != null)
					{
						message.u2 = u2;
					}
				}
				else
				{
					if (fieldNumber == 3)
					{
						if (message == null)
						{
							message = new global::PBMessage.EVT.evt_20208_User();
							global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
						}
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(protoReader);
						global::PBMessage.EVT.evt_20208_UInfo u3 = Read(message.u3, protoReader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
						if (u3 != null)
						{
							message.u3 = u3;
						}
					}
					else
					{
						if (fieldNumber == 4)
						{
							if (message == null)
							{
								message = new global::PBMessage.EVT.evt_20208_User();
								global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
							}
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(protoReader);
							global::PBMessage.EVT.evt_20208_UInfo u4 = Read(message.u4, protoReader);
							global::ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
							if (u4 != null)
							{
								message.u4 = u4;
							}
						}
						else
						{
							// Any other field number lands here; the object is still created so
							// the unknown field has somewhere to be kept.
							if (message == null)
							{
								message = new global::PBMessage.EVT.evt_20208_User();
								global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
							}
							// Stores the raw unknown field on the message so a later Write can
							// emit it again instead of dropping it.
							protoReader.AppendExtensionData(message);
						}
					}
				}
			}
		}
		// message is still null here only when the caller passed null and not one field was read,
		// for example from a zero-length sub-item.
		if (message == null)
		{
			message = new global::PBMessage.EVT.evt_20208_User();
			global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
		}
		return message;
	}
	/// <summary>
	/// Writes a single status field even when it is 0. Example: status 3 becomes bytes 08 03, the
	/// header (1 &lt;&lt; 3) | 0 followed by the varint value.
	/// </summary>
	private static void Write(global::PBMessage.EVT.evt_20209 message, global::ProtoBuf.ProtoWriter protoWriter)
	{
		// Exact type comparison: a subclass instance throws through ThrowUnexpectedSubtype,
		// because only this type's own fields are written here.
		if (message.GetType() != typeof(global::PBMessage.EVT.evt_20209))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.EVT.evt_20209), message.GetType());
		}
		int status = message.status;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, protoWriter);
		global::ProtoBuf.ProtoWriter.WriteInt32(status, protoWriter);
		// Emits, after the known field, any unknown fields captured by an earlier Read.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, protoWriter);
	}
	/// <summary>
	/// Mirror of the writer: field 1 is read as an Int32 into status, and a later duplicate field 1
	/// overwrites the earlier value.
	/// </summary>
	private static global::PBMessage.EVT.evt_20209 Read(global::PBMessage.EVT.evt_20209 message, global::ProtoBuf.ProtoReader protoReader)
	{
		int fieldNumber;
		while ((fieldNumber = protoReader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (message == null)
				{
					message = new global::PBMessage.EVT.evt_20209();
					global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
				}
				message.status = protoReader.ReadInt32();
			}
			else
			{
				if (message == null)
				{
					message = new global::PBMessage.EVT.evt_20209();
					global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
				}
				protoReader.AppendExtensionData(message);
			}
		}
		if (message == null)
		{
			message = new global::PBMessage.EVT.evt_20209();
			global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
		}
		return message;
	}
	/// <summary>
	/// Same layout as evt_20209: one status varint in field 1, written even when zero.
	/// </summary>
	private static void Write(global::PBMessage.EVT.evt_20210 message, global::ProtoBuf.ProtoWriter protoWriter)
	{
		if (message.GetType() != typeof(global::PBMessage.EVT.evt_20210))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.EVT.evt_20210), message.GetType());
		}
		int status = message.status;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, protoWriter);
		global::ProtoBuf.ProtoWriter.WriteInt32(status, protoWriter);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, protoWriter);
	}
	/// <summary>
	/// Same logic as the evt_20209 reader, producing an evt_20210.
	/// </summary>
	private static global::PBMessage.EVT.evt_20210 Read(global::PBMessage.EVT.evt_20210 message, global::ProtoBuf.ProtoReader protoReader)
	{
		int fieldNumber;
		while ((fieldNumber = protoReader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (message == null)
				{
					message = new global::PBMessage.EVT.evt_20210();
					global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
				}
				message.status = protoReader.ReadInt32();
			}
			else
			{
				if (message == null)
				{
					message = new global::PBMessage.EVT.evt_20210();
					global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
				}
				protoReader.AppendExtensionData(message);
			}
		}
		if (message == null)
		{
			message = new global::PBMessage.EVT.evt_20210();
			global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
		}
		return message;
	}
	/// <summary>
	/// Writes status unconditionally, then the optional nested user block and three integers that
	/// are skipped when zero, so a reader sees absent fields as their defaults. Example: status 0,
	/// no user, date 0, consuming 5 and nextRoomid 0 emit only 08 00 20 05.
	/// </summary>
	private static void Write(global::PBMessage.EVT.evt_20211 message, global::ProtoBuf.ProtoWriter protoWriter)
	{
		if (message.GetType() != typeof(global::PBMessage.EVT.evt_20211))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.EVT.evt_20211), message.GetType());
		}
		int status = message.status;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, protoWriter);
		global::ProtoBuf.ProtoWriter.WriteInt32(status, protoWriter);
		global::PBMessage.EVT.evt_20211_User user = message.user;
		// A null user writes nothing for field 2, and Read then leaves message.user as it was.
		if (user != null)
		{
			// WireType.String marks a length-delimited field; EndSubItem completes the length
			// prefix once the child's bytes have been written.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, protoWriter);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(user, protoWriter);
			// Dispatches to the evt_20211_User overload, which in turn writes up to four
			// evt_20211_UInfo children.
			PBMessageSerializer.Write(user, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
		}
		// The local named fieldNumber carries message.date here, not a field number; date goes out
		// as field 3 only when it is non-zero.
		int fieldNumber = message.date;
		if (fieldNumber != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, protoWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(fieldNumber, protoWriter);
		}
		// consuming and nextRoomid follow the same skip-if-zero rule, as fields 4 and 5.
		int consuming = message.consuming;
		if (consuming != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, protoWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(consuming, protoWriter);
		}
		int nextRoomid = message.nextRoomid;
		if (nextRoomid != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, protoWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(nextRoomid, protoWriter);
		}
		// Unknown fields kept from an earlier Read go out after all known fields.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, protoWriter);
	}
	/// <summary>
	/// Accepts fields 1 to 5 in any order. Field 2 is a nested evt_20211_User merged into any
	/// existing user; the other fields are read as Int32 values that overwrite earlier ones.
	/// </summary>
	private static global::PBMessage.EVT.evt_20211 Read(global::PBMessage.EVT.evt_20211 message, global::ProtoBuf.ProtoReader protoReader)
	{
		int fieldNumber;
		while ((fieldNumber = protoReader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (message == null)
				{
					message = new global::PBMessage.EVT.evt_20211();
					global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
				}
				message.status = protoReader.ReadInt32();
			}
			else
			{
				if (fieldNumber == 2)
				{
					if (message == null)
					{
						message = new global::PBMessage.EVT.evt_20211();
						global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
					}
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(protoReader);
					// The evt_20211_User reader always returns an object, so the null check below
					// always lets the assignment happen.
					global::PBMessage.EVT.evt_20211_User user = PBMessageSerializer.Read(message.user, protoReader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
					if (user != null)
					{
						message.user = user;
					}
				}
				else
				{
					if (fieldNumber == 3)
					{
						if (message == null)
						{
							message = new global::PBMessage.EVT.evt_20211();
							global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
						}
						// Field 3 fills date, the value the writer only emits when non-zero; if it
						// is absent, date keeps the object's current value.
						message.date = protoReader.ReadInt32();
					}
					else
					{
						if (fieldNumber == 4)
						{
							if (message == null)
							{
								message = new global::PBMessage.EVT.evt_20211();
								global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
							}
							message.consuming = protoReader.ReadInt32();
						}
						else
						{
							if (fieldNumber == 5)
							{
								if (message == null)
								{
									message = new global::PBMessage.EVT.evt_20211();
									global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
								}
								message.nextRoomid = protoReader.ReadInt32();
							}
							else
							{
								if (message == null)
								{
									message = new global::PBMessage.EVT.evt_20211();
									global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
								}
								// Unknown field numbers are kept as extension data so they survive
								// a later Write.
								protoReader.AppendExtensionData(message);
							}
						}
					}
				}
			}
		}
		// Empty input with no passed-in object still produces an instance here.
		if (message == null)
		{
			message = new global::PBMessage.EVT.evt_20211();
			global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
		}
		return message;
	}
	/// <summary>
	/// Fields 1 to 6 are written even when zero, while master, nickname and headimg are skipped at
	/// their defaults. The reader leaves skipped fields untouched, so they come back as the target
	/// object's defaults.
	/// </summary>
	private static void Write(global::PBMessage.EVT.evt_20211_UInfo message, global::ProtoBuf.ProtoWriter protoWriter)
	{
		if (message.GetType() != typeof(global::PBMessage.EVT.evt_20211_UInfo))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.EVT.evt_20211_UInfo), message.GetType());
		}
		int userid = message.userid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, protoWriter);
		global::ProtoBuf.ProtoWriter.WriteInt32(userid, protoWriter);
		int wealth = message.wealth;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, protoWriter);
		global::ProtoBuf.ProtoWriter.WriteInt32(wealth, protoWriter);
		int bullet = message.bullet;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, protoWriter);
		global::ProtoBuf.ProtoWriter.WriteInt32(bullet, protoWriter);
		int score = message.score;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, protoWriter);
		global::ProtoBuf.ProtoWriter.WriteInt32(score, protoWriter);
		int scoreTotal = message.scoreTotal;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, protoWriter);
		global::ProtoBuf.ProtoWriter.WriteInt32(scoreTotal, protoWriter);
		int state = message.state;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, protoWriter);
		global::ProtoBuf.ProtoWriter.WriteInt32(state, protoWriter);
		// master, field 7, is the only integer in this record that is left out when it is 0.
		int master = message.master;
		if (master != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, protoWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(master, protoWriter);
		}
		string nickname = message.nickname;
		// Both null and "" skip the field. When it is written, the header is 0x42, that is (8 <<
		// 3) | 2, followed by the byte length and the UTF-8 bytes.
		if (nickname != null && nickname != "")
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, protoWriter);
			global::ProtoBuf.ProtoWriter.WriteString(nickname, protoWriter);
		}
		// headimg follows the same rule as nickname, as field 9 with header 0x4A.
		string headimg = message.headimg;
		if (headimg != null && headimg != "")
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, protoWriter);
			global::ProtoBuf.ProtoWriter.WriteString(headimg, protoWriter);
		}
		// Extension data stored on this record is appended after field 9.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, protoWriter);
	}
	/// <summary>
	/// Fields 1 to 7 are read as Int32 values and fields 8 and 9 as strings; a duplicated number
	/// overwrites the earlier value. It never returns null, falling back to a new instance when no
	/// field arrives.
	/// </summary>
	private static global::PBMessage.EVT.evt_20211_UInfo Read(global::PBMessage.EVT.evt_20211_UInfo message, global::ProtoBuf.ProtoReader protoReader)
	{
		int fieldNumber;
		while ((fieldNumber = protoReader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (message == null)
				{
					message = new global::PBMessage.EVT.evt_20211_UInfo();
					global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
				}
				message.userid = protoReader.ReadInt32();
			}
			else
			{
				if (fieldNumber == 2)
				{
					if (message == null)
					{
						message = new global::PBMessage.EVT.evt_20211_UInfo();
						global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
					}
					message.wealth = protoReader.ReadInt32();
				}
				else
				{
					if (fieldNumber == 3)
					{
						if (message == null)
						{
							message = new global::PBMessage.EVT.evt_20211_UInfo();
							global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
						}
						message.bullet = protoReader.ReadInt32();
					}
					else
					{
						if (fieldNumber == 4)
						{
							if (message == null)
							{
								message = new global::PBMessage.EVT.evt_20211_UInfo();
								global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
							}
							message.score = protoReader.ReadInt32();
						}
						else
						{
							if (fieldNumber == 5)
							{
								if (message == null)
								{
									message = new global::PBMessage.EVT.evt_20211_UInfo();
									global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
								}
								message.scoreTotal = protoReader.ReadInt32();
							}
							else
							{
								if (fieldNumber == 6)
								{
									if (message == null)
									{
										message = new global::PBMessage.EVT.evt_20211_UInfo();
										global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
									}
									message.state = protoReader.ReadInt32();
								}
								else
								{
									if (fieldNumber == 7)
									{
										if (message == null)
										{
											message = new global::PBMessage.EVT.evt_20211_UInfo();
											global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
										}
										message.master = protoReader.ReadInt32();
									}
									else
									{
										// text is shared by the two string branches below.
										string text;
										if (fieldNumber == 8)
										{
											if (message == null)
											{
												message = new global::PBMessage.EVT.evt_20211_UInfo();
												global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
											}
											text = protoReader.ReadString();
											// A null from ReadString leaves the existing nickname
											// untouched instead of clearing it.
											if (text != null)
											{
												message.nickname = text;
											}
										}
										else
										{
											if (fieldNumber == 9)
											{
												if (message == null)
												{
													message = new global::PBMessage.EVT.evt_20211_UInfo();
													global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
												}
												text = protoReader.ReadString();
												// Same null guard as for nickname, applied to
												// headimg.
												if (text != null)
												{
													message.headimg = text;
												}
											}
											else
											{
												if (message == null)
												{
													message = new global::PBMessage.EVT.evt_20211_UInfo();
													global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
												}
												// Unknown field numbers, including any above 9, are
												// kept as extension data.
												protoReader.AppendExtensionData(message);
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// Only a null input together with an empty field stream reaches this branch.
		if (message == null)
		{
			message = new global::PBMessage.EVT.evt_20211_UInfo();
			global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
		}
		return message;
	}
	/// <summary>
	/// Writes each of u1 to u4 as its own length-delimited field 1 to 4, and only when it is
	/// non-null. A group with only u1 and u3 set emits headers 0x0A and 0x1A and nothing for fields
	/// 2 and 4.
	/// </summary>
	private static void Write(global::PBMessage.EVT.evt_20211_User message, global::ProtoBuf.ProtoWriter protoWriter)
	{
		if (message.GetType() != typeof(global::PBMessage.EVT.evt_20211_User))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.EVT.evt_20211_User), message.GetType());
		}
		global::PBMessage.EVT.evt_20211_UInfo u = message.u1;
		if (u != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, protoWriter);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(u, protoWriter);
			// Calls the evt_20211_UInfo writer, which repeats the exact-type check for the child.
			PBMessageSerializer.Write(u, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
		}
		global::PBMessage.EVT.evt_20211_UInfo u2 = message.u2;
		if (u2 != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, protoWriter);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(u2, protoWriter);
			PBMessageSerializer.Write(u2, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
		}
		global::PBMessage.EVT.evt_20211_UInfo u3 = message.u3;
		if (u3 != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, protoWriter);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(u3, protoWriter);
			PBMessageSerializer.Write(u3, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
		}
		global::PBMessage.EVT.evt_20211_UInfo u4 = message.u4;
		if (u4 != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, protoWriter);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(u4, protoWriter);
			PBMessageSerializer.Write(u4, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
		}
		// Extension data is appended after the four optional children.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, protoWriter);
	}
	/// <summary>
	/// Each of fields 1 to 4 is a nested evt_20211_UInfo read within its own sub-item bounds and
	/// merged into the existing child when there is one.
	/// </summary>
	private static global::PBMessage.EVT.evt_20211_User Read(global::PBMessage.EVT.evt_20211_User message, global::ProtoBuf.ProtoReader protoReader)
	{
		int fieldNumber;
		while ((fieldNumber = protoReader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (message == null)
				{
					message = new global::PBMessage.EVT.evt_20211_User();
					global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
				}
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(protoReader);
				global::PBMessage.EVT.evt_20211_UInfo u1 = PBMessageSerializer.Read(message.u1, protoReader);
				global::ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
				// The evt_20211_UInfo reader never returns null, so this always assigns; when a
				// child was passed in, the same instance is assigned back.
				if (u1 != null)
				{
					message.u1 = u1;
				}
			}
			else
			{
				if (fieldNumber == 2)
				{
					if (message == null)
					{
						message = new global::PBMessage.EVT.evt_20211_User();
						global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
					}
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(protoReader);
					// Same pattern for u2; fields 3 and 4 below do the same for u3 and u4.
					global::PBMessage.EVT.evt_20211_UInfo u2 = PBMessageSerializer.Read(message.u2, protoReader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
					if (u2 != null)
					{
						message.u2 = u2;
					}
				}
				else
				{
					if (fieldNumber == 3)
					{
						if (message == null)
						{
							message = new global::PBMessage.EVT.evt_20211_User();
							global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
						}
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(protoReader);
						global::PBMessage.EVT.evt_20211_UInfo u3 = PBMessageSerializer.Read(message.u3, protoReader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
						if (u3 != null)
						{
							message.u3 = u3;
						}
					}
					else
					{
						if (fieldNumber == 4)
						{
							if (message == null)
							{
								message = new global::PBMessage.EVT.evt_20211_User();
								global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
							}
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(protoReader);
							global::PBMessage.EVT.evt_20211_UInfo u4 = PBMessageSerializer.Read(message.u4, protoReader);
							global::ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
							if (u4 != null)
							{
								message.u4 = u4;
							}
						}
						else
						{
							if (message == null)
							{
								message = new global::PBMessage.EVT.evt_20211_User();
								global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
							}
							// Unknown field numbers are kept as extension data.
							protoReader.AppendExtensionData(message);
						}
					}
				}
			}
		}
		// Covers a null input with no fields read, so the caller always gets an instance.
		if (message == null)
		{
			message = new global::PBMessage.EVT.evt_20211_User();
			global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
		}
		return message;
	}
	/// <summary>
	/// Writes only status in field 1, unconditionally, then any extension data.
	/// </summary>
	private static void Write(global::PBMessage.EVT.evt_20212 message, global::ProtoBuf.ProtoWriter protoWriter)
	{
		if (message.GetType() != typeof(global::PBMessage.EVT.evt_20212))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.EVT.evt_20212), message.GetType());
		}
		int status = message.status;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, protoWriter);
		global::ProtoBuf.ProtoWriter.WriteInt32(status, protoWriter);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, protoWriter);
	}
	/// <summary>
	/// Reads status from field 1; anything else is kept as extension data.
	/// </summary>
	private static global::PBMessage.EVT.evt_20212 Read(global::PBMessage.EVT.evt_20212 message, global::ProtoBuf.ProtoReader protoReader)
	{
		int fieldNumber;
		while ((fieldNumber = protoReader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (message == null)
				{
					message = new global::PBMessage.EVT.evt_20212();
					global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
				}
				message.status = protoReader.ReadInt32();
			}
			else
			{
				if (message == null)
				{
					message = new global::PBMessage.EVT.evt_20212();
					global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
				}
				protoReader.AppendExtensionData(message);
			}
		}
		if (message == null)
		{
			message = new global::PBMessage.EVT.evt_20212();
			global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
		}
		return message;
	}
	/// <summary>
	/// status is always written, while count and ar are written only when non-zero. Example: status
	/// 1, count 0 and ar 2 emit 08 01 18 02.
	/// </summary>
	private static void Write(global::PBMessage.EVT.evt_20213 message, global::ProtoBuf.ProtoWriter protoWriter)
	{
		if (message.GetType() != typeof(global::PBMessage.EVT.evt_20213))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.EVT.evt_20213), message.GetType());
		}
		int status = message.status;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, protoWriter);
		global::ProtoBuf.ProtoWriter.WriteInt32(status, protoWriter);
		int count = message.count;
		if (count != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, protoWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(count, protoWriter);
		}
		int ar = message.ar;
		if (ar != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, protoWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(ar, protoWriter);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, protoWriter);
	}
	/// <summary>
	/// Reads status, count and ar from fields 1 to 3; an absent field leaves the property at its
	/// current value, which matches how the writer drops zeros.
	/// </summary>
	private static global::PBMessage.EVT.evt_20213 Read(global::PBMessage.EVT.evt_20213 message, global::ProtoBuf.ProtoReader protoReader)
	{
		int fieldNumber;
		while ((fieldNumber = protoReader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (message == null)
				{
					message = new global::PBMessage.EVT.evt_20213();
					global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
				}
				message.status = protoReader.ReadInt32();
			}
			else
			{
				if (fieldNumber == 2)
				{
					if (message == null)
					{
						message = new global::PBMessage.EVT.evt_20213();
						global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
					}
					message.count = protoReader.ReadInt32();
				}
				else
				{
					if (fieldNumber == 3)
					{
						if (message == null)
						{
							message = new global::PBMessage.EVT.evt_20213();
							global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
						}
						message.ar = protoReader.ReadInt32();
					}
					else
					{
						if (message == null)
						{
							message = new global::PBMessage.EVT.evt_20213();
							global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
						}
						// Field numbers other than 1 to 3 are kept as extension data.
						protoReader.AppendExtensionData(message);
					}
				}
			}
		}
		// An input with no fields yields a new, empty evt_20213.
		if (message == null)
		{
			message = new global::PBMessage.EVT.evt_20213();
			global::ProtoBuf.ProtoReader.NoteObject(message, protoReader);
		}
		return message;
	}
	/// <summary>
	/// stats is written unconditionally; the other seven fields are skipped at 0 or false, in
	/// ascending field order 1 to 8.
	/// </summary>
	private static void Write(global::PBMessage.EVT.evt_20301 message, global::ProtoBuf.ProtoWriter protoWriter)
	{
		if (message.GetType() != typeof(global::PBMessage.EVT.evt_20301))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.EVT.evt_20301), message.GetType());
		}
		int stats = message.stats;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, protoWriter);
		global::ProtoBuf.ProtoWriter.WriteInt32(stats, protoWriter);
		int fishId = message.fishId;
		if (fishId != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, protoWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(fishId, protoWriter);
		}
		// capture is emitted only when true, as the varint 1, so false is carried only by the
		// field's absence.
		bool capture = message.capture;
		if (capture)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, protoWriter);
			global::ProtoBuf.ProtoWriter.WriteBoolean(capture, protoWriter);
		}
		int wealth = message.wealth;
		if (wealth != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, protoWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(wealth, protoWriter);
		}
		int bullet = message.bullet;
		if (bullet != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, protoWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(bullet, protoWriter);
		}
		// fishLife, t_bullet and t_wealth, fields 6 to 8, use the same skip-if-zero rule as wealth
		// and bullet.
		int fishLife = message.fishLife;
		if (fishLife != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, protoWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(fishLife, protoWriter);
		}
		int t_bullet = message.t_bullet;
		if (t_bullet != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, protoWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(t_bullet, protoWriter);
		}
		int t_wealth = message.t_wealth;
		if (t_wealth != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, protoWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(t_wealth, protoWriter);
		}
		// Unknown fields stored on the message are written after field 8.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, protoWriter);
	}
}
