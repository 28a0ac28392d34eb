/*
 * Protobuf messages for a raffle-ticket book. There is a request for the book, and a reply that
 * lists RaffleTicket entries plus an optional configuration with reward tiers and a next draw
 * time. A second request/reply pair asks for the prize of one ticket by id, and its reply reports
 * the outcome as an eResultCode. RaffleTicket is the shared record: both replies embed it as a
 * nested message. Every message carries a required transaction_id in field 1.
 */
namespace dranotra
{
  /// <summary>
  /// One ticket as sent on the wire. All five fields are required, so protobuf-net writes each of
  /// them, zeros included.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RaffleTicket")]
  public class RaffleTicket : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Has the same name and type as the raffle_ticket_id in
    /// ARCACLIENT_RAFFLE_TICKET_REWARD_REQ_PACKET, so a value read here can be sent there
    /// unchanged.
    /// </summary>
    private ulong _raffle_ticket_id;
    private uint _round;
    /// <summary>
    /// Has the same type as RewardEntry.grade, which lets a ticket be matched against the tier of
    /// equal grade in the config's reward_list.
    /// </summary>
    private uint _grade;
    private ulong _prize_tam_point;
    /// <summary>
    /// A new instance holds 0 here, which is RAFFLE_TICKET_STATUS_WAIT_ISSUE, until status is
    /// assigned or read.
    /// </summary>
    private global::dranotra.RaffleTicket.eRaffleTicketStatus _status;
    private global::ProtoBuf.IExtension extensionObject;
    
