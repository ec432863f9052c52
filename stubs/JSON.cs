// Stand-in for the JSON helper class that GameData and GameMode were written against, a small
// working replacement built on System.Text.Json: objects read into JSON, arrays into lists and
// numbers into double.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

public class JSON
{
    public Dictionary<string, object> fields = new Dictionary<string, object>();

    public JSON()
    {
    }

    public JSON(string text)
    {
        using (JsonDocument document = JsonDocument.Parse(text))
            fields = ((JSON)Read(document.RootElement)).fields;
    }

    public object this[string name]
    {
        set { fields[name] = value; }
    }

    public bool HasField(string name)
    {
        return fields.ContainsKey(name);
    }

    public JSON ToJSON(string name)
    {
        return fields[name] as JSON;
    }

    public T[] ToArray<T>(string name)
    {
        return ((IEnumerable)fields[name]).Cast<object>().Select(value => (T)Convert.ChangeType(value, typeof(T))).ToArray();
    }

    /// <summary>
    /// The fields as JSON text; JSON values, dictionaries and arrays among them are written as JSON
    /// too.
    /// </summary>
    public string serialized
    {
        get { return JsonSerializer.Serialize(Plain(this)); }
    }

    static object Read(JsonElement element)
    {
        switch (element.ValueKind)
        {
            case JsonValueKind.Object:
                JSON json = new JSON();
                foreach (JsonProperty property in element.EnumerateObject())
                    json.fields[property.Name] = Read(property.Value);
                return json;
            case JsonValueKind.Array:
                return element.EnumerateArray().Select(Read).ToList();
            case JsonValueKind.Number:
                return element.GetDouble();
            case JsonValueKind.String:
                return element.GetString();
            case JsonValueKind.True:
            case JsonValueKind.False:
                return element.GetBoolean();
            default:
                return null;
        }
    }

    static object Plain(object value)
    {
        JSON json = value as JSON;
        if (json != null)
            return Plain(json.fields);
        IDictionary dictionary = value as IDictionary;
        if (dictionary != null)
            return dictionary.Keys.Cast<object>().ToDictionary(key => key.ToString(), key => Plain(dictionary[key]));
        if (value is IEnumerable && !(value is string))
            return ((IEnumerable)value).Cast<object>().Select(Plain).ToList();
        return value;
    }
}
