public sealed partial class PASerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Reads an ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET by looping over field headers. Field 1 is
	/// transaction_id, field 2 is a run of RaffleTicket sub-messages, field 3 is the nested
	/// RaffleTicketCfg, and any other number is kept as extension data. A non-null instance is
	/// merged into. A null one is created on the first field, or at the end if the input holds no
	/// fields, so the caller always gets a packet back.
	/// </summary>
	private static dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET Read(dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET instance, ProtoBuf.ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop. A positive value is the field number of the next field.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			//
			// Switch on struct discriminator
			//
			if (num != 1)
			{
				if (num == 2)
				{
					//
					// Encode the provided instance or create new instance
					//
					if (instance == null)
					{
						// NoteObject registers the newly created object with the reader before any
						// of its fields are read.
						dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET value = new dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET();
						ProtoBuf.ProtoReader.NoteObject(value, source);
						instance = value;
					}
					//
					// Strongly typed assignment 
					//
					System.Collections.Generic.List<dranotra.RaffleTicket> raffle_tickets = instance.raffle_tickets;
					// A null list is replaced by a new one so the loop below always has a list to
					// append to.
					if (raffle_tickets == null)
					{
						raffle_tickets = new System.Collections.Generic.List<dranotra.RaffleTicket>();
					}
					// The field number is saved so TryReadFieldHeader can keep taking consecutive
					// entries with the same number. For example, three back-to-back field-2
					// headers are all read in this one do/while. The loop stops at the first
					// header with another number and leaves that header for the outer loop.
					int fieldNumber = source.FieldNumber;
					//
					// Encode struct payload through direct static Read/Write invocation
					//
					ProtoBuf.SubItemToken token;
					do
					{
						System.Collections.Generic.List<dranotra.RaffleTicket> list = raffle_tickets;
						// StartSubItem reads the length prefix and bounds the reader to this one
						// element. The nested Read therefore stops at the element's end, not at
						// the end of the packet. EndSubItem must follow, in this order, to restore
						// the outer bounds.
						token = ProtoBuf.ProtoReader.StartSubItem(source);
						// Passing null makes the nested Read build a new RaffleTicket for each
						// element instead of merging into an existing one.
						dranotra.RaffleTicket value2 = Read((dranotra.RaffleTicket)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						list.Add(value2);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					continue;
				}
				if (num == 3)
				{
					//
					// Encode the provided instance or create new instance
					//
					if (instance == null)
					{
						dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET value3 = new dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET();
						ProtoBuf.ProtoReader.NoteObject(value3, source);
						instance = value3;
					}
					// arg holds the packet so the config read below can be stored on it after the
					// sub-item is closed.
					dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET arg = instance;
					dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg raffle_ticket_config = instance.raffle_ticket_config;
					//
					// Encode struct payload through direct static Read/Write invocation
					//
					ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(source);
					// The current raffle_ticket_config is passed in, so a second field-3
					// occurrence merges into the object built by the first instead of replacing
					// it. If the field was null, the nested Read creates the object.
					dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg raffleTicketCfg = Read(raffle_ticket_config, source);
					ProtoBuf.ProtoReader.EndSubItem(token2, source);
					//
					// Strongly typed assignment 
					//
					if (raffleTicketCfg != null)
					{
						// The RaffleTicketCfg reader below returns a non-null object in every
						// path, so this assignment takes place whenever field 3 is read.
						arg.raffle_ticket_config = raffleTicketCfg;
					}
					continue;
				}
				//
				// Encode the provided instance or create new instance
				//
				if (instance == null)
				{
					dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET value4 = new dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET();
					ProtoBuf.ProtoReader.NoteObject(value4, source);
					instance = value4;
				}
				//
				// Defer to DTO implementation of IExtensible
				//
				source.AppendExtensionData(instance);
				continue;
			}
			//
			// Encode the provided instance or create new instance
			//
			if (instance == null)
			{
				// Field 1 ends up here: the packet is created if needed and transaction_id is read
				// as an unsigned 32-bit varint.
				dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET value5 = new dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET();
				ProtoBuf.ProtoReader.NoteObject(value5, source);
				instance = value5;
			}
			//
			// Strongly typed assignment 
			//
			instance.transaction_id = source.ReadUInt32();
		}
		//
		// Encode the provided instance or create new instance
		//
		if (instance == null)
		{
			// A still-null instance after the loop means the input held no fields. A default
			// packet is created here so callers never receive null.
			dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET value6 = new dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET();
			ProtoBuf.ProtoReader.NoteObject(value6, source);
			instance = value6;
		}
		return instance;
	}

	/// <summary>
	/// Writes a RaffleTicketCfg in this order: each reward_list entry as a length-delimited field
	/// 1, next_draw_time as field 2 only when its Specified flag is set, then any stored extension
	/// data. instance must be non-null, because GetType is called on it first.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg instance, ProtoBuf.ProtoWriter dest)
	{
		// Only the exact RaffleTicketCfg type is accepted. A derived type could carry fields this
		// writer does not encode, so ThrowUnexpectedSubtype raises an error instead of writing a
		// partial message.
		if (instance.GetType() != typeof(dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg), instance.GetType());
		}
		System.Collections.Generic.List<dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry> reward_list = instance.reward_list;
		// A null list writes nothing, and an empty list also writes no field 1, so readers see
		// both cases the same way.
		if (reward_list != null)
		{
			//
			// Encode repeated elements
			//
			System.Collections.Generic.List<dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry>.Enumerator enumerator = reward_list.GetEnumerator();
			while (enumerator.MoveNext())
			{
				dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry value = enumerator.Current;
				// Each element gets its own header and the elements are not packed. This matches
				// the reader's TryReadFieldHeader loop, which expects one header per element.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
				//
				// Encode struct payload through direct static Read/Write invocation
				//
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
				Write(value, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		// next_draw_time is written only when next_draw_timeSpecified is true. A value of 0 with
		// the flag set is still written, and any value with the flag clear is omitted. The reader
		// sets the flag whenever it sees field 2, so a read followed by a write keeps the field.
		if (instance.next_draw_timeSpecified)
		{
			ulong num = instance.next_draw_time;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt64(num, dest);
		}
		//
		// Serialize extension data
		//
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads a RaffleTicketCfg with the same loop as the packet reader. Field 1 collects
	/// RewardEntry sub-messages, field 2 reads next_draw_time, and unknown numbers are stored as
	/// extension data. A non-null instance is merged into; otherwise one is created on the first
	/// field, or at the end for empty input.
	/// </summary>
	private static dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg Read(dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			//
			// Switch on struct discriminator
			//
			if (num != 1)
			{
				if (num == 2)
				{
					//
					// Encode the provided instance or create new instance
					//
					if (instance == null)
					{
						dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg value = new dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg();
						ProtoBuf.ProtoReader.NoteObject(value, source);
						instance = value;
					}
					//
					// Strongly typed assignment 
					//
					instance.next_draw_time = source.ReadUInt64();
					// Setting the flag records that field 2 was present on the wire. The writer
					// checks this flag, so without it a value read here would be dropped on the
					// next write.
					instance.next_draw_timeSpecified = true;
					continue;
				}
				//
				// Encode the provided instance or create new instance
				//
				if (instance == null)
				{
					dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg value2 = new dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg();
					ProtoBuf.ProtoReader.NoteObject(value2, source);
					instance = value2;
				}
				//
				// Defer to DTO implementation of IExtensible
				//
				source.AppendExtensionData(instance);
				continue;
			}
			//
			// Encode the provided instance or create new instance
			//
			if (instance == null)
			{
				// Field 1 ends up here, and each occurrence is a length-delimited RewardEntry
				// sub-message.
				dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg value3 = new dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg();
				ProtoBuf.ProtoReader.NoteObject(value3, source);
				instance = value3;
			}
			//
			// Strongly typed assignment 
			//
			System.Collections.Generic.List<dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry> reward_list = instance.reward_list;
			if (reward_list == null)
			{
				reward_list = new System.Collections.Generic.List<dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry>();
			}
			// Same batching as for the packet's tickets: consecutive field-1 headers are consumed
			// by the do/while, and the first other header goes back to the outer loop.
			int fieldNumber = source.FieldNumber;
			//
			// Encode struct payload through direct static Read/Write invocation
			//
			ProtoBuf.SubItemToken token;
			do
			{
				System.Collections.Generic.List<dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry> list = reward_list;
				token = ProtoBuf.ProtoReader.StartSubItem(source);
				// Passing null makes each element a new RewardEntry built by the reader below.
				dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry value4 = Read((dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry)null, source);
				ProtoBuf.ProtoReader.EndSubItem(token, source);
				list.Add(value4);
			}
			while (source.TryReadFieldHeader(fieldNumber));
		}
		//
		// Encode the provided instance or create new instance
		//
		if (instance == null)
		{
			// For an empty input, a default RaffleTicketCfg is returned, with
			// next_draw_timeSpecified left unset.
			dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg value5 = new dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg();
			ProtoBuf.ProtoReader.NoteObject(value5, source);
			instance = value5;
		}
		return instance;
	}

	/// <summary>
	/// Writes a RewardEntry as three varint fields in order: grade (field 1, 32-bit), prize (field
	/// 2, 64-bit) and amount (field 3, 64-bit), then extension data. None of these has a Specified
	/// flag, so all three are always written, even when zero. For example, grade 0 still produces a
	/// header followed by a single 0 byte.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry), instance.GetType());
		}
		uint grade = instance.grade;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteUInt32(grade, dest);
		ulong prize = instance.prize;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteUInt64(prize, dest);
		ulong amount = instance.amount;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteUInt64(amount, dest);
		//
		// Serialize extension data
		//
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads a RewardEntry: field 1 goes to grade, 2 to prize, 3 to amount, and any other number to
	/// extension data. Each field is a plain assignment, so if a number appears twice the later
	/// value wins.
	/// </summary>
	private static dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry Read(dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			//
			// Switch on struct discriminator
			//
			if (num != 1)
			{
				if (num == 2)
				{
					//
					// Encode the provided instance or create new instance
					//
					if (instance == null)
					{
						dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry value = new dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry();
						ProtoBuf.ProtoReader.NoteObject(value, source);
						instance = value;
					}
					//
					// Strongly typed assignment 
					//
					instance.prize = source.ReadUInt64();
					continue;
				}
				if (num == 3)
				{
					//
					// Encode the provided instance or create new instance
					//
					if (instance == null)
					{
						dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry value2 = new dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry();
						ProtoBuf.ProtoReader.NoteObject(value2, source);
						instance = value2;
					}
					//
					// Strongly typed assignment 
					//
					instance.amount = source.ReadUInt64();
					continue;
				}
				//
				// Encode the provided instance or create new instance
				//
				if (instance == null)
				{
					dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry value3 = new dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry();
					ProtoBuf.ProtoReader.NoteObject(value3, source);
					instance = value3;
				}
				//
				// Defer to DTO implementation of IExtensible
				//
				source.AppendExtensionData(instance);
				continue;
			}
			//
			// Encode the provided instance or create new instance
			//
			if (instance == null)
			{
				// Field 1 ends up here, and grade is read as an unsigned 32-bit varint.
				dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry value4 = new dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry();
				ProtoBuf.ProtoReader.NoteObject(value4, source);
				instance = value4;
			}
			//
			// Strongly typed assignment 
			//
			instance.grade = source.ReadUInt32();
		}
		//
		// Encode the provided instance or create new instance
		//
		if (instance == null)
		{
			// Empty input yields a RewardEntry with all three numbers at their defaults.
			dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry value5 = new dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_ACK_PACKET.RaffleTicketCfg.RewardEntry();
			ProtoBuf.ProtoReader.NoteObject(value5, source);
			instance = value5;
		}
		return instance;
	}

	/// <summary>
	/// Writes the book request: transaction_id is always written as field 1, even when 0, followed
	/// by any extension data.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_REQ_PACKET instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_REQ_PACKET))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_REQ_PACKET), instance.GetType());
		}
		uint transaction_id = instance.transaction_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteUInt32(transaction_id, dest);
		//
		// Serialize extension data
		//
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads the book request. Field 1 is its only known field, every other number goes to
	/// extension data, and the result is never null.
	/// </summary>
	private static dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_REQ_PACKET Read(dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_REQ_PACKET instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			//
			// Switch on struct discriminator
			//
			if (num != 1)
			{
				//
				// Encode the provided instance or create new instance
				//
				if (instance == null)
				{
					dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_REQ_PACKET value = new dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_REQ_PACKET();
					ProtoBuf.ProtoReader.NoteObject(value, source);
					instance = value;
				}
				//
				// Defer to DTO implementation of IExtensible
				//
				source.AppendExtensionData(instance);
				continue;
			}
			//
			// Encode the provided instance or create new instance
			//
			if (instance == null)
			{
				// Field 1 ends up here and sets transaction_id; if the field repeats, the last
				// value wins.
				dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_REQ_PACKET value2 = new dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_REQ_PACKET();
				ProtoBuf.ProtoReader.NoteObject(value2, source);
				instance = value2;
			}
			//
			// Strongly typed assignment 
			//
			instance.transaction_id = source.ReadUInt32();
		}
		//
		// Encode the provided instance or create new instance
		//
		if (instance == null)
		{
			dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_REQ_PACKET value3 = new dranotra.ARCACLIENT_RAFFLE_TICKET_BOOK_REQ_PACKET();
			ProtoBuf.ProtoReader.NoteObject(value3, source);
			instance = value3;
		}
		return instance;
	}

	/// <summary>
	/// Writes the reward acknowledgement in this order: transaction_id as field 1, result as field
	/// 2 through a fixed wire-value table, raffle_ticket as nested field 3 only when non-null, then
	/// extension data.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET), instance.GetType());
		}
		uint transaction_id = instance.transaction_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteUInt32(transaction_id, dest);
		dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode result = instance.result;
		// The field-2 header is emitted before the switch. If result matches no case,
		// ThrowEnumException raises an error after that header is already in dest.
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		// The wire value comes only from this table: REQ_SUCCESS is 1, REQ_FAIL is 128, and the
		// three specific failures are 129, 130 and 131. The reader below holds the inverse table,
		// and both must list the same pairs.
		switch (result)
		{
		case dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode.REQ_SUCCESS:
			ProtoBuf.ProtoWriter.WriteInt32(1, dest);
			break;
		case dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode.REQ_FAIL:
			ProtoBuf.ProtoWriter.WriteInt32(128, dest);
			break;
		case dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode.REQ_FAIL_INVAILD_RAFFLE_TICKET_ID:
			ProtoBuf.ProtoWriter.WriteInt32(129, dest);
			break;
		case dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode.REQ_FAIL_ALREADY_REWARDED:
			ProtoBuf.ProtoWriter.WriteInt32(130, dest);
			break;
		case dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode.REQ_FAIL_HAVE_NO_REWARD:
			ProtoBuf.ProtoWriter.WriteInt32(131, dest);
			break;
		default:
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, result);
			break;
		}
		dranotra.RaffleTicket raffle_ticket = instance.raffle_ticket;
		// A null raffle_ticket leaves out field 3 entirely. When field 3 is absent, the reader
		// leaves raffle_ticket as it was.
		if (raffle_ticket != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			//
			// Encode struct payload through direct static Read/Write invocation
			//
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(raffle_ticket, dest);
			Write(raffle_ticket, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		//
		// Serialize extension data
		//
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads the reward acknowledgement: field 1 is transaction_id, field 2 is the result code,
	/// field 3 is the nested RaffleTicket, and anything else is extension data. A null instance is
	/// created on the first field or at the end.
	/// </summary>
	private static dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET Read(dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			//
			// Switch on struct discriminator
			//
			if (num != 1)
			{
				if (num == 2)
				{
					//
					// Encode the provided instance or create new instance
					//
					if (instance == null)
					{
						dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET value = new dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET();
						ProtoBuf.ProtoReader.NoteObject(value, source);
						instance = value;
					}
					dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET arg = instance;
					// The raw int32 is translated case by case. For example, 130 becomes
					// REQ_FAIL_ALREADY_REWARDED. A value such as 2 matches no case and goes to
					// ThrowEnumException.
					int num2 = source.ReadInt32();
					dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode arg2 = default(dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode);
					//
					// Strongly typed assignment 
					//
					switch (num2)
					{
					case 1:
						arg2 = dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode.REQ_SUCCESS;
						break;
					case 128:
						arg2 = dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode.REQ_FAIL;
						break;
					case 129:
						arg2 = dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode.REQ_FAIL_INVAILD_RAFFLE_TICKET_ID;
						break;
					case 130:
						arg2 = dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode.REQ_FAIL_ALREADY_REWARDED;
						break;
					case 131:
						arg2 = dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode.REQ_FAIL_HAVE_NO_REWARD;
						break;
					default:
						source.ThrowEnumException(typeof(dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode), num2);
						break;
					}
					// result is assigned only after the switch, so an unrecognised number reaches
					// ThrowEnumException before anything is stored.
					arg.result = arg2;
					continue;
				}
				if (num == 3)
				{
					//
					// Encode the provided instance or create new instance
					//
					if (instance == null)
					{
						dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET value2 = new dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET();
						ProtoBuf.ProtoReader.NoteObject(value2, source);
						instance = value2;
					}
					dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET arg3 = instance;
					dranotra.RaffleTicket raffle_ticket = instance.raffle_ticket;
					//
					// Encode struct payload through direct static Read/Write invocation
					//
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					// The existing raffle_ticket is passed in so a repeated field 3 merges into
					// it. The reference is replaced only when the nested Read returns non-null.
					dranotra.RaffleTicket raffleTicket = Read(raffle_ticket, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					//
					// Strongly typed assignment 
					//
					if (raffleTicket != null)
					{
						arg3.raffle_ticket = raffleTicket;
					}
					continue;
				}
				//
				// Encode the provided instance or create new instance
				//
				if (instance == null)
				{
					dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET value3 = new dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET();
					ProtoBuf.ProtoReader.NoteObject(value3, source);
					instance = value3;
				}
				//
				// Defer to DTO implementation of IExtensible
				//
				source.AppendExtensionData(instance);
				continue;
			}
			//
			// Encode the provided instance or create new instance
			//
			if (instance == null)
			{
				dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET value4 = new dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET();
				ProtoBuf.ProtoReader.NoteObject(value4, source);
				instance = value4;
			}
			//
			// Strongly typed assignment 
			//
			instance.transaction_id = source.ReadUInt32();
		}
		//
		// Encode the provided instance or create new instance
		//
		if (instance == null)
		{
			dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET value5 = new dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET();
			ProtoBuf.ProtoReader.NoteObject(value5, source);
			instance = value5;
		}
		return instance;
	}

	/// <summary>
	/// Writes a bare eResultCode as field 1, using the same wire table as the packet writer. It is
	/// a single varint field with no sub-item wrapper.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode instance, ProtoBuf.ProtoWriter dest)
	{
		dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode eResultCode = instance;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		switch (eResultCode)
		{
		case dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode.REQ_SUCCESS:
			ProtoBuf.ProtoWriter.WriteInt32(1, dest);
			break;
		case dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode.REQ_FAIL:
			ProtoBuf.ProtoWriter.WriteInt32(128, dest);
			break;
		case dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode.REQ_FAIL_INVAILD_RAFFLE_TICKET_ID:
			ProtoBuf.ProtoWriter.WriteInt32(129, dest);
			break;
		case dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode.REQ_FAIL_ALREADY_REWARDED:
			ProtoBuf.ProtoWriter.WriteInt32(130, dest);
			break;
		case dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode.REQ_FAIL_HAVE_NO_REWARD:
			ProtoBuf.ProtoWriter.WriteInt32(131, dest);
			break;
		default:
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, eResultCode);
			break;
		}
	}

	/// <summary>
	/// Reads a bare eResultCode. The instance parameter is not used: the next int32 is read and
	/// mapped back through the table. The method reads no field header itself, so the caller must
	/// already have consumed it.
	/// </summary>
	private static dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode Read(dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode instance, ProtoBuf.ProtoReader source)
	{
		// default is only the starting value. Every recognised number overwrites it, and
		// unrecognised numbers go to ThrowEnumException.
		dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode result = default(dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode);
		int num = source.ReadInt32();
		//
		// Strongly typed assignment 
		//
		switch (num)
		{
		case 1:
			result = dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode.REQ_SUCCESS;
			break;
		case 128:
			result = dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode.REQ_FAIL;
			break;
		case 129:
			result = dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode.REQ_FAIL_INVAILD_RAFFLE_TICKET_ID;
			break;
		case 130:
			result = dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode.REQ_FAIL_ALREADY_REWARDED;
			break;
		case 131:
			result = dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode.REQ_FAIL_HAVE_NO_REWARD;
			break;
		default:
			source.ThrowEnumException(typeof(dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_ACK_PACKET.eResultCode), num);
			break;
		}
		return result;
	}

	/// <summary>
	/// Writes the reward request: transaction_id as field 1 (uint32) and raffle_ticket_id as field
	/// 2 (uint64). Both are always written, even when zero, followed by extension data.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_REQ_PACKET instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_REQ_PACKET))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_REQ_PACKET), instance.GetType());
		}
		uint transaction_id = instance.transaction_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteUInt32(transaction_id, dest);
		ulong raffle_ticket_id = instance.raffle_ticket_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteUInt64(raffle_ticket_id, dest);
		//
		// Serialize extension data
		//
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads the reward request: field 1 is transaction_id, field 2 is raffle_ticket_id, and
	/// anything else is extension data. A fresh request is returned for empty input.
	/// </summary>
	private static dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_REQ_PACKET Read(dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_REQ_PACKET instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			//
			// Switch on struct discriminator
			//
			if (num != 1)
			{
				if (num == 2)
				{
					//
					// Encode the provided instance or create new instance
					//
					if (instance == null)
					{
						dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_REQ_PACKET value = new dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_REQ_PACKET();
						ProtoBuf.ProtoReader.NoteObject(value, source);
						instance = value;
					}
					//
					// Strongly typed assignment 
					//
					instance.raffle_ticket_id = source.ReadUInt64();
					continue;
				}
				//
				// Encode the provided instance or create new instance
				//
				if (instance == null)
				{
					dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_REQ_PACKET value2 = new dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_REQ_PACKET();
					ProtoBuf.ProtoReader.NoteObject(value2, source);
					instance = value2;
				}
				//
				// Defer to DTO implementation of IExtensible
				//
				source.AppendExtensionData(instance);
				continue;
			}
			//
			// Encode the provided instance or create new instance
			//
			if (instance == null)
			{
				// Field 1 ends up here and sets transaction_id.
				dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_REQ_PACKET value3 = new dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_REQ_PACKET();
				ProtoBuf.ProtoReader.NoteObject(value3, source);
				instance = value3;
			}
			//
			// Strongly typed assignment 
			//
			instance.transaction_id = source.ReadUInt32();
		}
		//
		// Encode the provided instance or create new instance
		//
		if (instance == null)
		{
			dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_REQ_PACKET value4 = new dranotra.ARCACLIENT_RAFFLE_TICKET_REWARD_REQ_PACKET();
			ProtoBuf.ProtoReader.NoteObject(value4, source);
			instance = value4;
		}
		return instance;
	}

	/// <summary>
	/// Writes the device-registration acknowledgement: transaction_id as field 1, result as field 2
	/// through its own wire table, then optional string fields 3 and 4, then extension data.
	/// </summary>
	private static void Write(dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET), instance.GetType());
		}
		uint transaction_id = instance.transaction_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteUInt32(transaction_id, dest);
		dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET.eResult result = instance.result;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		// This table differs from the raffle result codes: RP_OK is 0, RP_ERROR is 1,
		// RP_ERROR_SOCKET_TIMEOUT is 1000 and RP_ERROR_UNKNOWN is 9999. Any other value raises an
		// error after the field-2 header has been written.
		switch (result)
		{
		case dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET.eResult.RP_OK:
			ProtoBuf.ProtoWriter.WriteInt32(0, dest);
			break;
		case dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET.eResult.RP_ERROR:
			ProtoBuf.ProtoWriter.WriteInt32(1, dest);
			break;
		case dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET.eResult.RP_ERROR_SOCKET_TIMEOUT:
			ProtoBuf.ProtoWriter.WriteInt32(1000, dest);
			break;
		case dranotra.ARCACLIENT_REGISTER_DEVICE_ACK_PACKET.eResult.RP_ERROR_UNKNOWN:
			ProtoBuf.ProtoWriter.WriteInt32(9999, dest);
			break;
		default:
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, result);
			break;
		}
		// A string field is written only when its Specified flag is set and its value is non-null,
		// so a set flag with a null string still leaves out field 3. Strings are length-delimited
		// fields written by WriteString.
		if (instance.error_noSpecified)
		{
			string error_no = instance.error_no;
			if (error_no != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(error_no, dest);
			}
		}
		// error_text follows the same two-step check as error_no and is written as field 4.
		if (instance.error_textSpecified)
		{
			string error_text = instance.error_text;
			if (error_text != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(error_text, dest);
			}
		}
		//
		// Serialize extension data
		//
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
}
