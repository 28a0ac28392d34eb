// Stands in for the game server's account store: the one account the game server stand-in keeps in
// memory, with the game config it hands out. What it names exists in the shipped tables
// (003_f/data): the skills in LMHSkill.csv, the weapons (101-104) and the enchant stone (10000) in
// LMHItem.csv, the characters' classes in ArcaCharacter.Class. The later screens' data (quests,
// achievements, raffle tickets, boss stages, events) are plain lists that their handler files fill;
// a handler file may add its own fields in a partial part of this class.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using dranotra;
using f;

public partial class GameServerAccount
{
	public const string DEFAULT_LOGIN = "player@local";
	public const string DEFAULT_PASSWORD = "pass1234";

	// Login: the login name and password hash as the client sends them (PANetwork_Login.RequestLogin).
	public string LoginName;
	public string PasswordHash;
	public int WrongPasswordCount;
	public string CaptchaKey;
	public string CaptchaText;
	// The QQ id token login accepts: the setting QQ_ID, as the QQ sign-in stand-in reads it.
	public string QQId = Environment.GetEnvironmentVariable("QQ_ID") ?? "20001";

	// The account and its session (ArcaAccount).
	public string UserId = "10001";
	public string UserName = "player";
	public string Session;
	public string SessionSecret;
	public DateTime ExpireAt;
	public string DeviceToken;

	// Game config.
	public HuntingConfig HuntingConfig = new HuntingConfig { hunting_point_per_second = 600, mana_point_per_second = 2300, max_boss_combat_win_prob = 9500, mana_point_cost_per_teleport = 100000, mana_point_cost_per_blessed_teleport = 400000 };
	public EnchantmentConfig EnchantmentConfig = new EnchantmentConfig { durability_penalty = 3 };
	public uint MaxInventorySize = 100;
	public uint ManaCostPerTamGame = 50000;
	public List<Notice> Notices = new List<Notice> { new Notice { notice_id = 1, text = "Game server stand-in", url = string.Empty, notice_end_time = 4102444800 } };

	// Characters, grade, crystals, hunting info, tam.
	public List<ArcaCharacter> Characters = new List<ArcaCharacter>
	{
		new ArcaCharacter { arca_character_id = 1001, world_id = 1, name = "Aren", game_class = ArcaCharacter.Class.KNIGHT, level = 10, gender = ArcaCharacter.Gender.MALE },
		new ArcaCharacter { arca_character_id = 1002, world_id = 1, name = "Lyra", game_class = ArcaCharacter.Class.MAGICIAN, level = 8, gender = ArcaCharacter.Gender.FEMALE },
	};
	public ArcaAccountGrade Grade = new ArcaAccountGrade { grade = 3, exp = 120, exp_for_next_grade = 500, max_mana_point = 500000 };
	public ulong Crystals = 150;
	public List<HuntingInfo> HuntingInfos = new List<HuntingInfo>
	{
		new HuntingInfo { arca_character_id = 1001, hunting_point = 250000, mana_point = 300000, last_evaluation_time = DateTimeOffset.UtcNow.ToUnixTimeSeconds(), perfect_gems = 2 },
		new HuntingInfo { arca_character_id = 1002, hunting_point = 120000, mana_point = 200000, last_evaluation_time = DateTimeOffset.UtcNow.ToUnixTimeSeconds(), perfect_gems = 0 },
	};
	public ulong Tam = 12000;

	// Inventory: two weapons (one equipped) and enchant stones. Each item the server makes carries
	// its EXP of the item table (003_f/data/LMHItem.csv) as the exp it gives as a material.
	public InventoryInfo Inventory = new InventoryInfo();
	static readonly LMHDataTable_Item ItemTable = GameServer.LoadTable(new LMHDataTable_Item(), "LMHItem.csv");

	public static ulong EnchantItemExp(uint uiNameId)
	{
		LMHDataTable_Item.LMHItemData data = ItemTable.GetItemData(uiNameId);
		return data == null ? 0 : (ulong)data.m_EXP;
	}

