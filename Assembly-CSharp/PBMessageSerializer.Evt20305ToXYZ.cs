/*
 * Hand-written protobuf-net read and write routines for a group of event messages and the nested
 * records they carry: evt_20305 with its evt_20305_UInfo entries, evt_20306, evt_20307, evt_20401
 * with its evt_20401_Goods list, evt_20402 and evt_XYZ. Each Read overload loops over field
 * headers until the reader reports 0, which marks the end of the stream or of the current
 * sub-item. It switches on the field number, creates the target object on first use and stores
 * each decoded value; unknown numbers are kept as extension data. Each Write overload rejects
 * subclasses, writes fields in ascending number order and then appends any kept extension data.
 * Nested messages are bracketed by StartSubItem/EndSubItem, and the matching overload is chosen by
 * the static type of the object passed.
 */
using System;
using System.Collections.Generic;

public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Works as both a fresh read (obj null) and a merge into an existing instance: fields present on
  /// the wire overwrite the instance, and fields not present keep their current values. If an int
  /// field appears twice, the later value wins because each occurrence simply assigns again.
  /// </summary>
  static PBMessage.EVT.evt_20305 Read(PBMessage.EVT.evt_20305 obj, ProtoBuf.ProtoReader reader) {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
          switch (fieldNumber) {
              case 1: {
                  // The object is created only once some field has arrived, and NoteObject
                  // registers it with the reader before any nested read can run. Every branch
                  // repeats this guard because any field number may come first.
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20305(), reader);
                  int tmp = reader.ReadInt32();
                  obj.consuming = tmp;
                  break;
              }
              case 2: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20305(), reader);
                  PBMessage.EVT.evt_20305_UInfo tmp;
                  ProtoBuf.SubItemToken token;
                  // The current u1 is passed into the nested Read, so a second field-2 record
                  // merges into the same UInfo instead of replacing it. StartSubItem limits the
                  // inner loop to this record's length, which is why the inner ReadFieldHeader
                  // returns 0 at its end. EndSubItem must follow so the outer loop resumes after
                  // the record.
                  tmp = obj.u1;
                  token = ProtoBuf.ProtoReader.StartSubItem(reader);
                  tmp = Read(tmp, reader);
                  ProtoBuf.ProtoReader.EndSubItem(token, reader);
                  // The nested Read creates an instance when handed null (see its final guard), so
                  // an empty sub-record still gives u1 a non-null value.
                  if (tmp != null) obj.u1 = tmp;
                  break;
              }
              // Same merge pattern as field 2, with field 3 feeding u2, field 4 feeding u3 and
              // field 5 feeding u4.
              case 3: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20305(), reader);
                  PBMessage.EVT.evt_20305_UInfo tmp;
                  ProtoBuf.SubItemToken token;
                  tmp = obj.u2;
                  token = ProtoBuf.ProtoReader.StartSubItem(reader);
                  tmp = Read(tmp, reader);
                  ProtoBuf.ProtoReader.EndSubItem(token, reader);
                  if (tmp != null) obj.u2 = tmp;
                  break;
              }
              case 4: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20305(), reader);
                  PBMessage.EVT.evt_20305_UInfo tmp;
                  ProtoBuf.SubItemToken token;
                  tmp = obj.u3;
                  token = ProtoBuf.ProtoReader.StartSubItem(reader);
                  tmp = Read(tmp, reader);
                  ProtoBuf.ProtoReader.EndSubItem(token, reader);
                  if (tmp != null) obj.u3 = tmp;
                  break;
              }
              case 5: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20305(), reader);
                  PBMessage.EVT.evt_20305_UInfo tmp;
                  ProtoBuf.SubItemToken token;
                  tmp = obj.u4;
                  token = ProtoBuf.ProtoReader.StartSubItem(reader);
                  tmp = Read(tmp, reader);
                  ProtoBuf.ProtoReader.EndSubItem(token, reader);
                  if (tmp != null) obj.u4 = tmp;
                  break;
              }
              case 6: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20305(), reader);
                  int tmp = reader.ReadInt32();
                  obj.nextRoomid = tmp;
                  break;
              }
              // Unrecognised field numbers are stored on the object instead of being skipped, so a
              // later write through AppendExtensionData can emit them again unchanged.
              default: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20305(), reader);
                  reader.AppendExtensionData(obj);
                  break;
              }
          }
      }
      // Reached when the payload held no fields at all, for example a zero-length sub-record, so
      // callers get an empty instance rather than null.
      if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20305(), reader);
      return obj;
  }
  /// <summary>
  /// The exact-type check throws for any subclass, because only the fields listed here would be
  /// written. Fields 1 to 6 are written even when they are 0. For example, userid = 0 produces
  /// header byte 8, which is (1 &lt;&lt; 3) | 0 for a varint, followed by a single 0 byte. A
  /// negative int32 encoded as a varint takes ten bytes.
  /// </summary>
  static void Write(PBMessage.EVT.evt_20305_UInfo obj, ProtoBuf.ProtoWriter writer) {
      if (obj.GetType() != typeof(PBMessage.EVT.evt_20305_UInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.EVT.evt_20305_UInfo), obj.GetType());
      int userid = obj.userid;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(userid, writer);
      int state = obj.state;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(state, writer);
      int wealth = obj.wealth;
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(wealth, writer);
      int bullet = obj.bullet;
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(bullet, writer);
      int score = obj.score;
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(score, writer);
      int scoreTotal = obj.scoreTotal;
      ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(scoreTotal, writer);
      string nickname = obj.nickname;
      // Null and "" are both skipped, so an empty nickname does not appear on the wire. A reader
      // merging into an existing UInfo therefore keeps its old nickname rather than clearing it.
      if(nickname != null && nickname != "") {
          ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
          ProtoBuf.ProtoWriter.WriteString(nickname, writer);
      }
      string headimg = obj.headimg;
      if(headimg != null && headimg != "") {
          ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
          ProtoBuf.ProtoWriter.WriteString(headimg, writer);
      }
      // Written last, so any preserved unknown fields follow the known ones in the output.
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Follows the same loop and merge rules as the evt_20305 reader. The evt_20305 reader calls it
  /// for fields 2 to 5, inside a sub-item boundary, with the existing u1 to u4 value as obj.
  /// </summary>
  static PBMessage.EVT.evt_20305_UInfo Read(PBMessage.EVT.evt_20305_UInfo obj, ProtoBuf.ProtoReader reader) {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
          switch (fieldNumber) {
              case 1: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20305_UInfo(), reader);
                  int tmp = reader.ReadInt32();
                  obj.userid = tmp;
                  break;
              }
              case 2: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20305_UInfo(), reader);
                  int tmp = reader.ReadInt32();
                  obj.state = tmp;
                  break;
              }
              case 3: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20305_UInfo(), reader);
                  int tmp = reader.ReadInt32();
                  obj.wealth = tmp;
                  break;
              }
              case 4: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20305_UInfo(), reader);
                  int tmp = reader.ReadInt32();
                  obj.bullet = tmp;
                  break;
              }
              case 5: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20305_UInfo(), reader);
                  int tmp = reader.ReadInt32();
                  obj.score = tmp;
                  break;
              }
              case 6: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20305_UInfo(), reader);
                  int tmp = reader.ReadInt32();
                  obj.scoreTotal = tmp;
                  break;
              }
              case 7: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20305_UInfo(), reader);
                  string tmp = reader.ReadString();
                  // Only a non-null result replaces the stored nickname. The same rule applies to
                  // headimg below.
                  if (tmp != null) obj.nickname = tmp;
                  break;
              }
              case 8: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20305_UInfo(), reader);
                  string tmp = reader.ReadString();
                  if (tmp != null) obj.headimg = tmp;
                  break;
              }
              default: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20305_UInfo(), reader);
                  reader.AppendExtensionData(obj);
                  break;
              }
          }
      }
      // Ensures the result is non-null even when the sub-record was empty. The caller's null check
      // on tmp relies on this.
      if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20305_UInfo(), reader);
      return obj;
  }
  /// <summary>
  /// All three fields are written unconditionally. capture goes out as a varint 0 or 1 under field
  /// 3, so false is still present on the wire.
  /// </summary>
  static void Write(PBMessage.EVT.evt_20306 obj, ProtoBuf.ProtoWriter writer) {
      if (obj.GetType() != typeof(PBMessage.EVT.evt_20306)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.EVT.evt_20306), obj.GetType());
      int userid = obj.userid;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(userid, writer);
      int fishId = obj.fishId;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(fishId, writer);
      bool capture = obj.capture;
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteBoolean(capture, writer);
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Mirrors the writer above: field 1 is userid, 2 is fishId and 3 is the boolean capture. Any
  /// other number is kept as extension data.
  /// </summary>
  static PBMessage.EVT.evt_20306 Read(PBMessage.EVT.evt_20306 obj, ProtoBuf.ProtoReader reader) {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
          switch (fieldNumber) {
              case 1: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20306(), reader);
                  int tmp = reader.ReadInt32();
                  obj.userid = tmp;
                  break;
              }
              case 2: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20306(), reader);
                  int tmp = reader.ReadInt32();
                  obj.fishId = tmp;
                  break;
              }
              case 3: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20306(), reader);
                  bool tmp = reader.ReadBoolean();
                  obj.capture = tmp;
                  break;
              }
              default: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20306(), reader);
                  reader.AppendExtensionData(obj);
                  break;
              }
          }
      }
      if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20306(), reader);
      return obj;
  }
  /// <summary>
  /// Writes userid and rotation as plain varints, always present even when 0.
  /// </summary>
  static void Write(PBMessage.EVT.evt_20307 obj, ProtoBuf.ProtoWriter writer) {
      if (obj.GetType() != typeof(PBMessage.EVT.evt_20307)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.EVT.evt_20307), obj.GetType());
      int userid = obj.userid;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(userid, writer);
      int rotation = obj.rotation;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(rotation, writer);
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads the two varint fields written above. A repeated field overwrites the earlier value.
  /// </summary>
  static PBMessage.EVT.evt_20307 Read(PBMessage.EVT.evt_20307 obj, ProtoBuf.ProtoReader reader) {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
          switch (fieldNumber) {
              case 1: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20307(), reader);
                  int tmp = reader.ReadInt32();
                  obj.userid = tmp;
                  break;
              }
              case 2: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20307(), reader);
                  int tmp = reader.ReadInt32();
                  obj.rotation = tmp;
                  break;
              }
              default: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20307(), reader);
                  reader.AppendExtensionData(obj);
                  break;
              }
          }
      }
      if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20307(), reader);
      return obj;
  }
  /// <summary>
  /// stats is always written. goods is written as a non-packed repeated field: each element gets
  /// its own field-2 length-delimited header and sub-item. A null or empty list therefore writes
  /// nothing for field 2.
  /// </summary>
  static void Write(PBMessage.EVT.evt_20401 obj, ProtoBuf.ProtoWriter writer) {
      if (obj.GetType() != typeof(PBMessage.EVT.evt_20401)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.EVT.evt_20401), obj.GetType());
      int stats = obj.stats;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(stats, writer);
      List<PBMessage.EVT.evt_20401_Goods> goods = obj.goods;
      if (goods != null) {
          // Each item goes through the Goods writer between StartSubItem and EndSubItem, which
          // fills in the length prefix. A null element reaches the Goods writer's GetType call.
          foreach(PBMessage.EVT.evt_20401_Goods item in goods) {
              ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
              Write(item, writer);
              ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
      }
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  static PBMessage.EVT.evt_20401 Read(PBMessage.EVT.evt_20401 obj, ProtoBuf.ProtoReader reader) {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
          switch (fieldNumber) {
              case 1: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20401(), reader);
                  int tmp = reader.ReadInt32();
                  obj.stats = tmp;
                  break;
              }
              case 2: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20401(), reader);
                  // Starts from the object's current list when there is one, so goods read in
                  // several runs accumulate in the same list.
                  List<PBMessage.EVT.evt_20401_Goods> goods = obj.goods;
                  if (goods == null) goods = new System.Collections.Generic.List<PBMessage.EVT.evt_20401_Goods>();
                  // Saves the current number, 2, so TryReadFieldHeader below accepts only more
                  // field-2 headers.
                  fieldNumber = reader.FieldNumber;
                  // Each pass reads one Goods sub-record into a fresh instance, because null is
                  // passed rather than an existing item. TryReadFieldHeader consumes the next
                  // header only if it is also field 2. Three consecutive goods records are
                  // therefore read in one visit to this case, and any other header is left for the
                  // outer while loop.
                  do {
                      PBMessage.EVT.evt_20401_Goods tmp;
                      ProtoBuf.SubItemToken token;
                      token = ProtoBuf.ProtoReader.StartSubItem(reader);
                      tmp = Read((PBMessage.EVT.evt_20401_Goods)null, reader);
                      ProtoBuf.ProtoReader.EndSubItem(token, reader);
                      goods.Add(tmp);
                  } while (reader.TryReadFieldHeader(fieldNumber));
                  break;
              }
              default: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20401(), reader);
                  reader.AppendExtensionData(obj);
                  break;
              }
          }
      }
      if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20401(), reader);
      return obj;
  }
  /// <summary>
  /// Unlike the other writers, each int field here is written only when it is not 0. For example,
  /// no = 5, num = 0, total = 0, limit = 3 puts only fields 1 and 4 on the wire. A reader then
  /// leaves num and total at whatever the new instance starts with.
  /// </summary>
  static void Write(PBMessage.EVT.evt_20401_Goods obj, ProtoBuf.ProtoWriter writer) {
      if (obj.GetType() != typeof(PBMessage.EVT.evt_20401_Goods)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.EVT.evt_20401_Goods), obj.GetType());
      int no = obj.no;
      if(no != default(int)) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteInt32(no, writer);
      }
      int num = obj.num;
      if(num != default(int)) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteInt32(num, writer);
      }
      int total = obj.total;
      if(total != default(int)) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteInt32(total, writer);
      }
      int limit = obj.limit;
      if(limit != default(int)) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteInt32(limit, writer);
      }
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Used by the evt_20401 reader with obj = null for every list element, so each element starts as
  /// a new instance. It still merges correctly if given an existing one.
  /// </summary>
  static PBMessage.EVT.evt_20401_Goods Read(PBMessage.EVT.evt_20401_Goods obj, ProtoBuf.ProtoReader reader) {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
          switch (fieldNumber) {
              case 1: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20401_Goods(), reader);
                  int tmp = reader.ReadInt32();
                  obj.no = tmp;
                  break;
              }
              case 2: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20401_Goods(), reader);
                  int tmp = reader.ReadInt32();
                  obj.num = tmp;
                  break;
              }
              case 3: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20401_Goods(), reader);
                  int tmp = reader.ReadInt32();
                  obj.total = tmp;
                  break;
              }
              case 4: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20401_Goods(), reader);
                  int tmp = reader.ReadInt32();
                  obj.limit = tmp;
                  break;
              }
              default: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20401_Goods(), reader);
                  reader.AppendExtensionData(obj);
                  break;
              }
          }
      }
      // An empty Goods record, such as one whose fields were all 0 when written, still yields an
      // instance that the caller adds to the list.
      if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20401_Goods(), reader);
      return obj;
  }
  /// <summary>
  /// A single always-written varint field, followed by any preserved extension data.
  /// </summary>
  static void Write(PBMessage.EVT.evt_20402 obj, ProtoBuf.ProtoWriter writer) {
      if (obj.GetType() != typeof(PBMessage.EVT.evt_20402)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.EVT.evt_20402), obj.GetType());
      int stats = obj.stats;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(stats, writer);
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Only field 1 is known. Anything else goes into extension data.
  /// </summary>
  static PBMessage.EVT.evt_20402 Read(PBMessage.EVT.evt_20402 obj, ProtoBuf.ProtoReader reader) {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
          switch (fieldNumber) {
              case 1: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20402(), reader);
                  int tmp = reader.ReadInt32();
                  obj.stats = tmp;
                  break;
              }
              default: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20402(), reader);
                  reader.AppendExtensionData(obj);
                  break;
              }
          }
      }
      if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_20402(), reader);
      return obj;
  }
  /// <summary>
  /// x, y and z are always written, including zeros. For example, (1, 0, -1) encodes as 08 01 10 00
  /// 18 followed by ten bytes for -1, because int32 varints sign-extend negatives to 64 bits.
  /// </summary>
  static void Write(PBMessage.EVT.evt_XYZ obj, ProtoBuf.ProtoWriter writer) {
      if (obj.GetType() != typeof(PBMessage.EVT.evt_XYZ)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.EVT.evt_XYZ), obj.GetType());
      int x = obj.x;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(x, writer);
      int y = obj.y;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(y, writer);
      int z = obj.z;
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(z, writer);
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Assigns x, y and z as they arrive. Absent coordinates keep their prior value when merging, or
  /// the new instance's value when obj starts as null.
  /// </summary>
  static PBMessage.EVT.evt_XYZ Read(PBMessage.EVT.evt_XYZ obj, ProtoBuf.ProtoReader reader) {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
          switch (fieldNumber) {
              case 1: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_XYZ(), reader);
                  int tmp = reader.ReadInt32();
                  obj.x = tmp;
                  break;
              }
              case 2: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_XYZ(), reader);
                  int tmp = reader.ReadInt32();
                  obj.y = tmp;
                  break;
              }
              case 3: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_XYZ(), reader);
                  int tmp = reader.ReadInt32();
                  obj.z = tmp;
                  break;
              }
              default: {
                  if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_XYZ(), reader);
                  reader.AppendExtensionData(obj);
                  break;
              }
          }
      }
      if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.EVT.evt_XYZ(), reader);
      return obj;
  }
}