    public RaffleTicket() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"raffle_ticket_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong raffle_ticket_id
    {
      get { return _raffle_ticket_id; }
      set { _raffle_ticket_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint round
    {
      get { return _round; }
      set { _round = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint grade
    {
      get { return _grade; }
      set { _grade = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"prize_tam_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong prize_tam_point
    {
      get { return _prize_tam_point; }
      set { _prize_tam_point = value; }
    }

    /// <summary>
    /// Sent as the enum's underlying integer. For example, RAFFLE_TICKET_STATUS_DRAW_COMPLETE goes
    /// out as varint 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::dranotra.RaffleTicket.eRaffleTicketStatus status
    {
      get { return _status; }
      set { _status = value; }
    }

    /// <summary>
    /// Fields met while reading that this class does not declare are stored in extensionObject. The
    /// store is created only when createIfMissing is true, and its contents are written back out on
    /// serialize.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      
    /// <summary>
    /// The ProtoEnum Value attributes fix the wire numbers. Renaming or reordering members keeps
    /// old messages readable only as long as each Value stays the same.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"eRaffleTicketStatus")]
    public enum eRaffleTicketStatus
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"RAFFLE_TICKET_STATUS_WAIT_ISSUE", Value=0)]
      RAFFLE_TICKET_STATUS_WAIT_ISSUE = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RAFFLE_TICKET_STATUS_ISSUED", Value=1)]
      RAFFLE_TICKET_STATUS_ISSUED = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RAFFLE_TICKET_STATUS_DRAW_COMPLETE", Value=2)]
      RAFFLE_TICKET_STATUS_DRAW_COMPLETE = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RAFFLE_TICKET_STATUS_RECEIVED_PRIZE", Value=3)]
      RAFFLE_TICKET_STATUS_RECEIVED_PRIZE = 3
    }
  
  }
  
  /// <summary>
  /// Asks for the ticket book. The transaction id is the only payload.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_RAFFLE_TICKET_BOOK_REQ_PACKET")]
  public class ARCACLIENT_RAFFLE_TICKET_BOOK_REQ_PACKET : global::ProtoBuf.IExtensible
  {
    private uint _transaction_id;
    private global::ProtoBuf.IExtension extensionObject;
    
    public ARCACLIENT_RAFFLE_TICKET_BOOK_REQ_PACKET() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id
    {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// The reply to the book request: zero or more tickets in field 2 and an optional configuration
  /// in field 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET")]
  public class ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET : global::ProtoBuf.IExtensible
  {
    private uint _transaction_id;
    /// <summary>
    /// The list is readonly and has no setter, so deserializing adds tickets to this instance's
    /// list rather than replacing it. An empty book writes no field 2 entries and reads back as an
    /// empty list, never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::dranotra.RaffleTicket> _raffle_tickets = new global::System.Collections.Generic.List<global::dranotra.RaffleTicket>();
    /// <summary>
    /// Null until it is assigned or until field 3 is read.
    /// </summary>
    private global::dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg _raffle_ticket_config;
    private global::ProtoBuf.IExtension extensionObject;
    
    public ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id
    {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }

    /// <summary>
    /// A repeated field: each ticket is written as its own length-delimited field 2 entry, in list
    /// order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"raffle_tickets", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::dranotra.RaffleTicket> raffle_tickets
    {
      get { return _raffle_tickets; }
    }

    /// <summary>
    /// A null configuration is omitted from the output, so a reader that gets no field 3 sees null
    /// here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"raffle_ticket_config", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg raffle_ticket_config
    {
      get { return _raffle_ticket_config; }
      set { _raffle_ticket_config = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      
    /// <summary>
    /// A configuration nested in the book reply. It holds the reward tiers and an optional next
    /// draw time.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"RaffleTicketCfg")]
    public class RaffleTicketCfg : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Nullable so the class can tell a time that was never set from a time of 0. Field 2 is
      /// written only while this is non-null.
      /// </summary>
      private ulong? _next_draw_time;
      /// <summary>
      /// Same add-on-read behavior as the ticket list. It holds the RewardEntry tiers sent in field
      /// 1.
      /// </summary>
      private readonly global::System.Collections.Generic.List<global::dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry> _reward_list = new global::System.Collections.Generic.List<global::dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry>();
      private global::ProtoBuf.IExtension extensionObject;
      
      public RaffleTicketCfg() {}
      
      [global::ProtoBuf.ProtoMember(1, Name=@"reward_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<global::dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry> reward_list
      {
        get { return _reward_list; }
      }

      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"next_draw_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ulong next_draw_time
      {
        // Reads 0 when the time is absent. Use next_draw_timeSpecified to tell a missing time from
        // a real 0.
        get { return _next_draw_time ?? default(ulong); }
        // Any assignment, even of 0, makes the field present, so it will be serialized.
        set { _next_draw_time = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool next_draw_timeSpecified
      {
        get { return _next_draw_time != null; }
        // Acts only when asked to change presence. With the field null, setting true stores
        // next_draw_time, which is then 0, so the field becomes present with value 0. With a value
        // of 5 present, setting false clears it to null. Setting true while present, or false
        // while absent, does nothing.
        set { if (value == (_next_draw_time == null)) _next_draw_time = value ? next_draw_time : (ulong?)null; }
      }
      /// <summary>
      /// protobuf-net finds ShouldSerialize and Reset methods by member name to decide whether to
      /// write field 2 and to clear it. Renaming the property without renaming these breaks that
      /// link.
      /// </summary>
      private bool ShouldSerializenext_draw_time() { return next_draw_timeSpecified; }
      private void Resetnext_draw_time() { next_draw_timeSpecified = false; }

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            
      /// <summary>
      /// One reward tier: grade, prize and amount, all required and varint-encoded in fields 1 to
      /// 3, so zero values are still sent.
      /// </summary>
      [global::System.Serializable]
      [global::ProtoBuf.ProtoContract(Name=@"RewardEntry")]
      public class RewardEntry : global::ProtoBuf.IExtensible
      {
        private uint _grade;
        private ulong _prize;
        private ulong _amount;
        private global::ProtoBuf.IExtension extensionObject;
        
        public RewardEntry() {}
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint grade
        {
          get { return _grade; }
          set { _grade = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"prize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong prize
        {
          get { return _prize; }
          set { _prize = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong amount
        {
          get { return _amount; }
          set { _amount = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
  
    }
  
  }
  
  /// <summary>
  /// Asks for the prize of one ticket, named by raffle_ticket_id. Both fields are required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_RAFFLE_TICKET_REWARD_REQ_PACKET")]
  public class ARCACLIENT_RAFFLE_TICKET_REWARD_REQ_PACKET : global::ProtoBuf.IExtensible
  {
    private uint _transaction_id;
    private ulong _raffle_ticket_id;
    private global::ProtoBuf.IExtension extensionObject;
    
    public ARCACLIENT_RAFFLE_TICKET_REWARD_REQ_PACKET() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id
    {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"raffle_ticket_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong raffle_ticket_id
    {
      get { return _raffle_ticket_id; }
      set { _raffle_ticket_id = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// The reply to the reward request: a required result code and, optionally, a RaffleTicket.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET")]
  public class ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET : global::ProtoBuf.IExtensible
  {
    private uint _transaction_id;
    private global::dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode _result;
    private global::dranotra.RaffleTicket _raffle_ticket;
    private global::ProtoBuf.IExtension extensionObject;
    
    public ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id
    {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }

    /// <summary>
    /// Sent as the code's integer value. For example, REQ_FAIL_ALREADY_REWARDED goes out as 130,
    /// which takes two varint bytes because it is at least 128.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode result
    {
      get { return _result; }
      set { _result = value; }
    }

    /// <summary>
    /// Optional: a null ticket writes nothing for field 3. A reply that carries only a result code
    /// therefore leaves raffle_ticket null on the receiving side.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"raffle_ticket", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::dranotra.RaffleTicket raffle_ticket
    {
      get { return _raffle_ticket; }
      set { _raffle_ticket = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      
    /// <summary>
    /// Success is 1 and each failure value is 128 or above, so among the named members, value &gt;=
    /// 128 separates failures from success. 128 itself is the generic failure, and 129 to 131 are
    /// specific causes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"eResultCode")]
    public enum eResultCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"REQ_SUCCESS", Value=1)]
      REQ_SUCCESS = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"REQ_FAIL", Value=128)]
      REQ_FAIL = 128,
            
      [global::ProtoBuf.ProtoEnum(Name=@"REQ_FAIL_INVAILD_RAFFLE_TICKET_ID", Value=129)]
      REQ_FAIL_INVAILD_RAFFLE_TICKET_ID = 129,
            
      [global::ProtoBuf.ProtoEnum(Name=@"REQ_FAIL_ALREADY_REWARDED", Value=130)]
      REQ_FAIL_ALREADY_REWARDED = 130,
            
      [global::ProtoBuf.ProtoEnum(Name=@"REQ_FAIL_HAVE_NO_REWARD", Value=131)]
      REQ_FAIL_HAVE_NO_REWARD = 131
    }
  
  }
  
}
