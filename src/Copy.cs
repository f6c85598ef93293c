/*
 * Deep-copies an object graph by serializing it with BinaryFormatter into memory and deserializing
 * it back, so every reachable object must be serializable.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;


namespace Fenvarex.Bm3.General {
    public static class Copy {
        public static T DeepCopyClone<T>(T target) {
            using (MemoryStream ms = new MemoryStream()) {
                var f = new BinaryFormatter();
                f.Serialize(ms, target);
                // Rewinding is required because Serialize leaves the stream positioned at its end.
                ms.Position = 0;
                return (T)f.Deserialize(ms);
            }
        }
    }
}
