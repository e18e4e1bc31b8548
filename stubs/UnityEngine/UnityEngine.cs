// Stand-in for the Unity engine: only the members this project calls, so its scripts build and run
// outside Unity.
using System;


namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    /// <summary>
    /// Unity warns when a ScriptableObject is made with new instead of CreateInstance; this stub
    /// allows it silently.
    /// </summary>
    public class ScriptableObject : Object
    {
    }

    /// <summary>
    /// Unity does not allow new on a MonoBehaviour and sends Start itself; this stub does neither,
    /// so Start is called by hand.
    /// </summary>
    public class MonoBehaviour : Object
    {
    }

    /// <summary>
    /// Unity's Transform cannot be built with new, and its position derives from its parents; here
    /// both are plain stored values.
    /// </summary>
    public class Transform : Object
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; }
    }


    public struct Vector3
    {
        public float x;
        public float y;
        public float z;


        public Vector3(float p_x, float p_y, float p_z)
        {
            x = p_x;
            y = p_y;
            z = p_z;
        }


        public static Vector3 zero => new Vector3(0f, 0f, 0f);


        public override string ToString()
        {
            return FormattableString.Invariant($"({x}, {y}, {z})");
        }
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;
    }


    public static class Debug
    {
        /// <summary>
        /// Unity logs a warning to its Console; this stub prints a plain line to standard output.
        /// </summary>
        public static void LogWarning(object p_message)
        {
            Console.WriteLine(p_message);
        }
    }


    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class CreateAssetMenuAttribute : Attribute
    {
        public string menuName { get; set; }
        public string fileName { get; set; }
    }
}
