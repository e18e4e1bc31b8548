/*
 * Base for database entries, named by their asset name unless a subclass overrides it.
 */
using UnityEngine;


namespace ElleLia.Core.Architecture.Data
{
    public abstract class DatabaseElementSO : ScriptableObject
    {
        public virtual string ElementName => name;
    }
}
