using System;
using System.Xml.Serialization;

namespace Vector.CANalyzer.Ethernet.NetworkMonitor.Collection
{
    #region Service Status (AUTOSAR SOME/IP)
    /// <summary>
    /// ServiceStatus
    /// </summary>
    public enum ServiceStatus : byte 
    { 
        #region Request
        /// <summary>
        /// Byte(1) [Value:   0-127] Response/Request
        /// <para>Name:	        Request</para>
        /// </summary>
        [StringValue("Request")]
        kRequest = 0x00, //Request
        #region Request No return
        /// <summary>
        /// Byte(1) [Value:   0-127] Response/Request
        /// <para>Name:	        Request no return</para>
        /// </summary>
        [StringValue("Request no return")]
        kRequestNoReturn = 0x01, //No_Return_Request
        /// <summary>
        /// Byte(1) [Value:   0-127] Event
        /// <para>Name:	        Notification</para>
        /// </summary>
        [StringValue("Notification")]
        kNotification = kRequest + 2, //Notification
        #endregion
        #region Request Segment
        /// <summary>
        /// Byte(1) [Value:   0-127] Response/Request
        /// <para>Name:	        Request Segment</para>
        /// </summary>
        [StringValue("Request Segment")]
        kRequestSegment = 0x20, //Request with TP flag set to TRUE
        /// <summary>
        /// Byte(1) [Value:   0-127] Response/Request
        /// <para>Name:	        Request no return Segment</para>
        /// </summary>
        [StringValue("Request no return Segment")]
        kRequestNoReturnSegment = kRequestSegment + 1, //No_Return_Request with TP flag set to TRUE
        /// <summary>
        /// Byte(1) [Value:   0-127] Event
        /// <para>Name:	        Notification Segment</para>
        /// </summary>
        [StringValue("Notification Segment")]
        kNotificationSegment = kRequestSegment + 2, //Notification with TP flag set to TRUE
        #endregion
        #region Request ack
        /// <summary>
        /// Byte(1) [Value:   0-127] Response/Request
        /// <para>Name:	        Request Ack.</para>
        /// </summary>
        [StringValue("Request Ack.")]
        kRequestAck = 0x40, //Request
        /// <summary>
        /// Byte(1) [Value:   0-127] Response/Request
        /// <para>Name:	        Request no return Ack.</para>
        /// </summary>
        [StringValue("Request no return Ack.")]
        kRequestNoReturnAck = kRequestAck + 1, //No_Return_Request
        /// <summary>
        /// Byte(1) [Value:   0-127] Event
        /// <para>Name:	        Notification Ack.</para>
        /// </summary>
        [StringValue("Notification Ack.")]
        kNotificationAck = kRequestAck + 2, //Notification
        #endregion
        #region Request Ack. Segment
        /// <summary>
        /// Byte(1) [Value:   0-127] Response/Request
        /// <para>Name:	        Request Ack. Segment</para>
        /// </summary>
        [StringValue("Request Ack. Segment")]
        kRequestAckSegment = 0x60, //Request with TP flag set to TRUE
        /// <summary>
        /// Byte(1) [Value:   0-127] Response/Request
        /// <para>Name:	        Request no return Ack. Segment</para>
        /// </summary>
        [StringValue("Request no return Ack. Segment")]
        kRequestNoReturnAckSegment = kRequestAckSegment + 1, //No_Return_Request with TP flag set to TRUE
        /// <summary>
        /// Byte(1) [Value:   0-127] Event
        /// <para>Name:	        Notification Ack. Segment</para>
        /// </summary>
        [StringValue("Notification Ack. Segment")]
        kNotificationAckSegment = kRequestAckSegment + 2, //Notification with TP flag set to TRUE
        #endregion
        #endregion

