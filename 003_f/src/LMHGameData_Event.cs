using System;
using System.Collections.Generic;

/// <summary>
/// 이벤트 데이터
/// </summary>
public class LMHGameData_Event
{
    #region 종류

    /// <summary>
    /// 종류
    /// </summary>
    public enum Contents
    {
        /// <summary>
        /// BEGIN occupies index 0 and END is used as the length of the per-schedule flag array, so
        /// new contents must go between BEGIN and END to get a flag slot.
        /// </summary>
        BEGIN,
        BOSS_STAGE,                         // 보스전
        RAFFLE_TICKET,                      // 상점: 래플 티켓
        END,
    }

    #endregion

    #region 기본
    /// <summary>
    /// 기본 구조체
    /// </summary>
    public class EventData
    {
        // 변수
        private dranotra.EventEffect.eEventEffectType m_effectType;

        #region 생성자

        /// <summary>
        /// 기본 생성자
        /// </summary>
        public EventData()
        {
            m_effectType = dranotra.EventEffect.eEventEffectType.NONE;
        }

        /// <summary>
        /// 생성자
        /// </summary>
        public EventData(dranotra.EventEffect.eEventEffectType type)
        {
            m_effectType = type;
        }
        #endregion

        #region 프로퍼티

        /// <summary>
        /// 이펙트 종류
        /// </summary>

        public dranotra.EventEffect.eEventEffectType EffectType
        { 
            get { return m_effectType; }
        }
        #endregion
    }
    #endregion

    #region 상점: 래플 티켓
    /// <summary>
    /// 상점: 래플 티켓
    /// </summary>
    public class RaffleTicketData :
        EventData
    {
        /// <summary>
        /// 확장 구조체
        /// </summary>
        public class ExtendData
        {
            // 정의되지 않은 보석값
            public static UInt64 UNDEFINED_AMOUNT = 0;

            // 변수
            private uint m_grade;                       // 등급
            private UInt64 m_originAmount;              // 원래의 보석 개수
            private UInt64 m_eventAmount;               // 이벤트 보석 개수

            #region 생성자
            /// <summary>
            /// 생성자
            /// </summary>
            public ExtendData(uint grade, UInt64 originAmount, UInt64 eventAmount)
            {
                m_grade = grade;
                m_originAmount = originAmount;
                m_eventAmount = eventAmount;
            }
            #endregion

            #region 프로퍼티

            /// <summary>
            /// 등급
            /// </summary>
            public uint Grade
            { 
                get { return m_grade; }
            }

            /// <summary>
            /// 원래의 보석 개수
            /// </summary>
            public UInt64 OriginAmount
            { 
                get { return m_originAmount; }
            }

            /// <summary>
            /// 이벤트 보석 개수
            /// </summary>
            public UInt64 EventAmount
            { 
                get { return m_eventAmount; }
            }
            #endregion
        }

        // 변수
        private uint m_multiple;
        /// <summary>
        /// Rebuilt from copies in each constructor, so the caller's list is not retained.
        /// </summary>
        private List<ExtendData> m_extendList = new List<ExtendData>();

        #region  생성자
        /// <summary>
        /// 생성자
        /// </summary>
        public RaffleTicketData()
        {
            m_multiple = 0;
        }

        /// <summary>
        /// 생성자
        /// </summary>
        public RaffleTicketData(dranotra.EventEffect.eEventEffectType type, uint multiple, List<dranotra.RaffleTicketEvent.ExtendData> extendDataList) :
            base (type)
        {
            m_multiple = multiple;

            // 등급별 데이터 리스트를 만든다.
            foreach (var extend in extendDataList)
            {
                // 리스트에 설정
                ExtendData newData = new ExtendData(extend.grade, extend.original_amount, extend.event_amount);
                m_extendList.Add(newData);
            }
        }

        /// <summary>
        /// 생성자
        /// </summary>
        public RaffleTicketData(dranotra.EventEffect.eEventEffectType type, uint multiple, List<ExtendData> extendList) :
            base (type)
        {
            m_multiple = multiple;

            // 등급별 데이터 리스트를 만든다.
            foreach (var extend in extendList)
            {
                // 리스트에 설정
                ExtendData newData = new ExtendData(extend.Grade, extend.OriginAmount, extend.EventAmount);
                m_extendList.Add(newData);
            }
        }
        #endregion

        #region 프로퍼티

        /// <summary>
        /// 배수
        /// </summary>
        public uint Multiple
        { 
            get { return m_multiple; }
        }

        /// <summary>
        /// 확장 리스트
        /// </summary>
        public List<ExtendData> ExtendList
        { 
            get { return m_extendList; }
        }
        #endregion

        #region public 메서드

        /// <summary>
        /// 원래의 보석값 찾기
        /// </summary>
        public UInt64 FindOriginAmount(uint grade)
        {
            // 해당 등급에 대한 데이터 찾기
            var findData = m_extendList.Find(x => x.Grade == grade);

            // 만져지는 보석 개수 리턴
            if (findData != null)
                return findData.OriginAmount;

            // Returned when no entry has the given grade; with duplicate grades only the first
            // entry is used.
            return ExtendData.UNDEFINED_AMOUNT;
        }

        /// <summary>
        /// 이벤트 보석값 찾기
        /// </summary>
        public UInt64 FindEventAmount(uint grade)
        {
            // 해당 등급에 대한 데이터 찾기
            var findData = m_extendList.Find(x => x.Grade == grade);

            // 만져지는 보석 개수 리턴
            if (findData != null)
                return findData.EventAmount;

            return ExtendData.UNDEFINED_AMOUNT;
        }
        #endregion
    }
    #endregion