	// Skills, one per skill group (the group's current step; a learned one carries its next step's
	// price, an unlearned one its own), and the user setting.
	public List<SkillInfo> Skills = new List<SkillInfo>
	{
		new SkillInfo { skill_id = 1, prev_skill_id = 0, next_skill_id = 0, account_grade = 1, crystal = 0, training_book = 0, is_learned = true },
		new SkillInfo { skill_id = 20, prev_skill_id = 0, next_skill_id = 21, account_grade = 1, crystal = 20, training_book = 2, is_learned = true },
		new SkillInfo { skill_id = 30, prev_skill_id = 0, next_skill_id = 0, account_grade = 1, crystal = 10, training_book = 1, is_learned = false },
		new SkillInfo { skill_id = 40, prev_skill_id = 0, next_skill_id = 0, account_grade = 1, crystal = 10, training_book = 1, is_learned = false },
		new SkillInfo { skill_id = 50, prev_skill_id = 0, next_skill_id = 0, account_grade = 1, crystal = 10, training_book = 1, is_learned = false },
		new SkillInfo { skill_id = 60, prev_skill_id = 0, next_skill_id = 0, account_grade = 1, crystal = 10, training_book = 1, is_learned = false },
	};
	public UserSetting UserSetting = new UserSetting { equip_weapon = 5001, last_skill_set_index = 0, is_auto_attack = false, latest_boss_stage_id = 1 };

	// The later screens' data, filled by their handler files.
	public List<Quest> Quests = NewQuests();
	public List<Achievement> Achievements = NewAchievements();
	public List<RaffleTicket> RaffleTickets = NewRaffleTickets();
	public List<BossStageInfo> BossStages = DefaultBossStages();
	public List<Event> Events = NewEvents();

	// Account exp (boss stage and quest rewards) goes to the grade: a full grade's exp raises it.
	public void AddExp(ulong ulExp)
	{
		Grade.exp += ulExp;
		if (Grade.exp >= Grade.exp_for_next_grade)
		{
			Grade.exp -= Grade.exp_for_next_grade;
			Grade.grade++;
		}
	}

	// The login name and password (up to 16 characters) go through the client's own formula.
	public GameServerAccount(string strLoginName, string strPassword)
	{
		strLoginName = strLoginName.ToLower();
		if (strPassword.Length > 16)
		{
			strPassword = strPassword.Substring(0, 16);
		}

		LoginName = Encode(strLoginName);
		PasswordHash = Encode(Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes(strLoginName + PartitionEditor.OpenAspect(27538) + strPassword))));

		Inventory.equipment_list.Add(new ItemInfo { item_id = 5001, name_id = 101, item_level = 1, amount = 1, enchant_item_exp = EnchantItemExp(101), body_parts = ItemInfo.BodyParts.RIGHT_HAND_HOLD, durability = 100, max_durability = 100, enchantment_level = 0, is_enchantable = true, inventory_type = ItemInfo.eInventoryType.INVEN_EQUIPMENT, selling_price = 10, is_lock = false });
		Inventory.equipment_list.Add(new ItemInfo { item_id = 5002, name_id = 103, item_level = 3, amount = 1, enchant_item_exp = EnchantItemExp(103), body_parts = ItemInfo.BodyParts.NOT_EQUIPED, durability = 100, max_durability = 100, enchantment_level = 0, is_enchantable = true, inventory_type = ItemInfo.eInventoryType.INVEN_EQUIPMENT, selling_price = 30, is_lock = false });
		Inventory.supply_list.Add(new ItemInfo { item_id = 6001, name_id = 10000, item_level = 1, amount = 5, enchant_item_exp = EnchantItemExp(10000), body_parts = ItemInfo.BodyParts.NOT_EQUIPED, inventory_type = ItemInfo.eInventoryType.INVEN_SUPPLY, selling_price = 1 });

		for (uint i = 0; i < 3; i++)
		{
			UserSetting.skill_set_list.Add(new SkillSet { set_index = i, set_1 = 1, set_2 = 20, set_3 = 0 });
		}
	}

	// PANetwork_Login.EncryptString: UTF-8 XORed with the client's 16-byte key (never filled there,
	// so all zero), then Base64.
	static string Encode(string strText)
	{
		byte[] xorKey = new byte[16];
		byte[] bytes = Encoding.UTF8.GetBytes(strText);
		for (int i = 0; i < bytes.Length; i++)
		{
			bytes[i] = (byte)(bytes[i] ^ xorKey[i % 16]);
		}
		return Convert.ToBase64String(bytes);
	}

	// A new session for a login or refresh, valid for 30 days.
	public void NewSession()
	{
		Session = Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
		SessionSecret = Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
		ExpireAt = DateTime.UtcNow.AddDays(30);
	}

	// Whether a request's session is the account's live one.
	public bool IsSession(string strSession)
	{
		return Session != null && strSession == Session;
	}

	public ArcaAccount AccountInfo()
	{
		return new ArcaAccount { user_id = UserId, user_name = UserName, session = Session, session_secret = SessionSecret, expire_at = new DateTimeOffset(ExpireAt).ToUnixTimeSeconds().ToString() };
	}
}
