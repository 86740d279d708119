using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace MYCN4WD_SocketServer
{
    /// <summary>
    /// Static class which provides helper functions
    /// </summary>
    static class Helpers
    {
        /// <summary>
        /// Converts byte array data to an object of the given type using BinaryFormatter
        /// </summary>
        /// <typeparam name="T">Type to convert data to</typeparam>
        /// <param name="toDeserialize"></param>
        /// <returns></returns>
        public static T Deserialize<T>(this byte[] toDeserialize)
        {
            MemoryStream memStream = new MemoryStream(toDeserialize);
            BinaryFormatter binForm = new BinaryFormatter();
            // The binder limits what the stream may create to T, or to T's element type when T is
            // an array. Any other type name stops deserialization with an exception.
            binForm.Binder = new AllowedTypeBinder(typeof(T));
            return (T)binForm.Deserialize(memStream);
        }

        /// <summary>
        /// Serializes data using BinaryFormatter
        /// </summary>
        /// <typeparam name="T">Any class type to serialize</typeparam>
        /// <param name="toSerialize">an object of class to serialize</param>
        /// <returns>Serialized data in byte form</returns>
        public static byte[] Serialize<T>(this T toSerialize)
        {
            MemoryStream memStream = new MemoryStream();
            BinaryFormatter binForm = new BinaryFormatter();
            // BinaryFormatter throws SerializationException unless the type of toSerialize is
            // marked serializable.
            binForm.Serialize(memStream, toSerialize);
            byte[] mArray = memStream.ToArray();
            return (mArray);
        }

        /// <summary>
        /// Only lets the expected type (and its element type) be deserialized
        /// </summary>
        private sealed class AllowedTypeBinder : SerializationBinder
        {
            private readonly Type allowedType;

            public AllowedTypeBinder(Type allowedType)
            {
                this.allowedType = allowedType;
            }

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Only the full type name is compared. The assembly name carried by the stream is
                // ignored.
                if (typeName == allowedType.FullName)
                {
                    return allowedType;
                }

                // With T = Foo[], element records naming Foo must also bind.
                Type elementType = allowedType.IsArray ? allowedType.GetElementType() : null;
                if (elementType != null && typeName == elementType.FullName)
                {
                    return elementType;
                }

                throw new SerializationException("Type not allowed: " + typeName);
            }
        }
    }
}
