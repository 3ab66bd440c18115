using Vector.CANalyzer.Ethernet.NetworkMonitor.Collection;
using Xunit;

public class ProtocolTests
{
    [Fact]
    public void ProtocolNumberKeepsOnlyItsLowByte()
    {
        Protocol fromNumber = new Protocol(0x105);

        Assert.Equal(kProtocol.kSOMEIPSD, fromNumber.Value);
        Assert.True(fromNumber == new Protocol(kProtocol.kSOMEIPSD));
        Assert.Equal(new Protocol(kProtocol.kSOMEIPSD).GetHashCode(), fromNumber.GetHashCode());
    }

    // Radio buttons and connection collections are keyed on Name, so both SOME/IP protocols
    // share one, while Value still tells them apart.
    [Fact]
    public void NameFollowsTheValueAndJoinsBothSomeIpProtocols()
    {
        Protocol serviceDiscovery = new Protocol(5);
        Protocol someIp = new Protocol(6);

        Assert.Equal("SOME/IP", serviceDiscovery.Name);
        Assert.Equal("SOME/IP", someIp.Name);
        Assert.True(serviceDiscovery != someIp);
        Assert.Equal("UDP", new Protocol(kProtocol.kUDP).Name);
    }
}