    #region 보스 스테이지
    /// <summary>
    /// 보스 스테이지
    /// </summary>
    public class BossStageData :
        EventData
    {
        /// <summary>
        /// 확장 구조체
        /// </summary>
        public class ExtendData
        {
            // 변수
            private uint m_bossStageId;             // 보스전 ID
            private UInt64 m_originMana;            // 원래의 마나
            private UInt64 m_eventMana;             // 이벤트 마나

            #region 생성자
            /// <summary>
            /// 생성자
            /// </summary>
            public ExtendData(uint bossStageId, UInt64 originMana, UInt64 eventMana)
            {
                m_bossStageId = bossStageId;
                m_originMana = originMana;
                m_eventMana = eventMana;
            }
            #endregion

            #region 프로퍼티

            /// <summary>
            /// 보스 스테이지 ID
            /// </summary>
            public uint BossStageID
            { 
                get { return m_bossStageId; }
            }

            /// <summary>
            /// 원래의 마나값
            /// </summary>
            public UInt64 OrignMana
            { 
                get { return m_originMana; }
            }

            /// <summary>
            /// 이벤트 마나값
            /// </summary>
            public UInt64 EventMana
            { 
                get { return m_eventMana; }
            }
            #endregion
        }
        // 정의되지 않은 마나값
        public static uint UNDEFINED_MANA_POINT = 0;

        // 변수
        private dranotra.BossStageEvent.eStageMode m_mode;          // 모드
        private uint m_bonusPercent;                            // 마나 추가 퍼센티지
        private List<ExtendData> m_extendList = new List<ExtendData>();

        #region 생성자
        /// <summary>
        /// 생성자
        /// </summary>
        public BossStageData()
        {
            m_mode = dranotra.BossStageEvent.eStageMode.NONE;
            m_bonusPercent = 0;
        }

        /// <summary>
        /// 생성자
        /// </summary>
        public BossStageData(dranotra.EventEffect.eEventEffectType type, dranotra.BossStageEvent.eStageMode mode, uint bonusPercent, List<dranotra.BossStageEvent.ExtendData> extendDataList) :
            base (type)
        {
            m_mode = mode;
            m_bonusPercent = bonusPercent;

            // 확장 데이터를 만든다.
            foreach (var extend in extendDataList)
            {
                // 리스트에 설정
                ExtendData newData = new ExtendData(extend.boss_stage_id, extend.original_mana, extend.event_mana);
                m_extendList.Add(newData);
            }
        }
        #endregion

        #region 프로퍼티

        /// <summary>
        /// 모드
        /// </summary>
        public dranotra.BossStageEvent.eStageMode Mode
        { 
            get { return m_mode; }
        }

        /// <summary>
        /// 보너스 퍼센티지
        /// </summary>
        public uint BonusPercent
        { 
            get { return m_bonusPercent; }
        }

        /// <summary>
        /// 확장 리스트
        /// </summary>
        public List<ExtendData> ExtendList
        { 
            get { return m_extendList; }
        }
        #endregion

        #region public 메서드
        /// <summary>
        /// 원래의 마나값 찾기
        /// </summary>
        public UInt64 FindOriginMana(uint bossStageID)
        {
            // 해당 보스 스테이지에 대한 데이터 찾기
            var findData = m_extendList.Find(x => x.BossStageID == bossStageID);

            // 마나값 리턴
            if (findData != null)
                return findData.OrignMana;

            // Only the first entry for a stage ID is consulted.
            return UNDEFINED_MANA_POINT;
        }

        /// <summary>
        /// 이벤트 마나값 찾기
        /// </summary>
        public UInt64 FindEventMana(uint bossStageID)
        {
            // 해당 보스 스테이지에 대한 데이터 찾기
            var findData = m_extendList.Find(x => x.BossStageID == bossStageID);

            // 마나값 리턴
            if (findData != null)
                return findData.EventMana;

            return UNDEFINED_MANA_POINT;
        }
        #endregion
    }
    #endregion

