// Replacement for JsonFx's JsonReader: Deserialize<T> hands on to Newtonsoft.Json, as tolerant as JsonFx (unknown members and nulls skipped, enums from numbers or names, SecureInt/SecureLong from plain numbers).
using System;
using Newtonsoft.Json;
using SecureTypeForUnity;

namespace JsonFx.Json
{
	public class JsonReader
	{
		static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
		{
			MissingMemberHandling = MissingMemberHandling.Ignore,
			NullValueHandling = NullValueHandling.Ignore,
			Converters = { new SecureNumberConverter() },
		};

		public static T Deserialize<T>(string value)
		{
			return JsonConvert.DeserializeObject<T>(value, Settings);
		}

		// Reads a plain JSON number (or numeric string) into SecureInt / SecureLong, and writes it back as a number.
		class SecureNumberConverter : JsonConverter
		{
			public override bool CanConvert(Type objectType)
			{
				Type t = Nullable.GetUnderlyingType(objectType) ?? objectType;
				return t == typeof(SecureInt) || t == typeof(SecureLong);
			}

			public override object ReadJson(Newtonsoft.Json.JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
			{
				if (reader.TokenType == JsonToken.Null)
					return Nullable.GetUnderlyingType(objectType) != null ? null : Activator.CreateInstance(objectType);
				long value = Convert.ToInt64(reader.Value, System.Globalization.CultureInfo.InvariantCulture);
				Type t = Nullable.GetUnderlyingType(objectType) ?? objectType;
				if (t == typeof(SecureInt))
					return (SecureInt)(int)value;
				return (SecureLong)value;
			}

			public override void WriteJson(Newtonsoft.Json.JsonWriter writer, object value, JsonSerializer serializer)
			{
				if (value is SecureInt)
					writer.WriteValue((int)(SecureInt)value);
				else
					writer.WriteValue((long)(SecureLong)value);
			}
		}
	}
}
