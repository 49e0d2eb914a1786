using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Globalization;

namespace BelveNor.JsonTypes.RPC.Fields
{
    /// <summary>
    /// Write-only converter: dates are sent as a plain day, e.g. 2024-03-05, and reading uses
    /// default parsing because CanRead is false.
    /// </summary>
    public class DateFieldConverter : JsonConverter
    {
        public override bool CanRead => false;
        public override bool CanWrite => true;

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(DateTimeOffset);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            throw new InvalidOperationException("Use default serialization.");
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if(value is DateTimeOffset timeOffset)
            {
                // The offset and time of day are dropped, so only the Gregorian calendar date of
                // the value is kept, whatever the thread culture.
                var strValue = timeOffset.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                writer.WriteValue(strValue);
            }
            else
            {
                throw new JsonWriterException("Cannot serialize data of the provided type.");
            }
        }
    }

    /// <summary>
    /// Subclasses set type in their constructors so serialized fields always carry the matching
    /// discriminator.
    /// </summary>
    public abstract class Field
    {
        public int? id { get; set; }
        public string label { get; set; }
        public FieldValueType type { get; set; }
    }

    public class BooleanField : Field
    {
        public BooleanField()
        {
            type = FieldValueType.boolean;
        }

        public bool boolean { get; set; }
    }

    public class IntegerField : Field
    {
        public IntegerField()
        {
            type = FieldValueType.integer;
        }

        public int integer { get; set; }
    }

    public class DecimalField : Field
    {
        public DecimalField()
        {
            type = FieldValueType.@decimal;
        }

        public double @decimal { get; set; }
    }

    public class DateField : Field
    {
        public DateField()
        {
            type = FieldValueType.date;
        }

        /// <summary>
        /// A .Net DateTime.
        /// </summary>
        /// <remarks> To specify that no date is set pass DateTime.MaxValue. </remarks>
        [JsonConverter(typeof(DateFieldConverter))]
        public DateTimeOffset date { get; set; }
    }

    public class DateTimeField : Field
    {
        public DateTimeField()
        {
            type = FieldValueType.dateTime;
        }

        /// <summary>
        /// A .Net DateTime.
        /// </summary>
        /// <remarks> To specify that no date is set pass DateTime.MaxValue. </remarks>
        public DateTimeOffset dateTime { get; set; }
    }

    public class StringField : Field
    {
        public StringField()
        {
            type = FieldValueType.@string;
        }

        public string @string { get; set; }
    }
}
