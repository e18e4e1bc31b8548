/*
 * Abstract database asset whose subclasses supply the element array. GetElement scans the array in
 * order and returns the first element of the requested type, so a later element of that same type
 * is never returned.
 */
using UnityEngine;


namespace ElleLia.Core.Architecture.Data
{
    public abstract class DatabaseSO<TElement> : DatabaseElementSO where TElement : DatabaseElementSO
    {
        public abstract TElement[] Elements { get; set; }


        /// <summary>
        /// Returns the first element of type T, or null when none is.
        /// </summary>
        public T GetElement<T>(bool p_logIfMissing) where T : TElement
        {
            for (int v_i = 0; v_i < Elements.Length; v_i++)
            {
                if (Elements[v_i] is T v_element)
                {
                    return v_element;
                }
            }

            // A miss is only logged; callers receive null.
            if (p_logIfMissing)
            {
                Debug.LogWarning($"DatabaseSO::GetElement(): No element of type {typeof(T).Name}, return null!");
            }

            return null;
        }
    }
}