    #region 일정
    /// <summary>
    /// 일정
    /// </summary>
    public class Schedule
    {
        // 변수
        private UInt64 m_StartUnixTime;
        private UInt64 m_EndUnixTime;
        private DateTime m_StartDateTime;
        private DateTime m_EndDateTime;
        /// <summary>
        /// Sized by Contents.END, so indices 0 to END-1 are valid; BEGIN's slot at index 0 is never
        /// set by the shown conversions.
        /// </summary>
        private bool[] m_ContentsFlags = new bool [(int)Contents.END];
        private List<EventData> m_List = new List<EventData>();

        #region 생성자
        /// <summary>
        /// 생성자
        /// </summary>
        public Schedule(UInt64 startUnixTime, UInt64 endUnixTime)
        {
            m_StartUnixTime = startUnixTime;
            m_EndUnixTime = endUnixTime;

            // The unsigned time is cast to long; a value above long.MaxValue would turn negative
            // before conversion.
            m_StartDateTime = PAGameDataManager.instance.UnixtimeToDatetime((long)m_StartUnixTime);
            m_EndDateTime = PAGameDataManager.instance.UnixtimeToDatetime((long)m_EndUnixTime);

            initContentsFlags();
        }
        #endregion

        #region 프로퍼티

        /// <summary>
        /// 시작 Unix Time
        /// </summary>
        public UInt64 StartUnixTime
        { 
            get { return m_StartUnixTime; }
        }

        /// <summary>
        /// 종료 Unix Time
        /// </summary>
        public UInt64 EndUnixTime
        { 
            get { return m_EndUnixTime; }
        }

        /// <summary>
        /// 시작 DateTime
        /// </summary>
        public DateTime StartDateTime
        { 
            get { return m_StartDateTime; }
        }

        /// <summary>
        /// 종료 DateTime
        /// </summary>
        public DateTime EndDateTime
        {
            get { return m_EndDateTime; }
        }

        /// <summary>
        /// 리스트
        /// </summary>
        public List<EventData> List
        { 
            get { return m_List; }
        }
        #endregion

        #region public 메서드
        /// <summary>
        /// 데이터 설정하기
        /// </summary>
        public void InserData(EventData data)
        {
            // 리스트 설정
            m_List.Add(data);

            // 컨텐츠 플래그 갱신
            setContentsFlag(data, true);
        }

        /// <summary>
        /// 데이터 찾기
        /// </summary>
        public EventData FindData(Contents contents)
        {
            // Only the first entry whose effect type matches is returned; if a schedule holds two
            // events of the same type, later ones are not reached through this lookup.
            var findData = m_List.Find(x => x.EffectType == ConvertToArcaEventEffectType(contents));

            return findData;
        }

        /// <summary>
        /// 컨텐츠가 있는지 여부
        /// </summary>
        public bool HasContents(Contents type)
        {
            // Reflects only what InserData has added since construction; flags are never cleared
            // again, as nothing calls setContentsFlag with false.
            return m_ContentsFlags[(int)type];
        }
        #endregion

