/*
 * Top-level database whose elements are other databases, found by type with GetElement.
 */
using UnityEngine;


namespace ElleLia.Core.Architecture.Data
{
    [CreateAssetMenu(menuName = "Databases/Databases", fileName = "Databases")]
    public class DatabasesSO : DatabaseSO<DatabaseElementSO>
    {
        [field: SerializeField]
        public override DatabaseElementSO[] Elements { get; set; }
    }
}
