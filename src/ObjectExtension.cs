using System;
using UniLinq;


public static class ObjectExtension
{
    public static bool ExIsFrom(this object obj, Type type)
    {
        return type.IsAssignableFrom(obj.GetType());
    }

    public static bool ExIsNull(this object obj)
    {
        // Equals(null) also catches destroyed Unity objects whose reference is not null.
        return obj == null || obj.Equals(null);
    }

    // JSON 기준으로 객체의 동일성 여부를 조사
    public static bool EqualsObject(this object obj1, object obj2)
    {
        // JSON화
        var json1 = getObjectJson(obj1);
        // Compares serialized text, so field order and formatting decide equality.
        var json2 = getObjectJson(obj2);

        // 비교
        bool result = json1.SequenceEqual(json2);

        return result;
    }

    /// <summary>
    /// A copy through JSON: the public members that serialize are copied, the rest keep their
    /// defaults.
    /// </summary>
    public static T DeepClone<T>(this T obj)
    {
        return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(Newtonsoft.Json.JsonConvert.SerializeObject(obj));
    }

    static string getObjectJson(object model)
    {
        return Json.Parse(model).ToString();
    }
}
