/*
 * Holds a loaded list of objects or, from the parameterless constructor, an unloaded result with
 * null Objects; an empty list still counts as loaded.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.CommManagers.DictionaryService
{
    public class DictionaryServiceResult<T>
    {
        public DictionaryServiceResult()
        { }

        public DictionaryServiceResult(IReadOnlyList<T> objects)
        {
            IsLoaded = true;
            Objects = objects;
        }   
        
        public bool IsLoaded { get; }

        public IReadOnlyList<T> Objects { get; }
    }
}
