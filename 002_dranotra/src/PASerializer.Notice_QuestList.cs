/*
 * Encodes and decodes a group of client notice, tam game, quest list and raffle ticket packets to
 * and from protocol buffer wire format, as static Write/Read overload pairs on the TypeModel
 * subclass. Each Write emits fields in field-number order. It nests list elements and child
 * objects through StartSubItem/EndSubItem and the matching Write overload for the element type,
 * then appends any stored extension data. Each Read loops over field headers until the reader
 * reports zero and creates the target object on the first field when none was passed in. Unknown
 * field numbers go into extension data, so writing a read object again re-emits them. The only
 * shared state is the ProtoWriter or ProtoReader passed into each call.
 */
using ProtoBuf.Meta;
public sealed partial class PASerializer : TypeModel
{
  //[arca.ARCACLIENT_NOTICE_ACK_PACKET]
  private static void Write(dranotra.ARCACLIENT_NOTICE_ACK_PACKET a,ProtoBuf.ProtoWriter b)
  {
    // Only the exact type passes; a derived instance throws here before anything is written, since
    // this overload emits only the fields declared for this type.
    if((object)(a).GetType()!=(object)typeof(dranotra.ARCACLIENT_NOTICE_ACK_PACKET))ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_NOTICE_ACK_PACKET),(a).GetType());
    uint c=a.transaction_id;
    // transaction_id is written unconditionally, so a zero id still costs two bytes; with id 5 the
    // field encodes as header byte 0x08 (field 1 shifted left three, wire type 0) followed by
    // 0x05.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,b);
    ProtoBuf.ProtoWriter.WriteUInt32(c,b);
    // Each notice gets its own field 2 header with length-delimited wire type (header byte 0x12)
    // and is length-prefixed through the sub-item token; a null list and an empty list both
    // produce no bytes, so a reader cannot tell them apart.
    if((a.notice_list)!=null)foreach(dranotra.Notice f in a.notice_list){ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.String,b);ProtoBuf.SubItemToken c2=ProtoBuf.ProtoWriter.StartSubItem(f,b);Write(f,b);ProtoBuf.ProtoWriter.EndSubItem(c2,b);}
    bool c3=a.packet_end;
    // packet_end is always written, even when false, as header 0x18 followed by 0x00 or 0x01.
    ProtoBuf.ProtoWriter.WriteFieldHeader(3,ProtoBuf.WireType.Variant,b);
    ProtoBuf.ProtoWriter.WriteBoolean(c3,b);
    // Re-emits, after the known fields, any fields that a previous Read stored as extension data
    // on this object.
    ProtoBuf.ProtoWriter.AppendExtensionData(a,b);
  }
  /// <summary>
  /// a may be an existing instance to fill or null; when null, an instance is created on the first
  /// field seen, or at the end if the payload held no fields.
  /// </summary>
  private static dranotra.ARCACLIENT_NOTICE_ACK_PACKET Read(dranotra.ARCACLIENT_NOTICE_ACK_PACKET a,ProtoBuf.ProtoReader b)
  {
    int c;
    // ReadFieldHeader yields the next field number, and zero at the end of the message or current
    // sub-item, which ends the loop.
    while((c=b.ReadFieldHeader())>0)
    {
      if(c==1){
      // NoteObject registers the new instance with the reader as soon as it exists, before any
      // field is assigned.
      if(a==null){dranotra.ARCACLIENT_NOTICE_ACK_PACKET c2=new dranotra.ARCACLIENT_NOTICE_ACK_PACKET();ProtoBuf.ProtoReader.NoteObject(c2,b);a=c2;}
      a.transaction_id=b.ReadUInt32();
      continue;}
      if(c==2){
      if(a==null){dranotra.ARCACLIENT_NOTICE_ACK_PACKET c2=new dranotra.ARCACLIENT_NOTICE_ACK_PACKET();ProtoBuf.ProtoReader.NoteObject(c2,b);a=c2;}
      System.Collections.Generic.List<dranotra.Notice> d=a.notice_list;if(d==null)d=new System.Collections.Generic.List<dranotra.Notice>();
      // The field number is captured so the do/while reads a run of consecutive notice entries in
      // one pass; TryReadFieldHeader takes the next header only when it carries the same number,
      // otherwise the loop exits and the outer loop reads that header. Each element is read into a
      // fresh Notice bounded by its own sub-item token.
      int c0=b.FieldNumber;do {System.Collections.Generic.List<dranotra.Notice> d1=d;ProtoBuf.SubItemToken c2=ProtoBuf.ProtoReader.StartSubItem(b);dranotra.Notice f=Read((dranotra.Notice)null,b);ProtoBuf.ProtoReader.EndSubItem(c2,b);d1.Add(f);} while(b.TryReadFieldHeader(c0));
      continue;}
      if(c==3){
      if(a==null){dranotra.ARCACLIENT_NOTICE_ACK_PACKET c2=new dranotra.ARCACLIENT_NOTICE_ACK_PACKET();ProtoBuf.ProtoReader.NoteObject(c2,b);a=c2;}
      a.packet_end=b.ReadBoolean();
      continue;}
      // Any other field number, such as 4 in this packet, falls through to here;
      // AppendExtensionData consumes the field's value and keeps it on the object so a later Write
      // re-emits it.
      if(a==null){dranotra.ARCACLIENT_NOTICE_ACK_PACKET c2=new dranotra.ARCACLIENT_NOTICE_ACK_PACKET();ProtoBuf.ProtoReader.NoteObject(c2,b);a=c2;}
      b.AppendExtensionData(a);
    }
    // An empty payload still yields a new instance, so this method never returns null.
    if(a==null){dranotra.ARCACLIENT_NOTICE_ACK_PACKET cf=new dranotra.ARCACLIENT_NOTICE_ACK_PACKET();ProtoBuf.ProtoReader.NoteObject(cf,b);a=cf;}
    return a;
  }
  //[arca.ARCACLIENT_NOTICE_REQ_PACKET]
  private static void Write(dranotra.ARCACLIENT_NOTICE_REQ_PACKET a,ProtoBuf.ProtoWriter b)
  {
    // Same exact-type guard as the other packet writers; a subclass instance throws.
    if((object)(a).GetType()!=(object)typeof(dranotra.ARCACLIENT_NOTICE_REQ_PACKET))ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_NOTICE_REQ_PACKET),(a).GetType());
    uint d=a.transaction_id;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,b);
    ProtoBuf.ProtoWriter.WriteUInt32(d,b);
    ProtoBuf.ProtoWriter.AppendExtensionData(a,b);
  }
  /// <summary>
  /// Reads the one known field, transaction_id; every other field number goes to extension data.
  /// </summary>
  private static dranotra.ARCACLIENT_NOTICE_REQ_PACKET Read(dranotra.ARCACLIENT_NOTICE_REQ_PACKET a,ProtoBuf.ProtoReader b)
  {
    int c;
    while((c=b.ReadFieldHeader())>0)
    {
      if(c==1){
      if(a==null){dranotra.ARCACLIENT_NOTICE_REQ_PACKET c1=new dranotra.ARCACLIENT_NOTICE_REQ_PACKET();ProtoBuf.ProtoReader.NoteObject(c1,b);a=c1;}
      a.transaction_id=b.ReadUInt32();
      continue;}
      if(a==null){dranotra.ARCACLIENT_NOTICE_REQ_PACKET c1=new dranotra.ARCACLIENT_NOTICE_REQ_PACKET();ProtoBuf.ProtoReader.NoteObject(c1,b);a=c1;}
      b.AppendExtensionData(a);
    }
    if(a==null){dranotra.ARCACLIENT_NOTICE_REQ_PACKET cd=new dranotra.ARCACLIENT_NOTICE_REQ_PACKET();ProtoBuf.ProtoReader.NoteObject(cd,b);a=cd;}
    return a;
  }
  //[arca.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET]
  private static void Write(dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode a,ProtoBuf.ProtoWriter b)
  {
    // This standalone enum writer emits its own field 1 header, unlike the packet writer below,
    // which writes the result inline under field 2. Values map to 1 and 128 through 132;
    // PLAY_FAIL, 128, takes two varint bytes, 0x80 0x01, while PLAY_SUCCESS takes one.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,b);
    switch(a)
    {
      case dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode.PLAY_SUCCESS:ProtoBuf.ProtoWriter.WriteInt32(1,b);break;
      case dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode.PLAY_FAIL:ProtoBuf.ProtoWriter.WriteInt32(128,b);break;
      case dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode.PLAY_FAIL_INVALID_CHARACTER_ID:ProtoBuf.ProtoWriter.WriteInt32(129,b);break;
      case dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode.PLAY_FAIL_OVER_MAX_BALL_COUNT:ProtoBuf.ProtoWriter.WriteInt32(130,b);break;
      case dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode.PLAY_FAIL_NOT_ENOUGH_MANA_POINT:ProtoBuf.ProtoWriter.WriteInt32(131,b);break;
      case dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode.PLAY_FAIL_INVENTORY_IS_FULL:ProtoBuf.ProtoWriter.WriteInt32(132,b);break;
      // Any value outside the six listed members, such as an unnamed integer cast to the enum,
      // throws instead of being written.
      default:ProtoBuf.ProtoWriter.ThrowEnumException(b,a);break;
    }
  }
  private static dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode Read(dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode a,ProtoBuf.ProtoReader b)
  {
    // No field header is read here; the caller has already consumed it, as the packet reader does
    // for field 2 before calling this overload.
    int d=b.ReadInt32();
    // The wire integer is compared with each member's underlying numeric value, so a wire value
    // decodes only when it equals one of those six values; on a match the incoming a is
    // overwritten, and any other value throws.
    switch(d)
    {
      case(int)dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode.PLAY_SUCCESS:a=dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode.PLAY_SUCCESS;break;
      case(int)dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode.PLAY_FAIL:a=dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode.PLAY_FAIL;break;
      case(int)dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode.PLAY_FAIL_INVALID_CHARACTER_ID:a=dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode.PLAY_FAIL_INVALID_CHARACTER_ID;break;
      case(int)dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode.PLAY_FAIL_OVER_MAX_BALL_COUNT:a=dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode.PLAY_FAIL_OVER_MAX_BALL_COUNT;break;
      case(int)dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode.PLAY_FAIL_NOT_ENOUGH_MANA_POINT:a=dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode.PLAY_FAIL_NOT_ENOUGH_MANA_POINT;break;
      case(int)dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode.PLAY_FAIL_INVENTORY_IS_FULL:a=dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode.PLAY_FAIL_INVENTORY_IS_FULL;break;
      default:b.ThrowEnumException(typeof(dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode),d);break;
    }
    return a;
  }
  private static void Write(dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET a,ProtoBuf.ProtoWriter b)
  {
    if((object)(a).GetType()!=(object)typeof(dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET))ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET),(a).GetType());
    uint f=a.transaction_id;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,b);
    ProtoBuf.ProtoWriter.WriteUInt32(f,b);
    // result is always written under field 2 with the same value table as the standalone enum
    // writer; the table is repeated inline, so both must be changed together when a result code is
    // added.
    dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode g=a.result;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.Variant,b);
    switch(g)
    {
      case dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode.PLAY_SUCCESS:ProtoBuf.ProtoWriter.WriteInt32(1,b);break;
      case dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode.PLAY_FAIL:ProtoBuf.ProtoWriter.WriteInt32(128,b);break;
      case dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode.PLAY_FAIL_INVALID_CHARACTER_ID:ProtoBuf.ProtoWriter.WriteInt32(129,b);break;
      case dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode.PLAY_FAIL_OVER_MAX_BALL_COUNT:ProtoBuf.ProtoWriter.WriteInt32(130,b);break;
      case dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode.PLAY_FAIL_NOT_ENOUGH_MANA_POINT:ProtoBuf.ProtoWriter.WriteInt32(131,b);break;
      case dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET.eResultCode.PLAY_FAIL_INVENTORY_IS_FULL:ProtoBuf.ProtoWriter.WriteInt32(132,b);break;
      default:ProtoBuf.ProtoWriter.ThrowEnumException(b,g);break;
    }
    // Hunting points and hunting info go out as repeated length-delimited fields 3 and 4, one
    // header per element; null lists write nothing.
    if((a.hunting_point)!=null)foreach(dranotra.HuntingPoint h in a.hunting_point){ProtoBuf.ProtoWriter.WriteFieldHeader(3,ProtoBuf.WireType.String,b);ProtoBuf.SubItemToken c=ProtoBuf.ProtoWriter.StartSubItem(h,b);Write(h,b);ProtoBuf.ProtoWriter.EndSubItem(c,b);}
    if((a.hunting_info_list)!=null)foreach(dranotra.HuntingInfo i in a.hunting_info_list){ProtoBuf.ProtoWriter.WriteFieldHeader(4,ProtoBuf.WireType.String,b);ProtoBuf.SubItemToken c=ProtoBuf.ProtoWriter.StartSubItem(i,b);Write(i,b);ProtoBuf.ProtoWriter.EndSubItem(c,b);}
    // tam and server_time are optional: each is written only when its Specified flag is set, so a
    // value with the flag cleared is absent from the wire, while a zero with the flag set is
    // written.
    if((a).tamSpecified)
    {
      ulong c3=a.tam;
      ProtoBuf.ProtoWriter.WriteFieldHeader(5,ProtoBuf.WireType.Variant,b);
      ProtoBuf.ProtoWriter.WriteUInt64(c3,b);
    }
    if((a).server_timeSpecified)
    {
      // server_time is written as a plain varint, so a negative value takes ten bytes, while 1000
      // takes two.
      long c3=a.server_time;
      ProtoBuf.ProtoWriter.WriteFieldHeader(6,ProtoBuf.WireType.Variant,b);
      ProtoBuf.ProtoWriter.WriteInt64(c3,b);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(a,b);
  }
  private static dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET Read(dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET a,ProtoBuf.ProtoReader b)
  {
    int c;
    while((c=b.ReadFieldHeader())>0)
    {
      if(c==1){
      if(a==null){dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET c2=new dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET();ProtoBuf.ProtoReader.NoteObject(c2,b);a=c2;}
      a.transaction_id=b.ReadUInt32();
      continue;}
      if(c==2){
      if(a==null){dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET c2=new dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET();ProtoBuf.ProtoReader.NoteObject(c2,b);a=c2;}
      // The enum reader is handed the current result and returns the decoded value; an unknown
      // code throws from inside it and propagates out of this method.
      a.result=Read(a.result,b);
      continue;}
      if(c==3){
      if(a==null){dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET c2=new dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET();ProtoBuf.ProtoReader.NoteObject(c2,b);a=c2;}
      System.Collections.Generic.List<dranotra.HuntingPoint> d=a.hunting_point;if(d==null)d=new System.Collections.Generic.List<dranotra.HuntingPoint>();
      // Same run-of-consecutive-entries pattern as the notice list, with each element read into a
      // fresh HuntingPoint.
      int c0=b.FieldNumber;do {System.Collections.Generic.List<dranotra.HuntingPoint> d1=d;ProtoBuf.SubItemToken c2=ProtoBuf.ProtoReader.StartSubItem(b);dranotra.HuntingPoint h=Read((dranotra.HuntingPoint)null,b);ProtoBuf.ProtoReader.EndSubItem(c2,b);d1.Add(h);} while(b.TryReadFieldHeader(c0));
      continue;}
      if(c==4){
      if(a==null){dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET c2=new dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET();ProtoBuf.ProtoReader.NoteObject(c2,b);a=c2;}
      System.Collections.Generic.List<dranotra.HuntingInfo> d=a.hunting_info_list;if(d==null)d=new System.Collections.Generic.List<dranotra.HuntingInfo>();
      // Same pattern again for field 4, reading HuntingInfo elements.
      int c0=b.FieldNumber;do {System.Collections.Generic.List<dranotra.HuntingInfo> d1=d;ProtoBuf.SubItemToken c2=ProtoBuf.ProtoReader.StartSubItem(b);dranotra.HuntingInfo i=Read((dranotra.HuntingInfo)null,b);ProtoBuf.ProtoReader.EndSubItem(c2,b);d1.Add(i);} while(b.TryReadFieldHeader(c0));
      continue;}
      if(c==5){
      if(a==null){dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET c2=new dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET();ProtoBuf.ProtoReader.NoteObject(c2,b);a=c2;}
      // Setting tamSpecified alongside the value keeps the flag in step with what was on the wire,
      // so writing this object again re-emits field 5.
      a.tam=b.ReadUInt64();a.tamSpecified=true;
      continue;}
      if(c==6){
      if(a==null){dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET c2=new dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET();ProtoBuf.ProtoReader.NoteObject(c2,b);a=c2;}
      // Likewise for server_time: the flag makes a later Write emit field 6 again, even when the
      // value read was zero.
      a.server_time=b.ReadInt64();a.server_timeSpecified=true;
      continue;}
      if(a==null){dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET c2=new dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET();ProtoBuf.ProtoReader.NoteObject(c2,b);a=c2;}
      b.AppendExtensionData(a);
    }
    if(a==null){dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET c7=new dranotra.ARCACLIENT_PLAY_TAM_GAME_ACK_PACKET();ProtoBuf.ProtoReader.NoteObject(c7,b);a=c7;}
    return a;
  }
  //[arca.ARCACLIENT_PLAY_TAM_GAME_REQ_PACKET]
  private static void Write(dranotra.ARCACLIENT_PLAY_TAM_GAME_REQ_PACKET a,ProtoBuf.ProtoWriter b)
  {
    if((object)(a).GetType()!=(object)typeof(dranotra.ARCACLIENT_PLAY_TAM_GAME_REQ_PACKET))ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_PLAY_TAM_GAME_REQ_PACKET),(a).GetType());
    uint e=a.transaction_id;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,b);
    ProtoBuf.ProtoWriter.WriteUInt32(e,b);
    // arca_character_id and ball_count are always written, so the request carries all three fields
    // even when zero; with ball_count 3, field 3 encodes as 0x18 0x03.
    ulong e2=a.arca_character_id;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.Variant,b);
    ProtoBuf.ProtoWriter.WriteUInt64(e2,b);
    uint e3=a.ball_count;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3,ProtoBuf.WireType.Variant,b);
    ProtoBuf.ProtoWriter.WriteUInt32(e3,b);
    ProtoBuf.ProtoWriter.AppendExtensionData(a,b);
  }
  /// <summary>
  /// Reads the three request fields in whatever order they arrive; a repeated field number simply
  /// overwrites the earlier value.
  /// </summary>
  private static dranotra.ARCACLIENT_PLAY_TAM_GAME_REQ_PACKET Read(dranotra.ARCACLIENT_PLAY_TAM_GAME_REQ_PACKET a,ProtoBuf.ProtoReader b)
  {
    int c;
    while((c=b.ReadFieldHeader())>0)
    {
      if(c==1){
      if(a==null){dranotra.ARCACLIENT_PLAY_TAM_GAME_REQ_PACKET c1=new dranotra.ARCACLIENT_PLAY_TAM_GAME_REQ_PACKET();ProtoBuf.ProtoReader.NoteObject(c1,b);a=c1;}
      a.transaction_id=b.ReadUInt32();
      continue;}
      if(c==2){
      if(a==null){dranotra.ARCACLIENT_PLAY_TAM_GAME_REQ_PACKET c1=new dranotra.ARCACLIENT_PLAY_TAM_GAME_REQ_PACKET();ProtoBuf.ProtoReader.NoteObject(c1,b);a=c1;}
      a.arca_character_id=b.ReadUInt64();
      continue;}
      if(c==3){
      if(a==null){dranotra.ARCACLIENT_PLAY_TAM_GAME_REQ_PACKET c1=new dranotra.ARCACLIENT_PLAY_TAM_GAME_REQ_PACKET();ProtoBuf.ProtoReader.NoteObject(c1,b);a=c1;}
      a.ball_count=b.ReadUInt32();
      continue;}
      if(a==null){dranotra.ARCACLIENT_PLAY_TAM_GAME_REQ_PACKET c1=new dranotra.ARCACLIENT_PLAY_TAM_GAME_REQ_PACKET();ProtoBuf.ProtoReader.NoteObject(c1,b);a=c1;}
      b.AppendExtensionData(a);
    }
    if(a==null){dranotra.ARCACLIENT_PLAY_TAM_GAME_REQ_PACKET ck=new dranotra.ARCACLIENT_PLAY_TAM_GAME_REQ_PACKET();ProtoBuf.ProtoReader.NoteObject(ck,b);a=ck;}
    return a;
  }
  //[arca.ARCACLIENT_QUEST_LIST_ACK_PACKET]
  private static void Write(dranotra.ARCACLIENT_QUEST_LIST_ACK_PACKET a,ProtoBuf.ProtoWriter b)
  {
    if((object)(a).GetType()!=(object)typeof(dranotra.ARCACLIENT_QUEST_LIST_ACK_PACKET))ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_QUEST_LIST_ACK_PACKET),(a).GetType());
    uint d=a.transaction_id;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,b);
    ProtoBuf.ProtoWriter.WriteUInt32(d,b);
    // Quests are written as repeated length-delimited field 2, one header and length prefix per
    // element; a null list writes nothing.
    if((a.quests)!=null)foreach(dranotra.Quest e in a.quests){ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.String,b);ProtoBuf.SubItemToken c=ProtoBuf.ProtoWriter.StartSubItem(e,b);Write(e,b);ProtoBuf.ProtoWriter.EndSubItem(c,b);}
    ProtoBuf.ProtoWriter.AppendExtensionData(a,b);
  }
  private static dranotra.ARCACLIENT_QUEST_LIST_ACK_PACKET Read(dranotra.ARCACLIENT_QUEST_LIST_ACK_PACKET a,ProtoBuf.ProtoReader b)
  {
    int c;
    while((c=b.ReadFieldHeader())>0)
    {
      if(c==1){
      if(a==null){dranotra.ARCACLIENT_QUEST_LIST_ACK_PACKET c2=new dranotra.ARCACLIENT_QUEST_LIST_ACK_PACKET();ProtoBuf.ProtoReader.NoteObject(c2,b);a=c2;}
      a.transaction_id=b.ReadUInt32();
      continue;}
      if(c==2){
      if(a==null){dranotra.ARCACLIENT_QUEST_LIST_ACK_PACKET c2=new dranotra.ARCACLIENT_QUEST_LIST_ACK_PACKET();ProtoBuf.ProtoReader.NoteObject(c2,b);a=c2;}
      System.Collections.Generic.List<dranotra.Quest> d=a.quests;if(d==null)d=new System.Collections.Generic.List<dranotra.Quest>();
      // Same consecutive-run pattern, with each Quest read inside its own sub-item token.
      int c0=b.FieldNumber;do {System.Collections.Generic.List<dranotra.Quest> d1=d;ProtoBuf.SubItemToken c2=ProtoBuf.ProtoReader.StartSubItem(b);dranotra.Quest e=Read((dranotra.Quest)null,b);ProtoBuf.ProtoReader.EndSubItem(c2,b);d1.Add(e);} while(b.TryReadFieldHeader(c0));
      continue;}
      if(a==null){dranotra.ARCACLIENT_QUEST_LIST_ACK_PACKET c2=new dranotra.ARCACLIENT_QUEST_LIST_ACK_PACKET();ProtoBuf.ProtoReader.NoteObject(c2,b);a=c2;}
      b.AppendExtensionData(a);
    }
    if(a==null){dranotra.ARCACLIENT_QUEST_LIST_ACK_PACKET c5=new dranotra.ARCACLIENT_QUEST_LIST_ACK_PACKET();ProtoBuf.ProtoReader.NoteObject(c5,b);a=c5;}
    return a;
  }
  //[arca.ARCACLIENT_QUEST_LIST_REQ_PACKET]
  private static void Write(dranotra.ARCACLIENT_QUEST_LIST_REQ_PACKET a,ProtoBuf.ProtoWriter b)
  {
    if((object)(a).GetType()!=(object)typeof(dranotra.ARCACLIENT_QUEST_LIST_REQ_PACKET))ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_QUEST_LIST_REQ_PACKET),(a).GetType());
    uint c=a.transaction_id;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,b);
    ProtoBuf.ProtoWriter.WriteUInt32(c,b);
    ProtoBuf.ProtoWriter.AppendExtensionData(a,b);
  }
  /// <summary>
  /// Reads only transaction_id; an empty payload returns a new instance holding default values.
  /// </summary>
  private static dranotra.ARCACLIENT_QUEST_LIST_REQ_PACKET Read(dranotra.ARCACLIENT_QUEST_LIST_REQ_PACKET a,ProtoBuf.ProtoReader b)
  {
    int c;
    while((c=b.ReadFieldHeader())>0)
    {
      if(c==1){
      if(a==null){dranotra.ARCACLIENT_QUEST_LIST_REQ_PACKET c1=new dranotra.ARCACLIENT_QUEST_LIST_REQ_PACKET();ProtoBuf.ProtoReader.NoteObject(c1,b);a=c1;}
      a.transaction_id=b.ReadUInt32();
      continue;}
      if(a==null){dranotra.ARCACLIENT_QUEST_LIST_REQ_PACKET c1=new dranotra.ARCACLIENT_QUEST_LIST_REQ_PACKET();ProtoBuf.ProtoReader.NoteObject(c1,b);a=c1;}
      b.AppendExtensionData(a);
    }
    if(a==null){dranotra.ARCACLIENT_QUEST_LIST_REQ_PACKET ce=new dranotra.ARCACLIENT_QUEST_LIST_REQ_PACKET();ProtoBuf.ProtoReader.NoteObject(ce,b);a=ce;}
    return a;
  }
  //[arca.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET]
  private static void Write(dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET a,ProtoBuf.ProtoWriter b)
  {
    if((object)(a).GetType()!=(object)typeof(dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET))ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET),(a).GetType());
    uint g=a.transaction_id;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,b);
    ProtoBuf.ProtoWriter.WriteUInt32(g,b);
    // Raffle tickets are written the same way as the other lists, one field 2 header per element.
    if((a.raffle_tickets)!=null)foreach(dranotra.RaffleTicket h in a.raffle_tickets){ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.String,b);ProtoBuf.SubItemToken c=ProtoBuf.ProtoWriter.StartSubItem(h,b);Write(h,b);ProtoBuf.ProtoWriter.EndSubItem(c,b);}
    // The config is a single nested message rather than a list: it is written once under field 3
    // when present and omitted entirely when null.
    dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg i=a.raffle_ticket_config;
    if(i!=null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3,ProtoBuf.WireType.String,b);
      // The token from StartSubItem must be handed back to EndSubItem so the length prefix is
      // completed; the Write overload for the config type fills the body in between.
      ProtoBuf.SubItemToken c=ProtoBuf.ProtoWriter.StartSubItem(i,b);Write(i,b);
      ProtoBuf.ProtoWriter.EndSubItem(c,b);
    }
    // Extension data goes out last, after field 3.
    ProtoBuf.ProtoWriter.AppendExtensionData(a,b);
  }
}