        #region private 메서드
        /// <summary>
        /// 컨텐츠 플래그들 초기화
        /// </summary>
        private void initContentsFlags()
        {
            for (int i = 0; i < m_ContentsFlags.Length; i++)
            {
                m_ContentsFlags[i] = false;
            }
        }

        /// <summary>
        /// 데이터의 플래그 설정
        /// </summary>
        private void setContentsFlag(EventData data, bool flag)
        {
            // An effect type with no matching Contents converts to END, which equals the array
            // length and is dropped by the index check below.
            int index = (int)ConvertToContents(data.EffectType);
            // Only the upper bound is checked; a negative index would throw.
            setContentsFlag(index, flag);
        }

        /// <summary>
        /// 컨텐츠 플래그 설정
        /// </summary>
        private void setContentsFlag(int index, bool flag)
        {
            // 인덱스 검사
            if (index >= m_ContentsFlags.Length)
                return;

            // 플래그 설정
            m_ContentsFlags[index] = flag;
        }
        #endregion
    }
    #endregion

    // 변수
    private static LMHGameData_Event instance = null;
    /// <summary>
    /// Shared by every MakeData call and returned by reference, so a later call clears the list a
    /// caller may still hold.
    /// </summary>
    private List<Schedule> m_eventDataRoot;
    private Dictionary<dranotra.EventEffect.eEventEffectType, Type> m_dictEventEffectType = new Dictionary<dranotra.EventEffect.eEventEffectType, Type>();

    #region 생성자
    /// <summary>
    /// 생성자
    /// </summary>
    private LMHGameData_Event()
    {
        init();
    }
    #endregion

    #region public 명령
    /// <summary>
    /// 객체 얻어오기
    /// </summary>
    public static LMHGameData_Event GetInstance()
    {
        // Lazily created on first access without locking, so the first call must come from a
        // single thread.
        if (instance == null)
            instance = new LMHGameData_Event();
        return instance;
    }

    /// <summary>
    /// Arca 여려개의 이벤트들을 GameData 데이터형으로
    /// </summary>
    public List<Schedule> MakeData(dranotra.ARCACLIENT_EVENT_LIST_ACK_PACKET packet)
    {
        // 데이터 초기화
        initEventDataRoot();

        // 각각의 Arca 일정을 순회한다.
        foreach (var eventData in packet.events)
        {
            // 값 Debug 확인
            if (eventData.is_activatedSpecified)
            {
                Debug.Log("일정 --> " + "is_activated:: " + eventData.is_activated);
            }

            // 일정을 하나 만든다.
            Schedule schedule = new Schedule(eventData.utc_start_unix_time, eventData.utc_end_unix_time);

            // 이벤트 이펙트 리스트를 순회한다.
            foreach (var eventEffect in eventData.event_effects)
            {
                // GameData 이벤트 데이터를 만든다.
                EventData gameData = protoDataToData(eventEffect);
                // protoDataToData returns null for effects without raw data or of an unhandled
                // type; such effects are skipped.
                if (gameData == null)
                    continue;
                schedule.InserData(gameData);
            }

            // 리스트에 설정
            m_eventDataRoot.Add(schedule);
        }

        // The same list instance is returned each time; callers that keep it see it emptied and
        // refilled by the next MakeData.
        return m_eventDataRoot;
    }

    /// <summary>
    /// GameData 이벤트 데이터를 Proto 형식의 바이트 스트림으로 만들기
    /// </summary>
    public byte[] DataToStream(EventData data)
    {
        // Proto 데이터 만들기
        var proto = dataToProtoData(data);
        // Null when the effect type is not boss stage or raffle ticket, or when the object's
        // runtime class does not match its effect type.
        if (proto == null)
            return null;

        // 바이트 스트림으로 만든다.
        return protoDataToStream(data.EffectType, proto);
    }
    #endregion

    #region private 명령
    /// <summary>
    /// 초기화
    /// </summary>
    private void init()
    {
        // Arca 이펙트 타입에 따른 변환 타입 정의

        // 없음
        m_dictEventEffectType.Add(dranotra.EventEffect.eEventEffectType.NONE, typeof(dranotra.NoneEvent));

        // 보스 스테이지
        m_dictEventEffectType.Add(dranotra.EventEffect.eEventEffectType.BOSS_STAGE, typeof(dranotra.BossStageEvent));

        // 상점 래플 티켓
        m_dictEventEffectType.Add(dranotra.EventEffect.eEventEffectType.RAFFLE_TICKET, typeof(dranotra.RaffleTicketEvent));
    }

