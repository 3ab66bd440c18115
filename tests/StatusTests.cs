/*
 * Checks which side each SOME/IP-SD and SOME/IP status byte is sorted to, which SD statuses
 * restart an offer's time to live, and that SOME/IP statuses compare by value.
 */
using Vector.CANalyzer.Ethernet.NetworkMonitor.Collection;
using Xunit;

// SOMEIPNode takes a service as provided when its sender sends a provider status, or when its
// receiver gets a consumer status; the statuses below say which side sends each.
public class StatusTests
{
    /// <summary>
    /// Every listed SD status belongs to exactly one side, so the provider and consumer checks must
    /// give opposite answers.
    /// </summary>
    [Theory]
    [InlineData(ServiceStatusSD.kOffer, true)]
    [InlineData(ServiceStatusSD.kNotification, true)]
    [InlineData(ServiceStatusSD.kSubscribeAck, true)]
    [InlineData(ServiceStatusSD.kSubscribeNack, true)]
    [InlineData(ServiceStatusSD.kOfferStop, true)]
    [InlineData(ServiceStatusSD.kFind, false)]
    [InlineData(ServiceStatusSD.kSubscribe, false)]
    [InlineData(ServiceStatusSD.kSubscribeStop, false)]
    public void ServiceDiscoveryStatusBelongsToOneSide(ServiceStatusSD value, bool sentByProvider)
    {
        // The status is built from a byte, the same way status bytes come out of a message.
        StatusSOMEIPSD status = (StatusSOMEIPSD)(byte)value;

        Assert.Equal(sentByProvider, status.IsProviderNotification());
        Assert.Equal(!sentByProvider, status.IsConsumerNotification());
    }

    /// <summary>
    /// kSubscribeNack and kOfferStop are provider statuses, yet they leave the time to live running
    /// down.
    /// </summary>
    [Theory]
    [InlineData(ServiceStatusSD.kOffer, true)]
    [InlineData(ServiceStatusSD.kSubscribeAck, true)]
    [InlineData(ServiceStatusSD.kNotification, true)]
    [InlineData(ServiceStatusSD.kSubscribeNack, false)]
    [InlineData(ServiceStatusSD.kOfferStop, false)]
    [InlineData(ServiceStatusSD.kFind, false)]
    [InlineData(ServiceStatusSD.kSubscribe, false)]
    [InlineData(ServiceStatusSD.kSubscribeStop, false)]
    public void OnlyWhatShowsTheOfferAliveResetsItsTimeToLive(ServiceStatusSD value, bool resets)
    {
        Assert.Equal(resets, ((StatusSOMEIPSD)(byte)value).AllowResetTTL());
    }

    /// <summary>
    /// Each segment or ack variant must get the same answer as its base status, because
    /// StatusSOMEIP clears those flag bits before it sorts.
    /// </summary>
    [Theory]
    [InlineData(ServiceStatus.kRequest, false)]
    [InlineData(ServiceStatus.kRequestNoReturn, false)]
    [InlineData(ServiceStatus.kRequestSegment, false)]
    [InlineData(ServiceStatus.kRequestNoReturnAck, false)]
    [InlineData(ServiceStatus.kRequestAckSegment, false)]
    [InlineData(ServiceStatus.kNotification, true)]
    [InlineData(ServiceStatus.kNotificationSegment, true)]
    [InlineData(ServiceStatus.kNotificationAck, true)]
    [InlineData(ServiceStatus.kNotificationAckSegment, true)]
    [InlineData(ServiceStatus.kResponse, true)]
    [InlineData(ServiceStatus.kError, true)]
    [InlineData(ServiceStatus.kResponseSegment, true)]
    [InlineData(ServiceStatus.kErrorAck, true)]
    [InlineData(ServiceStatus.kResponseAckSegment, true)]
    [InlineData(ServiceStatus.kErrorAckSegment, true)]
    public void SomeIpStatusAndItsSegmentAndAckVariantsBelongToOneSide(ServiceStatus value, bool sentByProvider)
    {
        StatusSOMEIP status = (StatusSOMEIP)(byte)value;

        Assert.Equal(sentByProvider, status.IsProviderNotification());
        Assert.Equal(!sentByProvider, status.IsConsumerNotification());
    }

    // SOMEIPNode counts a consumer's requests with status == (StatusSOMEIP)ServiceStatus.kRequest.
    [Fact]
    public void SomeIpStatusesCompareByValue()
    {
        // One status comes from the enum cast and one from the byte cast, so these are separate
        // objects.
        StatusSOMEIP request = (StatusSOMEIP)ServiceStatus.kRequest;

        // The result is true only because == compares Value rather than references, and a
        // different status byte compares unequal.
        Assert.True((StatusSOMEIP)(byte)0x00 == request);
        Assert.False((StatusSOMEIP)(byte)ServiceStatus.kRequestNoReturn == request);
    }
}
