using Syvetix.Conditions;
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Syvetix.Extensions
{
    /// <summary>
    /// Extension methods that generically override methods on type "object".
    /// </summary>
    public static class GenericExtensions
    {
        /// <summary>
        /// One formatter instance shared by every serialize and deserialize call in this class.
        /// </summary>
        private static readonly BinaryFormatter _binaryFormatter = new BinaryFormatter();

        #region SERIALIZATION
        /// <summary>
        /// Performs a binary serialization and returns an array of bytes.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
       public static byte[] BinarySerializeAsBytes<T>(this T obj) {
            // A null reference gives null instead of a byte array. For a value-type T this check
            // is never true.
            if (obj == null) {
                return null;
            }
            using (var stream = new MemoryStream()) {
                _binaryFormatter.Serialize(stream, obj);
                // ToArray copies the written bytes out before the stream is disposed.
                return stream.ToArray();
            }
        }
        /// <summary>
        /// Performs a binary serialization and returns a "Base 64" string.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string BinarySerializeAsBase64String<T>(this T obj) {
            var serializedObject = BinarySerializeAsBytes(obj);
            // A null object stays null instead of becoming an empty string.
            return serializedObject == null ? null : Convert.ToBase64String(serializedObject);
        }
        /// <summary>
        /// Performs a binary deserialization of specified bytes.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static T BinaryDeserialize<T>(this byte[] buffer) {
            // A null buffer throws ArgumentNullException from MemoryStream.
            using (var stream = new MemoryStream(buffer)) {
                // The cast throws InvalidCastException when the stored object is not a T.
                return (T)_binaryFormatter.Deserialize(stream);
            }
        }
        /// <summary>
        /// Performs a binary deserialization of a base64 string.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="base64"></param>
        /// <returns></returns>
        public static T BinaryDeserialize<T>(this string base64)
        {
            // A string that is not valid base64 throws FormatException before any deserialization.
            var val = Convert.FromBase64String(base64);
            return BinaryDeserialize<T>(val);
        }
        #endregion
        #region EVENTS

        /// <summary>
        /// Extension method used to invoke an EventHandler in a thread safe manner and make client code cleaner.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="handler"></param>
        public static void OnEvent(this object sender, EventHandler handler) {
            // The handler arrives as a parameter, a copy of the caller's field value, so
            // unsubscribing during the call cannot null it here. A null handler is a no-op.
            handler?.Invoke(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Extension method used to invoke an EventHandler in a thread safe manner and make client code cleaner.
        /// </summary>
        /// <typeparam name="TEventArgs"></typeparam>
        /// <param name="sender"></param>
        /// <param name="handler"></param>
        public static void OnEvent<TEventArgs>(this object sender, EventHandler<TEventArgs> handler, TEventArgs args) {
            // Same as the non-generic form, but the caller supplies the event args.
            handler?.Invoke(sender, args);
        }
        #endregion
        /// <summary>
        /// Null safe method used to return the default value of an operation.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <param name="default"></param>
        /// <returns></returns>
        public static T GetValueOrDefault<T>(this T obj, T @default) where T : class {
            // Only a null reference is replaced. Empty strings or default-constructed objects are
            // returned as they are.
            return obj ?? @default;
        }
    }
}