    /// <summary>
    /// 이벤트 데이터 초기화
    /// </summary>
    private void initEventDataRoot()
    {
        // 생성
        if (m_eventDataRoot == null)
        {
            m_eventDataRoot = new List<Schedule>();
        }
        // 초기화
        else
        {
            // Cleared rather than recreated so the list reference handed out earlier stays the
            // same object.
            m_eventDataRoot.Clear();
        }
    }

    /// <summary>
    /// Proto 이벤트 데이터를 GameData 이벤트 데이터로 만들기
    /// </summary>
    private EventData protoDataToData(dranotra.EventEffect protoData)
    {
        // 바이트 스트림이 없으면
        if (!protoData.msg_raw_dataSpecified)
            return null;

        // 이벤트 종류에 맞게 처리
        switch (protoData.type)
        {
            case dranotra.EventEffect.eEventEffectType.BOSS_STAGE:
                // 보스전

                // ProtoBuf Abstraction 객체 만들기
                var protoBossStageEvent = (dranotra.BossStageEvent)streamToProtoData(protoData.type, protoData.msg_raw_data);

                // GameData 형식으로 만들기
                return new BossStageData(
                    protoData.type,
                    protoBossStageEvent.stage_mode,
                    protoBossStageEvent.bonus_percent,
                    protoBossStageEvent.extend_data_list);

            case dranotra.EventEffect.eEventEffectType.RAFFLE_TICKET:
                // 상점: 래플 티켓

                // ProtoBuf Abstraction 객체 만들기
                var protoRaffleTicketEvent = (dranotra.RaffleTicketEvent)streamToProtoData(protoData.type, protoData.msg_raw_data);

                // GameData 형식으로 만들기
                return new RaffleTicketData(
                    protoData.type,
                    protoRaffleTicketEvent.multiple_value,
                    protoRaffleTicketEvent.extend_data_list);

            case dranotra.EventEffect.eEventEffectType.NONE:
                // A NoneEvent carries nothing beyond its type.
                return new EventData(protoData.type);
        }


        // Reached for any unlisted type; the caller still receives null.
        Debug.LogError("정의되지 않은 형식은 처리하지 않습니다.");

        return null;
    }

