using System.Text.Json;

namespace SharedLibrary.Utility
{
    /// <summary>
    /// Serialize manager.
    /// </summary>
    public static class SerializeManager
    {
        private static readonly JsonSerializerOptions Options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };

        /// <summary>
        /// Gets the object from json.
        /// </summary>
        /// <returns>The object.</returns>
        /// <param name="json">Json.</param>
        public static T GetObjectFromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, Options);
        }
    }
}
