/*
 * Deep-copies an object by serializing it with BinaryFormatter into memory and reading it back.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

public class Lib
{
    /// <summary>
    /// Every type in src's object graph must be serializable, or Serialize throws.
    /// </summary>
    public static T CopyData<T>(object src)
    {
        var ms = new MemoryStream();
        IFormatter bf = new BinaryFormatter();
        bf.Serialize(ms, src);

        // Rewinds the stream so Deserialize reads from the first written byte.
        ms.Seek(0, SeekOrigin.Begin);
        return (T)bf.Deserialize(ms);
    }
}
