/*
 * Forwards JSON parsing and stringifying to the fastJSON library, so callers depend only on these
 * two methods.
 */
namespace Aliyun.Green.Utils
{
    public static class JSON
    {
        public static T parse<T>(string jsonString)
        {
            return  fastJSON.JSON.ToObject<T>(jsonString);
        }

        public static string stringify<T>(T jsonObject)
        {
            return fastJSON.JSON.ToJSON(jsonObject);
        }
    }
}
