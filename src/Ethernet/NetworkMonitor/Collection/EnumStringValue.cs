using System;
using System.Reflection;

namespace Vector.CANalyzer.Ethernet.NetworkMonitor.Collection
{
	/// <summary>
	/// Holds one value of the enum T. Name is the StringValue text of that value, and two holders
	/// of the same value are equal.
	/// </summary>
	public abstract class _EnumStringValue<T> where T : struct
	{
		private T _value;
		public T Value
		{
			get { return _value; }
			protected set { _value = value; }
		}

		/// <summary>
		/// Null for a value that carries no StringValue, such as a number the enum does not name.
		/// </summary>
		public string Name
		{
			get
			{
				FieldInfo field = typeof(T).GetField(Value.ToString());
				StringValue text = (field == null) ? null : (StringValue)Attribute.GetCustomAttribute(field, typeof(StringValue));
				return (text == null) ? null : text.Value;
			}
		}

		public override int GetHashCode()
		{
			return Value.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			_EnumStringValue<T> item = obj as _EnumStringValue<T>;
			return !Object.ReferenceEquals(item, null) && Value.Equals(item.Value);
		}

		public static bool operator ==(_EnumStringValue<T> v1, _EnumStringValue<T> v2)
		{
			return Object.ReferenceEquals(v1, null) ? Object.ReferenceEquals(v2, null) : v1.Equals(v2);
		}

		public static bool operator !=(_EnumStringValue<T> v1, _EnumStringValue<T> v2)
		{
			return !(v1 == v2);
		}
	}

	/// <summary>
	/// A SOME/IP-SD status byte, sorted by the side of the service that sends it.
	/// </summary>
	public class StatusSOMEIPSD : _EnumStringValue<ServiceStatusSD>
	{
		public StatusSOMEIPSD(ServiceStatusSD value)
		{
			Value = value;
		}

		public static explicit operator StatusSOMEIPSD(byte value)
		{
			return new StatusSOMEIPSD((ServiceStatusSD)value);
		}

		/// <summary>
		/// The provider sends its offer and its stop offer, the notifications, and the answers to
		/// a subscribe.
		/// </summary>
		public bool IsProviderNotification()
		{
			switch (Value)
			{
				case ServiceStatusSD.kOffer:
				case ServiceStatusSD.kNotification:
				case ServiceStatusSD.kSubscribeAck:
				case ServiceStatusSD.kSubscribeNack:
				case ServiceStatusSD.kOfferStop:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// A consumer looks for the service, subscribes and stops its subscription.
		/// </summary>
		public bool IsConsumerNotification()
		{
			switch (Value)
			{
				case ServiceStatusSD.kFind:
				case ServiceStatusSD.kSubscribe:
				case ServiceStatusSD.kSubscribeStop:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// True for what shows the offer alive, so its time to live starts again.
		/// </summary>
		public bool AllowResetTTL()
		{
			switch (Value)
			{
				case ServiceStatusSD.kOffer:
				case ServiceStatusSD.kSubscribeAck:
				case ServiceStatusSD.kNotification:
					return true;
				default:
					return false;
			}
		}
	}

	/// <summary>
	/// A SOME/IP status byte, sorted by the side of the service that sends it. The segment (TP)
	/// and ack variants of a status belong to the same side as the status itself.
	/// </summary>
	public class StatusSOMEIP : _EnumStringValue<ServiceStatus>
	{
		// Bits that mark the segment (0x20) and ack (0x40) variants of a status.
		private const int kSegmentAndAckFlags = 0x60;

		public StatusSOMEIP(ServiceStatus value)
		{
			Value = value;
		}

		public static explicit operator StatusSOMEIP(byte value)
		{
			return new StatusSOMEIP((ServiceStatus)value);
		}

		public static explicit operator StatusSOMEIP(ServiceStatus value)
		{
			return new StatusSOMEIP(value);
		}

		private ServiceStatus BaseStatus
		{
			get { return (ServiceStatus)((int)Value & ~kSegmentAndAckFlags); }
		}

		/// <summary>
		/// The provider sends the responses, the errors and the notifications.
		/// </summary>
		public bool IsProviderNotification()
		{
			switch (BaseStatus)
			{
				case ServiceStatus.kNotification:
				case ServiceStatus.kResponse:
				case ServiceStatus.kError:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// A consumer sends the requests, with or without return.
		/// </summary>
		public bool IsConsumerNotification()
		{
			switch (BaseStatus)
			{
				case ServiceStatus.kRequest:
				case ServiceStatus.kRequestNoReturn:
					return true;
				default:
					return false;
			}
		}
	}
}
