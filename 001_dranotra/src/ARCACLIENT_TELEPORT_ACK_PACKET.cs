using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;
using global::ProtoBuf;
namespace dranotra
{
  
  /// <summary>db:{public} Format:{Protobuf}</summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_TELEPORT_ACK_PACKET")]
  public class ARCACLIENT_TELEPORT_ACK_PACKET : global::ProtoBuf.IExtensible
  {
    /// <summary>트랜잭션 ID</summary>
    private uint _transaction_id;
    
    /// <summary>순간이동 실행 결과를 나타냅니다</summary>
    private ARCACLIENT_TELEPORT_ACK_PACKET.eTeleportResult _result;
    
    /// <summary>보스 전투 입장 시 수립된 전투 정보. 동일한 보스에 도달 가능하도록 설정 되어 있을 경우 동일한 미션 파티원끼리는 완전히 동일합니다.</summary>
    private BossCombatInfo _boss_combat_info;
    
    /// <summary>최대 보유 가능한 앵빙</summary>
    private ulong _tam;
    
    /// <summary>현재 시간(에포크 타임)</summary>
    private long _server_time;
    
    /// <summary>트랜잭션 ID</summary>
    /// <returns>{Field:transaction_id, Type:uint32, IsRequired:True}</returns>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id
    {
      // Echoes the request's value so the reply can be paired with it.
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }
    
    /// <summary>순간이동 실행 결과를 나타냅니다</summary>
    /// <returns>{Field:result, Type:.arca.ARCACLIENT_TELEPORT_ACK_PACKET.eTeleportResult, IsRequired:True}</returns>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ARCACLIENT_TELEPORT_ACK_PACKET.eTeleportResult result
    {
      // Required; an unset result goes out as 0, which matches no eTeleportResult member.
      get { return _result; }
      set { _result = value; }
    }
    
    /// <summary>보스 전투 입장 시 수립된 전투 정보. 동일한 보스에 도달 가능하도록 설정 되어 있을 경우 동일한 미션 파티원끼리는 완전히 동일합니다.</summary>
    /// <returns>{Field:boss_combat_info, Type:BossCombatInfo{!UININT32:INTERNAL_NAME;UINT32:INTERNAL_NAME;UINT32:INTERNAL_NAME;UINT64:INTERNAL_NAME;UINT32:INTERNAL_NAME}, IsRequired:False}</returns>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"boss_combat_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BossCombatInfo boss_combat_info
    {
      // May be null; it is optional and is left off the wire when not set.
      get { return _boss_combat_info; }
      set { _boss_combat_info = value; }
    }
    
    /// <summary>사용자 계정의 HuntingInfo 리스트</summary>
    private readonly global::System.Collections.Generic.List<HuntingInfo> _hunting_info_list = new global::System.Collections.Generic.List<HuntingInfo>();
    
    /// <summary>사용자 계정의 HuntingInfo 리스트</summary>
    /// <returns>{Field:hunting_info_list, Type:HuntingInfo{!UININT32:INTERNAL_NAME;UINT32:INTERNAL_NAME;UINT32:INTERNAL_NAME}, Rule:Repeated}</returns>
    [global::ProtoBuf.ProtoMember(4, Name=@"hunting_info_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HuntingInfo> hunting_info_list
    {
      // Read-only and never null; an empty list means no records were returned.
      get { return _hunting_info_list; }
    }
  
    /// <summary>최대 보유 가능한 앵빙</summary>
    /// <returns>{Field:tam, Type:uint64, IsRequired:True}</returns>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"tam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong tam
    {
      // Required, so it is always sent, even when zero.
      get { return _tam; }
      set { _tam = value; }
    }
    
    /// <summary>현재 시간(에포크 타임)</summary>
    /// <returns>{Field:server_time, Type:int64, IsRequired:True}</returns>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"server_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long server_time
    {
      // Required and always sent; zero means the epoch itself, not "missing".
      get { return _server_time; }
      set { _server_time = value; }
    }
    
    /// <summary>
    /// Keeps fields unknown to this build across a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// There is no zero member, so a default-valued result does not map to any named outcome.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"eTeleportResult")]
    public enum eTeleportResult
    {
      [global::ProtoBuf.ProtoEnum(Name=@"TELEPORT_SUCCESS", Value=1)]
      TELEPORT_SUCCESS = 1,
      /// <summary>
      /// Failures start at 128, above the success value.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"TELEPORT_FAIL", Value=128)]
      TELEPORT_FAIL = 128,
      
      /// <summary>
      /// The more specific failure sits just above the general one; a new failure needs its own
      /// unused number.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"TELEPORT_FAIL_NOT_ENOUGH_MANA", Value=129)]
      TELEPORT_FAIL_NOT_ENOUGH_MANA = 129
    }
	
  }
  
}
