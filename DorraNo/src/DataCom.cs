/*
 * Holds process-wide communication settings and a registry of named channels. The static flag and
 * host-list properties read and write straight through to Settings and keep no state of their own.
 * Channels is one static DataPack shared by every Channel: each constructor rejects a name already
 * found there, then adds its field pack under that name. EncodeField and DecodeField convert text
 * to and from Base64 of its UTF-8 bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DorraNo
{
	public class DataCom
	{
		#region Data Communications ***********************************************************************************
		/// <summary>
		/// This property indicates whether data communications are enabled
		/// </summary>
		public static bool ComsEnabled
		{
			get
			{
				return Settings.ComsEnabled;
			}
			set
			{
				Settings.ComsEnabled = value;
			}
		}

		/// <summary>
		/// Indicates whether or not to allow access from outside of the local machine
		/// </summary>
		public static bool AllowRemoteHosts
		{
			get
			{
				return Settings.AllowRemoteHosts;
			}
			set
			{
				Settings.AllowRemoteHosts = value;
			}
		}

		/// <summary>
		/// Indicates whether (when AllowRemoteHosts is set) to allow access from an unrecognized local network host
		/// </summary>
		public static bool OnlyKnownHosts
		{
			get
			{
				return Settings.OnlyKnownHosts;
			}
			set
			{
				Settings.OnlyKnownHosts = value;
			}
		}

		/// <summary>
		/// Allows for generic connections via a TCP URL string
		/// </summary>
		public static bool AllowGenericConnections
		{
			get
			{
				return Settings.AllowGenericConnections;
			}
			set
			{
				Settings.AllowGenericConnections = value;
			}
		}

		/// <summary>
		/// This is a list of hosts accessible via outside connection
		/// </summary>
		public static List<String> Hosts
		{
			get
			{
				return Settings.AllowedHosts;
			}
			set
			{
				Settings.AllowedHosts = value;
			}
		}

		/// <summary>
		/// Starts empty. Every Channel constructor looks up its name here before adding its pack,
		/// so creating a second Channel under a name already present throws.
		/// </summary>
		public static DataPack Channels { get; set; } = new DataPack(0);

		/// <summary>
		/// Returns Base64 of the UTF-8 bytes. Null and empty input both give null, so an empty
		/// field reads back as null. Example: "Hi" is bytes 0x48 0x69, which encodes as "SGk=".
		/// </summary>
		public static string EncodeField(string value)
		{
			if (value == null || value.Length == 0)
				return null;

			byte[] data = System.Text.Encoding.UTF8.GetBytes(value);
			return Convert.ToBase64String(data);
		}

		/// <summary>
		/// Reverses EncodeField. Null or empty input gives null, and text that is not valid Base64
		/// makes Convert.FromBase64String throw FormatException.
		/// </summary>
		public static string DecodeField(string value)
		{
			if (value == null || value.Length == 0)
				return null;

			byte[] data = Convert.FromBase64String(value);
			return System.Text.Encoding.UTF8.GetString(data);
		}

		/// <summary>
		/// Wraps a DataPack of six fields stored in FIELD order. The properties read and write by
		/// field index, so the order of the enum is the layout of the pack.
		/// </summary>
		public class Channel
		{
			/// <summary>
			/// Accepts only a named DATAPACK item whose Count equals FIELD_COUNT. Count is checked
			/// first, so a null item throws ArgumentNullException before Type is read.
			/// </summary>
			public Channel(DataItem channel)
			{
				if (channel == null || channel.Count != FIELD_COUNT)
					throw new ArgumentNullException("The Channel DataItem supplied when creating a new Channel cannot be null or does not contain the correct number of Data Items");
				if (channel.Type != DataType.TYPE.DATAPACK)
					throw new Exception("The Data Item used to create a new Channel was not a valid DataPack");
				if (String.IsNullOrEmpty(channel.Name))
					throw new ArgumentNullException("A valid Name must be supplied when creating a new Channel");

				if (Channels.Exists(channel.Name))
					throw new Exception("A Channel by the name of " + channel.Name + " already exists. Please use another");

				_name = channel.Name;
				_channel = channel.DatapackValue;
				Channels.Add(_channel, _name, (int)DataType.DATA_TYPE_ENCODING.NORMAL);
			}

			/// <summary>
			/// Replaces the default pack with the one given. It must already hold exactly
			/// FIELD_COUNT items, because the field properties index into it.
			/// </summary>
			public Channel(string name, DataPack channel)
			{
				if (String.IsNullOrEmpty(name))
					throw new ArgumentNullException("A valid Name must be supplied when creating a new Channel");
				if (channel == null || channel.ItemCount != FIELD_COUNT)
					throw new ArgumentNullException("The Channel DataItem supplied when creating a new Channel cannot be null or does not contain the correct number of Data Items");

				if (Channels.Exists(name))
					throw new Exception("A Channel by the name of " + name + " already exists. Please use another");

				_name = name;
				_channel = channel;
				Channels.Add(_channel, _name, (int)DataType.DATA_TYPE_ENCODING.NORMAL);
			}

			/// <summary>
			/// Appends the arguments to the pack from the field initializer in FIELD order, host
			/// through timeout.
			/// </summary>
			public Channel(string name, string host = null, string user = null, string pass = null, bool auto = false, bool alert = false, int timeout = 0)
			{
				if (String.IsNullOrEmpty(name))
					throw new ArgumentNullException("A valid Name must be supplied when creating a new Channel");

				if (Channels.Exists(name))
					throw new Exception("A Channel by the name of " + name + " already exists. Please use another");

				_name = name;
				_channel.Add(host);
				_channel.Add(user);
				_channel.Add(pass);
				_channel.Add(auto);
				_channel.Add(alert);
				_channel.Add(timeout);

				Channels.Add(_channel, _name, (int)DataType.DATA_TYPE_ENCODING.NORMAL);
			}

			public string Name
			{
				get { return _name; }
				set { _name = value; }
			}
			public string Host
			{
				get { return _channel.GetString((int)FIELD.HOST); }
				set { _channel.Set((int)FIELD.HOST, value); }
			}
			public string User
			{
				get { return _channel.GetString((int)FIELD.USER); }
				set { _channel.Set((int)FIELD.USER, value); }
			}
			public string Pass
			{
				get { return _channel.GetString((int)FIELD.PASS); }
				set { _channel.Set((int)FIELD.PASS, value); }
			}
			/// <summary>
			/// Auto, Alert and Timeout are exposed as strings, although the third constructor
			/// stores a bool, a bool and an int; conversion is left to DataPack's GetString and
			/// Set.
			/// </summary>
			public string Auto
			{
				get {return _channel.GetString((int)FIELD.AUTO); }
				set { _channel.Set((int)FIELD.AUTO, value); }
			}
			public string Alert
			{
				get { return _channel.GetString((int)FIELD.ALERT); }
				set { _channel.Set((int)FIELD.ALERT, value); }
			}
			public string Timeout
			{
				get { return _channel.GetString((int)FIELD.TIMEOUT); }
				set { _channel.Set((int)FIELD.TIMEOUT, value); }
			}
			public enum FIELD
			{
				HOST,
				USER,
				PASS,
				AUTO,
				ALERT,
				TIMEOUT
			}
			/// <summary>
			/// Equals 6, one past TIMEOUT's value of 5. It stays correct only while TIMEOUT is the
			/// last member.
			/// </summary>
			private static readonly int FIELD_COUNT = (int)FIELD.TIMEOUT + 1;
			private string	_name = null;
			private DataPack _channel = new DataPack(FIELD_COUNT);
		}
		#endregion
	}
}
