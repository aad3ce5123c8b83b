/*
 * Converts object graphs to and from byte arrays with BinaryFormatter, writing gzip-compressed
 * data and reading gzip-compressed or plain buffers. Both readers install BindDifferentAssemblies,
 * which matches each stored type to a loaded assembly by simple name and redirects any
 * FENNOVEXConfig assembly to the loaded one. The binder then refuses every type outside a small
 * allowed set, so reading throws instead of building it.
 */
using System;
using System.Collections.Generic;

using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;

namespace GalviNix.Data
{
    // used when loading old project configs
    sealed class BindDifferentAssemblies : System.Runtime.Serialization.SerializationBinder
    {
        /// <summary>
        /// The assembly name is cut at its first comma, so version and key details never affect
        /// matching.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type typeToDeserialize = null;

            // Any lookup failure is swallowed and leaves the type null, which the check below
            // turns into a SerializationException.
            try
            {
                System.Reflection.Assembly[] currentAssemblies = AppDomain.CurrentDomain.GetAssemblies();
                string toAssemblyName = assemblyName.Split(',')[0];

                if (toAssemblyName.Contains("FENNOVEXConfig") || typeName.Contains("System.Collections.Generic.List`1[[GalviNix.Project.ProjectFileData"))
                {
                    var assemblyConfig = Array.Find(currentAssemblies, (a) => a.FullName.Contains("FENNOVEXConfig"));

                    if (assemblyConfig != null)
                    {
                        string currentConfigFullName = assemblyConfig.GetName().Name;
                        if (typeName.Contains("System.Collections.Generic.List`1[[GalviNix.Project.ProjectFileData"))
                        {
                            // For example, a list whose argument names an older config assembly is
                            // renamed to use the loaded one. The type stays null, so the lookup
                            // below resolves the new name in the assembly the stream gave for the
                            // list.
                            typeName = $"System.Collections.Generic.List`1[[GalviNix.Project.ProjectFileData, {currentConfigFullName}]]";
                        }
                        else
                        {
                            typeToDeserialize = assemblyConfig.GetType(typeName);
                        }
                    }
                }

                // Reached for every type not already found in the config assembly.
                if (typeToDeserialize == null)
                {
                    var assemblyOther = Array.Find(currentAssemblies, (a) => a.GetName().Name == toAssemblyName);

                    if (assemblyOther != null)
                    {
                        typeToDeserialize = assemblyOther.GetType(typeName);
                    }
                }

            }catch (Exception)
            {
            }

            // Checked even after a successful lookup, so a type from any other loaded assembly is
            // refused.
            if (typeToDeserialize == null || !IsConfigType(typeToDeserialize))
            {
                throw new System.Runtime.Serialization.SerializationException($"'{typeName}' from '{assemblyName}' is not a project configuration type");
            }
            return typeToDeserialize;
        }

        // only the config types, the plain values and the collections that hold them are read
        static readonly string[] CollectionTypes = { "System.Collections.Generic.List`1", "System.Collections.Generic.Dictionary`2", "System.Collections.Generic.KeyValuePair`2", "System.Collections.Generic.GenericEqualityComparer`1" };

        /// <summary>
        /// Arrays are checked by element type, and constructed generics by definition and every
        /// argument. List&lt;string&gt; passes because List`1 is listed and string's type code is
        /// not Object. List&lt;Stream&gt; fails on Stream.
        /// </summary>
        static bool IsConfigType(Type type)
        {
            if (type.IsArray)
            {
                return IsConfigType(type.GetElementType());
            }
            if (type.IsConstructedGenericType)
            {
                return IsConfigType(type.GetGenericTypeDefinition()) && Array.TrueForAll(type.GetGenericArguments(), IsConfigType);
            }
            return Type.GetTypeCode(type) != TypeCode.Object
                || type.Assembly == typeof(BindDifferentAssemblies).Assembly
                || type.Assembly.FullName.Contains("FENNOVEXConfig")
                || (type.Assembly == typeof(object).Assembly && Array.IndexOf(CollectionTypes, type.FullName) >= 0);
        }
    }

    public class Serialization
    {
        public static byte[] ToBinaryBuffer(object serializable_object)
        {

            BinaryFormatter bf = new BinaryFormatter();
            // Simple style stores assembly names without version details.
            bf.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;

            using (MemoryStream ms = new MemoryStream())
            {
                // The gzip stream is disposed before ToArray so that its final compressed block
                // reaches ms.
                using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress))
                {
                    bf.Serialize(gz, serializable_object);
                }
                return ms.ToArray();
            }
        }

        public static object FromBinaryBuffer(byte[] buffer)
        {
            BinaryFormatter bf = new BinaryFormatter();
            bf.Binder = new BindDifferentAssemblies();

            bf.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;

            // The buffer must be gzip data as written by ToBinaryBuffer.
            using (GZipStream gz = new GZipStream(new MemoryStream(buffer), CompressionMode.Decompress))
            {
                return bf.Deserialize(gz);
            }
        }


        // backward compatibility
        public static object FromBinaryBuffer_old(byte[] buffer)
        {

            BinaryFormatter bf = new BinaryFormatter();
            bf.Binder = new BindDifferentAssemblies();
            bf.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;

            // Reads uncompressed formatter output with the same binder and type limits.
            using (MemoryStream ms = new MemoryStream(buffer))
            {
                return bf.Deserialize(ms);
            }

        }


    }
}