        #region Response
        /// <summary>
        /// Byte(1) [Value:   129-193] Response/Request
        /// <para>Name:	        Response</para>
        /// </summary>
        [StringValue("Response")]
        kResponse = 0x80, //Response 
        /// <summary>
        /// Byte(1) [Value:   129-193] Response/Request
        /// <para>Name:	        Error</para>
        /// </summary>
        [StringValue("Error")]
        kError = kResponse + 1, //Error
        #region Response Segment
        /// <summary>
        /// Byte(1) [Value:   129-193] Response/Request
        /// <para>Name:	        Response Segment</para>
        /// </summary>
        [StringValue("Response Segment")]
        kResponseSegment = 0xA0, //Response with TP flag set to TRUE 
        /// <summary>
        /// Byte(1) [Value:   129-193] Response/Request
        /// <para>Name:	        Error Segment</para>
        /// </summary>
        [StringValue("Error Segment")]
        kErrorSegment = kResponseSegment + 1, //Error with TP flag set to TRUE
        #endregion
        #region Response Ack.
        /// <summary>
        /// Byte(1) [Value:   129-193] Response/Request
        /// <para>Name:	        Response Ack.</para>
        /// </summary>
        [StringValue("Response Ack.")]
        kResponseAck = 0xC0, //Response 
        /// <summary>
        /// Byte(1) [Value:   129-193] Response/Request
        /// <para>Name:	        Error Ack.</para>
        /// </summary>
        [StringValue("Error Ack.")]
        kErrorAck = kResponseAck + 1, //Error
        #endregion
        #region Response Ack. Segment
        /// <summary>
        /// Byte(1) [Value:   224-255] Response/Request
        /// <para>Name:	        Response Ack. Segment</para>
        /// </summary>
        [StringValue("Response Ack. Segment")]
        kResponseAckSegment = 0xE0, //Response with TP flag set to TRUE 
        /// <summary>
        /// Byte(1) [Value:   224-255] Response/Request
        /// <para>Name:	        Error Ack. Segment</para>
        /// </summary>
        [StringValue("Error Ack. Segment")]
        kErrorAckSegment = kResponseAckSegment + 1, //Error with TP flag set to TRUE
        #endregion
        #endregion
    }

    #region Service Status SD Subscribe/Unsubscribe Eventgroup
    /// <summary>
    /// ServiceStatusSD
    /// </summary>
    public enum ServiceStatusSD : byte
    {
        #region Service States
        /// <summary>
        /// Service State
        /// </summary>
        [StringValue("Find")]
        kFind = 0, //(Service can be server and/or client)  Semantics of the command (Service can be server and/or client)
        /// <summary>
        /// Service State
        /// </summary>
        [StringValue("Offer")]
        kOffer = 1, //(Service can be server) Semantics of the command (Service can be server)
        /// <summary>
        /// Service State
        /// </summary>
        [StringValue("Notification")]
        kNotification = 2, //(Service can be server) Semantics of the command for events (Service can be server)
        /// <summary>
        /// Service State
        /// </summary>
        [StringValue("Subscribe")]
        kSubscribe = 6,
        /// <summary>
        /// Service State
        /// </summary>
        [StringValue("Subscribe Accepted")]
        kSubscribeAck = 7,
        /// <summary>
        /// Service State
        /// </summary>
        [StringValue("Stop Offer")]
        kOfferStop = 11,
        /// <summary>
        /// Service State
        /// </summary>
        [StringValue("Stop Subscribe")]
        kSubscribeStop = 16,
        /// <summary>
        /// Service State
        /// </summary>
        [StringValue("Subscribe Rejected")]
        kSubscribeNack = 17,
        /// <summary>
        /// No status
        /// </summary>
        [StringValue("None")]
        kNone = 0xFF,
        #endregion
    }
    #endregion
    #endregion

    #region Kind of protocol
    /// <summary>
    /// kProtocol
    /// </summary>
    public enum kProtocol : byte
    {

        /// <summary>
        /// Values 0 to 6 follow the layering from link level up to SOME/IP. StringValue gives the
        /// display text for each value.
        /// </summary>
        [StringValue("Ethernet")]
        kEth = 0x00,
        /// <summary>
        /// IPv4 and IPv6 are separate values so the network layer can be told apart even when the
        /// display text is compared.
        /// </summary>
        [StringValue("IPv4")]
        kIPv4 = 0x01,
        [StringValue("IPv6")]
        kIPv6 = 0x02,
        /// <summary>
        /// UDP and TCP mark the transport layer and sit directly below the two SOME/IP values.
        /// </summary>
        [StringValue("UDP")]
        kUDP = 0x03,
        /// <summary>
        /// kSOMEIPSD and kSOMEIP below both carry the text "SOME/IP". Looking up a value from its
        /// display text therefore cannot tell them apart, and only the numeric value separates
        /// service discovery from plain SOME/IP.
        /// </summary>
        [StringValue("TCP")]
        kTCP = 0x04,

        /// <summary>
        /// kSOMEIPSD
        /// </summary>
        [StringValue("SOME/IP")]
        kSOMEIPSD = 0x05,

        /// <summary>
        /// kSOMEIP
        /// </summary>
        [StringValue("SOME/IP")]
        kSOMEIP = 0x06
    }
    #endregion
}