    /// <summary>
    /// 바이트 스트림을 Proto 데이터로 만들기
    /// </summary>
    private ProtoBuf.IExtensible streamToProtoData(dranotra.EventEffect.eEventEffectType type, byte[] bytes)
    {
        // 메모리 스트림 생성
        using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream())
        {
            // 데이터 옮기기
            memoryStream.Write(bytes, 0, bytes.Length);

            // 위치 시작으로
            memoryStream.Position = 0;

            // 역직렬화
            PASerializer serializer = new PASerializer();
            // The target class comes from the effect type, so the type field and the byte payload
            // must agree.
            ProtoBuf.IExtensible protoData = (ProtoBuf.IExtensible)serializer.Deserialize(memoryStream, null, m_dictEventEffectType[type]);

            return protoData;
        }
    }

    /// <summary>
    /// GameData 이벤트 데이터를 Proto ABS 데이터로 만들기
    /// </summary>
    private ProtoBuf.IExtensible dataToProtoData(EventData data)
    {
        // 이벤트 종류에 맞게 처리
        switch (data.EffectType)
        {
            case dranotra.EventEffect.eEventEffectType.BOSS_STAGE:
                // 보스전

                // 데이터 형식에 맞지 않으면
                var bossStageData = data as BossStageData;
                if (bossStageData == null)
                    return null;

                // 객체 만들기
                var protoBossStageEvent = new dranotra.BossStageEvent();

                // 설정하기
                protoBossStageEvent.stage_mode = bossStageData.Mode;
                // Field values are copied one by one; the GameData object and the proto object
                // share no list instances.
                protoBossStageEvent.bonus_percent = bossStageData.BonusPercent;

                // 확장 리스트 복사
                foreach (var extend in bossStageData.ExtendList)
                {
                    // 확장 데이터 생성
                    dranotra.BossStageEvent.ExtendData newProtoData = new dranotra.BossStageEvent.ExtendData();

                    // 옮기기
                    newProtoData.boss_stage_id = extend.BossStageID;
                    newProtoData.original_mana = extend.OrignMana;
                    newProtoData.event_mana = extend.EventMana;

                    // 리스트에 추가
                    protoBossStageEvent.extend_data_list.Add(newProtoData);
                }

                // 생성된 데이터 리턴
                return protoBossStageEvent;

            // Must stay in step with protoDataToData so a round trip through bytes keeps every
            // field.
            case dranotra.EventEffect.eEventEffectType.RAFFLE_TICKET:
                // 상점: 래플 티켓

                // 데이터 형식에 맞지 않으면
                var raffleTicketData = data as RaffleTicketData;
                if (raffleTicketData == null)
                    return null;

                // 객체 만들기
                var protoRaffleTicketEvent = new dranotra.RaffleTicketEvent();

                // 설정하기
                protoRaffleTicketEvent.multiple_value = raffleTicketData.Multiple;

                // 확장 리스트 복사
                foreach (var extend in raffleTicketData.ExtendList)
                {
                    // 확장 데이터 생성
                    dranotra.RaffleTicketEvent.ExtendData newProtoData = new dranotra.RaffleTicketEvent.ExtendData();

                    // 옮기기
                    newProtoData.grade = extend.Grade;
                    newProtoData.original_amount = extend.OriginAmount;
                    newProtoData.event_amount = extend.EventAmount;

                    // 리스트에 추가
                    protoRaffleTicketEvent.extend_data_list.Add(newProtoData);
                }

                // 생성된 데이터 리턴
                return protoRaffleTicketEvent;
        }

        return null;
    }

    /// <summary>
    /// Proto ABS 데이터를 Proto 바이트 스트림으로 만들기
    /// </summary>
    private byte[] protoDataToStream(dranotra.EventEffect.eEventEffectType type, ProtoBuf.IExtensible protoData)
    {
        // 메모리 스트림 만들기
        using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream())
        {
            // 직렬화기 준비하기
            PASerializer serializer = new PASerializer();

            // 이벤트 종류에 따라 변환하기
            if (type == dranotra.EventEffect.eEventEffectType.RAFFLE_TICKET)
                protoData = protoData as dranotra.RaffleTicketEvent;
            else if (type == dranotra.EventEffect.eEventEffectType.BOSS_STAGE)
                protoData = protoData as dranotra.BossStageEvent;
            else
                return null;

            // 데이터 형식이 맞지 않으면
            if (protoData == null)
                return null;

            // 직렬화
            serializer.Serialize(memoryStream, protoData);

            // 스트림을 바이트 배열로 만들기
            return memoryStream.ToArray();
        }
    }
    #endregion

    #region 유틸리티
    /// <summary>
    /// 일정 데이터를 Arca 컨텐츠 종류로 변환하기
    /// </summary>
    public static dranotra.EventEffect.eEventEffectType ConvertToArcaEventEffectType(Contents contents)
    {
        switch (contents)
        {
            case Contents.BOSS_STAGE:
                return dranotra.EventEffect.eEventEffectType.BOSS_STAGE;

            case Contents.RAFFLE_TICKET:
                return dranotra.EventEffect.eEventEffectType.RAFFLE_TICKET;
        }

        // BEGIN, END and any future contents without a case map to NONE, so FindData for them
        // matches events whose effect type is NONE.
        return dranotra.EventEffect.eEventEffectType.NONE;
    }

    /// <summary>
    /// Arca 이펙트 종류를 일정 컨텐츠 종류로 변환하기
    /// </summary>
    public static Contents ConvertToContents(dranotra.EventEffect.eEventEffectType effectType)
    {
        switch (effectType)
        {
            case dranotra.EventEffect.eEventEffectType.BOSS_STAGE:
                return Contents.BOSS_STAGE;

            case dranotra.EventEffect.eEventEffectType.RAFFLE_TICKET:
                return Contents.RAFFLE_TICKET;
        }

        // END is used as the "no contents" value, which setContentsFlag treats as out of range.
        return Contents.END;
    }
    #endregion
}
