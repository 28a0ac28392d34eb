namespace dranotra
{
    /// <summary>
    /// Result of a shop buy, sell or repair. Success is 1 and the failures start at 128.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"eShopTradeResult")]
    public enum eShopTradeResult
    {

        [global::ProtoBuf.ProtoEnum(Name=@"TRADE_OK", Value=1)]
        TRADE_OK = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGH_CRYSTALS", Value=128)]
        NOT_ENOUGH_CRYSTALS = 128,
            
        [global::ProtoBuf.ProtoEnum(Name=@"SHOP_CLOSED", Value=129)]
        SHOP_CLOSED = 129,
            
        [global::ProtoBuf.ProtoEnum(Name=@"HAVE_NOTPROPER_ITEM_CANTREPAIR", Value=130)]
        HAVE_NOTPROPER_ITEM_CANTREPAIR = 130,
            
        [global::ProtoBuf.ProtoEnum(Name=@"CANT_USE_STORAGE_TO_REPAIR_ITEM", Value=131)]
        CANT_USE_STORAGE_TO_REPAIR_ITEM = 131
    }

}
