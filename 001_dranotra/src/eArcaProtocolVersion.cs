namespace dranotra
{
    /// <summary>
    /// The protocol version this client speaks. It is not a packet id.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"eArcaProtocolVersion")]
    public enum eArcaProtocolVersion
    {

        [global::ProtoBuf.ProtoEnum(Name=@"eArcaProtocolVersionCurrent", Value=5)]
        eArcaProtocolVersionCurrent = 5
    }

}
